// Does the engine's part and the scene's, as the README says.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Each argument must be key=value, with any '=' after the first kept in the value. Whole numbers
// are saved with SetInt and everything else as an invariant-culture float, all before Start runs.
foreach (var pair in args.Select (a => a.Split ('=', 2)))
	if (int.TryParse (pair [1], out var level))
		PlayerPrefs.SetInt (pair [0], level);
	else
		PlayerPrefs.SetFloat (pair [0], float.Parse (pair [1], CultureInfo.InvariantCulture));

var car = new GameObject ();
var c = car.AddComponent<RCC_CarControllerV3> ();
c.canControl = true;
c.steerAngle = 40;
c.maxspeed = 220;
var source = car.AddComponent<AudioSource> ();
// Saved settings for this car go under "Car_", as in Car_SteerAngle=30.
car.AddComponent<DetailsLoader> ().CarName = "Car";
var performance = car.AddComponent<PerformanceLoader> ();
// Each array is indexed by a saved level, 0 to 2.
performance.Engine = new[] { 0f, 20, 40 }.Select (hp => new PerformanceLoader.Engines { HP = hp }).ToArray ();
performance.Turbo = new[] { 0f, 50, 100 }.Select (nm => new PerformanceLoader.Turbos { NM = nm }).ToArray ();
performance.Brake = new[] { 0f, 500, 1000 }.Select (bnm => new PerformanceLoader.Brakes { BNM = bnm }).ToArray ();
var hupe = car.AddComponent<Hupe> ();
hupe.Key = KeyCode.H;
hupe.HupeSound = new AudioClip ();
// Start runs on each component that has one, in the order added.
car.SendMessage ("Start");

foreach (var (name, w) in new[] { ("FrontLeft", c.FrontLeftWheelCollider), ("FrontRight", c.FrontRightWheelCollider), ("RearLeft", c.RearLeftWheelCollider), ("RearRight", c.RearRightWheelCollider) })
	Console.WriteLine ($"{name}: x {w.transform.localPosition.x} camber {w.camber} suspension {w.wheelCollider.suspensionDistance}");
Console.WriteLine ($"steerAngle {c.steerAngle} maxspeed {c.maxspeed} engineTorque {c.engineTorque} brakeTorque {c.brakeTorque}");
Console.WriteLine ($"useNOS {c.useNOS} useRevLimiter {c.useRevLimiter} useTurbo {c.useTurbo} useExhaustFlame {c.useExhaustFlame}");
Console.WriteLine ($"engine sound pitch {c.minEngineSoundPitch}..{c.maxEngineSoundPitch} volume {c.minEngineSoundVolume}..{c.maxEngineSoundVolume}");

string line;
// Each stdin line is one frame listing KeyCode names, such as "H". A blank line presses nothing,
// and a name outside KeyCode makes Enum.Parse throw.
for (var frame = 1; (line = Console.ReadLine ()) != null; frame++) {
	Input.keysDown.Clear ();
	Input.keysDown.UnionWith (line.Split (' ', StringSplitOptions.RemoveEmptyEntries).Select (Enum.Parse<KeyCode>));
	car.SendMessage ("Update");
	Console.WriteLine ($"frame {frame}: horn playing {source.isPlaying} loop {source.loop}");
}

var light = new GameObject ().AddComponent<TrafficLightRealistic> ();
light.Red = new GameObject ();
light.Yellow = new GameObject ();
light.Green = new GameObject ();
var cycle = light.Start ();
// Time grows by each yielded wait, so with a 30, 4, 30 cycle lines print at 0, 30, 34 and 64 s,
// and the next step reaches 94 and stops.
for (float time = 0; time <= 70 && cycle.MoveNext (); time += ((WaitForSeconds) cycle.Current).seconds)
	Console.WriteLine ($"{time} s: green {light.Green.activeSelf} yellow {light.Yellow.activeSelf} red {light.Red.activeSelf}");
