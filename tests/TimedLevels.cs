/*
 * Scene tests for timed levels. A countdown runs before the clock, and finish triggers save best
 * and last times, then load a scene. Name entry, a level-select board and countdown text are
 * covered too. The Level helper wires each timer variant to the same Countdown, Clock and Player,
 * so all share the 3.22 s clock start. Prefs are seeded through Run's saved lines and read back
 * with the prefs command or Saved.
 */
using Xunit;
using static Scenes;

// Timed levels, record names, level-select boards, finish timers and countdowns.
public class TimedLevels
{
	// A level with its finish, its two GUIText objects and the Player; the clock runs from 3.22 s.
	static string Level(string timer) =>
		"object Player tag=Player\nobject Countdown\nadd Countdown GUIText\nobject Clock\nadd Clock GUIText\n" +
		"object Finish\nadd Finish AudioSource\n" +
		$"add Finish {timer} thr21go=Countdown GuiTime=Clock thr21gosound=beep finishsound=fanfare\n";

	[Fact]
	public void CountdownRunFinishSavesTheTimesAndLoadsTheSelectScene()
	{
		// Beeps fall on each whole second from 0 to 3. The clock reads 4.02 − 3.22 = 0.8, and at
		// the 8.00 entry 8.00 − 3.22 = 4.78. The select scene loads 1.5 s after the finish.
		string output = Run(Level("Timer_Start_l1") + @"
frames 51
show Countdown GUIText.text
frames 110
show Countdown GUIText.text
frames 40
show Clock GUIText.text
frames 199
show Clock GUIText.text
enter Finish Player
frames 76
prefs");
		Assert.Contains("0.00 play beep\n1.00 play beep\nCountdown GUIText.text =  2\n2.00 play beep\n3.00 play beep\n", output);
		Assert.Equal(4, output.Split("play beep").Length - 1);
		Assert.Contains("Countdown GUIText.text = \n", output);
		Assert.Contains("Clock GUIText.text = 0.8\nClock GUIText.text = 4.78\n", output);
		Assert.Contains("8.00 play fanfare\n8.00 label Your Time = 4.78\n9.50 load level_1_select\n", output);
		Assert.EndsWith("l1btime = 4.78\nl1lasttime = 4.78\n", output);
	}

	[Fact]
	public void OnlyAStrictlyFasterRunIsARecordAndASecondEntrySavesNothingMore()
	{
		// A saved best equal to the run (4.78) or smaller (4) is kept and loads the select scene.
		// A larger best (5) is replaced by 4.78 and loads new_rec1.
		string run = Level("Timer_Start_l1") + "frames 400\nenter Finish Player\nframes 76\nprefs";
		Assert.Contains("load level_1_select\nl1btime = 4.78\nl1lasttime = 4.78", Run(run, "l1btime float 4.78"));
		Assert.Contains("load level_1_select\nl1btime = 4\nl1lasttime = 4.78", Run(run, "l1btime float 4"));
		Assert.Contains("load new_rec1\nl1btime = 4.78\nl1lasttime = 4.78", Run(run, "l1btime float 5"));
		Assert.StartsWith("l1btime\tfloat\t4.78\n", Saved);
		// Entering twice and then pressing escape must still leave the record as the first line of
		// the saved file.
		string twice = Level("Timer_Start_l1") + "frames 400\nenter Finish Player\nenter Finish Player\nframes 76\nprefs\nobject Q\nadd Q esc_quit\npress escape\nframes 1";
		Assert.Contains("load new_rec1\nl1btime = 4.78", Run(twice, "l1btime float 5"));
		Assert.StartsWith("l1btime\tfloat\t4.78\n", Saved);
	}

	[Fact]
	public void TheFourSecondLevelWithoutCheckOnceGoesToCredits()
	{
		// This variant loads credits3 four seconds after the 8.00 finish instead of the select
		// scene.
		string output = Run(Level("DraroTra_DGH1_Timer") + "frames 400\nenter Finish Player\nframes 201\nprefs");
		Assert.Contains("12.00 load credits3\nl1btime = 4.78\nl1lasttime = 4.78", output);
	}

	[Fact]
	public void ClickingTheLevelObjectFinishesIt()
	{
		// The click at 1.00 comes before the 3.22 s start. Hovering at 6.00 plays select and turns
		// the renderer red. The asserted finish comes from the 6.00 click, 6.00 − 3.22 = 2.78, and
		// loads two seconds later.
		string output = Run(@"
object Countdown
add Countdown GUIText
object Clock
add Clock GUIText
object Button
add Button Renderer
add Button AudioSource
add Button Timer_Start_l5 Text=Countdown GuiTime=Clock finishsound=beep menuselect1=select
frames 50
mouse down Button
frames 250
mouse enter Button
show Button Renderer.material.color
mouse down Button
frames 101
prefs");
		Assert.Contains("6.00 play select\nButton Renderer.material.color = RGBA(1.000, 0.000, 0.000, 1.000)", output);
		Assert.Contains("6.00 label Your Time = 2.78\n8.00 load level_1_select\nl5btime = 2.78\nl5lasttime = 2.78\n", output);
	}

	[Fact]
	public void TheTypedNameIsCutTo20AndSavedForTheRecord()
	{
		// The 37-character name keeps its first 20 characters, trailing space included. The click
		// saves it and loads the select scene at 0.02.
		string output = Run(@"
object NameBox
add NameBox Enter_Name1
type ""Ada Lovelace of the Analytical Engine""
frames 1
mouse down NameBox
frames 1
prefs");
		Assert.EndsWith("0.02 load level_1_select\nl1string = Ada Lovelace of the \n", output);
	}

	/// <summary>
	/// Makes twelve TextMesh objects for levels 1 to 4 and hands each to the board under the field
	/// of the same name, along with the three blockers and points.
	/// </summary>
	static string Board()
	{
		string scene = "object Level2\nobject Level3\nobject Level4\nobject Board\n", fields = "";
		foreach (string f in new[] { "bl{0}btime", "lastl{0}time", "bestnamel{0}" })
			for (int level = 1; level <= 4; level++)
			{
				string name = string.Format(f, level);
				scene += $"object {name}\nadd {name} TextMesh\n";
				fields += $" {name}={name}";
			}
		return scene + "object points\nadd points TextMesh\nadd Board high_scores_ls1 level2blocker=Level2 level3blocker=Level3 level4blocker=Level4 points=points" + fields + "\n";
	}

	[Fact]
	public void TheBoardShowsTheSavedTimesAndUnlocksFromALastTimeOf1()
	{
		// A last time of exactly 1 on level 1 removes Level2 at 0.00, while 0.999 on level 2
		// leaves Level3. Missing keys show 0 or an empty name. After the deleteprefs click, prefs
		// lists nothing, so the output ends at the points line.
		string output = Run(Board() + @"
frames 1
show bl1btime TextMesh.text
show lastl1time TextMesh.text
show bestnamel1 TextMesh.text
show bl2btime TextMesh.text
show bestnamel2 TextMesh.text
show points TextMesh.text
object Clear
add Clear deleteprefs
mouse down Clear
prefs", "l1btime float 12.5", "l1lasttime float 1", "l1string string Ada", "l2lasttime float 0.999", "kills int 54");
		Assert.Contains("bl1btime TextMesh.text = Best Time: 12.5\nlastl1time TextMesh.text = Last Time: 1\n" +
			"bestnamel1 TextMesh.text = By: Ada\nbl2btime TextMesh.text = Best Time: 0\nbestnamel2 TextMesh.text = By: \npoints TextMesh.text = Points: 54\n", output);
		Assert.StartsWith("0.00 destroy Level2\nbl1btime", output);
		Assert.EndsWith("Points: 54\n", output);
	}

	[Fact]
	public void TheFinishTimersStopShowTheTimesAndAFastRunWithScore15EarnsDistinction()
	{
		string output = Run(@"
object Player
object Clock
add Clock GUIText
object Finish
add Finish AudioSource
add Finish Timer finishsound=fanfare GuiTime=Clock
frames 100
enter Finish Player
frames 100
show Clock GUIText.text");
		Assert.Contains("2.00 play fanfare\n2.00 label Your Time = 2\n2.00 label Best Time = 60.252\n", output);
		// The clock still reads 2 a hundred frames after the 2.00 entry, so the timer stops on
		// entry.
		Assert.EndsWith("Clock GUIText.text = 2\n", output);
		// With finalScore 15, finishing at 2.00 plays the fanfare and loads distinction6 five
		// seconds later.
		output = Run(@"
object Player
object Clock
add Clock GUIText
object Score
add Score GUIText
add Score score guiHitNo=Score finalScore=15
object Finish
add Finish AudioSource
add Finish TimerDL6 finishsound=fanfare GuiTime=Clock
frames 100
enter Finish Player
frames 251");
		Assert.EndsWith("7.00 play fanfare\n7.00 load distinction6\n", output);
	}

	[Fact]
	public void TheSafeZoneTimerCountsDownAndLoadsTheEndFiveSecondsAfterEntry()
	{
		// The zone counts down from 30, so it shows 28 at the 2.00 entry, and loads the end scene
		// at 7.00.
		string output = Run(@"
object Player
object Clock
add Clock GUIText
object Zone
add Zone AudioSource
add Zone Timerl6 time=30 finishsound=fanfare GuiTime=Clock
frames 100
enter Zone Player
frames 251");
		Assert.Contains("2.00 label You made it! 28\n2.00 label Now Entering\n2.00 label Safe Zone\n7.00 play fanfare\n7.00 load endgame\n", output);
	}

	[Fact]
	public void TheCountdownTextStepsEachSecondAndEachClickAddsAFrame()
	{
		// Ready holds through 1.00, then the text reads 3 at 1.02, Go! at 4.02 and empty at 6.02.
		// Two clicks on a Time_Starter set to 0 leave 0.04, one frame each.
		string output = Run(@"
object Text
add Text GUIText text=Ready
add Text c Text=Text
object Clock
add Clock Time_Starter time=0
frames 50
show Text GUIText.text
frames 1
show Text GUIText.text
frames 150
show Text GUIText.text
frames 100
show Text GUIText.text
mouse down Clock
mouse down Clock
show Clock Time_Starter.time");
		Assert.Equal("Text GUIText.text = Ready\nText GUIText.text = 3\nText GUIText.text = Go!\nText GUIText.text = \nClock Time_Starter.time = 0.04\n", output);
	}
}
