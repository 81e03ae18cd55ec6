using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test builds the start's level from the real scripts and plays the engine's part on the stand-in.
public class JobTests {
	/// <summary>
	/// Both properties read the Level fields on each use, so they follow the objects of a rebuilt
	/// level.
	/// </summary>
	static Collider Player => Level.player.GetComponent<Collider> ();
	static Collider Fist => Level.fist.GetComponent<Collider> ();

	public JobTests () {
		// Engine.Clear drops whatever the previous test left behind. PlayerPrefs.DeleteAll makes
		// MoneySave's Awake start from zero.
		Engine.Clear ();
		Engine.Level = Level.Build;
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.requests.Clear ();
		SceneManager.scenes.Clear ();
		Level.Build ();
		Frames (0.25f);
	}

	/// <summary>
	/// Steps 0.25-second frames until seconds*4 have run, so Frames(8.5f) is 34 frames. With stay
	/// set, who (by default the player's collider) is sent OnTriggerStay before each frame.
	/// </summary>
	static void Frames (float seconds, GameObject stay = null, Collider who = null) {
		for (int i = 0; i < seconds * 4; i++) {
			stay?.SendMessage ("OnTriggerStay", who ?? Player);
			Engine.Frame (0.25f);
		}
	}

	/// <summary>
	/// LoadLevel only sets the loading flag. The first of the three frames clears and rebuilds the
	/// level at its end, and the other two let the rebuilt objects run Start and Update.
	/// </summary>
	static void Reload () {
		Application.LoadLevel (0);
		Frames (0.75f);
	}

	[Fact]
	public void PickupsAddTheirResourceAndGo () {
		foreach (var p in new[] { Level.wood, Level.stone, Level.pox, Level.gold })
			p.SendMessage ("OnTriggerEnter", Player);
		var money = Level.holder.GetComponent<MoneySave> ();
		// One wood, one stone and one gold, but 10000 pox, with each pickup's slot in
		// MoneySave.sum set to 1.
		Assert.Equal ((1, 1, 10000, 1), (money.Wood, money.Stone, money.pox, money.Gold));
		Assert.Equal ((1, 1, 1, 1), (money.sum [2], money.sum [9], money.sum [16], money.sum [28]));
		Assert.True (Level.holder.GetComponent<AudioSource> ().isPlaying);
		Frames (0.25f);
		// After one frame the pending destroys are due, so each pickup and the ship and raft tied
		// to wood and stone read false.
		Assert.False (Level.wood || Level.ship || Level.stone || Level.raft || Level.pox || Level.gold);
	}

	[Fact]
	public void CollectedPickupsStayGoneAfterReload () {
		Level.wood.SendMessage ("OnTriggerEnter", Player);
		Frames (0.25f);
		Reload ();
		// The rebuilt level loses the collected wood and its ship again but keeps the uncollected
		// stone and raft. Wood comes back from PlayerPrefs.
		Assert.False (Level.wood || Level.ship);
		Assert.True (Level.stone && Level.raft);
		Assert.Equal (1, Level.holder.GetComponent<MoneySave> ().Wood);
	}

	[Fact]
	public void OnlyThePlayerCollectsAndLiftsPickups () {
		// The fist collider neither collects wood nor lifts pox. The player then stays 4 frames
		// and 4 more pass without a stay, and the expected height is 13 to three decimals.
		Level.wood.SendMessage ("OnTriggerEnter", Fist);
		Frames (1, Level.pox, Fist);
		Assert.Equal (0, Level.holder.GetComponent<MoneySave> ().Wood);
		Assert.True (Level.wood);
		Assert.Equal (0, Level.pox.transform.position.y);
		Frames (1, Level.pox);
		Frames (1);
		Assert.Equal (13, Level.pox.transform.position.y, 3);
	}

	[Fact]
	public void HitInsideWindowDefeatsAnimalForGood () {
		var udar = Level.player.GetComponent<Udar> ();
		// A hit sent right after udar() falls inside the window. It kills the boar, resets the
		// chase trigger, hides chase and slider, saves the "boar" key after a frame and keeps the
		// boar away after a reload.
		udar.udar ();
		Assert.True (Level.player.GetComponent<Animator> ().GetBool ("udar"));
		Level.boar.SendMessage ("OnTriggerEnter", Fist);
		var trig = Level.chase.GetComponent<NavMeshTrig> ();
		Assert.True (Level.boar.GetComponent<Animator> ().GetBool ("died"));
		Assert.Equal ((0, false), (trig.ind, trig.aa));
		Assert.False (Level.chase.activeSelf || Level.slider.activeSelf);
		Assert.Equal (1, udar.boar);
		Frames (0.25f);
		Assert.Equal (1, PlayerPrefs.GetInt ("boar"));
		Reload ();
		Assert.False (Level.boar);
	}

	[Fact]
	public void HitOutsideWindowDoesNothing () {
		// After 4 frames (1 s) the window has closed, so the same hit changes nothing.
		Level.player.GetComponent<Udar> ().udar ();
		Frames (1);
		Level.boar.SendMessage ("OnTriggerEnter", Fist);
		Assert.Equal (0, Level.player.GetComponent<Udar> ().boar);
		Assert.True (Level.chase.activeSelf);
	}

	[Fact]
	public void CaughtPlayerLosesThenGameMutesAndPauses () {
		// At x 38 the player is 2 units from the boar. 2 + 34 = 36 staying frames (9 s) leave the
		// loss panel hidden, and the 37th shows it. 18 more frames keep volume and time scale at
		// 1, and within 2 more both are 0.
		Level.player.transform.position = new Vector3 (38, 0, 0);
		Frames (0.5f, Level.chase);
		var anim = Level.boar.GetComponent<Animator> ();
		Assert.True (anim.GetBool ("run") && anim.GetBool ("harcakum") && Level.slider.activeSelf);
		Assert.Equal (Level.player.transform.position, Level.boar.GetComponent<NavMeshAgent> ().destination);
		Assert.True (Level.chase.GetComponent<AudioSource> ().enabled);
		Frames (8.5f, Level.chase);
		Assert.False (Level.lossPanel.activeSelf);
		Frames (0.25f, Level.chase);
		Assert.True (Level.lossPanel.activeSelf);
		Assert.False (Level.slider.activeSelf || Level.mainPanel.activeSelf);
		Frames (4.5f, Level.chase);
		Assert.Equal ((1f, 1f), (AudioListener.volume, Time.timeScale));
		Frames (0.5f, Level.chase);
		Assert.Equal ((0f, 0f), (AudioListener.volume, Time.timeScale));
	}

	[Fact]
	public void SteppingBackResetsCountdownAndLeavingEndsChase () {
		// 16 frames in range bring the countdown under 6. At x 30, 10 units off, it resets to 9
		// and the alert drops. After the exit, the boar still runs for 11 frames and stops by the
		// 12th.
		Level.player.transform.position = new Vector3 (38, 0, 0);
		Frames (4, Level.chase);
		var trig = Level.chase.GetComponent<NavMeshTrig> ();
		Assert.True (trig.time < 6);
		Level.player.transform.position = new Vector3 (30, 0, 0);
		Frames (0.25f, Level.chase);
		Assert.Equal (9, trig.time);
		Assert.False (Level.slider.activeSelf || Level.boar.GetComponent<Animator> ().GetBool ("harcakum"));
		Level.chase.SendMessage ("OnTriggerExit", Player);
		Assert.Equal (0, trig.ind);
		Assert.False (Level.chase.GetComponent<AudioSource> ().enabled);
		Frames (2.75f);
		Assert.True (Level.boar.GetComponent<Animator> ().GetBool ("run"));
		Frames (0.25f);
		Assert.False (Level.boar.GetComponent<Animator> ().GetBool ("run"));
	}

	[Fact]
	public void CrowdDespawnsFarAndRespawnsNear () {
		// 500 units away the human is despawned to (0, 1, 0) and the count drops to 0. Back at the
		// origin it respawns within 2 frames. With no player set, the count stays put.
		Level.player.transform.position = new Vector3 (500, 0, 0);
		Frames (0.25f);
		Assert.Equal (0, AIContoller.manager.currentHumans);
		Assert.Equal (new Vector3 (0, 1, 0), Level.human.transform.position);
		Level.player.transform.position = new Vector3 (0, 0, 0);
		Frames (0.5f);
		Assert.Equal (1, AIContoller.manager.currentHumans);
		Assert.Equal (new Vector3 (0, 1, 0), Level.pos.transform.position);
		AIContoller.manager.player = null;
		Frames (0.25f);
		Assert.Equal (1, AIContoller.manager.currentHumans);
	}

	[Fact]
	public void SceneLoadsOnEnterAndUnloadsAfterExit () {
		var target = Level.target.GetComponent<Collider> ();
		// The player's collider does not start streaming, and entering twice with the target still
		// loads Town once. The unload waits for a frame after the exit.
		Level.streamer.SendMessage ("OnTriggerEnter", Player);
		Assert.Empty (SceneManager.scenes);
		Level.streamer.SendMessage ("OnTriggerEnter", target);
		Level.streamer.SendMessage ("OnTriggerEnter", target);
		Assert.Equal (new[] { "Town" }, SceneManager.scenes);
		Level.streamer.SendMessage ("OnTriggerExit", target);
		Frames (0.25f);
		Assert.Empty (SceneManager.scenes);
	}

	[Fact]
	public void AirportIsNeverUnloaded () {
		var target = Level.target.GetComponent<Collider> ();
		// Airport stays loaded after the exit, and entering again adds no second copy.
		Level.streamer.GetComponent<AdditiveLoad> ().OpenScene = "Airport";
		Level.streamer.SendMessage ("OnTriggerEnter", target);
		Level.streamer.SendMessage ("OnTriggerExit", target);
		Frames (0.25f);
		Level.streamer.SendMessage ("OnTriggerEnter", target);
		Assert.Equal (new[] { "Airport" }, SceneManager.scenes);
	}

	[Fact]
	public void FitnessStationsStartAndStop () {
		var box = Level.box.GetComponent<FitnessBox> ();
		var anim = Level.player.GetComponent<Animator> ();
		Level.box.SendMessage ("OnTriggerEnter", Player);
		Assert.True (box.button1.activeSelf);
		box.box ();
		Assert.True (anim.GetBool ("Box") && box.button2.activeSelf);
		Assert.False (box.button1.activeSelf);
		// Starting the box exercise moves the player to this fixed spot.
		Assert.Equal (new Vector3 (-2.81f, 0.123f, 7.535f), Level.player.transform.position);
		box.stop ();
		Assert.False (anim.GetBool ("Box") || box.button2.activeSelf);
		Level.run.GetComponent<FitnessRun> ().run ();
		Assert.True (anim.GetBool ("Run") && Level.run.GetComponent<FitnessRun> ().button2.activeSelf);
		Level.walk.GetComponent<FitnessWalk> ().walk ();
		Assert.True (anim.GetBool ("Walk") && Level.walk.GetComponent<FitnessWalk> ().button2.activeSelf);
		Level.salto.GetComponent<FitnessSalto> ().Salto ();
		// Salto stays set for 11 frames and is cleared by the 12th, 3 s after the call.
		Frames (2.75f);
		Assert.True (anim.GetBool ("Salto"));
		Frames (0.25f);
		Assert.False (anim.GetBool ("Salto"));
	}

	[Fact]
	public void AnyLeaverHidesFitnessButtonButOnlyPlayerHidesHorseButton () {
		var start = Level.walk.GetComponent<FitnessWalk> ().button1;
		var sit = Level.horse.GetComponent<HorseControl> ().sit;
		Assert.False (sit.activeSelf);
		foreach (var station in new[] { Level.walk, Level.horse }) {
			station.SendMessage ("OnTriggerEnter", Fist);
			station.SendMessage ("OnTriggerEnter", Player);
			station.SendMessage ("OnTriggerExit", Fist);
		}
		Assert.False (start.activeSelf);
		Assert.True (sit.activeSelf);
		Level.horse.SendMessage ("OnTriggerExit", Player);
		Assert.False (sit.activeSelf);
	}

	[Fact]
	public void PauseMenuButtons () {
		var pause = Level.menu.GetComponent<Pause> ();
		// newGame puts time scale and volume back to 1, and its load request rebuilds the level on
		// the next frame, so Level.wood is a new object. The requests are checked in call order.
		Time.timeScale = 0;
		pause.Continue ();
		Assert.Equal (1, Time.timeScale);
		Time.timeScale = 0;
		AudioListener.volume = 0;
		var wood = Level.wood;
		pause.newGame ();
		pause.gameaa ();
		pause.exit ();
		Frames (0.25f);
		Assert.Equal ((1f, 1f), (Time.timeScale, AudioListener.volume));
		Assert.NotSame (wood, Level.wood);
		Assert.Equal (new[] { "LoadLevelAsync Level", "OpenURL https://play.google.com/store/apps/details?id=com.example.game&hl=ru", "Quit" }, Application.requests);
	}

	[Fact]
	public void TimerCountsDownShowsPanelAdAndReloads () {
		var td = Level.timer.GetComponent<TimeDown> ();
		var sound = Level.timer.GetComponent<AudioSource> ();
		sound.Stop ();
		// With the sound stopped, one frame from 10 starts it again. From 10.5, one frame later
		// both boxes read "10" in green.
		td.timer = 10;
		Frames (0.25f);
		Assert.True (sound.isPlaying);
		td.timer = 10.5f;
		Frames (0.25f);
		Assert.Equal (new[] { ("10", Color.green), ("10", Color.green) }, GUI.drawn);
		// 36 more frames leave panel3 hidden, and the 37th shows it with the second box red at
		// "1". Four frames later the timer is 0, one Unity ad has been shown, and LoadLevel 0 has
		// rebuilt the level.
		Frames (9);
		Assert.False (Level.panel3.activeSelf);
		Frames (0.25f);
		Assert.True (Level.panel3.activeSelf);
		Assert.Equal (new[] { ("1", Color.green), ("1", Color.red) }, GUI.drawn);
		int shown = Advertisement.shown;
		var panel3 = Level.panel3;
		Frames (1);
		Assert.Equal (0, td.timer);
		Assert.Equal (shown + 1, Advertisement.shown);
		Assert.Equal (new[] { "LoadLevel 0" }, Application.requests);
		Assert.NotSame (panel3, Level.panel3);
	}

	[Fact]
	public void BannerIsRequestedAtTop () {
		// The banner is 320 by 50 at the top, and its request lists the simulator and one more
		// test device.
		Assert.Equal ((320, 50, AdPosition.Top), (BannerView.last.size.width, BannerView.last.size.height, BannerView.last.position));
		Assert.Equal (new[] { AdRequest.TestDeviceSimulator, "YOUR_TEST_DEVICE_ID" }, BannerView.last.loaded.testDevices);
	}

	[Fact]
	public void InterstitialShowsWhenLoadedReloadsOnCloseAndDestroys () {
		// The interstitial is loaded after Start. ShowAd shows it once, and its close loads it a
		// second time. After Destroy it is no longer loaded, so ShowAd shows nothing.
		var ad = Level.ads.GetComponent<Interstitial> ();
		var made = InterstitialAd.last;
		Assert.True (made.IsLoaded ());
		ad.ShowAd ();
		Assert.Equal ((1, 2, true), (made.shown, made.loads, made.IsLoaded ()));
		ad.Destroy ();
		ad.ShowAd ();
		Assert.Equal (1, made.shown);
	}

	[Fact]
	public void RotatorSpinsByFrameTime () {
		// The constructor's frame already turned the coin, so the rotation is reset first. One 0.5
		// s frame at time scale 1 then gives deltaTime 0.5.
		Level.coin.transform.rotation = Quaternion.identity;
		Engine.Frame (0.5f);
		Assert.Equal (Quaternion.Euler (7.5f, 15, 22.5f), Level.coin.transform.rotation);
	}
}
