using UnityEngine;

/// <summary>
/// Turns off the exhaust flame light for the first 65 Update frames, looking it up by name each
/// frame.
/// </summary>
public class exhaush_disable : MonoBehaviour {
	private int frames;
	// Update is called once per frame
	void Update () {
		if (frames < 65) {
			GameObject.Find ("RCCExhaustFlame").GetComponent<Light> ().enabled = false;
			frames++;
		}
	}
}
