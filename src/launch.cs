/*
 * Times a standing-start run of the car at parent's first child through three speed marks, 100,
 * 200 and 250, on every physics step. The first press seen on button's RCC_UIController starts the
 * clock. While a mark is pending, its text shows a live time. Once the car's speed reaches the
 * mark, the exact time turns red and fades, and the next phase begins. Time keeps adding across
 * phases, so every reading counts from the press.
 */
using UnityEngine;
using UnityEngine.UI;

public class launch : MonoBehaviour {
	public GameObject parent;

	/// <summary>
	/// Seconds since the press, summed from fixedDeltaTime on each physics step.
	/// </summary>
	private float time;
	public GameObject button;


	/// <summary>
	/// pressed latches the first press. to_100, to_200 and to_250 mark the phases in turn, and
	/// finished = 1 ends timing until reset.
	/// </summary>
	private int to_100, finished, to_200, to_250, pressed;
	private GameObject car;
	public GameObject text1;

	public GameObject text2;
	public GameObject text3;
	public GameObject image1;
	public GameObject image2;
	public GameObject image3;
	/// <summary>
	/// The colour reset restores on the three texts after they have turned red.
	/// </summary>
	public Color aa;

	public void reset(){
		image1.SetActive (false);
		image2.SetActive (false);
		image3.SetActive (false);
		time = 0f;

		to_100 = 0;
		finished = 0;
		to_200 = 0;
		to_250 = 0;
		pressed = 0;
		text1.GetComponent<Text> ().color = aa;
		text2.GetComponent<Text> ().color = aa;
		text3.GetComponent<Text> ().color = aa;
		text1.GetComponent<Text> ().text = string.Empty;
		text2.GetComponent<Text> ().text = string.Empty;
		text3.GetComponent<Text> ().text = string.Empty;

	}

	void FixedUpdate () {
		// Re-read each step, so timing follows whichever car is the first child.
		car=parent.transform.GetChild(0).gameObject;
		if (finished==0){
			if (pressed==0 && button.GetComponent<RCC_UIController> ().pressing == true)
			{

				to_100 = 1;
				pressed = 1;
			}

			if (to_100 == 1 && finished==0) {
				

				time += Time.fixedDeltaTime;
				// Live readout; for example, 3.46 seconds shows as "   3.5".
				text1.GetComponent<Text>().text="   " + time.ToString("##.#");

					if (car.GetComponent<RCC_CarControllerV3> ().speed >=100 )
					{
					text1.GetComponent<Text>().text = "0-100   "+time.ToString();
						text1.GetComponent<Text> ().color = Color.red;
						text1.GetComponent<fade> ().fading ();
						// The branches are exclusive, so the 200 phase begins on the following
						// step.
						to_100 = 0; to_200 = 1;
						
					}
					image1.SetActive (true);
					image2.SetActive (false);
					image3.SetActive (false);
			} 
			else if(to_200==1 && finished==0) {
				
				
				time += Time.fixedDeltaTime;
				text2.GetComponent<Text>().text="   " + time.ToString("##.#");
				if (car.GetComponent<RCC_CarControllerV3>().speed >= 200)
				{
					text2.GetComponent<Text>().text = "0-200   " + time.ToString();
					text2.GetComponent<Text> ().color = Color.red;
					text2.GetComponent<fade> ().fading ();
					to_200 =0; to_250 =1;
				}
					image1.SetActive (false);
					image2.SetActive (true);
					image3.SetActive (false);
			} 
			else if(to_250==1 && finished==0) {
					image1.SetActive (false);
					image2.SetActive (false);
					image3.SetActive (true);
					time += Time.fixedDeltaTime;
				text3.GetComponent<Text>().text="   " + time.ToString("##.#");
				if (car.GetComponent<RCC_CarControllerV3>().speed >=250)
				{
					text3.GetComponent<Text>().text = "0-250   " + time.ToString();
					text3.GetComponent<Text> ().color = Color.red;
					text3.GetComponent<fade> ().fading ();
					image1.SetActive (false);
					image2.SetActive (false);
					image3.SetActive (false);
					to_250 = 0;finished = 1;
				}
			}
		}
	}
}
