/*
 * Runs the character scripts in small scenes and checks positions, angles, velocities and
 * animation clips after set frame counts. All amounts are per 0.02 s frame. The stub
 * CharacterController.Move stops at the floor y = 0, which is why the player starting at y 5 ends
 * at 0.
 */
using Xunit;
using static Scenes;

// Character control.
public class Characters
{
	/// <summary>
	/// Ten frames of Vertical 1 move 5 units, 0.5 a frame, and two frames of Horizontal 1 turn 10
	/// degrees, 5 a frame.
	/// </summary>
	[Fact]
	public void ThePlayerFallsToTheFloorRunsForwardAndBacksTurning()
	{
		string output = Run(@"
object Player position=0,5,0
add Player CharacterController
add Player Animation
add Player DraroTra_DGH1_Player_Control
frames 3
show Player Transform.position
axis Vertical 1
frames 10
show Player Transform.position
show Player Animation.lastClip
axis Vertical -1
axis Horizontal 1
frames 2
show Player Transform.eulerAngles
show Player Animation.lastClip
show Player DraroTra_DGH1_Player_Control.walkSpeed");
		Assert.Equal("Player Transform.position = (0.00, 0.00, 0.00)\nPlayer Transform.position = (0.00, 0.00, 5.00)\nPlayer Animation.lastClip = Run\n" +
			"Player Transform.eulerAngles = (0.00, 10.00, 0.00)\nPlayer Animation.lastClip = Walk\nPlayer DraroTra_DGH1_Player_Control.walkSpeed = 0.125\n", output);
	}

	/// <summary>
	/// The faller drops from 850.57 to 849.37 in its 201st frame, a fall of 1.20 per frame, which
	/// is the cap this checks.
	/// </summary>
	[Fact]
	public void ThePhysicsControllerMovesTurnsJumpsCapsTheFallPushesAndRidesPlatforms()
	{
		string output = Run(@"
object Player
add Player Physics_Controller
object Box
add Box Rigidbody
axis Horizontal 1
frames 10
show Player Transform.position
hit Player Box
show Box Rigidbody.velocity
axis Horizontal -1
frames 100
show Player Transform.eulerAngles
axis Horizontal 0
axis Jump 1
frames 1
axis Jump 0
show Player Transform.position
frames 10
show Player Transform.position
object Faller position=0,1000,3
add Faller Physics_Controller
frames 200
show Faller Transform.position
frames 1
show Faller Transform.position");
		Assert.Equal("Player Transform.position = (2.60, 0.00, 0.00)\nBox Rigidbody.velocity = (3.25, 0.00, 0.00)\n" +
			"Player Transform.eulerAngles = (0.00, 180.00, 0.00)\nPlayer Transform.position = (-23.40, 0.40, 0.00)\n" +
			"Player Transform.position = (-23.40, 3.96, 0.00)\nFaller Transform.position = (0.00, 850.57, 0.00)\nFaller Transform.position = (0.00, 849.37, 0.00)\n", output);
		output = Run(@"
object Plat
add Plat Rigidbody
add Plat moving_platform1 direction=1,0,0
object Rider
add Rider Physics_Controller
frames 1
hit Rider Plat
frames 1
show Plat Transform.position
hit Rider Plat
frames 1
hit Rider Plat
frames 1
show Plat Transform.position
show Rider Transform.position");
		// The platform reads 0.13 after one frame with a hit and 0.38 after two more, 0.125 each,
		// and the rider has gone 0.25, the last two steps.
		Assert.EndsWith("Plat Transform.position = (0.38, 0.00, 0.00)\nRider Transform.position = (0.25, 0.00, 0.00)\n", output);
		Assert.StartsWith("Plat Transform.position = (0.13, 0.00, 0.00)\n", output);
	}

	/// <summary>
	/// A jump pressed before any hit leaves the velocity at 0, but after hitting Ground it is 5
	/// upward. T moves 0.9 a frame over the ten frames.
	/// </summary>
	[Fact]
	public void TheBodiesFollowTheirKeysAndJumpOncePerLanding()
	{
		string output = Run(@"
object Jumper
add Jumper Rigidbody
add Jumper jumping_rigidbody
object Ground
press Jump
frames 1
show Jumper Rigidbody.velocity
hit Jumper Ground
press w
frames 50
show Jumper Transform.position
show Jumper Rigidbody.velocity
object Z
add Z Rigidbody
add Z zjumper
object T
add T CharacterController
add T ztest_PC
release Jump
press up
press right
axis Vertical 1
frames 10
show Z Rigidbody.velocity
show Z Rigidbody.angularVelocity
show T Transform.position");
		Assert.Equal("Jumper Rigidbody.velocity = (0.00, 0.00, 0.00)\nJumper Transform.position = (0.00, 0.00, 5.00)\n" +
			"Jumper Rigidbody.velocity = (0.00, 5.00, 0.00)\nZ Rigidbody.velocity = (0.00, 0.00, 2.80)\n" +
			"Z Rigidbody.angularVelocity = (0.00, 0.18, 0.00)\nT Transform.position = (0.00, 0.00, 9.00)\n", output);
	}
}
