using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Holds a reference only; Start does nothing.
/// </summary>
public class for_start : MonoBehaviour {
	public GameObject a1;
	// Use this for initialization
	void Start () {



	}



}
