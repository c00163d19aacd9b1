// Stand-in for the car controller asset, written from the scripts' calls alone: plain fields.
using UnityEngine;

public class RCC_WheelCollider : MonoBehaviour {
	public float camber;
	public WheelCollider wheelCollider = new WheelCollider ();
}

public class RCC_CarControllerV3 : MonoBehaviour {
	public RCC_WheelCollider FrontLeftWheelCollider = Wheel (), FrontRightWheelCollider = Wheel (), RearLeftWheelCollider = Wheel (), RearRightWheelCollider = Wheel ();
	public bool canControl, useNOS, useRevLimiter, useTurbo, useExhaustFlame;
	public float steerAngle, maxspeed, engineTorque, brakeTorque, minEngineSoundPitch, maxEngineSoundPitch, minEngineSoundVolume, maxEngineSoundVolume;

	// Each wheel on a game object of its own.
	static RCC_WheelCollider Wheel () => new GameObject ().AddComponent<RCC_WheelCollider> ();
}
