/*
 * Adds one car's selected upgrade levels to its RCC_CarControllerV3 at Start. Each level is read
 * from PlayerPrefs under a key starting with CarNumber and is used as an index into Engine, Turbo
 * or Brake. A missing key reads as 0, so element 0 applies, and each array needs an entry for
 * every level that can be stored.
 */
using UnityEngine;
using System;

public class PerformanceLoader : MonoBehaviour {

	public RCC_CarControllerV3 Controller;

	[Tooltip("The car number in the car selector script")]
	public int CarNumber;

	[Serializable]
	public class Engines{
		public float HP;
	}

	[Serializable]
	public class Turbos{
		public float NM;
	}

	[Serializable]
	public class Brakes{
		public float BNM;
	}

	public Engines[] Engine;
	public Turbos[] Turbo;
	public Brakes[] Brake;

	void Start () {

		Controller = gameObject.GetComponent<RCC_CarControllerV3>();

		// Engine HP is added to maxspeed, not to engineTorque; turbo NM goes to engineTorque.
		Controller.maxspeed = Controller.maxspeed + Engine [PlayerPrefs.GetInt (CarNumber + "_EngineLevelSelected_")].HP;
		Controller.engineTorque = Controller.engineTorque + Turbo [PlayerPrefs.GetInt (CarNumber + "_TurboLevelSelected_")].NM;
		Controller.brakeTorque = Controller.brakeTorque + Brake [PlayerPrefs.GetInt (CarNumber + "_BrakeLevelSelected_")].BNM;

		// Any engine level above 0 turns on NOS and the rev limiter. Level 0 leaves them as they
		// were set.
		if (PlayerPrefs.GetInt (CarNumber + "_EngineLevelSelected_") > 0) {
			
			Controller.useNOS = true;
			Controller.useRevLimiter = true;

		}

		if (PlayerPrefs.GetInt (CarNumber + "_TurboLevelSelected_") > 0) {
			
			Controller.useTurbo = true;
			Controller.useExhaustFlame = true;

		}
			
		// Each engine level adds 0.05 to every pitch and volume limit; for example, level 3 adds
		// 0.15.
		Controller.maxEngineSoundPitch = Controller.maxEngineSoundPitch + PlayerPrefs.GetInt (CarNumber + "_EngineLevelSelected_")*0.05f;
		Controller.minEngineSoundPitch = Controller.minEngineSoundPitch + PlayerPrefs.GetInt (CarNumber + "_EngineLevelSelected_")*0.05f;
		Controller.maxEngineSoundVolume = Controller.maxEngineSoundVolume + PlayerPrefs.GetInt (CarNumber + "_EngineLevelSelected_")*0.05f;
		Controller.minEngineSoundVolume = Controller.minEngineSoundVolume + PlayerPrefs.GetInt (CarNumber + "_EngineLevelSelected_")*0.05f;

		
	}
}
