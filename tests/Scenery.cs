/*
 * Checks pads, movers, texture scripts, trigger effects, texts and the scene reader itself through
 * Scenes.Run, whose read errors surface as SceneError with the line number. Objects tagged Player
 * are the ones the pad and trigger scripts count, while the untagged Rock shows which scripts
 * ignore other objects. Vector gives a shown vector as numbers for range checks.
 */
using System;
using Play;
using Xunit;
using static Scenes;

// Pressure pads, moving scenery, texture animation, trigger effects and texts; and the scene file.
public class Scenery
{
	/// <summary>
	/// Chimes come at 0.02 and 0.04, one per entry, and the blocker goes with the second.
	/// </summary>
	[Fact]
	public void TwoPlayerEntriesOnThePadRemoveTheBlocker()
	{
		string output = Run(@"
object Player tag=Player
object Blocker
object Pad
add Pad AudioSource
add Pad done_blocker_destroy1 chime=chime dBlocker=Blocker
frames 1
enter Pad Player
frames 1
enter Pad Player
frames 1");
		Assert.Equal("0.02 play chime\n0.04 play chime\n0.04 destroy Blocker\n", output);
	}

	/// <summary>
	/// Rock's entry chimes nothing, and the blocker goes at 0.04 with the third Player entry over
	/// PadA and PadB. Pad15 starts with the key hidden; on entry at 0.08 it plays its sound,
	/// removes the sign and shows the key.
	/// </summary>
	[Fact]
	public void PadsOfOneScriptShareTheirCountOnlyThePlayerCountsAndPad15ShowsTheKey()
	{
		string output = Run(@"
object Player tag=Player
object Rock
object Blocker
object PadA
add PadA AudioSource
add PadA done_blocker_destroy2 chime=chime dBlocker=Blocker
object PadB
add PadB AudioSource
add PadB done_blocker_destroy2 chime=chime dBlocker=Blocker
frames 1
enter PadA Rock
enter PadA Player
enter PadB Player
frames 1
enter PadA Player
frames 1
object Key
add Key Renderer
object Sign
object Blocker15
object Pad15
add Pad15 AudioSource
add Pad15 done_blocker_destroy15 menuselect1=ding key=Key dBlocker=Blocker15 jSign=Sign
frames 1
show Key Renderer.enabled
enter Pad15 Player
frames 1
show Key Renderer.enabled");
		Assert.Equal("0.02 play chime\n0.02 play chime\n0.04 play chime\n0.04 destroy Blocker\nKey Renderer.enabled = False\n" +
			"0.08 play ding\n0.08 destroy Sign\nKey Renderer.enabled = True\n", output);
	}

	/// <summary>
	/// 63 frames move the platform +5 in z and turn the spinner 75.60, 1.2 degrees a frame, and 125
	/// more take the platform to 5 below its start. The shaken position is only checked to lie
	/// within ±0.7 and to differ from the origin.
	/// </summary>
	[Fact]
	public void MoversSwingFiveUnitsEveryFiveSecondsRotatorsSpinAndTheShakerJitters()
	{
		string output = Run(@"
object Platform position=1,2,3
add Platform MovingObject
object Spinner
add Spinner Rotation
frames 63
show Platform Transform.position
show Spinner Transform.eulerAngles
frames 125
show Platform Transform.position
object Shaken
object Shaker
add Shaker Shaker ObjToShake=Shaken
frames 1
show Shaken Transform.position");
		Assert.StartsWith("Platform Transform.position = (1.00, 2.00, 8.00)\nSpinner Transform.eulerAngles = (0.00, 75.60, 0.00)\n" +
			"Platform Transform.position = (1.00, 2.00, -2.00)\n", output);
		float[] shaken = Vector(output, "Shaken Transform.position");
		Assert.All(shaken, v => Assert.InRange(v, -0.7f, 0.7f));
		Assert.NotEqual(new float[3], shaken);
	}

	/// <summary>
	/// The scale is one tile of the 4×2 sheet, 1/4 by 1/2. 268 frames of 0.02 s sum to 5.36, and
	/// speed 2 flipped gives -2 × 5.36 = -10.72, with the float sum leaving -10.719992.
	/// </summary>
	[Fact]
	public void TheSheetStepsATileATimeAndTheScrollsGrowWithTime()
	{
		string output = Run(@"
object Sheet
add Sheet Renderer
add Sheet Animated_texture uvAnimationTileX=4 uvAnimationTileY=2 framesPerSecond=10
object Water
add Water Renderer
add Water Scrolling_texture
object Sky
add Sky Renderer
add Sky SetScrollSpeed speed=2 flipDirection=true
frames 268
show Sheet Renderer.material.mainTextureOffset
show Sheet Renderer.material.mainTextureScale
show Water Renderer.material.mainTextureOffset
show Sky Renderer.material.floats._EnvTimer");
		Assert.Equal("Sheet Renderer.material.mainTextureOffset = (0.25, 0.00)\nSheet Renderer.material.mainTextureScale = (0.25, 0.50)\n" +
			"Water Renderer.material.mainTextureOffset = (0.21, -0.21)\nSky Renderer.material.floats._EnvTimer = -10.719992\n", output);
	}

	[Fact]
	public void RespawnPutsWhateverEntersAtTheRespawnPoint()
	{
		string output = Run(@"
object Point position=1,2,3 rotation=0,90,0
object Pit
add Pit Respawn RespawnPosition=Point
object Crate position=9,9,9
enter Pit Crate
show Crate Transform.position
show Crate Transform.eulerAngles");
		Assert.Equal("Crate Transform.position = (1.00, 2.00, 3.00)\nCrate Transform.eulerAngles = (0.00, 90.00, 0.00)\n", output);
	}

	/// <summary>
	/// Only Player is carried to Dest, with a single whoosh. The splash is made at the pool for any
	/// object, and the wall stays hidden only while Rock is inside. The bumper scales the ball's
	/// velocity from length 5 to 4.8, giving (2.88, 0, 3.84). Hitting Ground, which has no
	/// Rigidbody, logs nothing, and the mine destroys itself when Rock enters.
	/// </summary>
	[Fact]
	public void TheTriggersMoveTheSplashHideAndPushOnlyWhereTheirRulesSay()
	{
		string output = Run(@"
object Player tag=Player
object Rock
object Dest position=4,5,6
object Jump
add Jump ej dest=Dest sound=whoosh
prefab Splash
object Pool position=1,1,1
add Pool Splasher Splash=Splash
object Wall
add Wall Renderer
object Shade
add Shade DisableMeshrenderer whatever=Wall
object Bumper
add Bumper Addforce_op_dir1
object Ball
add Ball Rigidbody velocity=3,0,4
object Mine
add Mine destroy
enter Jump Rock
enter Jump Player
show Rock Transform.position
show Player Transform.position
enter Pool Rock
show Splash(Clone) Transform.position
enter Shade Rock
show Wall Renderer.enabled
exit Shade Rock
show Wall Renderer.enabled
hit Bumper Ball
show Ball Rigidbody.velocity
object Ground
hit Bumper Ground
enter Mine Rock
frames 1");
		Assert.Equal("0.00 play whoosh\nRock Transform.position = (0.00, 0.00, 0.00)\nPlayer Transform.position = (4.00, 5.00, 6.00)\n" +
			"0.00 instantiate Splash(Clone)\nSplash(Clone) Transform.position = (1.00, 1.00, 1.00)\nWall Renderer.enabled = False\n" +
			"Wall Renderer.enabled = True\nBall Rigidbody.velocity = (2.88, 0.00, 3.84)\n0.00 destroy Mine\n", output);
	}

	/// <summary>
	/// The lamp reads 1 at 1.00 and 0 at 2.00. The keeper survives the load of level1 at 2.02 and
	/// is destroyed in the frame after the load of endgame at 2.04.
	/// </summary>
	[Fact]
	public void TheCubeIsMadeTheLightFlickersAndTheKeeperLastsUntilTheEnd()
	{
		string output = Run(@"
object Maker
add Maker InstantiateScript
object Lamp
add Lamp Light intensity=0
add Lamp ec
object Keeper
add Keeper dont_destroy_on_load
frames 1
show Cube Transform.position
show Cube Transform.localScale
show Cube Rigidbody.mass
frames 50
show Lamp Light.intensity
frames 50
show Lamp Light.intensity
object Go
add Go load_Level1
mouse down Go
frames 1
show Keeper Transform.position
object Go
add Go load_Endgame
mouse down Go
frames 2");
		Assert.Equal("Cube Transform.position = (790.00, 0.00, 900.00)\nCube Transform.localScale = (101.00, 101.00, 101.00)\n" +
			"Cube Rigidbody.mass = 1\nLamp Light.intensity = 1\nLamp Light.intensity = 0\n2.02 load level1\n" +
			"Keeper Transform.position = (0.00, 0.00, 0.00)\n2.04 load endgame\n2.06 destroy Keeper\n", output);
	}

	[Fact]
	public void TheScoreAndTheHeldNameAreShown()
	{
		string output = Run(@"
object Score
add Score GUIText
add Score score guiHitNo=Score finalScore=42
object Holder
add Holder name myname=Ada
object Sign
add Sign GUIText
add Sign name_say thename=Holder
frames 1
show Score GUIText.text
show Sign GUIText.text");
		Assert.Equal("Score GUIText.text = 42\nSign GUIText.text = Ada\n", output);
	}

	[Fact]
	public void ALineThatCantBeReadStopsThePlayWithItsNumber()
	{
		Assert.Equal("line 3: unknown command 'jump'", Assert.Throws<SceneError>(() => Run("object A\n\njump A")).Message);
		Assert.Equal("line 2: unknown type 'Teleporter'", Assert.Throws<SceneError>(() => Run("object A\nadd A Teleporter")).Message);
		Assert.Equal("line 2: Respawn has no member 'speed' to set", Assert.Throws<SceneError>(() => Run("object A\nadd A Respawn speed=2")).Message);
		Assert.StartsWith("line 1: ", Assert.Throws<SceneError>(() => Run("object A position=1,x,3")).Message);
		Assert.Equal("line 2: no object 'B'", Assert.Throws<SceneError>(() => Run("object A\nenter A B")).Message);
	}
}
