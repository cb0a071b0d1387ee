/*
 * Picks the menu language from the "dil" key at Start and relabels menu Text components. A stored
 * 1 calls turkce, which saves 1 and writes fixed strings into the Text of a list of label fields.
 * Anything else, including a missing key, calls english, which only saves 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class language : MonoBehaviour {
	/// <summary>
	/// Each field that turkce assigns must hold a Text component; on the first one without it,
	/// GetComponent returns null and the method throws, leaving the later labels unchanged.
	/// </summary>
	public GameObject go;
	public GameObject cars;
	public GameObject tuning;
	public GameObject settings;
	public GameObject sky;
	public GameObject auto_gear;
	public GameObject cutter;
	public GameObject wheel_type;
	public GameObject gear_count;
	public GameObject inertia;
	public GameObject change_color1;
	public GameObject fsus;
	public GameObject rsus;
	public GameObject fcamber;
	public GameObject rcamber;
	public GameObject fspring;
	public GameObject rspring;
	public GameObject fdamping;
	public GameObject rdamping;
	public GameObject maxsteer;
	public GameObject steerhelp;
	public GameObject tractionhelp;
	public GameObject change_color2;
	public GameObject pressgasbutton;
	public GameObject nitro_e;
	public GameObject nitro_d;
	public GameObject turbo_e;
	public GameObject turbo_d;
	public GameObject quality;
	public GameObject mute;
	public GameObject music;
	public GameObject sound;
	public GameObject air;
	public GameObject water;
	public GameObject race;
	public GameObject drift;
	public GameObject high;
	public GameObject impos;
	public GameObject free;
	public GameObject desert;
	public GameObject city;
	public GameObject launch;
	public GameObject autogear;

	public GameObject selectcontroller;
	public GameObject drivingtype;
	public GameObject hudcolor;
	public GameObject select,start,close,garage;

	public GameObject restart;
	/// <summary>
	/// Runs once when the object starts; later changes go through english and turkce directly.
	/// </summary>
	void Start () {
		
		if (PlayerPrefs.GetInt ("dil") == 1) {
			turkce ();
		} else {
			english ();
		}			

	}
	/// <summary>
	/// Sets no text, so any label that turkce already changed keeps that text.
	/// </summary>
	public void english(){
		PlayerPrefs.SetInt ("dil", 0);
	}
	/// <summary>
	/// Saves the choice before relabelling, so the next Start takes this branch again.
	/// </summary>
	public void turkce(){
		PlayerPrefs.SetInt ("dil", 1);
		go.GetComponent<Text>().text = "BASLA";
		cars.GetComponent<Text>().text = "ARABALAR";
		tuning.GetComponent<Text>().text = "MODIFIYE";
		settings.GetComponent<Text>().text = "AYARLAR";
		sky.GetComponent<Text>().text = "GOKYUZU";
		auto_gear.GetComponent<Text>().text = "OTOMATIK VITES";
		cutter.GetComponent<Text>().text = "KESICI";
		wheel_type.GetComponent<Text>().text = "SURUS";
		gear_count.GetComponent<Text>().text = "VITES SAYISI";
		inertia.GetComponent<Text>().text = "EYLEMSIZLIK";
		change_color1.GetComponent<Text>().text = "Jant Rengi Degistir";
		fsus.GetComponent<Text>().text = "On Suspansiyonlar";
		rsus.GetComponent<Text>().text = "Arka Suspansiyonlar";
		fcamber.GetComponent<Text>().text = "On Kambar";
		rcamber.GetComponent<Text>().text = "Arka Kamber";
		fspring.GetComponent<Text>().text = "On Spring";
		rspring.GetComponent<Text>().text = "Arka Spring";
		fdamping.GetComponent<Text>().text = "On Damping";
		rdamping.GetComponent<Text>().text = "Arka Damping";
		maxsteer.GetComponent<Text>().text = "Max. Teker Acisi";
		steerhelp.GetComponent<Text>().text = "Surus Yardımı";
		tractionhelp.GetComponent<Text>().text = "Kayma Yardımı";
		change_color2.GetComponent<Text>().text = "Duman Rengi Degistir";
		pressgasbutton.GetComponent<Text>().text = "Dumanı Gormek Icin GAS Buttonuna Basın";
		nitro_e.GetComponent<Text>().text = "Nitro Aktif";
		nitro_d.GetComponent<Text>().text = "Nitro De-aktif";
		turbo_e.GetComponent<Text>().text = "Turbo Aktif";
		turbo_d.GetComponent<Text>().text = "Turbo De-aktif";
		quality.GetComponent<Text>().text = "Kalite";
		mute.GetComponent<Text>().text = "Tum Sesi Sustur";
		music.GetComponent<Text>().text = "Muzik";
		sound.GetComponent<Text>().text = "Ses";
		air.GetComponent<Text>().text = "HAVAALANI";
		water.GetComponent<Text>().text = "ISKELE";
		race.GetComponent<Text>().text = "YARIS PISTI";
		drift.GetComponent<Text>().text = "DRIFT ALANI";
		high.GetComponent<Text>().text = "OTOYOL";
		impos.GetComponent<Text>().text = "IMKANSIZ YOL";
		free.GetComponent<Text>().text = "FREE MOD";
		desert.GetComponent<Text>().text = "COL";
		city.GetComponent<Text>().text = "SEHIR";
		launch.GetComponent<Text>().text = "LAUNCH KONTROL";
	}
}
