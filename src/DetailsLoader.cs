/*
 * Applies a car's saved tuning from PlayerPrefs to the RCC_CarControllerV3 on the same GameObject,
 * once, at Start. Every key is CarName followed by a suffix, so CarName must match the name used
 * when the values were saved. Front and rear values are read separately, and each is written to
 * both wheels of its axle.
 */
using UnityEngine;

public class DetailsLoader : MonoBehaviour {

	public string CarName;
	public RCC_CarControllerV3 CarController;

	void Start() {

		// Overrides any Inspector assignment. The controller must be on this GameObject, or the
		// lines below throw.
		CarController = gameObject.GetComponent<RCC_CarControllerV3> ();

		// The stored camber is negated before it is used. A missing key reads as 0, which leaves
		// camber at 0.
		CarController.FrontLeftWheelCollider.camber = -PlayerPrefs.GetFloat (CarName + "_FrontCamber");
		CarController.FrontRightWheelCollider.camber = -PlayerPrefs.GetFloat (CarName + "_FrontCamber");
		CarController.RearLeftWheelCollider.camber = -PlayerPrefs.GetFloat (CarName + "_BackCamber");
		CarController.RearRightWheelCollider.camber = -PlayerPrefs.GetFloat (CarName + "_BackCamber");

		// The stored height is doubled and clamped to 0.1–1. For example, 0.3 gives 0.6, 0.7 gives
		// 1.4 clamped to 1, and a missing key (0) gives 0.1.
		CarController.FrontLeftWheelCollider.wheelCollider.suspensionDistance = Mathf.Clamp (PlayerPrefs.GetFloat (CarName + "_FrontHeight") * 2, 0.1f, 1f);
		CarController.FrontRightWheelCollider.wheelCollider.suspensionDistance = Mathf.Clamp (PlayerPrefs.GetFloat (CarName + "_FrontHeight") * 2, 0.1f, 1f);
		CarController.RearLeftWheelCollider.wheelCollider.suspensionDistance = Mathf.Clamp (PlayerPrefs.GetFloat (CarName + "_BackHeight") * 2, 0.1f, 1f);
		CarController.RearRightWheelCollider.wheelCollider.suspensionDistance = Mathf.Clamp (PlayerPrefs.GetFloat (CarName + "_BackHeight") * 2, 0.1f, 1f);

		// The offset is added to the current x, scaled by -100 on left wheels and +100 on right
		// wheels, so 0.01 moves left wheels by -1 and right wheels by +1. The shift is relative to
		// where each wheel sits when Start runs.
		CarController.FrontLeftWheelCollider.transform.localPosition = new Vector3(CarController.FrontLeftWheelCollider.transform.localPosition.x + PlayerPrefs.GetFloat (CarName + "_FrontOffset")*-100,CarController.FrontLeftWheelCollider.transform.localPosition.y,CarController.FrontLeftWheelCollider.transform.localPosition.z);
		CarController.FrontRightWheelCollider.transform.localPosition = new Vector3(CarController.FrontRightWheelCollider.transform.localPosition.x + PlayerPrefs.GetFloat (CarName + "_FrontOffset")*100,CarController.FrontRightWheelCollider.transform.localPosition.y,CarController.FrontRightWheelCollider.transform.localPosition.z);
		CarController.RearLeftWheelCollider.transform.localPosition = new Vector3(CarController.RearLeftWheelCollider.transform.localPosition.x + PlayerPrefs.GetFloat (CarName + "_BackOffset")*-100,CarController.RearLeftWheelCollider.transform.localPosition.y,CarController.RearLeftWheelCollider.transform.localPosition.z);
		CarController.RearRightWheelCollider.transform.localPosition = new Vector3(CarController.RearRightWheelCollider.transform.localPosition.x + PlayerPrefs.GetFloat (CarName + "_BackOffset")*100,CarController.RearRightWheelCollider.transform.localPosition.y,CarController.RearRightWheelCollider.transform.localPosition.z);

		// The current steerAngle is the default, so it stays unchanged when nothing was saved.
		CarController.steerAngle = PlayerPrefs.GetFloat (CarName + "_SteerAngle", CarController.steerAngle);
	}

}
