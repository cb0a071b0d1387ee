/*
 * Redeems typed codes for coins from a UI input field. key_check copies and clears the field, then
 * compares the text with five fixed codes. Each code pays 250 coins once, tracked by a PlayerPrefs
 * flag under the code's own name, and shows the text popup; a repeat shows try_again instead. Any
 * other text runs a separate sequence kept in three PlayerPrefs flags. Popups are activated and
 * then faded through their fade component.
 */
using UnityEngine;
using UnityEngine.UI;

public class textfield : MonoBehaviour
{
    public GameObject input;
    public GameObject text;
    public GameObject lucky;
    public GameObject try_again;
    public string key;

    public void key_check()
    {
        key = input.GetComponent<InputField>().text;
        Debug.Log(input.GetComponent<InputField>().text);
        // The field is cleared only after its text is copied into key, so each submission starts
        // from an empty field.
        input.GetComponent<InputField>().text = string.Empty;

        // Matching is exact, so only the listed spellings count; mixed case such as a capitalised
        // first letter, or stray spaces, falls through to the final else branch.
        if (key == "oblarix" || key == "OBLARIX")
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never set, so a code not yet
            // redeemed reads 0 and pays out; setting the flag to 1 blocks every later redemption.
            if (PlayerPrefs.GetInt("oblarix") == 0)
            {
                PlayerPrefs.SetInt("oblarix",1);
                text.SetActive(true);
                text.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else
            {
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
            }
        } 
        else if (key == "talvolix" || key == "TALVOLIX")
        {
            if (PlayerPrefs.GetInt("talvolix") == 0)
            {
                PlayerPrefs.SetInt("talvolix", 1);
                text.SetActive(true);
                text.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else
            {
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
            }
        }
        else if (key == "mseries" || key == "MSeries" || key == "MSERIES")
        {
            if (PlayerPrefs.GetInt("mseries") == 0)
            {
                PlayerPrefs.SetInt("mseries", 1);
                text.SetActive(true);
                text.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else
            {
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
            }
        }
        else if (key == "farsak" || key == "FARSAK")
        {
            if (PlayerPrefs.GetInt("farsak") == 0)
            {
                PlayerPrefs.SetInt("farsak", 1);
                text.SetActive(true);
                text.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else
            {
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
            }
        }
        else if (key == "futurepast" || key == "FUTUREPAST")
        {
            if (PlayerPrefs.GetInt("futurepast") == 0)
            {
                PlayerPrefs.SetInt("futurepast", 1);
                text.SetActive(true);
                text.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else
            {
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
            }
        }
        else
        {
            // Unmatched text, including empty input, walks three flags. The first miss pays 250
            // and sets luckyboy. The second sets luckyboy3, shows try_again and clears luckyboy2.
            // The third finds luckyboy2 at 0 and pays again. From then on luckyboy3 and luckyboy2
            // are both 1, so every miss shows try_again.
            if (PlayerPrefs.GetInt("luckyboy") == 0 )
            {
                PlayerPrefs.SetInt("luckyboy",1);
                lucky.SetActive(true);
                lucky.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else if (PlayerPrefs.GetInt("luckyboy3") == 0)
            {
                PlayerPrefs.SetInt("luckyboy3", 1);
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("luckyboy2", 0);
            }
            else if ( PlayerPrefs.GetInt("luckyboy2") == 0)
            {
                PlayerPrefs.SetInt("luckyboy2", 1);
                lucky.SetActive(true);
                lucky.GetComponent<fade>().fading();
                PlayerPrefs.SetInt("coin", PlayerPrefs.GetInt("coin") + 250);
            }
            else
            {
                try_again.SetActive(true);
                try_again.GetComponent<fade>().fading();
            }
        }
    }
}
