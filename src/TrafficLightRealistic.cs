/*
 * Runs an endless coroutine cycling three light objects: green for 30 seconds, yellow for 4, then
 * red for 30, each phase showing one light.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class TrafficLightRealistic : MonoBehaviour
{	public GameObject Red;
	public GameObject Green;
	public GameObject Yellow;
	public virtual IEnumerator Start ()
	{	Yellow.gameObject.SetActive (false);
		while (true)
		{	Green.gameObject.SetActive (true);
			Red.gameObject.SetActive (false);
			yield return new WaitForSeconds (30);
			Yellow.gameObject.SetActive (true);
			Green.gameObject.SetActive (false);
			yield return new WaitForSeconds (4);
			Red.gameObject.SetActive (true);
			Yellow.gameObject.SetActive (false);
			yield return new WaitForSeconds (30);
		}
	}
	public virtual void Main ()
	{
	}
}
