/*
 * Drives the player character. FixedUpdate moves it sideways, Update handles jumps, springs,
 * gravity, sprite flipping and animation, and collisions set the death and direction flags. Many
 * of these flags are static and shared with CollisionScript, Raycast2D, UIScript, DetectTouch and
 * MenuScript. A death costs one Life, takes this level's coins back out of PlayerScore and adds to
 * RepetativeFail. Later Play calls in Update override earlier ones, so the order of the blocks
 * decides which animation shows.
 */
using UnityEngine;

public class JumpOnClick: MonoBehaviour{

	public int yTurn;
	/// <summary>
	/// This is the upward force of a normal jump; springs use 1250 when grounded and 4500 when
	/// airborne.
	/// </summary>
	int jumpForce = 850;
	/// <summary>
	/// Horizontal speed in units per second. Super speed sets it to 15, and death, no lives, level
	/// clear and the wait screen set it to 0.
	/// </summary>
	int runSpeed = 9;

	public static bool isGrounded;
	public static bool isReversed;
	public static bool isCollided;
	public static bool isFallDown;
	public static bool isGameOver;
	public bool imageFlipped;

	public static bool isStraight;

	public bool onlyTouch;

	public int lifeCount;
	public bool bounceBack;

	public Animator anim;

	public GameObject camTarget;
	public Transform groundCheck;
	public LayerMask mylayerMask;

	public static bool isSpawned;
	public bool isSlideAnim;
	public bool notSliding;

	public GameObject hitSound;
	public GameObject jumpSound;
	public static bool showTimeToWait;
	public GameObject springSound;

	public static bool buttonClicked;
	public float counterTimes;

	public float upSpeed = 15.0f;

	public bool isJumpLoop;
	public float jumpTime;

	public GameObject Flurry;
	public FlurryScript fScript;
	public GameObject jumpEffect;
	public Vector2 getPlayerPos;
	public TrailRenderer trail;

	/// <summary>
	/// pauseStatus is not read, so this runs on both pause and resume during an unfinished level.
	/// It stops movement through ActiveInactive.isTimer and opens the pause menu unless
	/// StartAdsFlag was set, and it clears that flag either way.
	/// </summary>
	public virtual void OnApplicationPause(bool pauseStatus){
		if(!CollisionScript.isLevelClear && !isGameOver){
			Debug.Log("===== ActiveInactive.isTimer = false");
			ActiveInactive.isTimer = false;
		}
		if(!CollisionScript.isLevelClear && !isGameOver){
			if(!UIScript.StartAdsFlag){
				UIScript.isPaused = true;
				MenuScript.SetPause();
			}
			UIScript.StartAdsFlag = false;
		}
	}

	public virtual void OnApplicationFocus(bool pauseStatus){
		
	}

	public virtual void Start ()
	{
		// The scene must contain objects named Trail and Flurry, with FlurryScript on the latter.
		trail = GameObject.Find("Trail").GetComponent<TrailRenderer>();
		Flurry = GameObject.Find("Flurry");
		fScript = Flurry.GetComponent<FlurryScript>();
		var looking = GameObject.Find("CamTarget");
		isSlideAnim = false;
		notSliding = false;
		Raycast2D.noJumpKill = false;
		if(!PlayerPrefs.HasKey("RepetativeFail")){
			PlayerPrefs.SetInt("RepetativeFail", 0);
		}
		PlayerPrefs.Save();
		bounceBack = false;
		isCollided = false;
		isFallDown = false;
		anim = GetComponent("Animator") as Animator;
		isReversed = false;
		isGameOver = false;
		imageFlipped = false;
		isStraight = true;
	}

	/// <summary>
	/// isCollided and isFallDown guard each death, so contacts in later frames do not charge
	/// another Life.
	/// </summary>
	public virtual void OnCollisionEnter2D  (Collision2D coll)	{
		if (coll.gameObject.tag == "Enemy" && !isCollided) {
			var spawnHit = Instantiate (hitSound, coll.gameObject.transform.position, coll.gameObject.transform.rotation);
			isCollided = true;
			MenuScript.SetGameOver();
			Destroy(camTarget.gameObject);

			// The event carries the cause and the scene name after its first five characters, for
			// example ENEMY and 12 for Level12.
			var eventParameters = new string[][]{new string[]{"ENEMY", Application.loadedLevelName.Substring(5)}};
			fScript.LogEvent("LEVEL_FAIL", eventParameters);

			PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life")-1);
			// The coins earned this level are subtracted, and the counter is zeroed so a second
			// subtraction would remove nothing.
			PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore")-CollisionScript.coinThisLevel);
			CollisionScript.coinThisLevel = 0;
			PlayerPrefs.SetInt("RepetativeFail", PlayerPrefs.GetInt("RepetativeFail")+1);
		}
		if(coll.gameObject.tag == "Dead" && !isFallDown){
			isFallDown = true;
			MenuScript.SetGameOver();
			Destroy(camTarget.gameObject);
			Destroy(coll.gameObject);

			var eventParameters = new string[][]{new string[]{"FALL", Application.loadedLevelName.Substring(5)}};
			fScript.LogEvent("LEVEL_FAIL", eventParameters);

			PlayerPrefs.SetInt("Life", PlayerPrefs.GetInt("Life")-1);
			PlayerPrefs.SetInt("PlayerScore", PlayerPrefs.GetInt("PlayerScore")-CollisionScript.coinThisLevel);
			CollisionScript.coinThisLevel = 0;
			PlayerPrefs.SetInt("RepetativeFail", PlayerPrefs.GetInt("RepetativeFail")+1);
		}
		// Reverse and Straight only set the direction flags and the trail width; Update flips the
		// sprite from these flags.
		if (coll.gameObject.tag == "Reverse") {
			isReversed = true;
			isStraight = false;
			trail.startWidth = -1.5f;
			trail.endWidth = -0.5f;
		}
		if (coll.gameObject.tag == "Straight") {
			isReversed = false;
			isStraight = true;
			trail.startWidth = 1.5f;
			trail.endWidth = 0.5f;
		}
		if (coll.gameObject.tag == "LoopGenerator") {
			LoopRun.isSpawnReverse = true;
			Destroy(coll.gameObject);
		}
		if (coll.gameObject.tag == "SlideAnim") {
			notSliding = false;
			isSlideAnim = true;
			Destroy(coll.gameObject);
		}
		// NotSlide ends the slide only if a SlideAnim tile started one; each trigger tile is
		// destroyed on contact so it fires once.
		if (coll.gameObject.tag == "NotSlide" && isSlideAnim) {
			notSliding = true;
			isSlideAnim = false;
			Destroy(coll.gameObject);
		}
	}

	// To check grounded like isGrounded in Unity3D
	public virtual void  UpdateGroundedStatus ()	{
		// check to see if we're on the ground
		isGrounded = Physics2D.OverlapCircle (groundCheck.position, 0.1f, mylayerMask);

		// update the animator so it knows whether to go into jumping or not
		anim.SetBool("grounded", isGrounded);
	}
	/// <summary>
	/// Moves the transform directly by runSpeed times the timestep, to the left while reversed.
	/// With the default 0.02 s step, that is 9 × 0.02 = 0.18 units per step. The grounded and
	/// airborne branches are the same. Nothing moves until ActiveInactive.isTimer is true, which
	/// also makes the Player's Rigidbody2D non-kinematic.
	/// </summary>
	public virtual void FixedUpdate ()
	{
		if(ActiveInactive.isTimer){
			var freezedPlayer = GameObject.Find("Player");
			freezedPlayer.gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		}
		if(ActiveInactive.isTimer)
		if (isGrounded){
			if(isReversed){
				transform.Translate(new Vector3(-runSpeed,0,0)*Time.deltaTime);
			}else{
				transform.Translate(new Vector3(runSpeed,0,0)*Time.deltaTime);
			}
		}else{
			if(isReversed){
				transform.Translate(new Vector3(-runSpeed,0,0)*Time.deltaTime);
			}else{
				transform.Translate(new Vector3(runSpeed,0,0)*Time.deltaTime);
			}
		}
	}

	public virtual void Update (){
		getPlayerPos = GameObject.Find("Player").transform.position;

		// After 0.3 s of airborne time, mass becomes 2 and gravityScale 1.5; landing or dying
		// restores both to 1. counterTimes resets only when it reaches 0.3, so airborne time adds
		// up across jumps.
		if(!isGrounded && !isCollided && !isGameOver){
			counterTimes += Time.deltaTime;
			if(counterTimes >= 0.3f){
				gameObject.GetComponent<Rigidbody2D>().mass = 2;
				gameObject.GetComponent<Rigidbody2D>().gravityScale = 1.5f;
				counterTimes = 0;
			}
		}
		if(isGrounded || isCollided || isGameOver){
			gameObject.GetComponent<Rigidbody2D>().mass = 1;
			gameObject.GetComponent<Rigidbody2D>().gravityScale = 1;
		}
		Application.runInBackground = false;
		var looking = GameObject.Find("CamTarget");
		if(isCollided || isFallDown){
			Destroy(looking);
		}
		lifeCount = PlayerPrefs.GetInt("Life");
		// With Life at 0 the Collider2D is destroyed, and further down runSpeed is forced to 0.
		if(lifeCount == 0){
			Destroy(gameObject.GetComponent<Collider2D>());
		}
		// In the editor, Fire1 jumps under the same conditions as a touch, and the collider
		// becomes a trigger once the game is over.
		if (Application.isEditor) {
			if (!Raycast2D.noJumpKill) {
				if (Input.GetButtonDown ("Fire1") && isGrounded && !isCollided && !isFallDown && !UIScript.isPaused && ActiveInactive.isTimer && PlayerPrefs.GetInt("GameStart") == 1) {
					GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, jumpForce));
					var spawningJumpSound0 = Instantiate (jumpSound, gameObject.transform.position, gameObject.transform.rotation);
					Destroy (spawningJumpSound0, 1);
				}
			}
			if (isGameOver && gameObject.GetComponent<Collider2D> ()) {
				transform.GetComponent<Collider2D> ().isTrigger = true;
			}
			if (!isGameOver && gameObject.GetComponent<Collider2D> ()) {
				transform.GetComponent<Collider2D> ().isTrigger = false;
			}
		}
		// The grounded state is refreshed here, after the editor jump check, so that check uses
		// the last frame's value.
		UpdateGroundedStatus();

		if (!Raycast2D.noJumpKill) {
			// onlyTouch clears only when a jump happens, so a touch made in the air still jumps on
			// landing.
			if (isGrounded && DetectTouch.onlyTouch && !isCollided && !isFallDown && !UIScript.isPaused && ActiveInactive.isTimer && PlayerPrefs.GetInt("GameStart") == 1) {
				GetComponent<Rigidbody2D> ().AddForce (new Vector2 (0, jumpForce));
				var spawningJumpSound1 = Instantiate (jumpSound, gameObject.transform.position, gameObject.transform.rotation);
				Destroy (spawningJumpSound1, 1);
				DetectTouch.onlyTouch = false;
			}
		}
		// touchedSpring fires only when grounded and isSpring only when airborne. Each flag clears
		// after use, and its sound object is destroyed after 2 s.
		if(CollisionScript.touchedSpring && !isCollided && !isFallDown && !UIScript.isPaused && isGrounded
		){
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1250));
			CollisionScript.touchedSpring = false;
			var spawningSpringSound = Instantiate (springSound, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(spawningSpringSound, 2);
		}
		if(CollisionScript.isSpring && !isCollided && !isFallDown && !UIScript.isPaused && !isGrounded){
			GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 4500));
			CollisionScript.isSpring = false;
			var spawningSpringSound = Instantiate (springSound, gameObject.transform.position, gameObject.transform.rotation);
			Destroy(spawningSpringSound, 2);
		}

		if(CollisionScript.isSuperSpeeded){
			runSpeed = 15;
		}

		// imageFlipped makes each flip happen once per change of direction: an X scale of 1
		// becomes -1 on reversing and 1 again on going straight.
		if(isReversed && !imageFlipped){
			var scale = gameObject.transform.localScale;
			float x = gameObject.transform.localScale.x * -1;
			scale.x = x;
			gameObject.transform.localScale = scale;
			imageFlipped = true;
		}

		if(isStraight && imageFlipped && !isReversed){
			var scale = gameObject.transform.localScale;
			float x = gameObject.transform.localScale.x * -1;
			scale.x = x;
			gameObject.transform.localScale = scale;
			imageFlipped = false;
		}

		if(lifeCount == 0){
			runSpeed = 0;
		}

		if(isCollided){
			anim.Play("SantaCollision");
			runSpeed = 0;
			isGameOver = true;
		}
		if(isFallDown){
			anim.Play("SantaFallingDead");
			runSpeed = 0;
			isGameOver = true;
		}
		// Once the game is over without a fall, as after an enemy hit, the player is pushed 2
		// units left a single time.
		if(isGameOver && !bounceBack && !isFallDown){
			var pos = gameObject.transform.position;
			float x1 = gameObject.transform.position.x - 2;
			pos.x = x1;
			gameObject.transform.position = pos;
			bounceBack = true;
		}
		if(showTimeToWait){
			runSpeed = 0;
		}
		if(CollisionScript.isLevelClear){
			anim.Play("Victory");
			runSpeed = 0;
			var destroyBlackLayer = GameObject.Find("Touch");
			Destroy(destroyBlackLayer);
		}
		// While airborne, SantaJump plays until jumpTime reaches 0.15 s, then SantaJumpLoop plays;
		// both reset only in the grounded run branch below.
		if(!isGrounded && !isGameOver && !isSlideAnim && !CollisionScript.isLevelClear){
			if(!isJumpLoop){
				anim.Play("SantaJump");
				BheemSpine.runAnim = false;
				BheemSpine.jumpAnim = true;
				
				jumpTime += Time.deltaTime;
				if(jumpTime >= 0.15f){
					isJumpLoop = true;
				}
			}else{
				anim.Play("SantaJumpLoop");
			}
		}

		if(lifeCount != 0 && !Raycast2D.noJumpKill){
			if(!showTimeToWait && !isSlideAnim && isGrounded && !isGameOver && !CollisionScript.isLevelClear && !UIScript.isPaused){
				isJumpLoop = false;
				jumpTime = 0;
				if(ActiveInactive.isTimer){
					anim.Play("SantaRun");
					BheemSpine.runAnim = true;
					BheemSpine.jumpAnim = false;
					gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
				}
			}
		}

		if(!ActiveInactive.isTimer && isGrounded){
			anim.Play("SantaStanding");
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
		}
		if(UIScript.isPaused){
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 3;
			gameObject.GetComponent<AudioSource>().volume = 0;
		}
		// A level clear raises the sorting order to 7, after the 3 set by the earlier branches.
		if(CollisionScript.isLevelClear){
			gameObject.GetComponent<SpriteRenderer>().sortingOrder = 7;
		}

		// noJumpKill skips the normal run branch, so GadaRun plays instead; GadaHit overrides it
		// while Raycast2D.gadaHit is up.
		if(!Raycast2D.gadaHit && Raycast2D.noJumpKill && !showTimeToWait && !isSlideAnim && isGrounded && !isGameOver && !CollisionScript.isLevelClear){
			anim.Play("GadaRun");
		}

		if(Raycast2D.gadaHit){
			anim.Play("GadaHit");
		}
		// The slide animation is the last Play call, so while airborne between SlideAnim and
		// NotSlide tiles it overrides the jump animation.
		if(isSlideAnim && !isGrounded && !notSliding){
			anim.Play("SlideAnim");
		}
	}
}
