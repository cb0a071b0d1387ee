/*
 * Chapter setup stored in PlayerPrefs, the shared store other scripts read from. Each chapterNN
 * method overwrites the same five keys: chapter number, time limit split into minute and second,
 * drift goal and drift mode. Whichever method ran last therefore defines the current chapter, and
 * which_chapter reads its number back.
 */
using UnityEngine;
using UnityEngine.UI;

public class chapter : MonoBehaviour{

	public void decision (){
		switch (PlayerPrefs.GetInt ("chapter")) {

		case 11:
			break;

		case 12:
			break;

		case 13:
			break;

		case 21:
			break;

		case 22:
			break;

		case 23:
			
			break;			
	}
	}

	/// <summary>
	/// Returns the number written by the last chapter method, or 0 from PlayerPrefs.GetInt if none
	/// has been stored yet.
	/// </summary>
	public int which_chapter(){

		return PlayerPrefs.GetInt ("chapter");


	}

	/// <summary>
	/// Pairs minute 100 with driftmode 1, as every driftmode 1 chapter in this class does; the
	/// driftmode 2 chapters carry shorter limits.
	/// </summary>
	public void chapter11(){
		PlayerPrefs.SetInt ("chapter", 11);
		PlayerPrefs.SetInt ("minute", 100);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 25000);
		PlayerPrefs.SetInt ("driftmode", 1);

	}

	public void chapter12(){
		PlayerPrefs.SetInt ("chapter", 12);
		PlayerPrefs.SetInt ("minute", 3);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 35000);
		PlayerPrefs.SetInt ("driftmode", 2);

	}

	public void chapter13(){
		PlayerPrefs.SetInt ("chapter", 13);
		PlayerPrefs.SetInt ("minute", 100);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 40000);
		PlayerPrefs.SetInt ("driftmode", 1);
	}

	public void chapter14(){
		PlayerPrefs.SetInt ("chapter", 14);
		PlayerPrefs.SetInt ("minute", 3);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 45000);
		PlayerPrefs.SetInt ("driftmode", 2);
	}

	public void chapter15(){
		PlayerPrefs.SetInt ("chapter", 15);
		PlayerPrefs.SetInt ("minute", 100);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 50000);
		PlayerPrefs.SetInt ("driftmode", 1);
	}

	public void chapter16(){
		PlayerPrefs.SetInt ("chapter", 16);
		PlayerPrefs.SetInt ("minute", 100);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 60000);
		PlayerPrefs.SetInt ("driftmode", 1);
	}

	/// <summary>
	/// The limit is split across two keys, so 2 minutes 15 seconds is stored as minute 2 and second
	/// 15; a reader wanting seconds gets 2 * 60 + 15 = 135.
	/// </summary>
	public void chapter17(){
		PlayerPrefs.SetInt ("chapter", 17);
		PlayerPrefs.SetInt ("minute", 2);
		PlayerPrefs.SetInt ("second", 15);
		PlayerPrefs.SetInt ("driftgoal", 70000);
		PlayerPrefs.SetInt ("driftmode", 2);
	}

	public void chapter18(){
		PlayerPrefs.SetInt ("chapter", 18);
		PlayerPrefs.SetInt ("minute", 100);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 80000);
		PlayerPrefs.SetInt ("driftmode", 1);
	}

	public void chapter19(){
		PlayerPrefs.SetInt ("chapter", 19);
		PlayerPrefs.SetInt ("minute", 1);
		PlayerPrefs.SetInt ("second", 30);
		PlayerPrefs.SetInt ("driftgoal", 100000);
		PlayerPrefs.SetInt ("driftmode", 2);
	}

	/// <summary>
	/// Stores chapter 19 exactly as chapter19 does, so which_chapter cannot tell them apart; only
	/// the 10:00 limit and the drift goal differ.
	/// </summary>
	public void chapter19_2(){
		PlayerPrefs.SetInt ("chapter", 19);
		PlayerPrefs.SetInt ("minute", 10);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 999999);
		PlayerPrefs.SetInt ("driftmode", 2);
	}




	/// <summary>
	/// Chapters 21 to 24 share the 100000 goal and driftmode 2, and only the limit changes, from
	/// 3:00 here down to 1:45 in chapter24.
	/// </summary>
	public void chapter21(){
		PlayerPrefs.SetInt ("chapter", 21);
		PlayerPrefs.SetInt ("minute", 3);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 100000);
		PlayerPrefs.SetInt ("driftmode", 2);

	}

	public void chapter22(){
		PlayerPrefs.SetInt ("chapter", 22);
		PlayerPrefs.SetInt ("minute", 2);
		PlayerPrefs.SetInt ("second", 30);
		PlayerPrefs.SetInt ("driftgoal", 100000);
		PlayerPrefs.SetInt ("driftmode", 2);

	}

	public void chapter23(){
		PlayerPrefs.SetInt ("chapter", 23);
		PlayerPrefs.SetInt ("minute", 2);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 100000);
		PlayerPrefs.SetInt ("driftmode", 2);

	}

	public void chapter24(){
		PlayerPrefs.SetInt ("chapter", 24);
		PlayerPrefs.SetInt ("minute", 1);
		PlayerPrefs.SetInt ("second", 45);
		PlayerPrefs.SetInt ("driftgoal", 100000);
		PlayerPrefs.SetInt ("driftmode", 2);

	}

	public void chapter25(){
		PlayerPrefs.SetInt ("chapter", 24);
		PlayerPrefs.SetInt ("minute", 10);
		PlayerPrefs.SetInt ("second", 0);
		PlayerPrefs.SetInt ("driftgoal", 9999999);
		PlayerPrefs.SetInt ("driftmode", 2);

	}


}
