/*
 * Scene tests for guns, ammo, bullets, targets, doors and enemies. Each test builds scene text,
 * plays it through Run and compares the returned log of timed events and shown values. Expected
 * timestamps advance 0.02 s per played frame, so 50 frames reach 1.00. Because the assertions fix
 * exact event order and times, any changed delay or rate shows up as a changed string.
 */
using Xunit;
using static Scenes;

// Shooting with ammo, targets and doors, enemies.
public class Shooting
{
	[Fact]
	public void FiringSpawnsTheBulletAtTheSpawnPointPushedForwardAndSpendsARound()
	{
		// The gun's y-turn of 90 points its forward along +x, which gives the expected velocity
		// (180, 0, 0). The press lands after two frames, so the shot and spawn are stamped 0.04,
		// and the Wall hit destroys the bullet one frame later at 0.06.
		string output = Run(@"
prefab Bullet
add Bullet Rigidbody
add Bullet DraroTra_DGH1_Destroy_Bullet_oce
object Muzzle position=1,2,3
object AmmoText
add AmmoText GUIText
object Gun rotation=0,90,0
add Gun AudioSource
add Gun DraroTra_DGH1_Max_Ammo ammotext=AmmoText fire=Fire1 regenRate=10
add Gun DraroTra_DGH1_Bullet_Spawn ammo=Gun bullitPrefab=Bullet fireball=Muzzle fire=Fire1 shootsound=shot
object Wall
frames 2
show AmmoText GUIText.text
press Fire1
frames 1
show Bullet(Clone) Transform.position
show Bullet(Clone) Rigidbody.velocity
hit Bullet(Clone) Wall
frames 1
show AmmoText GUIText.text");
		Assert.Equal("AmmoText GUIText.text = Ammo 100 / 100\n0.04 play shot\n0.04 instantiate Bullet(Clone)\n" +
			"Bullet(Clone) Transform.position = (1.00, 2.00, 3.00)\nBullet(Clone) Rigidbody.velocity = (180.00, 0.00, 0.00)\n" +
			"0.06 destroy Bullet(Clone)\nAmmoText GUIText.text = Ammo 99 / 100\n", output);
		// The networked pair fires on the very first frame, 0.00, and uses the gun itself as the
		// spawn point.
		output = Run(@"
prefab Bullet
add Bullet Rigidbody
object AmmoText
add AmmoText GUIText
object Gun
add Gun AudioSource
add Gun NetworkView
add Gun max_ammo_DD ammotext=AmmoText fire=Fire1 regenRate=10
add Gun bullitinfireball_1_DD bullitPrefab=Bullet fireball=Gun fire=Fire1 shootsound=shot
press Fire1
frames 2
show AmmoText GUIText.text");
		Assert.Equal("0.00 play shot\n0.00 instantiate Bullet(Clone)\nAmmoText GUIText.text = Ammo 99 / 100\n", output);
	}

	[Fact]
	public void NothingFiresWhenEmptyTheEmptyRefillTakesTwoSecondsAndBulletsAgeOut()
	{
		// Ammo starts at 0, so holding Fire1 for 50 frames fires nothing. The text then reads 0 at
		// 1.00, 1 at 3.02, 2 at 3.04 and 3 at 4.04. The bullet fired at 4.04 ages out at 4.04 +
		// 0.5 = 4.54.
		string output = Run(@"
prefab Bullet
add Bullet Rigidbody
add Bullet DraroTra_DGH1_Destroy_After_Time destroyAfterTime=0.5
object AmmoText
add AmmoText GUIText
object Gun
add Gun AudioSource
add Gun DraroTra_DGH1_Max_Ammo ammotext=AmmoText fire=Fire1 regenRate=1 curAmmo=0
add Gun DraroTra_DGH1_Bullet_Spawn ammo=Gun bullitPrefab=Bullet fireball=Gun fire=Fire1 shootsound=shot
press Fire1
frames 50
release Fire1
show AmmoText GUIText.text
frames 101
show AmmoText GUIText.text
frames 1
show AmmoText GUIText.text
frames 50
show AmmoText GUIText.text
press Fire1
frames 30");
		Assert.Equal("AmmoText GUIText.text = Ammo 0 / 100\nAmmoText GUIText.text = Ammo 1 / 100\nAmmoText GUIText.text = Ammo 2 / 100\n" +
			"AmmoText GUIText.text = Ammo 3 / 100\n4.04 play shot\n4.04 instantiate Bullet(Clone)\n4.54 destroy Bullet(Clone)\n", output);
	}
}

public class TargetsAndEnemies
{
	/// <summary>
	/// Every target is wired to the same splat prefab, Kills counter and Exit blocker, and Fire
	/// carries the fireball tag that the hits use.
	/// </summary>
	static string Targets(int count)
	{
		string scene = "prefab Splat\nobject Kills\nadd Kills GUIText\nobject Exit\nobject Fire tag=fireball\n";
		for (int i = 1; i <= count; i++)
			scene += $"object Target{i}\nadd Target{i} DraroTra_DGH1_Target_Kill BloodSplat=Splat killsnum=Kills exitblokr=Exit\n";
		return scene;
	}

	[Fact]
	public void AFireballHitSplatsCountsAndRemovesTheTarget()
	{
		// The splat appears on the hit frame, but the target goes 0.10 s later.
		string output = Run(Targets(1) + "hit Target1 Fire\nframes 6\nshow Kills GUIText.text");
		Assert.Equal("0.00 instantiate Splat(Clone)\n0.10 destroy Target1\nKills GUIText.text = 1\n", output);
	}

	[Fact]
	public void TheExitBlockerGoesAtExactly13Kills()
	{
		string scene = Targets(13);
		for (int i = 1; i <= 12; i++) scene += $"hit Target{i} Fire\n";
		string output = Run(scene + "frames 1\nshow Exit Transform.position\nhit Target13 Fire\nframes 1\n");
		// Only the log before the position line is searched, so the Exit destroy caused by the
		// thirteenth hit, at 0.02, is allowed.
		Assert.DoesNotContain("destroy Exit", output.Substring(0, output.IndexOf("Exit Transform.position")));
		Assert.EndsWith("Exit Transform.position = (0.00, 0.00, 0.00)\n0.02 instantiate Splat(Clone)\n0.02 destroy Exit\n", output);
	}

	[Fact]
	public void DoorsOpenForThePlayerBallsAndFireballsRemoveAndTheRuleShowsInside()
	{
		// Each trigger reacts to one entry or hit. Opener moves Gate's x from 7 to 0. The fireball
		// hit removes Door after 100 frames, at 2.00.
		string output = Run(@"
object Player tag=Player
object Fire tag=fireball
object Ball tag=ball
object Door
add Door Animation
add Door DraroTra_DGH1_Destroy_Door_oce
object Pad
add Pad DraroTra_DGH1_Open_Door
object Gate position=7,1,2
object Opener
add Opener Dooropener target=Gate
object Rule
add Rule DraroTra_DGH1_Display_Win_Rule_ote
object Target
add Target DraroTra_DGH1_Destroy_Target_oce
enter Pad Player
enter Opener Player
enter Rule Player
hit Target Ball
hit Door Fire
frames 1
show Gate Transform.position
frames 100");
		Assert.Equal("0.00 animation Door_Open\n0.00 log Character Went Through\n0.00 label You must shoot at least 13 targets\n" +
			"0.00 destroy Target\nGate Transform.position = (0.00, 1.00, 2.00)\n2.00 destroy Door\n", output);
	}

	[Fact]
	public void TheChaserTurnsToThePlayerAndDiesOnTouchCountingOneKill()
	{
		// The enemy starts at the origin with the Player at x=10, and its position after 50 frames
		// is pinned exactly. The touch at 1.00 splats at once, removes the enemy at 1.10 and saves
		// Campkills as 1.
		string output = Run(@"
prefab Splat
object Kills
add Kills GUIText
object Player tag=Player position=10,0,0
object Enemy
add Enemy AudioSource
add Enemy ChaseAI
add Enemy EnemyDeath BloodSplat=Splat splat=splat killsnum=Kills
frames 50
show Enemy Transform.position
enter Enemy Player
frames 6
show Kills GUIText.text
prefs");
		Assert.Equal("Enemy Transform.position = (2.52, 0.00, 1.07)\n1.00 instantiate Splat(Clone)\n1.00 play splat\n1.10 destroy Enemy\n" +
			"Kills GUIText.text = 1\nCampkills = 1\n", output);
	}

	[Fact]
	public void TheSpawnerSpawnsEveryTenthOfASecondAndOnlyThePlayerRemovesTheWave()
	{
		string output = Run(@"
prefab Zombie
object Spawner position=5,0,5
add Spawner Spawner0 zombiePrefab=Zombie
frames 1
show Zombie(Clone) Transform.position
frames 50");
		// 51 frames give 11 spawns, one per 0.1 s counting the spawn at 0.00.
		Assert.Equal(11, output.Split("instantiate Zombie(Clone)").Length - 1);
		float[] p = Vector(output, "Zombie(Clone) Transform.position");
		// Only x and z are bounded, each within 0.5 of the spawner's 5; y is not checked.
		Assert.InRange(p[0], 4.5f, 5.5f);
		Assert.InRange(p[2], 4.5f, 5.5f);
		// The Rock entry must leave the wave in place, so the only destroy comes from the Player
		// entry one frame later, at 0.02.
		output = Run(@"
object Player tag=Player
object SpawnWave1
object Trigger
add Trigger TriggerSpawn_1
object Rock
enter Trigger Rock
frames 1
enter Trigger Player
frames 1");
		Assert.Equal("0.02 destroy SpawnWave1\n", output);
	}
}
