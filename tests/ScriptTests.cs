/*
 * Checks the four scripts on bare game objects through the stub engine, with the host's part done
 * by hand. Each test builds a car or a light, saves any PlayerPrefs it needs first, sends Start
 * (and Update for the horn) itself, and compares fields with fixed expected numbers. Car and Tuned
 * share the car setup, and Performing saves levels under the car number before Start so the loader
 * finds them.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs is shared, so each car saves under a name or number of its own.
public class ScriptTests {

	/// <summary>
	/// Hands back the game object through out so that tests can add more components to the same
	/// car.
	/// </summary>
	static RCC_CarControllerV3 Car (out GameObject car) => (car = new GameObject ()).AddComponent<RCC_CarControllerV3> ();

	/// <summary>
	/// Every wheel starts at (1, 2, 3), so the asserts show which coordinate the loader moves and
	/// which it keeps; steerAngle 40 is what should survive when no SteerAngle is saved.
	/// </summary>
	static RCC_WheelCollider[] Tuned (string carName, out RCC_CarControllerV3 c) {
		c = Car (out var car);
		c.steerAngle = 40;
		var wheels = new[] { c.FrontLeftWheelCollider, c.FrontRightWheelCollider, c.RearLeftWheelCollider, c.RearRightWheelCollider };
		foreach (var wheel in wheels)
			wheel.transform.localPosition = new Vector3 (1, 2, 3);
		car.AddComponent<DetailsLoader> ().CarName = carName;
		car.SendMessage ("Start");
		return wheels;
	}

	[Fact]
	public void DetailsLoaderAppliesSavedTuningOrDefaults () {
		// Keys are the car name, an underscore and the setting, saved before Tuned sends Start.
		foreach (var (key, value) in new[] { ("FrontCamber", 2f), ("BackCamber", 3f), ("FrontHeight", 0.3f), ("BackHeight", 0.4f), ("FrontOffset", 0.5f), ("BackOffset", 0.25f), ("SteerAngle", 30f) })
			PlayerPrefs.SetFloat ("Saved_" + key, value);
		var wheels = Tuned ("Saved", out var saved);
		// Expected camber is the saved value negated, front for the first two wheels and back for
		// the last two.
		Assert.Equal (new[] { -2f, -2, -3, -3 }, wheels.Select (w => w.camber));
		// Offset moves left wheels down and right wheels up by 100 times its value: 1 - 0.5*100 =
		// -49 and 1 + 25 = 26.
		Assert.Equal (new[] { -49f, 51, -24, 26 }, wheels.Select (w => w.transform.localPosition.x));
		// Suspension is twice the saved height: 0.3 gives 0.6.
		Assert.Equal (new[] { 0.6f, 0.6f, 0.8f, 0.8f }, wheels.Select (w => w.wheelCollider.suspensionDistance));
		Assert.All (wheels, w => Assert.Equal ((2f, 3f), (w.transform.localPosition.y, w.transform.localPosition.z)));
		Assert.Equal (30, saved.steerAngle);

		// No "Unsaved_" keys exist, so the defaults apply: camber 0, suspension 0.1 and x left at
		// 1.
		Assert.All (Tuned ("Unsaved", out saved), w => Assert.Equal ((0f, 0.1f, 1f), (w.camber, w.wheelCollider.suspensionDistance, w.transform.localPosition.x)));
		Assert.Equal (40, saved.steerAngle);
	}

	static RCC_CarControllerV3 Performing (int carNumber, int engine, int turbo) {
		// The brake level reuses the turbo argument.
		foreach (var (part, level) in new[] { ("Engine", engine), ("Turbo", turbo), ("Brake", turbo) })
			PlayerPrefs.SetInt (carNumber + "_" + part + "LevelSelected_", level);
		var c = Car (out var car);
		var loader = car.AddComponent<PerformanceLoader> ();
		loader.CarNumber = carNumber;
		loader.Engine = new[] { 1f, 10 }.Select (hp => new PerformanceLoader.Engines { HP = hp }).ToArray ();
		loader.Turbo = new[] { 2f, 50 }.Select (nm => new PerformanceLoader.Turbos { NM = nm }).ToArray ();
		loader.Brake = new[] { 3f, 100 }.Select (bnm => new PerformanceLoader.Brakes { BNM = bnm }).ToArray ();
		car.SendMessage ("Start");
		return c;
	}

	[Fact]
	public void PerformanceLoaderAddsSavedLevels () {
		// Engine level 1 picks HP 10 as maxspeed, while turbo and brake level 0 pick 2 and 3; only
		// the engine flags and sound values change.
		var c = Performing (1, 1, 0);
		Assert.Equal ((10f, 2f, 3f, true, true, false, false), (c.maxspeed, c.engineTorque, c.brakeTorque, c.useNOS, c.useRevLimiter, c.useTurbo, c.useExhaustFlame));
		Assert.All (new[] { c.minEngineSoundPitch, c.maxEngineSoundPitch, c.minEngineSoundVolume, c.maxEngineSoundVolume }, v => Assert.Equal (0.05f, v, 4));

		// Swapped levels give HP 1, torque 50 and brake 100, with only the turbo flags set.
		c = Performing (2, 0, 1);
		Assert.Equal ((1f, 50f, 100f, false, false, true, true, 0f), (c.maxspeed, c.engineTorque, c.brakeTorque, c.useNOS, c.useRevLimiter, c.useTurbo, c.useExhaustFlame, c.maxEngineSoundPitch));
	}

	[Fact]
	public void HupeLoopsHornOnKeyWhileControllable () {
		var c = Car (out var car);
		var source = car.AddComponent<AudioSource> ();
		var hupe = car.AddComponent<Hupe> ();
		hupe.Key = KeyCode.H;
		hupe.HupeSound = new AudioClip ();
		car.SendMessage ("Start");
		// The key is down but canControl is still false, so the horn must stay silent.
		Input.keysDown.Add (KeyCode.H);
		car.SendMessage ("Update");
		Assert.False (source.isPlaying);
		c.canControl = true;
		car.SendMessage ("Update");
		Assert.Equal ((hupe.HupeSound, true, true), (source.clip, source.isPlaying, source.loop));
		// Releasing the key should drop loop; isPlaying stays true because the stub AudioSource
		// has nothing that clears it.
		Input.keysDown.Clear ();
		car.SendMessage ("Update");
		Assert.False (source.loop);
	}

	[Fact]
	public void TrafficLightCyclesGreenYellowRed () {
		var light = new GameObject ().AddComponent<TrafficLightRealistic> ();
		light.Red = new GameObject ();
		light.Yellow = new GameObject ();
		light.Green = new GameObject ();
		var cycle = light.Start ();
		var steps = "";
		// Each step reads the lights after MoveNext, paired with the wait that follows them.
		for (var i = 0; i < 5 && cycle.MoveNext (); i++)
			steps += (light.Green.activeSelf ? "G" : "") + (light.Yellow.activeSelf ? "Y" : "") + (light.Red.activeSelf ? "R" : "") + ((WaitForSeconds) cycle.Current).seconds + " ";
		Assert.Equal ("G30 Y4 R30 G30 Y4 ", steps);
	}
}
