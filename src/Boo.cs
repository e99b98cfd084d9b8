/*
 * Unity components for a level-based game: scene loaders driven by clicks, trigger entry or number
 * keys, high-score screens, player movement, ammunition, a moving platform, a teleporter and menu
 * sounds. The classes share no fields with each other. Their links run through PlayerPrefs keys
 * and scene names, so the high-score screens show only what other code has stored under keys such
 * as l1btime, l1lasttime, l1string and kills. Each high-score screen reads its keys once in Awake,
 * then in every Update removes a level's blocker object once the previous level has a stored last
 * time of at least 1. The static score.finalScore is redrawn by every score component, and
 * name_say reads myname from a name component in Start.
 */
using System.Collections;
/// <summary>
/// Every TextMesh and blocker field has to be assigned in the Inspector, because Awake writes to
/// all thirteen text meshes and Update dereferences the blockers with no null check.
/// </summary>
[System.Serializable]
public class high_scores_ls1 : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]public static float time;
	/// <summary>
	/// Each blocker is destroyed by Update once the level numbered one below it has a stored last
	/// time of at least 1.
	/// </summary>
	public UnityEngine.GameObject level2blocker;
	public UnityEngine.GameObject level3blocker;
	public UnityEngine.GameObject level4blocker;
	
	public UnityEngine.TextMesh bl1btime;
	public UnityEngine.TextMesh bl2btime;
	public UnityEngine.TextMesh bl3btime;
	public UnityEngine.TextMesh bl4btime;
	public UnityEngine.TextMesh lastl1time;
	public UnityEngine.TextMesh lastl2time;
	public UnityEngine.TextMesh lastl3time;
	public UnityEngine.TextMesh lastl4time;
	public UnityEngine.TextMesh bestnamel1;
	public UnityEngine.TextMesh bestnamel2;
	public UnityEngine.TextMesh bestnamel3;
	public UnityEngine.TextMesh bestnamel4;
	public UnityEngine.TextMesh points;
	
	/// <summary>
	/// Runs once at load, before any Update, so the labels show the PlayerPrefs values as they were
	/// when the scene opened. A key that was never written reads as 0 for floats and ints and as an
	/// empty string for names, giving text such as "Best Time: 0" and "By: ".
	/// </summary>
	public void Awake()
	{
		bl1btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l1btime");
		bl2btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l2btime");
		bl3btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l3btime");
		bl4btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l4btime");
		
		lastl1time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l1lasttime");
		lastl2time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l2lasttime");
		lastl3time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l3lasttime");
		lastl4time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l4lasttime");
		
		bestnamel1.text = "By: " + UnityEngine.PlayerPrefs.GetString("l1string");
		bestnamel2.text = "By: " + UnityEngine.PlayerPrefs.GetString("l2string");
		bestnamel3.text = "By: " + UnityEngine.PlayerPrefs.GetString("l3string");
		bestnamel4.text = "By: " + UnityEngine.PlayerPrefs.GetString("l4string");
		// kills is one global key that all three high-score screens read, so each screen shows the
		// same points total.
		points.text = "Points: " + UnityEngine.PlayerPrefs.GetInt("kills");
		
		
	}
	
	/// <summary>
	/// Polls PlayerPrefs every frame rather than once, so a time stored while this scene is open
	/// still removes a blocker. For example, an l1lasttime of 12.5 passes the &gt;= 1 test and
	/// level2blocker is destroyed, while 0 (never set) or 0.5 leaves it in place.
	/// </summary>
	public void Update()
	{
		// The three checks are independent, so a stored time for level 3 alone removes
		// level4blocker even if level 2 has no time.
		if( UnityEngine.PlayerPrefs.GetFloat("l1lasttime") >= 1 )
			UnityEngine.Object.Destroy( level2blocker.gameObject );
		if( UnityEngine.PlayerPrefs.GetFloat("l2lasttime") >= 1 )
			UnityEngine.Object.Destroy( level3blocker.gameObject );
		if( UnityEngine.PlayerPrefs.GetFloat("l3lasttime") >= 1 )
			UnityEngine.Object.Destroy( level4blocker.gameObject );
	}
}

/// <summary>
/// Same pattern as high_scores_ls1 but for levels 6 to 9: the labels use the l6 to l9 keys, and the
/// last times for l6 to l8 gate the blockers for levels 7 to 9.
/// </summary>
[System.Serializable]
public class high_scores_ls2 : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]public static float time;
	public UnityEngine.GameObject level7blocker;
	public UnityEngine.GameObject level8blocker;
	public UnityEngine.GameObject level9blocker;
	
	public UnityEngine.TextMesh bl6btime;
	public UnityEngine.TextMesh bl7btime;
	public UnityEngine.TextMesh bl8btime;
	public UnityEngine.TextMesh bl9btime;
	public UnityEngine.TextMesh lastl6time;
	public UnityEngine.TextMesh lastl7time;
	public UnityEngine.TextMesh lastl8time;
	public UnityEngine.TextMesh lastl9time;
	public UnityEngine.TextMesh bestnamel6;
	public UnityEngine.TextMesh bestnamel7;
	public UnityEngine.TextMesh bestnamel8;
	public UnityEngine.TextMesh bestnamel9;
	public UnityEngine.TextMesh points;

	
	public void Awake()
	{
		bl6btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l6btime");
		bl7btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l7btime");
		bl8btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l8btime");
		bl9btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l9btime");
		
		lastl6time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l6lasttime");
		lastl7time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l7lasttime");
		lastl8time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l8lasttime");
		lastl9time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l9lasttime");
		
		bestnamel6.text = "By: " + UnityEngine.PlayerPrefs.GetString("l6string");
		bestnamel7.text = "By: " + UnityEngine.PlayerPrefs.GetString("l7string");
		bestnamel8.text = "By: " + UnityEngine.PlayerPrefs.GetString("l8string");
		bestnamel9.text = "By: " + UnityEngine.PlayerPrefs.GetString("l9string");
		points.text = "Points: " + UnityEngine.PlayerPrefs.GetInt("kills");
		
		
	}
	
	public void Update()
	{
		if( UnityEngine.PlayerPrefs.GetFloat("l6lasttime") >= 1 )
			UnityEngine.Object.Destroy( level7blocker.gameObject );
		if( UnityEngine.PlayerPrefs.GetFloat("l7lasttime") >= 1 )
			UnityEngine.Object.Destroy( level8blocker.gameObject );
		if( UnityEngine.PlayerPrefs.GetFloat("l8lasttime") >= 1 )
			UnityEngine.Object.Destroy( level9blocker.gameObject );
	}
}

/// <summary>
/// Same pattern again for levels 11 to 14: the l11 to l13 last times gate the blockers for levels
/// 12 to 14.
/// </summary>
[System.Serializable]
public class high_scores_ls3 : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]public static float time;
	public UnityEngine.GameObject level12blocker;
	public UnityEngine.GameObject level13blocker;
	public UnityEngine.GameObject level14blocker;
	
	public UnityEngine.TextMesh bl11btime;
	public UnityEngine.TextMesh bl12btime;
	public UnityEngine.TextMesh bl13btime;
	public UnityEngine.TextMesh bl14btime;
	public UnityEngine.TextMesh lastl11time;
	public UnityEngine.TextMesh lastl12time;
	public UnityEngine.TextMesh lastl13time;
	public UnityEngine.TextMesh lastl14time;
	public UnityEngine.TextMesh bestnamel11;
	public UnityEngine.TextMesh bestnamel12;
	public UnityEngine.TextMesh bestnamel13;
	public UnityEngine.TextMesh bestnamel14;
	public UnityEngine.TextMesh points;
	
	public void Awake()
	{
		bl11btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l11btime");
		bl12btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l12btime");
		bl13btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l13btime");
		bl14btime.text = "Best Time: " + UnityEngine.PlayerPrefs.GetFloat("l14btime");
		
		lastl11time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l11lasttime");
		lastl12time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l12lasttime");
		lastl13time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l13lasttime");
		lastl14time.text = "Last Time: " + UnityEngine.PlayerPrefs.GetFloat("l14lasttime");
		
		bestnamel11.text = "By: " + UnityEngine.PlayerPrefs.GetString("l11string");
		bestnamel12.text = "By: " + UnityEngine.PlayerPrefs.GetString("l12string");
		bestnamel13.text = "By: " + UnityEngine.PlayerPrefs.GetString("l13string");
		bestnamel14.text = "By: " + UnityEngine.PlayerPrefs.GetString("l14string");
		points.text = "Points: " + UnityEngine.PlayerPrefs.GetInt("kills");
		
		
	}
	
	public void Update()
	{
		if( UnityEngine.PlayerPrefs.GetFloat("l11lasttime") >= 1 )
			UnityEngine.Object.Destroy( level12blocker.gameObject );
		if( UnityEngine.PlayerPrefs.GetFloat("l12lasttime") >= 1 )
			UnityEngine.Object.Destroy( level13blocker.gameObject );
		if( UnityEngine.PlayerPrefs.GetFloat("l13lasttime") >= 1 )
			UnityEngine.Object.Destroy( level14blocker.gameObject );
	}
}

/// <summary>
/// Walking moves the transform directly, and the Rigidbody is used only for jumps. The grounded
/// flag links OnCollisionEnter to Jump.
/// </summary>
[System.Serializable]
public class jumping_rigidbody : UnityEngine.MonoBehaviour
{
	public float walkspeed;
	public float jumpheight;

	public bool grounded;
	/// <summary>
	/// These defaults apply when the component is created; values serialized from the Inspector
	/// replace them.
	/// </summary>
	public jumping_rigidbody() {
		walkspeed = 5f;
		jumpheight = 250f;
	}
	
	public void Start()
	{
		
	}
	
	public void Update()
	{
		
	
		
		
		// Set every frame, so collisions and the jump force cannot tip the body over. It requires
		// a Rigidbody on the same object.
		this.rigidbody.freezeRotation = true;
		
		
		// The keys are checked independently, so W and S together cancel out, and W with D moves
		// diagonally. Translate works in local space, so movement follows the object's facing.
		// With walkspeed 5 at 60 frames per second, each frame moves about 0.083 units.
		if (UnityEngine.Input.GetKey("w"))
		{
			this.transform.Translate(UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * walkspeed);
			}

		if (UnityEngine.Input.GetKey("s"))
		{
			this.transform.Translate(-UnityEngine.Vector3.forward * UnityEngine.Time.deltaTime * walkspeed);
			}

		if (UnityEngine.Input.GetKey("a"))
		{
			this.transform.Translate(-UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * walkspeed);
			}

		if (UnityEngine.Input.GetKey("d"))
		{
			this.transform.Translate(UnityEngine.Vector3.right * UnityEngine.Time.deltaTime * walkspeed);
			}
		
		// GetButton is true on every frame the button is held, so Jump is called repeatedly. Only
		// the grounded flag limits this to one force per landing.
		if(UnityEngine.Input.GetButton("Jump"))
			Jump();
		
	}
	
	
/// <summary>
/// Any collision entry sets grounded, whatever the other object is, and only Jump clears it.
/// </summary>
public void OnCollisionEnter(UnityEngine.Collision hit)
	{
		grounded = true;

	}
	public void Jump()
	{
		if (grounded)
			{
				// This uses the default force mode, so the lift produced depends on the body's
				// mass; jumpheight is a force value, not a height in units.
				this.rigidbody.AddForce(UnityEngine.Vector3.up * jumpheight);
			
				// Cleared at once, so while the button is still held the following frames add no
				// further force until another collision occurs.
				grounded = false;
			}
	}
}

/// <summary>
/// GetKeyDown fires only in the frame a key goes down, so holding a number key loads the scene
/// once. Keys 1 to 6 load level1 to level6, and 7 loads endgame.
/// </summary>
[System.Serializable]
public class keydown_shortcuts : UnityEngine.MonoBehaviour
{
	public void Update()
	{
	
	if (UnityEngine.Input.GetKeyDown("1") )
		UnityEngine.Application.LoadLevel("level1");
	if (UnityEngine.Input.GetKeyDown("2") )
		UnityEngine.Application.LoadLevel("level2");
	if (UnityEngine.Input.GetKeyDown("3") )
		UnityEngine.Application.LoadLevel("level3");
	if (UnityEngine.Input.GetKeyDown("4") )
		UnityEngine.Application.LoadLevel("level4");
	if (UnityEngine.Input.GetKeyDown("5") )
		UnityEngine.Application.LoadLevel("level5");
	if (UnityEngine.Input.GetKeyDown("6") )
		UnityEngine.Application.LoadLevel("level6");
	if (UnityEngine.Input.GetKeyDown("7") )
		UnityEngine.Application.LoadLevel("endgame");
	
	// loadedLevel is the build index of the current scene, so R restarts that scene from its
	// initial state.
	if (UnityEngine.Input.GetKeyDown("r") )
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
	
	
	// Escape uses GetKey, so it acts on every frame it is held. Application.Quit has no effect
	// inside the editor.
	if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
			UnityEngine.Application.Quit();
	}
}

/// <summary>
/// OnMouseDown fires only if the object has a Collider. Clicking it loads the scene named
/// level_select.
/// </summary>
[System.Serializable]
public class level_select_omd : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level_select");
	}
}

[System.Serializable]
public class load_Endgame : UnityEngine.MonoBehaviour
{
    public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("endgame");
	}
}

/// <summary>
/// This and each load_ class below use the same pattern: a click on the object's collider loads one
/// scene by name, and that scene must be in the build settings for the load to succeed.
/// </summary>
[System.Serializable]
public class load_Level1 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level1");
	}
}

[System.Serializable]
public class load_Level10 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level10");
	}
}

[System.Serializable]
public class load_Level11 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level11");
	}
}

[System.Serializable]
public class load_Level12 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level12");
	}
}

[System.Serializable]
public class load_Level13 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level13");
	}
}

[System.Serializable]
public class load_Level14 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level14");
	}
}

[System.Serializable]
public class load_Level15 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level15");
	}
}

[System.Serializable]
public class load_Level1_omd : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level1");
	}
}

[System.Serializable]
public class load_Level2 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level2");
	}
}

[System.Serializable]
public class load_Level3 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level3");
	}
}

[System.Serializable]
public class load_Level4 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("Level4");
	}
}

[System.Serializable]
public class load_Level5 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("Level5");
	}
}

[System.Serializable]
public class load_Level6 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level6");
	}
}

[System.Serializable]
public class load_Level7 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level7");
	}
}

[System.Serializable]
public class load_Level8 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level8");
	}
}

[System.Serializable]
public class load_Level9 : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level9");
	}
}

[System.Serializable]
public class load_Level_1_select : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level_1_select");
	}
}

[System.Serializable]
public class load_Level_2_select : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level_2_select");
	}
}

[System.Serializable]
public class load_Level_3_select : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level_3_select");
	}
}

[System.Serializable]
public class load_credits : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("Credits");
	}
}

[System.Serializable]
public class load_instructions : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("instructions");
	}
}

[System.Serializable]
public class load_intro : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("intro");
	}
}

/// <summary>
/// The scene loaded here is intro2.
/// </summary>
[System.Serializable]
public class load_intro1_omd : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("intro2");
	}
}

[System.Serializable]
public class load_intro_omd : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("intro");
	}
}

/// <summary>
/// A parameterless OnTriggerEnter fires for any collider entering this trigger, not only the
/// player, and loads level1.
/// </summary>
[System.Serializable]
public class load_level1_ote : UnityEngine.MonoBehaviour
{
	public void OnTriggerEnter()
	{
		UnityEngine.Application.LoadLevel("level1");
	}
}

/// <summary>
/// H assigns horn to this object's AudioSource and plays it, restarting it if it is already
/// playing. Keys 1 to 6 load level1 to level6; this class has no 7, R or Escape handling.
/// </summary>
[System.Serializable]
public class load_level1_wkb : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip horn;

	public void Update()
	{
		if (UnityEngine.Input.GetKeyDown("h") )
		{
			audio.clip = horn;
			audio.Play();
		}
		
		if (UnityEngine.Input.GetKeyDown("1") )
		UnityEngine.Application.LoadLevel("level1");
	if (UnityEngine.Input.GetKeyDown("2") )
		UnityEngine.Application.LoadLevel("level2");
	if (UnityEngine.Input.GetKeyDown("3") )
		UnityEngine.Application.LoadLevel("level3");
	if (UnityEngine.Input.GetKeyDown("4") )
		UnityEngine.Application.LoadLevel("level4");
	if (UnityEngine.Input.GetKeyDown("5") )
		UnityEngine.Application.LoadLevel("level5");
	if (UnityEngine.Input.GetKeyDown("6") )
		UnityEngine.Application.LoadLevel("level6");
		
	
	}
}

[System.Serializable]
public class load_level_select_omd : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("level_select");
	}
}

[System.Serializable]
public class load_main_menu : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("main_level_select");
	}
}

[System.Serializable]
public class load_rules : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("rules");
	}
}

[System.Serializable]
public class load_start_screen : UnityEngine.MonoBehaviour
{
	public void OnMouseDown()
	{
		UnityEngine.Application.LoadLevel("start_screen");
	}
}

/// <summary>
/// Fire presses spend ammunition and a coroutine refills it. Update displays the count and clamps
/// it; ammoRegen adds one round per regenRate seconds.
/// </summary>
[System.Serializable]
public class max_ammo_DD : UnityEngine.MonoBehaviour
{
	public int curAmmo;
	public int maxAmmo;
	public UnityEngine.GUIText ammotext;
	/// <summary>
	/// The name of an Input Manager button, set in the Inspector. GetButtonDown throws if no button
	/// with that name exists.
	/// </summary>
	public string fire;
    public float regenRate;
	/// <summary>
	/// Holds the Inspector value of regenRate, copied in Start and restored whenever ammo is above
	/// zero.
	/// </summary>
	private float startrate;
    public max_ammo_DD() {
        curAmmo = 100;
        maxAmmo = 100;
    }
	
	public void Start()
	{
    // StartCoroutine runs ammoRegen up to its first yield, which reads regenRate before any
    // change, so copying startrate afterwards does not alter the first wait.
    StartCoroutine(ammoRegen());
	startrate = regenRate;
	}
	
	public void Update()
	{
		ammotext.text = "Ammo " + curAmmo + " / " + maxAmmo;
		
		// At zero ammo the refill interval becomes 2 seconds; otherwise it returns to the Start
		// value. The coroutine reads regenRate only when each wait begins, so a change takes
		// effect from the next round.
		if(curAmmo == 0) 
		{
		regenRate = 2;
		}
		else
		{
		regenRate = startrate;
		}
		
		// Keeps curAmmo between 0 and maxAmmo, which also pulls an Inspector value above maxAmmo
		// back down. The clamps run after the text is set, so the label shows the value left by
		// the previous frame.
		if(curAmmo < 0) 
		{
		curAmmo = 0;
		}
		
		if(curAmmo > maxAmmo) 
		{
		curAmmo = maxAmmo;
		}
		
		// Each press of the fire button subtracts one round; a press at 0 is brought back to 0 by
		// the clamp on the next frame.
		if(UnityEngine.Input.GetButtonDown(fire)) {
			curAmmo--;
		}
	}
	
/// <summary>
/// This loop never ends while the component's coroutines run. With regenRate 0.5 and 98 rounds, it
/// reaches 100 after two waits, about one second, and then keeps waking without adding.
/// </summary>
public IEnumerator ammoRegen()
	{
		
		while(true)
		{
	     yield return new UnityEngine.WaitForSeconds(regenRate);
		if (curAmmo < maxAmmo) {
			curAmmo++;
		}
		}
	

	}
}

[System.Serializable]
public class moving_platform1 : UnityEngine.MonoBehaviour
{
	public float amplitude;
	public float speed;
	public UnityEngine.Vector3 direction;
	
	private UnityEngine.Vector3 p0;
	public moving_platform1() {
        amplitude = 5;
        speed = 0.2f;
        direction = UnityEngine.Vector3.forward;
    }
	
	/// <summary>
	/// Start as a coroutine runs this loop once per frame for the object's life. p0 is captured
	/// once, so the platform swings around its position at startup.
	/// </summary>
	public IEnumerator Start()
	{
		this.p0 = this.transform.position;
		
		while(true)
		{
			// TransformDirection converts direction from local to world space each frame, so
			// rotating the platform also rotates its path.
			UnityEngine.Vector3 dir = this.transform.TransformDirection(direction);
			
			// 6.28 approximates 2π, so speed is in cycles per second: at speed 0.2 one full
			// back-and-forth takes 5 seconds. With a unit direction, amplitude 5 moves the
			// platform 5 units to each side of p0. Time.time counts from game start, so the phase
			// does not reset when a scene loads.
			this.transform.position = p0 + amplitude * dir * UnityEngine.Mathf.Sin(6.28f*speed*UnityEngine.Time.time);
			
			yield return null;
		}}}

/// <summary>
/// Holds only the myname string set in the Inspector; its Start and Update are empty.
/// </summary>
[System.Serializable]
public class name : UnityEngine.MonoBehaviour
{
	public string myname;
	
	public void Start()
	{
		
	}
	
	
	public void Update()
	{
		
	}
}

[System.Serializable]
public class name_say : UnityEngine.MonoBehaviour
{
	public name thename;
	
	/// <summary>
	/// Needs a GUIText on the same object and an assigned thename. The text is set only once, so
	/// later changes to myname do not appear.
	/// </summary>
	public void Start()
	{
		// Shows the name kept in the name component's myname field.
		guiText.text = thename.myname;
	}
	
	public void Update()
	{
		
	}
}

/// <summary>
/// Any collider entering the trigger swaps the clip on this object's AudioSource and restarts it,
/// cutting off a sound already playing.
/// </summary>
[System.Serializable]
public class play_fart : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip fart;

	
	public void OnTriggerEnter()
     {
           audio.clip = fart;
           audio.Play();
     }
}

/// <summary>
/// Uses the same number-key map as keydown_shortcuts, but L rather than R reloads the current
/// scene.
/// </summary>
[System.Serializable]
public class reload_loaded_level_wkb : UnityEngine.MonoBehaviour
{
	public void Update()
	{
		
		if (UnityEngine.Input.GetKey(UnityEngine.KeyCode.Escape))
			UnityEngine.Application.Quit();
			
			if (UnityEngine.Input.GetKeyDown("1") )
		UnityEngine.Application.LoadLevel("level1");
	if (UnityEngine.Input.GetKeyDown("2") )
		UnityEngine.Application.LoadLevel("level2");
	if (UnityEngine.Input.GetKeyDown("3") )
		UnityEngine.Application.LoadLevel("level3");
	if (UnityEngine.Input.GetKeyDown("4") )
		UnityEngine.Application.LoadLevel("level4");
	if (UnityEngine.Input.GetKeyDown("5") )
		UnityEngine.Application.LoadLevel("level5");
	if (UnityEngine.Input.GetKeyDown("6") )
		UnityEngine.Application.LoadLevel("level6");
	if (UnityEngine.Input.GetKeyDown("7") )
		UnityEngine.Application.LoadLevel("endgame");
			
		if (UnityEngine.Input.GetKeyDown("l") )
		UnityEngine.Application.LoadLevel(UnityEngine.Application.loadedLevel);
		
		
	}
}

/// <summary>
/// Moves a collider tagged Player to dest, copying its position and rotation, then plays sound at
/// the destination if one is set.
/// </summary>
[System.Serializable]
public class ej : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform dest;
	public UnityEngine.AudioClip sound;

	
	public void OnTriggerEnter(UnityEngine.Collider other) {
		// An exact tag comparison, so a collider with any other tag, or none, passes through
		// unchanged.
		if(other.tag == "Player") {
			other.transform.position =  dest.position;
			other.transform.rotation = dest.rotation;
			// An unassigned clip converts to false, so sound is optional. PlayClipAtPoint creates
			// its own temporary audio object, so no AudioSource is needed here.
			if(sound)
				UnityEngine.AudioSource.PlayClipAtPoint(sound, dest.position);
		}
	}
}

[System.Serializable]
public class score : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Static, so every score component shows this same value and it survives scene loads. Update
	/// converts it to text every frame.
	/// </summary>
	[System.NonSerialized]public static int finalScore;
	public UnityEngine.GUIText guiHitNo;
	
	public void Update()
	{
		guiHitNo.text =  finalScore.ToString();	
	}
}

[System.Serializable]
public class start_screen_bobdrop : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip bombdrop;
	
	/// <summary>
	/// Plays bombdrop once through this object's AudioSource as soon as the object starts.
	/// </summary>
	public void Start()
	{
		audio.clip = bombdrop;
		audio.Play();
		
	}
}

[System.Serializable]
public class teamintro : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip bombdrop;
	
	public void Start()
	{
		StartCoroutine(playBoom());
	}
	
	/// <summary>
	/// Waits two seconds of scaled game time, then plays bombdrop once. The coroutine stops if the
	/// object is disabled or destroyed first.
	/// </summary>
	public IEnumerator playBoom()
	{
		
		yield return new UnityEngine.WaitForSeconds(2);
		audio.clip = bombdrop;
		audio.Play();
	}
}

[System.Serializable]
public class text_rollover : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip menuselect1;
	
	/// <summary>
	/// Reading renderer.material gives this object its own copy of the material, so other objects
	/// that share it keep their color.
	/// </summary>
	public void OnMouseEnter()
	{
		renderer.material.color = UnityEngine.Color.green;
		audio.clip = menuselect1;
        audio.Play();
	}
	
	/// <summary>
	/// Leaving sets the color to blue, whatever color it had before the hover.
	/// </summary>
	public void OnMouseExit()
	{
		renderer.material.color =  UnityEngine.Color.blue;
	}
}

/// <summary>
/// Works like text_rollover, except that leaving the object sets the color to black.
/// </summary>
[System.Serializable]
public class text_rollover_campback : UnityEngine.MonoBehaviour
{
	public UnityEngine.AudioClip menuselect1;
	
	public void OnMouseEnter()
	{
		renderer.material.color = UnityEngine.Color.green;
		audio.clip = menuselect1;
        audio.Play();
	}
	
	public void OnMouseExit()
	{
		renderer.material.color =  UnityEngine.Color.black;
	}
}
