using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Times 0–100, 0–200 and 0–250 sprints from the first press of the gas button, in the car's speed
/// units.
/// </summary>
public class launch : MonoBehaviour {
	public GameObject parent;

	private float time;
	public GameObject button;


	/// <summary>
	/// a latches the first press. x, z and t mark the 100, 200 and 250 phases in turn, and y = 1
	/// ends timing until reset.
	/// </summary>
	private int x, y, z, t, a;
	private GameObject car;
	public GameObject text1;

	public GameObject text2;
	public GameObject text3;
	public GameObject image1;
	public GameObject image2;
	public GameObject image3;
	public Color aa;

	/// <summary>
	/// Clears all timers, phase flags and readouts so a new sprint can be timed.
	/// </summary>
	public void reset(){
		image1.SetActive (false);
		image2.SetActive (false);
		image3.SetActive (false);
		time = 0f;
		y = 0;

		x = 0;
		y = 0;
		z = 0;
		t = 0;
		a = 0;
		text1.GetComponent<Text> ().color = aa;
		text2.GetComponent<Text> ().color = aa;
		text3.GetComponent<Text> ().color = aa;
		text1.GetComponent<Text> ().text = string.Empty;
		text2.GetComponent<Text> ().text = string.Empty;
		text3.GetComponent<Text> ().text = string.Empty;

	}

	/// <summary>
	/// Runs in FixedUpdate so adding fixedDeltaTime each step sums to elapsed physics time.
	/// </summary>
	void FixedUpdate () {
		car=parent.transform.GetChild(0).gameObject;
		if (y==0){
			if (a==0 && button.GetComponent<RCC_UIController> ().pressing == true)
			{

				x = 1;
				a = 1;
			}

			if (x == 1 && y==0) {
				

				time += Time.fixedDeltaTime;
				// "##.#" shows one decimal, e.g. 4.27 becomes "4.3". The final split prints the
				// full unformatted float.
				text1.GetComponent<Text>().text="   " + time.ToString("##.#");

					if (car.GetComponent<RCC_CarControllerV3> ().speed >=100 )
					{
					text1.GetComponent<Text>().text = "0-100   "+time.ToString();
						text1.GetComponent<Text> ().color = Color.red;
						text1.GetComponent<fade> ().fading ();
						x = 0; z = 1;
						
					}
					image1.SetActive (true);
					image2.SetActive (false);
					image3.SetActive (false);
			} 
			else if(z==1 && y==0) {
				
				
				time += Time.fixedDeltaTime;
				text2.GetComponent<Text>().text="   " + time.ToString("##.#");
				if (car.GetComponent<RCC_CarControllerV3>().speed >= 200)
				{
					text2.GetComponent<Text>().text = "0-200   " + time.ToString();
					text2.GetComponent<Text> ().color = Color.red;
					text2.GetComponent<fade> ().fading ();
					z =0; t =1;
				}
					image1.SetActive (false);
					image2.SetActive (true);
					image3.SetActive (false);
			} 
			else if(t==1 && y==0) {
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
					t = 0;y = 1;
				}
			}
		}
	}
}
