/*
 * Sets every GameObject in Targets active when deactivee is called.
 */
using UnityEngine;

public class deactive : MonoBehaviour {
	public GameObject[] Targets = new GameObject[0];
	public void deactivee(){
		for (int i = 0; i < Targets.Length; i++) {
			Targets[i].SetActive (true);
		}
	}
}
