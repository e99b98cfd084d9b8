using Xunit;
using static Scenes;

// J18 to J20: shooting with ammo, targets and doors, enemies.
public class Shooting
{
	[Fact]
	public void J18_FiringSpawnsTheBulletAtTheSpawnPointPushedForwardAndSpendsARound()
	{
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
		Assert.Equal("AmmoText GUIText.text = Ammo 20 / 100\n0.04 play shot\n0.04 instantiate Bullet(Clone)\n" +
			"Bullet(Clone) Transform.position = (1.00, 2.00, 3.00)\nBullet(Clone) Rigidbody.velocity = (180.00, 0.00, 0.00)\n" +
			"0.06 destroy Bullet(Clone)\nAmmoText GUIText.text = Ammo 19 / 100\n", output);
	}

	[Fact]
	public void J18_NothingFiresWhenEmptyTheEmptyRefillTakesTwoSecondsAndBulletsAgeOut()
	{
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
