/*
 * Plays the horn clip on a loop when Key is pressed while the car is controllable. Every other
 * frame clears looping, so playback stops after the current pass.
 */
using UnityEngine;

public class Hupe : MonoBehaviour {

	public AudioSource Source;
	public AudioClip HupeSound;
	public KeyCode Key;
	public RCC_CarControllerV3 CarController;

	void Start () {
		Source = gameObject.GetComponent<AudioSource> ();
		CarController = gameObject.GetComponent<RCC_CarControllerV3>();
	}

	void Update () {
		if (CarController.canControl)
		{
			if (Input.GetKeyDown (Key)) {
				Source.clip = HupeSound;
				Source.loop = true;
				Source.Play ();
			} else {
				Source.loop = false;
			}
		}
	}
}
