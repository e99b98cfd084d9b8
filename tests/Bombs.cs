/*
 * Plays bomb, wrong-bomb and bogey scenes through Scenes.Run and compares the returned log line
 * for line. Each frame is 0.02 s and the first is stamped 0.00, so 51 frames end at 1.00. Bomb is
 * the shared scene, and the level test swaps its script name.
 */
using Xunit;
using static Scenes;

// The bomb countdown, the wrong bombs, the bogeys and the hint.
public class Bombs
{
	const string Bomb = @"
prefab Boom
object Kills
add Kills GUIText
object Clock
add Clock GUIText
object Player tag=Player
object Checkpoint
add Checkpoint AudioSource
add Checkpoint Bomb_Timer1 explosionPrefab=Boom explosionSound=blast bombTimeGUI=Clock killsnum=Kills
";

	/// <summary>
	/// The entry after 260 frames is stamped 5.20; one frame on, the clock would read 97.98, so the
	/// 104.98 shown means the checkpoint added 7.
	/// </summary>
	[Fact]
	public void TheBombFallsAfter3Point2SecondsAndTheCheckpointAddsTimeAndPoints()
	{
		string output = Run(Bomb + @"
frames 160
show Clock GUIText.text
frames 100
show Clock GUIText.text
enter Checkpoint Player
frames 1
show Kills GUIText.text
show Clock GUIText.text
exit Checkpoint Player
prefs
frames 26");
		Assert.Equal("Clock GUIText.text = 100\nClock GUIText.text = 98\n5.20 label You've disarmed the bombs!!\n" +
			"Kills GUIText.text = 27\nClock GUIText.text = 104.98\nkills = 27\n5.72 destroy Checkpoint\n", output);
	}

	/// <summary>
	/// 5262 frames end at 105.22, just reaching the load two seconds after the blast at 103.22.
	/// </summary>
	[Fact]
	public void AtZeroEachBombExplodesOnceAndItsLevelReloadsTwoSecondsLater()
	{
		string[] scenes = { "easy", "medium", "hard" };
		for (int level = 1; level <= 3; level++)
			Assert.Equal("103.22 play blast\n103.22 instantiate Boom(Clone)\n103.22 label You ran out of time!\n105.22 load bogey_bogey_" + scenes[level - 1] + "\n",
				Run(Bomb.Replace("Bomb_Timer1", "Bomb_Timer" + level) + "frames 5262"));
	}

	[Fact]
	public void AWrongBombBlowsUpTheRobotAndReloads()
	{
		string output = Run(@"
prefab Boom
object Robot
object Player
object Bomb
add Bomb AudioSource
add Bomb Fake_Explosion_easy explosionPrefab=Boom explosionSound=blast robot=Robot
enter Bomb Player
frames 51");
		Assert.Equal("0.00 play blast\n0.00 instantiate Boom(Clone)\n0.00 label You can't disarm that bomb!\n0.00 destroy Robot\n1.00 load bogey_bogey_easy\n", output);
	}

	/// <summary>
	/// The second click plays the sound but adds no load. The hint is logged at 0.00 and 0.04 while
	/// the player is inside, but not at 0.02 after leaving.
	/// </summary>
	[Fact]
	public void OnlyTheFirstBogeyClickReloadsAndTheHintShowsWhileInside()
	{
		string output = Run(@"
object Bogey
add Bogey Renderer
add Bogey AudioSource
add Bogey bogey_end_easy fart=fart
mouse enter Bogey
show Bogey Renderer.material.color
mouse down Bogey
frames 10
mouse down Bogey
frames 11");
		Assert.Equal("Bogey Renderer.material.color = RGBA(1.000, 0.000, 0.000, 1.000)\n0.00 play fart\n0.20 play fart\n0.40 load bogey_bogey_easy\n", output);
		output = Run(@"
object Player
object Zone
add Zone zget_all_cps
enter Zone Player
frames 1
exit Zone Player
frames 1
enter Zone Player
frames 1");
		Assert.Equal("0.00 label Diffuse ALL Rainbow Bombs!!\n0.04 label Diffuse ALL Rainbow Bombs!!\n", output);
	}
}
