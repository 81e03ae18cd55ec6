// The start: plays the engine's part on the stand-in in stubs/. Level builds one level from the real
// scripts in src/, wired as a scene would be; Main walks the player through the triggers, presses the
// buttons a player would, runs frames and prints what each job did.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public static class Level {
	public static GameObject player, fist, target, holder, wood, ship, stone, raft, pox, gold;
	public static GameObject boar, chase, slider, lossPanel, mainPanel, manager, human, pos;
	public static GameObject streamer, box, run, walk, salto, horse, timer, panel3, menu, ads, coin;

	static GameObject Make (string name, string tag = "Untagged") {
		return new GameObject (name) { tag = tag };
	}

	static GameObject Button (string name) {
		return Make (name + " button");
	}

	/// <summary>
	/// AddComponent runs Awake at once, before the fields below are set, so Awake sees only
	/// defaults and PlayerPrefs. Start runs on the first frame, after all the wiring, which is why
	/// a frame follows Build.
	/// </summary>
	public static void Build () {
		// The tests show that only the "Player" collider collects pickups, the "Udar" fist is what
		// hits the boar, and the "Target" collider starts scene streaming.
		player = Make ("player", "Player");
		player.AddComponent<Animator> ();
		player.AddComponent<Collider> ();
		player.AddComponent<Udar> ();
		fist = Make ("fist", "Udar");
		fist.AddComponent<Collider> ();
		target = Make ("camera", "Target");
		target.AddComponent<Collider> ();

		holder = Make ("money");
		holder.AddComponent<AudioSource> ();
		holder.AddComponent<MoneySave> ();
		ship = Make ("ship");
		// Every pickup adds to holder's MoneySave. Wood and stone also take ship and raft with
		// them when collected.
		var m2 = (wood = Make ("wood")).AddComponent<money2> ();
		m2.obj = holder;
		m2.ship = ship;
		raft = Make ("raft");
		var m9 = (stone = Make ("stone")).AddComponent<money9> ();
		m9.obj = holder;
		m9.ship = raft;
		(pox = Make ("pox")).AddComponent<money16> ().obj = holder;
		(gold = Make ("gold")).AddComponent<money28> ().obj = holder;

		boar = Make ("boar", "boar");
		// The chase trigger sits on the boar at x 40, so Main's player at x 38 is 2 units away.
		boar.transform.position = new Vector3 (40, 0, 0);
		boar.AddComponent<Animator> ();
		boar.AddComponent<UnityEngine.AI.NavMeshAgent> ();
		chase = Make ("boar chase");
		chase.transform.position = boar.transform.position;
		chase.AddComponent<AudioSource> ();
		slider = Make ("slider");
		lossPanel = Make ("loss panel");
		lossPanel.SetActive (false);
		mainPanel = Make ("main panel");
		var trig = chase.AddComponent<NavMeshTrig> ();
		trig.kendani = boar;
		trig.player = player;
		trig.Losspanel = lossPanel;
		trig.MainPanel = mainPanel;
		trig.slider = slider;
		var d = boar.AddComponent<died> ();
		d.player = player;
		d.cub = chase;
		d.Boar = boar;
		d.slider = slider;

		var ai = (manager = Make ("AI")).AddComponent<AIContoller> ();
		ai.player = player;
		ai.currentHumans = 1;
		human = Make ("human");
		pos = Make ("human pos");
		var crowd = Make ("crowd spot").AddComponent<DestroyObject> ();
		crowd.myRoot = human;
		crowd.pos = pos;
		crowd.human = true;

		var load = (streamer = Make ("town gate")).AddComponent<AdditiveLoad> ();
		// Only the target collider entering this gate loads the scene; the player's collider does
		// not.
		load.Target = target;
		load.OpenScene = "Town";

		var fb = (box = Make ("box station")).AddComponent<FitnessBox> ();
		// button1 starts an exercise and button2 stops it; salto gets no stop button.
		fb.button1 = Button ("box");
		fb.button2 = Button ("box stop");
		fb.player = player;
		var fr = (run = Make ("run station")).AddComponent<FitnessRun> ();
		fr.button1 = Button ("run");
		fr.button2 = Button ("run stop");
		fr.player = player;
		var fw = (walk = Make ("walk station")).AddComponent<FitnessWalk> ();
		fw.button1 = Button ("walk");
		fw.button2 = Button ("walk stop");
		fw.player = player;
		var fs = (salto = Make ("salto station")).AddComponent<FitnessSalto> ();
		fs.button1 = Button ("salto");
		fs.player = player;
		(horse = Make ("horse")).AddComponent<HorseControl> ().sit = Button ("sit");

		timer = Make ("timer");
		timer.AddComponent<AudioSource> ();
		var td = timer.AddComponent<TimeDown> ();
		td.timer = 60;
		td.panel3 = panel3 = Make ("panel3");
		td.Font = new Font ();
		(menu = Make ("menu")).AddComponent<Pause> ();
		ads = Make ("ads");
		ads.AddComponent<Banner> ();
		ads.AddComponent<Interstitial> ();
		(coin = Make ("coin")).AddComponent<Rotator> ();
	}
}

public static class Program {
	/// <summary>
	/// Steps 0.1-second frames until seconds*10 have run, so Frames(15) is 150 frames and
	/// Frames(0.1f) is one. With stay set, the player's collider is sent OnTriggerStay before each
	/// frame, as physics would while the player stands in that trigger.
	/// </summary>
	static void Frames (float seconds, GameObject stay = null) {
		for (int i = 0; i < seconds * 10; i++) {
			stay?.SendMessage ("OnTriggerStay", Level.player.GetComponent<Collider> ());
			Engine.Frame (0.1f);
		}
	}

	public static void Main () {
		// Set before anything loads, so a later level load, such as the timer's at 0, rebuilds
		// through Level.Build.
		Engine.Level = Level.Build;
		Level.Build ();
		Frames (0.1f);
		var playerCol = Level.player.GetComponent<Collider> ();
		var money = Level.holder.GetComponent<MoneySave> ();
		var udar = Level.player.GetComponent<Udar> ();
		var anim = Level.player.GetComponent<Animator> ();

		foreach (var p in new[] { Level.wood, Level.stone, Level.pox, Level.gold })
			p.SendMessage ("OnTriggerEnter", playerCol);
		// Keeps the player in the pox trigger for five frames and lets the pending Destroy calls
		// run, so wood and ship read as gone.
		Frames (0.5f, Level.pox);
		Console.WriteLine ($"1 pickups: Wood {money.Wood}, Stone {money.Stone}, pox {money.pox}, Gold {money.Gold}; wood and ship gone: {!Level.wood && !Level.ship}");

		Level.player.transform.position = new Vector3 (38, 0, 0);
		// 15 seconds in the trigger gives the boar time to catch the player and then for the game
		// to mute and pause, which sets Time.timeScale to 0.
		Frames (15, Level.chase);
		Console.WriteLine ($"3 chase: boar heads to {Level.boar.GetComponent<UnityEngine.AI.NavMeshAgent> ().destination}, loss panel {Level.lossPanel.activeSelf}, volume {AudioListener.volume}, time scale {Time.timeScale}");
		Level.menu.GetComponent<Pause> ().Continue ();
		Console.WriteLine ($"8 pause: Continue() resumes time, time scale {Time.timeScale}");

		// The hit is sent right after udar(), inside the window that the tests show closes within
		// a second.
		udar.udar ();
		Level.boar.SendMessage ("OnTriggerEnter", Level.fist.GetComponent<Collider> ());
		Frames (0.1f);
		Console.WriteLine ($"2 hunting: boar flag {udar.boar}, chase trigger active {Level.chase.activeSelf}");

		var crowd = AIContoller.manager;
		// 500 units away the crowd spot despawns its human. At Vector3.down, one unit from the
		// origin, it brings it back.
		Level.player.transform.position = new Vector3 (500, 0, 0);
		Frames (0.1f);
		Console.Write ($"4 culling: far, humans {crowd.currentHumans}; ");
		Level.player.transform.position = Vector3.down;
		Frames (0.1f);
		Console.WriteLine ($"back, humans {crowd.currentHumans}");

		// The exit alone leaves Town loaded; the scene is gone only after a frame has run.
		Level.streamer.SendMessage ("OnTriggerEnter", Level.target.GetComponent<Collider> ());
		Console.Write ($"5 streaming: entered, scenes [{string.Join (",", SceneManager.scenes)}]; ");
		Level.streamer.SendMessage ("OnTriggerExit", Level.target.GetComponent<Collider> ());
		Frames (0.1f);
		Console.WriteLine ($"left, scenes [{string.Join (",", SceneManager.scenes)}]");

		Level.box.SendMessage ("OnTriggerEnter", playerCol);
		Level.box.GetComponent<FitnessBox> ().box ();
		Console.Write ($"6 fitness: Box {anim.GetBool ("Box")} at {Level.player.transform.position}; ");
		Level.box.GetComponent<FitnessBox> ().stop ();
		Level.salto.GetComponent<FitnessSalto> ().Salto ();
		Console.WriteLine ($"stopped, Box {anim.GetBool ("Box")}; Salto {anim.GetBool ("Salto")}");

		var sit = Level.horse.GetComponent<HorseControl> ().sit;
		Level.horse.SendMessage ("OnTriggerEnter", playerCol);
		Console.WriteLine ($"7 horse: sit button shown {sit.activeSelf}");

		Level.ads.GetComponent<Interstitial> ().ShowAd ();
		Console.WriteLine ($"10 banner: {BannerView.last.size.width}x{BannerView.last.size.height} at {BannerView.last.position}, test devices {string.Join (",", BannerView.last.loaded.testDevices)}");
		Console.WriteLine ($"11 interstitial: shown {InterstitialAd.last.shown}, loaded again {InterstitialAd.last.IsLoaded ()}");
		Console.WriteLine ($"12 rotator: rotation {Level.coin.transform.rotation}");

		var td = Level.timer.GetComponent<TimeDown> ();
		while (td.timer > 1)
			Frames (0.1f);
		// drawn[1] is the second Box drawn in the last frame, which the tests show turns red near
		// the end.
		Console.WriteLine ($"9 timer: at {td.timer:0.0} panel3 shown {Level.panel3.activeSelf}, box drawn \"{GUI.drawn [1].text}\" in {GUI.drawn [1].color}");
		Frames (1.1f);
		Console.WriteLine ($"  at 0: Unity ads shown {Advertisement.shown}, requests [{string.Join (", ", Application.requests)}]");
		// Two frames let the rebuilt objects start. The print then shows whether the collected
		// wood pickup and the defeated boar came back, and the Wood count read from PlayerPrefs.
		Frames (0.2f);
		Console.WriteLine ($"  level rebuilt: wood pickup there {(bool)Level.wood}, boar there {(bool)Level.boar}, Wood {Level.holder.GetComponent<MoneySave> ().Wood}");

		var pause = Level.menu.GetComponent<Pause> ();
		pause.newGame ();
		pause.gameaa ();
		pause.exit ();
		Console.WriteLine ($"8 pause: requests [{string.Join (", ", Application.requests)}]");
	}
}
