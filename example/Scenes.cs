// The example host's scenes: for each scene of the build order, the objects that its scripts find
// by name or tag or hold in public fields, with blank placeholder art and sound objects. No level
// is designed: a level holds a player on a ground with a few pick-ups, a spring, an enemy and the
// flag ahead. Clickable objects stand at places of their own, so that a click finds them.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// One sprite shared by every object that Sprite makes, so all the art is the same blank
	/// picture.
	/// </summary>
	static readonly Sprite Blank = new Sprite("blank");
	/// <summary>
	/// Counts every Button made since the program started; it is static and never reset, so each
	/// button in any scene gets a place of its own. Slot 5 stands at x 15, and slot 61 at x 3,
	/// three units lower than slot 1.
	/// </summary>
	static int slot;

	/// <summary>Registers every scene in build order: 0 DailyBonus, 1 SplashScreen, 2 LevelSelection, 3 RegainLife, 4.. Level1..Level20.</summary>
	public static void Register()
	{
		Engine.RegisterScene("DailyBonus", DailyBonus);
		Engine.RegisterScene("SplashScreen", SplashScreen);
		Engine.RegisterScene("LevelSelection", LevelSelection);
		Engine.RegisterScene("RegainLife", RegainLifeScene);
		for (int n = 1; n <= 20; n++)
		{
			// A fresh copy on each pass, because a lambda captures the loop variable itself:
			// without it every scene lambda would see n after the loop, 21, and build Level(21).
			int level = n;
			Engine.RegisterScene("Level" + level, () => Level(level));
		}
	}

	public static GameObject Make(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0)
	{
		var go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, y, 0);
		if (tag != null)
			go.tag = tag;
		return go;
	}

	/// <summary>
	/// Deactivates the object and hands it back, so it can be made and hidden in one expression.
	/// </summary>
	static GameObject Hidden(GameObject go)
	{
		go.SetActive(false);
		return go;
	}

	static GameObject Sprite(string name, GameObject parent = null, string tag = null, float x = 0, float y = 0)
	{
		var go = Make(name, parent, tag, x, y);
		go.AddComponent<SpriteRenderer>().sprite = Blank;
		return go;
	}

	/// <summary>A clickable sprite with a box (or a sphere), tagged with its name unless told otherwise.</summary>
	public static GameObject Button(string name, GameObject parent = null, string tag = null, bool sphere = false)
	{
		slot++;
		// The root is checked, not only the parent, so a button nested deeper under the camera,
		// such as LifePurchase under Buy, also counts as on the camera.
		bool onCamera = parent != null && parent.transform.root.gameObject.name == "Main Camera";
		// Buttons go in rows of 60, three units apart, and each further 60 starts a row three
		// units lower. Buttons under the camera start at y -100 and the rest at y 100, while the
		// jump area's box in a level spans only y -20 to 20.
		var go = Sprite(name, parent, tag ?? name, 3 * (slot % 60), (onCamera ? -100 : 100) - 3 * (slot / 60));
		if (sphere)
			go.AddComponent<SphereCollider>();
		else
			go.AddComponent<BoxCollider>();
		return go;
	}

	/// <summary>
	/// A 3D text object; Program's TextOf reads its TextMesh text.
	/// </summary>
	static GameObject Label(string name, GameObject parent = null)
	{
		var go = Make(name, parent);
		go.AddComponent<MeshRenderer>();
		go.AddComponent<TextMesh>();
		return go;
	}

	/// <summary>
	/// Returns the Text component itself, for fields typed Text, such as QuickLife's.
	/// </summary>
	static Text UiText(string name, GameObject parent = null) => Make(name, parent).AddComponent<Text>();

	/// <summary>
	/// Each sound is an object of its own with an AudioSource, made inactive at once.
	/// </summary>
	static GameObject Sound(string name)
	{
		var go = Make(name);
		go.AddComponent<AudioSource>();
		return Hidden(go);
	}

	static GameObject Animated(string name, GameObject parent = null)
	{
		var go = Sprite(name, parent);
		go.AddComponent<Animator>();
		return go;
	}

	/// <summary>The objects that live through every scene; made once, in the first scene.</summary>
	public static void Persistent()
	{
		var bg = Make("BGSound");
		bg.AddComponent<AudioSource>();
		bg.AddComponent<BGSound>();
		Make("Flurry").AddComponent<FlurryScript>();
		Make("NSDK").AddComponent<NSDK>();
		var fb = Make("FB");
		fb.AddComponent<DontDestroyOnLoad>();
		fb.AddComponent<FBScript>();
	}

	static UIScript MainCamera()
	{
		// The MainCamera tag is what Camera.main looks for, so Program's show reports this
		// camera's x.
		var cam = Make("Main Camera", tag: "MainCamera");
		cam.transform.position = new Vector3(0, 0, -10);
		cam.AddComponent<Camera>();
		var ui = cam.AddComponent<UIScript>();
		// The click sound is an AudioSource on the camera itself, while the tap and locked-level
		// sounds are separate hidden objects.
		ui.buttonClickSound = cam.AddComponent<AudioSource>();
		ui.btnTapSound = Sound("BtnTapSound");
		ui.lockedLevelSound = Sound("LockedLevelSound");
		// Returns the UIScript, so Level can reach the camera object through ui.gameObject.
		return ui;
	}

	static void Fade()
	{
		Animated("PlayAnimation").AddComponent<PlayAnimation>();
	}

	static void ExitDialog()
	{
		var exit = Make("ExitGame").AddComponent<ExitGame>();
		// The Exit sprite stays active and holds the two answer buttons as children.
		exit.quitOption = Sprite("Exit");
		Button("ExitYes", exit.quitOption);
		Button("ExitNo", exit.quitOption);
	}

	static void DailyBonus()
	{
		// NSDK stands for all four persistent objects: if it is still there from an earlier load,
		// Persistent has already run and no second set is made.
		if (GameObject.Find("NSDK") == null)
			Persistent();
		// A bare camera with no UIScript or click sounds, unlike the one MainCamera makes for the
		// other scenes.
		Make("Main Camera", tag: "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		var bonus = Make("DailyBonus").AddComponent<DailyBonus>();
		bonus.bonusMenu = Hidden(Sprite("BonusMenu"));
		bonus.blackLayer = Hidden(Sprite("BlackLayer"));
		// Five entries each; index i holds the objects numbered i + 1, so tick[0] is Tick1.
		bonus.tick = new GameObject[5];
		bonus.bonusCoins = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			bonus.tick[i] = Hidden(Animated("Tick" + (i + 1)));
			bonus.bonusCoins[i] = Hidden(Sprite("BonusCoin" + (i + 1)));
		}
		// Hidden at first, yet it still takes a Button slot and the tag TapToContinue.
		bonus.tapToContinue = Hidden(Button("TapToContinue"));
		bonus.bonusSound = Sound("BonusSound");
		bonus.tapSound = Sound("TapSound");
		Label("DailyBonusText").AddComponent<DailyBonusText>();
		Sprite("AlphaZero").AddComponent<AlphaZero>();
		Sprite("SetBlackOff").AddComponent<SetBlackOff>();
		// StartPos sits at the origin and EndPos five units below; the three reverse animations
		// share these same two Transforms.
		Transform start = Make("StartPos").transform, end = Make("EndPos", y: -5).transform;
		var daily = Sprite("ReverseAnimDaily").AddComponent<ReverseAnimDaily>();
		daily.startPos = start; daily.endPos = end;
		var effect = Sprite("ReverseAnimEffect").AddComponent<ReverseAnimEffect>();
		effect.startPos = start; effect.endPos = end;
		var tap = Sprite("ReverseAnimTap").AddComponent<ReverseAnimTap>();
		tap.startPos = start; tap.endPos = end;
		Make("LoadScene").AddComponent<LoadScene>();
	}

	static void SplashScreen()
	{
		MainCamera();
		Fade();
		Button("PlayBtn");
		Make("FirstTimeUser").AddComponent<FirstTimeUser>();
		ExitDialog();
		Animated("SettingsPageEntry").AddComponent<SettingsPageEntry>();
		Animated("InfoPageEntry").AddComponent<InfoPageEntry>();
		Make("SetBlackForInfoSetting").AddComponent<SetBlackForInfoSetting>().blackLayer = Sprite("SettingsBlackLayer");
		Button("BackBtn");
		foreach (var name in new[] { "Settings", "Info", "SettingBack", "BackToSettings", "Connect", "Disconnect" })
			Button(name);
		var mute = Make("SoundMute").AddComponent<SoundMute>();
		mute.soundObj = Button("SoundOn");
		mute.muteObj = Button("Mute");
		var fb = Make("FacebookActiveInactive").AddComponent<FacebookActiveInactive>();
		fb.facebookBtn = Button("FacebookBtn");
		fb.facebookText = Sprite("FacebookText");
		fb.coinsText = Label("FacebookCoinsText");
		fb.noNetworkObj = Sprite("NoNetwork");
		fb.facebookBase = Sprite("FacebookBase");
		fb.facebookLogo = Sprite("FacebookLogo");
		var fbBonus = Make("FacebookBonus").AddComponent<FacebookBonus>();
		fbBonus.bonusMsg = Sprite("FacebookBonusMsg");
		fbBonus.bonusBtn = Button("FacebookBonusOK", sphere: true);
		fbBonus.blackLayer = Sprite("FacebookBlackLayer");
		fbBonus.coinsText = Label("FacebookBonusText");
		var splashFb = Make("SplashScreenFacebook").AddComponent<SplashScreenFacebook>();
		splashFb.facebookObj = Sprite("FacebookOffer");
		splashFb.textObject = Sprite("FacebookOfferText");
		// Plain sprite assets, not objects: nothing is added to the scene for them.
		splashFb.fbConnect = new Sprite("fbConnect");
		splashFb.coinTexture = new Sprite("coinTexture");
		var promo = Animated("CrossPromo");
		// These buttons are children of CrossPromo, not of the camera, so they take places in the
		// rows from y 100 down.
		Button("OpenURL", promo);
		Button("GetLater", promo);
		Make("OpenURLClicked").AddComponent<OpenURLClicked>();
		Animated("QAnimation").AddComponent<QAnimation>();
		Animated("QAnimation1").AddComponent<QAnimation1>();
	}

	/// <summary>The buy popup under the camera: LifePurchase (tagged Buy1/3/5 by SetTag) and UseCoin.</summary>
	static GameObject BuyMenus(GameObject cam)
	{
		var buy = Make("Buy", cam);
		// Every popup here hangs under the camera, so its buttons take places in the rows from y
		// -100 down.
		Button("LifePurchase", buy, "Buy1");
		Button("UseCoin", buy);
		var got = Make("YouGotLife", cam);
		Button("Purchase", got, "PurchaseBuy1");
		Label("DescriptionText", got);
		// The CongratulationsLife parent is made inline and holds only its OK button.
		Button("CongratsLifeOk", Make("CongratulationsLife", cam));
		return buy;
	}

	/// <summary>The coin menu: pack sizes and prices (texts named as the menu's script looks them up), the packs and the No-Ads button.</summary>
	static void CoinMenu(GameObject parent, params string[] texts)
	{
		var menu = Make("UseCoinMenu", parent);
		foreach (var t in texts)
			Label(t, menu);
		Button("InApp1", menu);
		Button("InApp2", menu);
		Button("InApp3", menu);
		// NoAd sits one level deeper, under its own NoAds object.
		Button("NoAd", Make("NoAds", menu));
	}

	static void LevelSelection()
	{
		var cam = MainCamera().gameObject;
		var scroll = cam.AddComponent<CameraScroll>();
		BuyMenus(cam);
		CoinMenu(cam, "C1", "C2", "C3", "R5", "R10", "R15");
		Sprite("Alpha", cam);
		var stars = Make("LevelStars").AddComponent<LevelStars>();
		// Twenty-one entries, so levels 1 to 20 index straight in; index 0 of this array and of
		// island and levelLockNo below keeps its default.
		stars.gotStar = new int[21];
		var locks = Make("LockDisplay").AddComponent<LockDisplay>();
		locks.island = new GameObject[21];
		locks.levelLockNo = new GameObject[21];
		for (int n = 1; n <= 20; n++)
		{
			// Not a Button: each level sits at x 10 n on y 0, so Level1 is at 10 and Level20 at
			// 200, tagged with its number as text and given a plain box collider.
			var level = Sprite("Level" + n, tag: n.ToString(), x: 10 * n);
			level.AddComponent<BoxCollider>();
			// Level1 gets no lock; levels 2 to 20 get a child named by their number and a Lock
			// sprite.
			if (n > 1)
			{
				Make(n.ToString(), level);
				Sprite("Lock" + n, level);
			}
			Make("ShowStar" + n, level);
			for (int s = 1; s <= 3; s++)
				typeof(LevelStars).GetField("star" + n + s).SetValue(stars, Hidden(Sprite("Star" + n + s, level)));
			locks.island[n] = Sprite("Island" + n, level);
			locks.levelLockNo[n] = Sprite("LevelLock" + n, level);
		}
		// Find runs only after the loop, once Level11 and Level16 exist.
		scroll.level11Pos = GameObject.Find("Level11");
		scroll.level16Pos = GameObject.Find("Level16");
		Make("LockUnlock").AddComponent<LockUnlock>();
		for (int p = 1; p <= 2; p++)
		{
			// Pack 1's object stands at x 105, between Level10 at 100 and Level11 at 110, and pack
			// 2 at 155, between Level15 and Level16. The buyWindow button gets its x and y from
			// the slot, not from the pack.
			var pack = Make("InAppLevelPack" + p, x: p == 1 ? 105 : 155);
			// Both windows are named buyWindow, so the tag InAppLevelPack1 or InAppLevelPack2
			// tells them apart.
			Button("buyWindow", pack, "InAppLevelPack" + p);
			Sprite("Congrats", pack);
			Button("Purchase" + p);
			Button("Continue" + p);
		}
		Label("Gate1StarsText").AddComponent<Gate1StarsText>();
		Label("Gate2StarsText").AddComponent<Gate2StarsText>();
		var soon = Make("ComingSoon").AddComponent<ComingSoon>();
		soon.comingSoon = Hidden(Sprite("ComingSoonSign"));
		soon.gate1PurchaseText = Sprite("Gate1PurchaseText");
		soon.gate1PurchaseBtn = Button("Gate1PurchaseBtn");
		soon.gate2PurchaseText = Sprite("Gate2PurchaseText");
		soon.gate2PurchaseBtn = Button("Gate2PurchaseBtn");
		Make("LevelSelectPurchase").AddComponent<LevelSelectPurchase>();
		UiText("Score");
		UiText("LifeNum");
		Make("LevelSelectionHUD").AddComponent<LevelSelectionHUD>();
		Make("LevelSelectionSound").AddComponent<LevelSelectionSound>();
		Make("LevelSelectionTimer").AddComponent<LevelSelectionTimer>().forFirstLife = UiText("NextLifeSeconds");
		Make("RegainLife").AddComponent<RegainLife>();
		var info = Sprite("PopUpInfo");
		// PopUpInfo gets a plain box collider at the origin, not a Button place.
		info.AddComponent<BoxCollider>();
		Button("InfoClose", sphere: true);
		info.AddComponent<PopUpInfo>();
		Button("Cart");
		Button("BackBtn");
		Fade();
	}

	static void RegainLifeScene()
	{
		MainCamera();
		var quick = Make("QuickLife").AddComponent<QuickLife>();
		quick.showTimeLeftForLife = UiText("LifeText");
		quick.showstarCount = UiText("CoinText");
		quick.lifeCanBuyText = UiText("LifeCanBuyText");
		quick.getLifeText = UiText("GetLifeText");
		quick.beginPlayButton = Button("PlayBtn");
		quick.buyButton = Button("Buy");
		quick.buy1 = Sprite("Buy1Life"); quick.buy2 = Sprite("Buy2Lives"); quick.buy3 = Sprite("Buy3Lives");
		quick.buy4 = Sprite("Buy4Lives"); quick.buy5 = Sprite("Buy5Lives");
		Button("Plus");
		Button("Minus");
		Make("RegainLife").AddComponent<RegainLife>();
		Fade();
	}

	/// <summary>
	/// The ground's layer; the player's mask below is 1 &lt;&lt; 8, which is 256, so only this
	/// layer counts as ground.
	/// </summary>
	const int GroundLayer = 8;

	/// <summary>A level: the player on a ground, with coins, a star, a spring, an enemy and the flag ahead.
	/// In odd levels the flag comes before the enemy; in even levels the player carries the club and
	/// the enemy stands before the flag.</summary>
	static void Level(int n)
	{
		var ui = MainCamera();
		var cam = ui.gameObject;
		cam.AddComponent<AnimateZoomOut>();
		var buy = BuyMenus(cam);
		// CamTarget is among these and must exist before the player, whose JumpOnClick takes it
		// with GameObject.Find.
		foreach (var name in new[] { "Life", "Life1", "Life2", "Life3", "Life4", "Life5", "Bheem", "CoinBase", "LevelBase", "StarUI", "Start", "Star1", "Star2", "Star3", "LevelScoreCoin", "TextPos", "CamTarget" })
			Sprite(name);
		UiText("Score");
		UiText("LifeNum");
		UiText("LevelNo");
		Button("Pause");
		Button("Cheat");
		var fail = Sprite("FailMenu");
		// Refresh and Menu are made under several menus; each copy is a separate button with its
		// own slot, and all three menus start out active.
		Button("Refresh", fail);
		Button("Menu", fail);
		var clear = Sprite("ClearMenu");
		Button("Next", clear);
		Button("Menu", clear);
		var pause = Sprite("PauseMenu");
		Button("Resume", pause);
		Button("Refresh", pause);
		Button("Menu", pause);
		Sprite("PlayButton");
		Sprite("BlackLayer");
		// Not under the camera here, so these coin buttons take places from y 100 down, unlike
		// those in level selection.
		CoinMenu(null, "1", "2", "3", "5", "10", "15");
		var santa = Animated("SantaPopUp");
		Button("AcceptGift", santa);
		Label("SantaDoubleCoinText", santa).AddComponent<SantaDoubleCoinText>();
		ExitDialog();

		var player = Sprite("Player", tag: "Player");
		player.AddComponent<Animator>();
		player.AddComponent<AudioSource>();
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<BoxCollider2D>();
		var jump = player.AddComponent<JumpOnClick>();
		// With the player at y 0, the check point at -0.6 lies inside the ground's box, which
		// spans y -1.5 to -0.5 and x -10 to 110.
		jump.groundCheck = Make("GroundCheck", player, y: -0.6f).transform;
		jump.mylayerMask = 1 << GroundLayer;
		jump.camTarget = GameObject.Find("CamTarget");
		jump.hitSound = Sound("HitSound");
		jump.jumpSound = Sound("JumpSound");
		jump.springSound = Sound("SpringSound");
		var collision = player.AddComponent<CollisionScript>();
		collision.starCollectSound = Sound("StarCollectSound");
		collision.coinCollectSound = Sound("CoinCollectSound");
		collision.levelClearSound = Sound("LevelClearSound");
		var effects = player.AddComponent<BheemEffects>();
		effects.landingEffectGreen = Sound("LandingEffectGreen");
		effects.landingEffectBrown = Sound("LandingEffectBrown");
		var sounds = player.AddComponent<BheemSounds>();
		sounds.dust = Sprite("Dust", player);
		sounds.bang = Sprite("Bang", player);
		Animated("BheemSpine", player).AddComponent<BheemSpine>();
		player.AddComponent<SpawnPlayer>();
		player.AddComponent<ActiveIsTrigger>();
		// Raycast2D and GadaHit go on the player only in even levels, matching the enemy's extra
		// 3D BoxCollider below.
		if (n % 2 == 0)
		{
			player.AddComponent<Raycast2D>();
			player.AddComponent<GadaHit>();
		}
		var particles = Make("BodyParticles", player);
		particles.AddComponent<ParticleSystem>();
		particles.AddComponent<MeshRenderer>();
		particles.AddComponent<BheemBodyParticle>();
		Make("Trail").AddComponent<TrailRenderer>();

		var ground = Sprite("Ground", x: 50, y: -1);
		ground.layer = GroundLayer;
		ground.AddComponent<BoxCollider2D>().size = new Vector2(120, 1);
		var path = ground.AddComponent<DynamicTextureLoad>();
		path.brown = new Sprite("brown");
		path.green = new Sprite("green");
		var touch = Make("Touch", tag: "JumpCaller");
		touch.transform.position = new Vector3(0, 0, 5);
		// The box spans x -100 to 100 and y -20 to 20, covering the stretch from the player to the
		// flag.
		touch.AddComponent<BoxCollider>().size = new Vector3(200, 40, 1);
		touch.AddComponent<DetectTouch>();

		Trigger("StartFollow", 1);
		var hint = Hidden(Sprite("Hint"));
		// Tagged Untagged explicitly, because Trigger would otherwise tag it with its name,
		// MakeActive.
		Trigger("MakeActive", 2, "Untagged").AddComponent<MakeActive>().objToActivate = hint;
		for (int c = 0; c < 3; c++)
		{
			// Coin1 to Coin3 stand at x 3, 4 and 5, all tagged Coin.
			var coin = Trigger("Coin" + (c + 1), 3 + c, "Coin");
			coin.AddComponent<CoinCollectEffect>();
			coin.AddComponent<PhysicsCoin>();
		}
		// Tagged but not triggers, and placed at y 20, above the level line.
		Sprite("MoveCoin", tag: "MoveCoin", y: 20);
		Sprite("MoveStar", tag: "MoveStar", y: 20);
		var star = Trigger("Star", 6, "Star");
		star.AddComponent<Animator>();
		star.AddComponent<StarCollect>();
		var spring = Trigger("Spring", 8, "Spring");
		spring.AddComponent<Animator>();
		spring.AddComponent<SpringAnimation>();
		// Level 3 puts the enemy at 16 and the flag at 11; Level 4 swaps them, with the enemy at
		// 11 and the flag at 16.
		var enemy = Sprite("Enemy", tag: "Enemy", x: n % 2 == 1 ? 16 : 11);
		enemy.AddComponent<BoxCollider2D>();
		if (n % 2 == 0)
			enemy.AddComponent<BoxCollider>();
		Trigger("Flag", n % 2 == 1 ? 11 : 16, "Flag");
		var loop = Make("LoopRun").AddComponent<LoopRun>();
		loop.spawnStraight = Hidden(Sprite("SpawnStraight"));
		loop.spawnReverse = Hidden(Sprite("SpawnReverse"));
		// Starts at y 30, above the ground, with a Rigidbody2D of its own.
		var ball = Sprite("RollingBall", y: 30);
		ball.AddComponent<Rigidbody2D>();
		ball.AddComponent<RollingBallStopOnPause>();

		Make("LockUnlock").AddComponent<LockUnlock>();
		Make("RegainLife").AddComponent<RegainLife>();
		Make("MenuScript").AddComponent<MenuScript>();
		Make("SantaGiftCoin").AddComponent<SantaGiftCoin>();
		Label("CoinStatusText").AddComponent<CoinStatusText>();
		var comment = Sprite("DynamicTextMsg").AddComponent<DynamicTextMsg>();
		comment.commentTexture = new Sprite[6];
		// Six comment sprites named comment0 to comment5, so each index matches its number.
		for (int i = 0; i < 6; i++)
			comment.commentTexture[i] = new Sprite("comment" + i);
		Make("ActiveInactive").AddComponent<ActiveInactive>();
		Make("SelfActive").AddComponent<SelfActive>().countDown = Sprite("CountDown");
		var tapToJump = Make("TapTOJump").AddComponent<TapTOJump>();
		tapToJump.arrowObj = Sprite("TapArrow");
		tapToJump.textObj = Sprite("TapText");
		// These two labels are placed under the Buy popup that BuyMenus returned.
		Label("LifeCountText", buy).AddComponent<LifeCountText>();
		Label("LifePriceText", buy).AddComponent<LifePriceText>();
		Label("WaitTimerText").AddComponent<WaitTimerText>();
		Label("LevelTitle").AddComponent<Text3DSorter>();
		Fade();
	}

	static GameObject Trigger(string name, float x, string tag = null)
	{
		var go = Sprite(name, tag: tag ?? name, x: x);
		// Every Trigger stands on y 0 with a trigger BoxCollider2D, and its tag is its name unless
		// one is given.
		go.AddComponent<BoxCollider2D>().isTrigger = true;
		return go;
	}
}
