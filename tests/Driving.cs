/*
 * Builds car, anti-roll, steering-wheel and camera scenes and checks wheel torques, brake lights,
 * body spin and camera placement. Car(rpm) sets the front wheels' rpm, so each test picks the
 * car's speed. LeaningCar is also used by the pause test in Menus. Both of its wheels sit within
 * radius plus suspension, 0.6, of the floor, so the stub's GetGroundHit reports both as grounded.
 */
using System;
using Xunit;
using static Scenes;

// The car and the cameras.
public class Driving
{
	// The car on wheels of radius 0.4 turning at that rpm: 500 rpm is 75 km/h, 1500 rpm 226.
	static string Car(int rpm) => $@"
object Car
add Car Rigidbody
add Car AudioSource
object FL
add FL WheelCollider radius=0.4 rpm={rpm}
object FR
add FR WheelCollider radius=0.4 rpm={rpm}
object MeshFL
object MeshFR
object MeshBL
object MeshBR
object LightL
add LightL Renderer
object LightR
add LightR Renderer
add Car CarScript FRwheel=FR FLwheel=FL WheelsFL=MeshFL WheelsFR=MeshFR WheelsBL=MeshBL WheelsBR=MeshBR leftBrakeLight=LightL rightBrakeLight=LightR gearSpeed=20,50,80,120,200
";

	// A body on two wheels, the left more compressed: Antiroll turns it by -66.67 a frame.
	public const string LeaningCar = @"
object Car
add Car Rigidbody
object WL position=-1,0.4,0
add WL WheelCollider radius=0.3 suspensionDistance=0.3
object WR position=1,0.5,0
add WR WheelCollider radius=0.3 suspensionDistance=0.3
add Car Antiroll WheelL=WL WheelR=WR
";

	/// <summary>
	/// Half throttle still gives 250000 torque, the full pull the name states. The brake light
	/// follows the down key: it is lit while the key is held and dark a frame after release.
	/// </summary>
	[Fact]
	public void AtStandstillTheCarSteersPullsFullyAndLightsItsBrakes()
	{
		string output = Run(Car(0) + @"
axis Horizontal 1
axis Vertical 0.5
press down
frames 1
show FR WheelCollider.steerAngle
show FR WheelCollider.motorTorque
show LightL Renderer.enabled
release down
frames 1
show LightR Renderer.enabled");
		Assert.Equal("0.00 label R to restart!\nFR WheelCollider.steerAngle = 25\nFR WheelCollider.motorTorque = 250000\n" +
			"LightL Renderer.enabled = True\nLightR Renderer.enabled = False\n", output);
	}

	/// <summary>
	/// Forward at 75 km/h, the wheel gets 100000 with a 25000 drag brake, and pressing back while
	/// still moving forward gives -100000 with a 500000 brake. At 226 km/h, past the top gear speed
	/// of 200, the torque is cut to 0.
	/// </summary>
	[Fact]
	public void MovingTheCarDragsBrakesOnReverseFollowsTheGearAndCutsAtMaxSpeed()
	{
		const string wheel = "show FL WheelCollider.motorTorque\nshow FL WheelCollider.brakeTorque\n";
		string output = Run(Car(500) + "axis Vertical 1\nframes 3\n" + wheel + "show Car AudioSource.pitch\naxis Vertical -1\nframes 1\n" + wheel);
		Assert.Equal("FL WheelCollider.motorTorque = 100000\nFL WheelCollider.brakeTorque = 25000\nCar AudioSource.pitch = 1.6333333\n" +
			"FL WheelCollider.motorTorque = -100000\nFL WheelCollider.brakeTorque = 500000\n", output);
		Assert.Equal("FL WheelCollider.motorTorque = 0\nFL WheelCollider.brakeTorque = 25000\n", Run(Car(1500) + "axis Vertical 1\nframes 1\n" + wheel));
		// -300 rpm is 45 km/h backwards, past maxBackSpeed 40.
		Assert.EndsWith("FL WheelCollider.motorTorque = 0\nFL WheelCollider.brakeTorque = 0\n", Run(Car(-300) + "axis Vertical -1\nframes 2\n" + wheel));
	}

	/// <summary>
	/// The steering wheel reads 55 after 50 frames, 1.1 a frame, but 90 rather than 110 after 100,
	/// so its turn stops at 90. The light goes out within 49 frames of releasing space.
	/// </summary>
	[Fact]
	public void AntirollLiftsTheCompressedSideAndTheWheelsFollowTheirKeys()
	{
		string output = Run(LeaningCar + @"
object Wheel
add Wheel Steer_Wheel
object Body rotation=0,90,0
object Wheel2
add Wheel2 Steer_Wheel2 steeringWheel=Wheel2 car=Body
object LightL
add LightL Renderer
object LightR
add LightR Renderer
add Car Brake_lights leftBrakeLight=LightL rightBrakeLight=LightR
press s
press space
frames 1
show Wheel2 Transform.eulerAngles
show Car Rigidbody.velocity
show Car Rigidbody.angularVelocity
show LightR Renderer.enabled
release space
frames 49
show LightR Renderer.enabled
show Wheel Transform.eulerAngles
frames 50
show Wheel Transform.eulerAngles
show Wheel2 Transform.eulerAngles");
		Assert.Equal("Wheel2 Transform.eulerAngles = (0.00, 0.00, 90.00)\nCar Rigidbody.velocity = (0.00, 0.00, 0.00)\nCar Rigidbody.angularVelocity = (0.00, 0.00, -66.67)\n" +
			"LightR Renderer.enabled = True\nLightR Renderer.enabled = False\nWheel Transform.eulerAngles = (0.00, 0.00, 55.00)\n" +
			"Wheel Transform.eulerAngles = (0.00, 0.00, 90.00)\nWheel2 Transform.eulerAngles = (0.00, 0.00, 90.00)\n", output);
	}

	/// <summary>
	/// The target faces +x, so 6 behind and 3 up is (-2, 4, 2), and looking at the target from
	/// there is (6, -3, 0) normalised, (0.89, -0.45, 0). Camera2's pitch of 26.57 is the angle
	/// whose tangent is 1/2.
	/// </summary>
	[Fact]
	public void TheFollowCameraSitsBehindAndAboveLookingAtTheTarget()
	{
		string output = Run(@"
object Target position=4,1,2 rotation=0,90,0
object Camera
add Camera DraroTra_DGH1_Camera_Controller target=Target distance=6 height=3 rotationDamping=50
object Behind
object Camera2 rotation=0,180,0
add Camera2 DraroTra_DGH1_Camera_Controller target=Behind rotationDamping=3
frames 1
show Camera Transform.position
show Camera Transform.forward
show Camera2 Transform.eulerAngles");
		Assert.Equal("Camera Transform.position = (-2.00, 4.00, 2.00)\nCamera Transform.forward = (0.89, -0.45, 0.00)\n" +
			"Camera2 Transform.eulerAngles = (26.57, 190.80, 0.00)\n", output);
	}

	[Fact]
	public void TheCarCameraCirclesAtFiveUnitsAndTheKeysSwitchCameras()
	{
		string output = Run(@"
object Target position=10,3,10
object Orbit
add Orbit CarCamAround target=Target
frames 1000
show Orbit Transform.position
show Orbit Transform.forward");
		// The expected forward points at (10, 0, 10), the target's ground point, because it uses
		// p[1] and not p[1] - 3. The orbit radius is only checked to one decimal place.
		float[] p = Vector(output, "Orbit Transform.position"), f = Vector(output, "Orbit Transform.forward");
		Assert.Equal(5, Math.Sqrt((p[0] - 10) * (p[0] - 10) + (p[2] - 10) * (p[2] - 10)), 1);
		Assert.Equal(1.25, p[1], 2);
		double length = Math.Sqrt((10 - p[0]) * (10 - p[0]) + p[1] * p[1] + (10 - p[2]) * (10 - p[2]));
		Assert.Equal((10 - p[0]) / length, f[0], 2);
		Assert.Equal(-p[1] / length, f[1], 2);
		output = Run(@"
object C1
add C1 Camera
object C2
add C2 Camera
object C3
add C3 Camera
object Switch
add Switch Camera_Switch camera1=C1 camera2=C2 camera3=C3
press 2
frames 1
show C1 Camera.enabled
show C2 Camera.enabled
show C3 Camera.enabled");
		Assert.Equal("C1 Camera.enabled = False\nC2 Camera.enabled = True\nC3 Camera.enabled = False\n", output);
	}
}
