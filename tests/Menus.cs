/*
 * Checks scene loads, quitting, the start menu, pausing, the link script and hover feedback, each
 * seen as a time-stamped log line. Where a test continues after a load, it adds its objects again,
 * as with the second Keys.
 */
using Xunit;
using static Scenes;

// Scene navigation, shortcuts, the start menu, pause, links and menu feedback.
public class Menus
{
	[Fact]
	public void AClickOrATriggerEntryLoadsTheNamedScene()
	{
		string output = Run(@"
object Button
add Button load_Level_2_select
mouse down Button
frames 1
object Gate
add Gate load_level1_ote
object Car
enter Gate Car
frames 1");
		Assert.Equal("0.00 load level_2_select\n0.02 load level1\n", output);
	}

	/// <summary>
	/// R at 0.04 logs a second load of level3, the scene last loaded.
	/// </summary>
	[Fact]
	public void NumberKeysLoadTheirScenesRReloadsAndHSoundsTheHorn()
	{
		string output = Run(@"
object Keys
add Keys AudioSource
add Keys load_level1_wkb horn=horn
add Keys keydown_shortcuts
press h
frames 1
press 3
frames 1
release 3
object Keys
add Keys keydown_shortcuts
press r
frames 1");
		Assert.Equal("0.00 play horn\n0.02 load level3\n0.04 load level3\n", output);
	}

	/// <summary>
	/// Only the quit line appears, and the show after it prints nothing, so quitting ends the run.
	/// </summary>
	[Fact]
	public void HoldingEscapeQuitsAndEndsTheRun()
	{
		string output = Run(@"
object Keys
add Keys esc_quit
press escape
frames 3
show Keys Transform.position");
		Assert.Equal("0.00 quit\n", output);
	}

	[Fact]
	public void TheStartMenuButtonsPlayTheSoundAndLoadOrQuit()
	{
		const string menu = "object Menu\nadd Menu AudioSource\nadd Menu DraroTra_DGH1_Start_Screen_GUI menusound=menu areaWidth=200 areaHeight=200\n";
		string output = Run(menu + "click Play\nframes 1\n" + menu + "click Quit\nframes 1\n");
		Assert.Equal("0.00 play menu\n0.00 load level4\n0.02 play menu\n0.02 quit\n", output);
	}

	/// <summary>
	/// Rotation turns 1.2 degrees a frame, so 61.20 is 51 frames before the pause takes hold, and
	/// the car's -3400 is the same 51 frames of -66.67. Pressing p again resumes for 50 of the next
	/// 51 frames (+60), and Continue resumes for all 51 (+61.20). After Practice More, the new
	/// spinner gets 60 in 50 frames.
	/// </summary>
	[Fact]
	public void PauseStopsTimedMotionUntilPOrContinueAndPracticeMoreLeaves()
	{
		string output = Run(Driving.LeaningCar + @"
object Spinner
add Spinner Rotation
object Pause
add Pause Pauser
frames 50
press p
frames 10
release p
show Spinner Transform.eulerAngles
show Car Rigidbody.angularVelocity
press p
frames 51
release p
show Spinner Transform.eulerAngles
press p
frames 1
click ""P = Continue""
frames 51
show Spinner Transform.eulerAngles
release p
press p
frames 1
click ""Practice More""
frames 1
object Spinner
add Spinner Rotation
frames 50
show Spinner Transform.eulerAngles");
		Assert.Equal("Spinner Transform.eulerAngles = (0.00, 61.20, 0.00)\nCar Rigidbody.angularVelocity = (0.00, 0.00, -3400.00)\nSpinner Transform.eulerAngles = (0.00, 121.20, 0.00)\n" +
			"Spinner Transform.eulerAngles = (0.00, 182.40, 0.00)\n3.04 load main_menu\nSpinner Transform.eulerAngles = (0.00, 60.00, 0.00)\n", output);
	}

	[Fact]
	public void AClickOpensTheAddress()
	{
		Assert.Equal("0.00 open http://www.member-one.example/\n", Run("object Link\nadd Link zCalletro_URL\nmouse down Link"));
	}

	/// <summary>
	/// Entering the pad plays its sound even though Player has no tag. The 150 frames reach 2.00,
	/// when the intro's second sound plays.
	/// </summary>
	[Fact]
	public void HoverTurnsTextGreenAndTheSoundsPlay()
	{
		string output = Run(@"
object Text
add Text Renderer
add Text AudioSource
add Text text_rollover menuselect1=select
object Drop
add Drop AudioSource
add Drop start_screen_bobdrop bombdrop=drop
object Intro
add Intro AudioSource
add Intro teamintro bombdrop=boom
object Pad
add Pad AudioSource
add Pad play_fart fart=fart
object Player
mouse enter Text
show Text Renderer.material.color
mouse exit Text
show Text Renderer.material.color
enter Pad Player
frames 150");
		Assert.Equal("0.00 play select\nText Renderer.material.color = RGBA(0.000, 1.000, 0.000, 1.000)\n" +
			"Text Renderer.material.color = RGBA(0.000, 0.000, 1.000, 1.000)\n0.00 play fart\n0.00 play drop\n2.00 play boom\n", output);
	}
}
