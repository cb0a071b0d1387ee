/*
 * Relabels the menu, garage, tuning and settings UI by writing strings into the Text component of
 * each referenced GameObject. The PlayerPrefs key dil picks the language: 1 writes Turkish labels
 * and 0 writes English ones. GetInt returns 0 for a missing key, so English is the default. Start
 * applies the labels once; update_texts is public, so calling it again after dil changes relabels
 * everything without reloading the scene. Any other dil value leaves every label as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class dil : MonoBehaviour {
	public string lang="eng";
	/// <summary>
	/// Each GameObject field must be assigned in the Inspector and carry a Text component;
	/// otherwise its assignment in update_texts throws, and the labels after it are not written.
	/// </summary>
	public GameObject play;
	public GameObject garage;
	public GameObject sett;
	public GameObject quit;
	public GameObject close_menu;
	public GameObject motor;
	public GameObject key;
	public GameObject lite_version;

	/// <summary>
	/// Header only groups the fields below in the Inspector and has no effect at runtime.
	/// </summary>
	[Header("Basla")]
	public GameObject areas;
	public GameObject backkk;
	public GameObject area1;
	public GameObject area2;

	[Header("Area1")]
	public GameObject chapters;
	public GameObject backkkk;
	public GameObject more;

	[Header("Area2")]
	public GameObject chapters2;
	public GameObject backk1;

	/// <summary>
	/// These arrays hold repeated labels; update_texts writes one string to every element of an
	/// array, and an empty array, the default, is skipped.
	/// </summary>
	[Header("Missions1")]
	public GameObject[] goals = new GameObject[0];
	public GameObject[] times = new GameObject[0];
	public GameObject[] drift_scores = new GameObject[0];
	public GameObject[] laps = new GameObject[0];
	public GameObject[] accepts = new GameObject[0];
	public GameObject[] rejects = new GameObject[0];
	public GameObject mis_text;

	//Garaj
	[Header("Garaj")]
	public GameObject d_poin;
	/// <summary>
	/// The coin label objects coin2, coin3, coin31, coin311 and coin312 are separate objects, so
	/// each needs its own slot and its own assignment, although all get the same word.
	/// </summary>
	public GameObject coin2;
	public GameObject cmenu;
	public GameObject ccolor;
	public GameObject tun;
	public GameObject sel;
	public GameObject back123;

	//Tuning
	[Header("Tuning")]
	public GameObject coin3;
	public GameObject tunn;
	public GameObject engi;
	public GameObject susp;
	public GameObject tir;
	public GameObject spo;
	public GameObject back4;

	//Engine
	[Header("Engine")]
	public GameObject coin31;
	public GameObject engine;
	public GameObject upgr;
	public GameObject wheetyp;
	public GameObject gercou;
	public GameObject kesici;
	public GameObject back41;
	public GameObject mainmenuu;

	//Tire
	[Header("Tire")]
	public GameObject coin311;
	public GameObject dscore;
	public GameObject tiremenu;
	public GameObject tcolr;
	public GameObject smoke;
	public GameObject stiff;
	public GameObject angle;
	public GameObject back411;

	//Spoiler
	[Header("spoile")]
	public GameObject coin312;
	public GameObject spomenu;
	public GameObject spoiler;
	public GameObject spocolor;
	public GameObject back412;
	public GameObject mainemmnu;

	//Settings

	[Header("Settings")]
	public GameObject set2;
	public GameObject gameplay;
	public GameObject video;
	public GameObject audio;
	public GameObject back;

	//GamePlay
	[Header("GamePlay")]
	public GameObject gameplay2;
	/// <summary>
	/// Only diff, easy and hard are relabelled for difficulty; no field exists for a
	/// normal-difficulty label.
	/// </summary>
	public GameObject diff;
	public GameObject easy;
	public GameObject hard;
	public GameObject cont2;
	public GameObject steer;
	public GameObject arrow;
	public GameObject lang2;
	public GameObject close2;

	//Video
	[Header("Video")]
	public GameObject video2;
	public GameObject qua;
	public GameObject cam;
	public GameObject close3;

	//Audio
	[Header("Audio")]
	public GameObject audio2;
	public GameObject master;
	public GameObject music;
	public GameObject sfx;
	public GameObject close4;

	/// <summary>
	/// Runs once when the component starts; a later language change needs an explicit update_texts
	/// call.
	/// </summary>
	void Start () {
		update_texts ();
	}

	/// <summary>
	/// Two independent if blocks rather than else-if: a dil of 1 runs only the first, 0 runs only
	/// the second, and any other value runs neither. Both blocks assign the same set of fields, so
	/// switching language overwrites every label. A field added to one block must also be added to
	/// the other, or it keeps the previous language's text.
	/// </summary>
	public void update_texts(){

		// Turkish labels, written without special letters so each string is plain ASCII.
		if (PlayerPrefs.GetInt ("dil") == 1) {
			play.GetComponent<Text> ().text = "Basla";
			garage.GetComponent<Text> ().text = "Garaj";
			sett.GetComponent<Text> ().text = "Ayarlar";
			close_menu.GetComponent<Text> ().text = "Menu Kapat";
			key.GetComponent<Text> ().text = "Kod Gir...";
			motor.GetComponent<Text> ().text = "Motor Ac-Kapat";
			quit.GetComponent<Text> ().text = "Cikis";
			// The long notice is written whole; how it wraps is left to the Text component's own
			// settings.
			lite_version.GetComponent<Text>().text = "Oyunun Ilk Surumudur.Bazi Sorunlarla Karsilasabilirsiniz.Lutfen Bildirin";


			////Basla


			areas.GetComponent<Text> ().text = "Bolumler";
			// Back buttons appear under many field names, such as backkk, backkkk, backk1, back
			// and back123; each is a separate object and is labelled one by one.
			backkk.GetComponent<Text> ().text = "Geri";
			area1.GetComponent<Text> ().text = "Bolum 1";
			area2.GetComponent<Text> ().text = "Bolum 2";


			////Area1
			chapters.GetComponent<Text> ().text = "Bolumler";
			backkkk.GetComponent<Text> ().text = "Geri";
			more.GetComponent<Text> ().text = "Fazlasi";


			////Area2
			chapters2.GetComponent<Text> ().text = "Bolumler";
			backk1.GetComponent<Text> ().text = "Geri";

			////Missions1
			mis_text.GetComponent<Text> ().text = "Gorev";

			// Each loop walks its whole array and writes the same label into every element, so
			// three goal objects would all become Hedef::. A null element throws and stops the
			// remaining assignments.
			for (int i = 0; i < goals.Length; i++) {
				goals [i].GetComponent<Text> ().text = "Hedef::";
			}

			for (int i = 0; i < times.Length; i++) {
				times [i].GetComponent<Text> ().text = "Sure::";
			}

			for (int i = 0; i < drift_scores.Length; i++) {
				drift_scores [i].GetComponent<Text> ().text = "Drift Puani";
			}

			for (int i = 0; i < laps.Length; i++) {
				laps [i].GetComponent<Text> ().text = "Tur::";
			}

			for (int i = 0; i < accepts.Length; i++) {
				accepts [i].GetComponent<Text> ().text = "Kabul";
			}

			for (int i = 0; i < rejects.Length; i++) {
				rejects [i].GetComponent<Text> ().text = "Red";
			}



			//settings
			set2.GetComponent<Text> ().text="Ayarlar";
			gameplay.GetComponent<Text> ().text = "Oynanis";
			video.GetComponent<Text> ().text = "Grafik";
			audio.GetComponent<Text> ().text = "Ses";
			back.GetComponent<Text> ().text = "Geri";


			//Garaj
			d_poin.GetComponent<Text>().text="Drift Skor";
			// The garage drift score label d_poin and dscore in the tire group are distinct
			// objects given the same text.
			coin2.GetComponent<Text> ().text = "Para";
			cmenu.GetComponent<Text> ().text = "Arac Menu";
			ccolor.GetComponent<Text> ().text = "Arac Renk";
			tun.GetComponent<Text> ().text = "Modifiye";
			sel.GetComponent<Text> ().text = "Sat";
			back123.GetComponent<Text> ().text = "Geri";

			//Tuning
			coin3.GetComponent<Text> ().text = "Para";
			tunn.GetComponent<Text> ().text = "Modifiye";
			engi.GetComponent<Text> ().text = "Motor";
			susp.GetComponent<Text> ().text = "Suspansiyon";
			tir.GetComponent<Text> ().text = "Teker";
			spo.GetComponent<Text> ().text = "Spoiler";
			back4.GetComponent<Text> ().text = "Geri";


			//Engine
			coin31.GetComponent<Text> ().text = "Para";
			// The engine group also labels mainmenuu, and the spoiler group labels mainemmnu;
			// these are separate objects with their own Inspector slots.
			engine.GetComponent<Text> ().text = "Motor";
			upgr.GetComponent<Text> ().text = "Yukselt";
			wheetyp.GetComponent<Text> ().text = "Arac Cekisi";
			gercou.GetComponent<Text> ().text = "Vites Sayisi";
			kesici.GetComponent<Text> ().text = "Devir Kesici";
			back41.GetComponent<Text> ().text = "Geri";
			mainmenuu.GetComponent<Text> ().text = "Ana Menu";

			//Tire
			coin311.GetComponent<Text> ().text = "Para";
			// Same Drift Skor text as d_poin in the garage group, written to a different object.
			dscore.GetComponent<Text>().text="Drift Skor";
			tiremenu.GetComponent<Text> ().text = "Tekerlek";
			tcolr.GetComponent<Text> ().text = "Jant Renk";
			smoke.GetComponent<Text> ().text = "Duman Renk";
			stiff.GetComponent<Text> ().text = "Sertlik";
			angle.GetComponent<Text> ().text = "Maks. Teker Acisi";
			back411.GetComponent<Text> ().text = "Geri";


			//Spoiler
			coin312.GetComponent<Text> ().text = "Para";
			spomenu.GetComponent<Text> ().text = "Spoiler";
			spocolor.GetComponent<Text> ().text = "Spoiler Renk";
			back412.GetComponent<Text> ().text = "Geri";
			mainemmnu.GetComponent<Text> ().text = "AnaMenu";




			//GamePlay
			gameplay2.GetComponent<Text>().text="Oynanis";
			// The gameplay close button close2 reads Geri in Turkish, the same word the back
			// buttons use.
			diff.GetComponent<Text>().text="Zorluk";
			easy.GetComponent<Text>().text="Kolay";
			hard.GetComponent<Text>().text="Zor";
			cont2.GetComponent<Text>().text="Kontrol";
			steer.GetComponent<Text>().text="Direksiyon";
			arrow.GetComponent<Text>().text="Ok";
			lang2.GetComponent<Text>().text="Dil";
			close2.GetComponent<Text>().text="Geri";

			//Video
			video2.GetComponent<Text>().text="Grafik";
			qua.GetComponent<Text>().text="Kalite";
			cam.GetComponent<Text>().text="Kamera Mesefesi";
			close3.GetComponent<Text>().text="Geri";

			//Audio
			audio2.GetComponent<Text>().text="Ses";
			master.GetComponent<Text>().text="Hepsini Kapat";
			music.GetComponent<Text>().text="Muzik";
			sfx.GetComponent<Text>().text="Efekt";
			close4.GetComponent<Text>().text="Geri";
		}

		// English labels, used when dil is 0 or has never been stored.
		if (PlayerPrefs.GetInt ("dil") == 0) {
			play.GetComponent<Text> ().text = "Play";
			garage.GetComponent<Text> ().text = "Garage";
			sett.GetComponent<Text> ().text = "Setting";
			close_menu.GetComponent<Text> ().text = "Close Menu";
			quit.GetComponent<Text> ().text = "Quit";
			key.GetComponent<Text> ().text = "Enter Code...";
			motor.GetComponent<Text> ().text = "Start/Stop";
			// The English notice carries more detail than the Turkish one, so edit both when
			// changing it.
			lite_version.GetComponent<Text>().text = "LITE Version Of MSERIES DRIFT.Some bugs may happen.Please Report";





			////Basla

			areas.GetComponent<Text> ().text = "Areas";
			backkk.GetComponent<Text> ().text = "Back";
			area1.GetComponent<Text> ().text = "Area 1";
			area2.GetComponent<Text> ().text = "Area 2";


			////Area1
			chapters.GetComponent<Text> ().text = "Chapters";
			backkkk.GetComponent<Text> ().text = "Back";
			more.GetComponent<Text> ().text = "More";


			////Area2
			chapters2.GetComponent<Text> ().text = "Chapters";
			backk1.GetComponent<Text> ().text = "Back";

			////Missions1
			mis_text.GetComponent<Text> ().text = "Mission";

			// Same loops as in the Turkish block; the arrays are read again on each call, so any
			// elements assigned to them since the last call are labelled too.
			for (int i = 0; i < goals.Length; i++) {
				goals [i].GetComponent<Text> ().text = "Goal::";
			}

			for (int i = 0; i < times.Length; i++) {
				times [i].GetComponent<Text> ().text = "Time::";
			}

			for (int i = 0; i < drift_scores.Length; i++) {
				drift_scores [i].GetComponent<Text> ().text = "Drift Points";
			}

			for (int i = 0; i < laps.Length; i++) {
				laps [i].GetComponent<Text> ().text = "Lap::";
			}

			for (int i = 0; i < accepts.Length; i++) {
				accepts [i].GetComponent<Text> ().text = "Accept";
			}

			for (int i = 0; i < rejects.Length; i++) {
				rejects [i].GetComponent<Text> ().text = "Reject";
			}



			//settings
			set2.GetComponent<Text> ().text="Setting";
			// set2 gets Setting, matching sett, while video2 in the Video group gets Graphic
			// rather than Video.
			gameplay.GetComponent<Text> ().text = "GamePlay";
			video.GetComponent<Text> ().text = "Video";
			audio.GetComponent<Text> ().text = "Audio";
			back.GetComponent<Text> ().text = "Back";


			//Garaj
			d_poin.GetComponent<Text>().text="Drift Score";
			coin2.GetComponent<Text> ().text = "Coins";
			cmenu.GetComponent<Text> ().text = "Car Menu";
			ccolor.GetComponent<Text> ().text = "Car Color";
			tun.GetComponent<Text> ().text = "Tunning";
			sel.GetComponent<Text> ().text = "Sell";
			back123.GetComponent<Text> ().text = "Back";

			//Tuning
			coin3.GetComponent<Text> ().text = "Coins";
			tunn.GetComponent<Text> ().text = "Tunning";
			engi.GetComponent<Text> ().text = "Engine";
			susp.GetComponent<Text> ().text = "Suspension";
			tir.GetComponent<Text> ().text = "Tire";
			spo.GetComponent<Text> ().text = "Spoiler";
			back4.GetComponent<Text> ().text = "Back";


			//Engine
			coin31.GetComponent<Text> ().text = "Coins";
			engine.GetComponent<Text> ().text = "Engine";
			upgr.GetComponent<Text> ().text = "Upgrade";
			wheetyp.GetComponent<Text> ().text = "Wheel Type";
			gercou.GetComponent<Text> ().text = "Gear Count";
			kesici.GetComponent<Text> ().text = "Engine Cutter";
			back41.GetComponent<Text> ().text = "Back";
			mainmenuu.GetComponent<Text> ().text="Main Menu";

			//Tire
			coin311.GetComponent<Text> ().text = "Coins";
			dscore.GetComponent<Text>().text="Drift Score";
			tiremenu.GetComponent<Text> ().text = "Tire Menu";
			tcolr.GetComponent<Text> ().text = "Color";
			smoke.GetComponent<Text> ().text = "Smoke";
			stiff.GetComponent<Text> ().text = "stiffness";
			angle.GetComponent<Text> ().text = "Max Steer Angle";
			back411.GetComponent<Text> ().text = "Back";


			//Spoiler
			coin312.GetComponent<Text> ().text = "Coins";
			spomenu.GetComponent<Text> ().text = "Spoiler";
			spocolor.GetComponent<Text> ().text = "Color";
			back412.GetComponent<Text> ().text = "Back";
			mainemmnu.GetComponent<Text> ().text = "Main Menu";




			//GamePlay
			gameplay2.GetComponent<Text>().text="GamePlay";
			diff.GetComponent<Text>().text="Difficulty";
			easy.GetComponent<Text>().text="Easy";
			hard.GetComponent<Text>().text="Hard";
			cont2.GetComponent<Text>().text="Control";
			steer.GetComponent<Text>().text="Steer";
			arrow.GetComponent<Text>().text="Arrow";
			lang2.GetComponent<Text>().text="Language";
			// close2, close3 and close4 read Close in English, whereas the other back buttons read
			// Back.
			close2.GetComponent<Text>().text="Close";

			//Video
			video2.GetComponent<Text>().text="Graphic";
			qua.GetComponent<Text>().text="Quality";
			cam.GetComponent<Text>().text="Camera Distance";
			close3.GetComponent<Text>().text="Close";

			//Audio
			audio2.GetComponent<Text>().text="Audio";
			master.GetComponent<Text>().text="Mute ALL";
			music.GetComponent<Text>().text="Music";
			sfx.GetComponent<Text>().text="SFX";
			// Last assignment of the English block; any label field added to the class needs a
			// line here and in the Turkish block.
			close4.GetComponent<Text>().text="Close";
		}
	
	
	
	
	
	
	
	
	
	
	
	
	}
	}
