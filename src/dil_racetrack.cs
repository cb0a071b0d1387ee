/*
 * Sets the labels of a race screen's UI Text components once at Start, choosing Turkish or English
 * strings from the saved PlayerPrefs integer "dil". A value of 1 picks Turkish, 0 picks English,
 * and any other value leaves every label as set in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class dil_racetrack : MonoBehaviour {
	//dil kontrolleri
	public GameObject controller;
	public GameObject autogear;
	public GameObject hud;
	public GameObject start;
	public GameObject close;
	public GameObject close2;
	public GameObject menu;
	public GameObject restart;
	/// <summary>
	/// The mis1 group, with cont, res and gara, receives success-screen wording; the mis2 group,
	/// with res2 and gara2, receives failure wording.
	/// </summary>
	public GameObject mis1;
	public GameObject dscore1;
	public GameObject reward1;
	public GameObject cont;
	public GameObject res;
	public GameObject gara;
	public GameObject mis2;
	public GameObject dscore2;
	public GameObject reward2;
	public GameObject res2;
	public GameObject gara2;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 when the key was never saved, so a first run reaches the English branch
		// below.
		if(PlayerPrefs.GetInt("dil") == 1) {
			controller.GetComponent<Text>().text = "Kontrol Sec";
			autogear.GetComponent<Text>().text = "Otomatik Vites";
			hud.GetComponent<Text>().text = "Kadran\nRenk";
			start.GetComponent<Text>().text = "Basla";
			close.GetComponent<Text>().text = "Geri";
			close2.GetComponent<Text>().text = "Geri";
			menu.GetComponent<Text>().text = "Garaj";
			restart.GetComponent<Text>().text = "Tekrar";
			mis1.GetComponent<Text>().text = "Gorev Basarili";
			dscore1.GetComponent<Text>().text = "Drift Skoru";
			reward1.GetComponent<Text>().text = "Odul";
			cont.GetComponent<Text>().text = "Devam Et";
			res.GetComponent<Text>().text = "Tekrar";
			gara.GetComponent<Text>().text = "Garaj";
			mis2.GetComponent<Text>().text = "Gorev Basarisiz";
			dscore2.GetComponent<Text>().text = "Drift Skoru";
			reward2.GetComponent<Text>().text = "Odul";
			res2.GetComponent<Text>().text = "Tekrar";
			gara2.GetComponent<Text>().text = "Garaj";

		} else if(PlayerPrefs.GetInt("dil") == 0) {
			// Both branches write the same nineteen fields, so a new label needs a line in each.
			controller.GetComponent<Text>().text = "Select Controller";
			autogear.GetComponent<Text>().text = "Auto Gear";
			hud.GetComponent<Text>().text = "HUD\nColor";
			start.GetComponent<Text>().text = "Start";
			close.GetComponent<Text>().text = "Back";
			close2.GetComponent<Text>().text = "Back";
			menu.GetComponent<Text>().text = "Garage";
			restart.GetComponent<Text>().text = "Restart";
			mis1.GetComponent<Text>().text = "Mission Success";
			dscore1.GetComponent<Text>().text = "Drift Score";
			reward1.GetComponent<Text>().text = "Reward";
			cont.GetComponent<Text>().text = "Continue";
			res.GetComponent<Text>().text = "Restart";
			gara.GetComponent<Text>().text = "Garage";
			mis2.GetComponent<Text>().text = "Mission Failed";
			dscore2.GetComponent<Text>().text = "Drift Score";
			reward2.GetComponent<Text>().text = "Reward";
			res2.GetComponent<Text>().text = "Restart";
			gara2.GetComponent<Text>().text = "Garage";
		}
	}
}
