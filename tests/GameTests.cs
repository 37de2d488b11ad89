/*
 * Plays the game through Program.Start and Program.Run command lines and checks the state the
 * stubs expose: components found by object name, player prefs, the drawn GUI elements and console
 * lines. The stubs keep their state in static fields, so tests run one at a time and each starts
 * from cleared prefs and zero tilt. Each test gets a fresh console writer, so lines printed by
 * AdMobAndroid, Application.OpenURL and others can be searched by that test alone.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts level 0 as example/ does, from cleared prefs, and plays it with the example's commands.
public class GameTests : IDisposable
{
	/// <summary>
	/// Collects everything written to the console during one test; assertions search it for sound
	/// and URL lines.
	/// </summary>
	readonly StringWriter output = new StringWriter();
	/// <summary>
	/// Saved before redirection so Dispose can put the real console back.
	/// </summary>
	readonly TextWriter console = Console.Out;

	/// <summary>
	/// xUnit builds a new instance for each test, so this redirection happens once per test.
	/// </summary>
	public GameTests() { Console.SetOut(output); }

	public void Dispose() { Console.SetOut(console); }

	/// <summary>
	/// Prefs and acceleration live in static stub fields, so a value left by an earlier test would
	/// change this start; "480x800" is passed when no arguments are given.
	/// </summary>
	static void Start(params string[] args)
	{
		PlayerPrefs.DeleteAll();
		Input.acceleration = Vector3.zero;
		Program.Start(args.Length > 0 ? args : new[] { "480x800" });
	}

	/// <summary>
	/// Taps the licence's yes button and runs a frame, which the first test shows sets eulaAccept
	/// to 109 and timeScale to 1.
	/// </summary>
	static void Accept(params string[] args)
	{
		Start(args);
		Do("tap yes");
		Do("frames");
	}

	static void Do(string line)
	{
		Program.Run(line);
	}

	static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static int Count(string text, string part)
	{
		// Splitting gives one more piece than there are matches, e.g. "a sound k b sound k "
		// splits into 3 pieces, so the count is 2.
		return text.Split(part).Length - 1;
	}

	[Fact]
	public void LicenceScreensHoldTheGameUntilAccepted()
	{
		Start();
		// Until the licence is accepted, time is stopped, the force script is off and the banner
		// is hidden.
		Assert.Equal(0, Time.timeScale);
		Assert.False(Get<ringForces>("game").enabled);
		Assert.True(AdMobAndroid.bannerHidden);

		Do("tap yes");
		Do("frames");
		Assert.Equal(109, PlayerPrefs.GetInt("eulaAccept"));
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get<ringForces>("game").enabled);
		Assert.False(AdMobAndroid.bannerHidden);
		// With eulaAccept stored, reloading level 0 starts unpaused and draws no licence.
		Application.LoadLevel(0);
		Do("frames 2");
		Assert.Equal(1, Time.timeScale);
		Assert.Null(Player.Drawn("END-USER"));

		// The second path opens the full licence text, which must match Resources/eula.txt byte
		// for byte.
		Start();
		Do("tap Click");
		Do("frames");
		string eula = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "eula.txt"));
		Assert.Equal(eula, Player.Drawn("This End-User").text);
		float top = Player.Drawn("This End-User").rect.y;
		Do("touch 400 30");
		// A touch moving 30 upward scrolls the text by the same 30.
		Assert.Equal(top - 30, Player.Drawn("This End-User").rect.y);
		Do("tap yes");
		Assert.Equal(109, PlayerPrefs.GetInt("eulaAccept"));

		Start();
		PlayerPrefs.SetString("hand", "l");
		// Declining removes stored prefs, "hand" here, and quits.
		Do("tap no");
		Assert.False(PlayerPrefs.HasKey("hand"));
		Assert.True(Player.ended);
	}

	[Fact]
	public void PumpPushesTheRingsInItsZoneUp()
	{
		Accept();
		Do("enter ring2 tasche");
		Do("enter ring1 lanze");
		Do("exit ring5 pumpForceTrigger");
		Do("tap button");
		// Upward velocity of ring i, read after the pump tap.
		Func<int, float> up = i => Get<Rigidbody>("ring" + i).velocity.y;
		Assert.True(up(2) > 0);
		// Rings in tasche or lanze rise more slowly than the free rings 3 and 4, and ring5, which
		// left the pump zone, gets no push.
		Assert.True(up(2) < up(3));
		Assert.True(up(1) < up(4));
		Assert.Equal(0, up(5));
		Assert.Equal(600, Get<ParticleEmitter>("blubber").maxEmission);
		Assert.Contains("sound blubberSound 1", output.ToString());
	}

	[Fact]
	public void TiltTurnsGravityThePumpAndTheCaustics()
	{
		Accept();
		Do("tilt 0.3 0.1");
		Do("frames");
		Assert.Equal(-0.014f, Physics.gravity.x, 4);
		Assert.Equal(-0.14f, Physics.gravity.y, 4);
		// These expected values follow from a tilt of 0.3 and 0.1; full tilts of 1 and -1 below
		// put the pump exactly on the rampeL and rampeR positions.
		Assert.Equal(-0.1f, Get<Transform>("pumpe").position.x, 4);
		Assert.Equal(73.7f, Get<Transform>("caustics").eulerAngles.x, 3);
		Assert.Equal(56.7f, Get<Transform>("caustics").eulerAngles.z, 3);
		Do("tilt 0 1");
		Do("frames");
		Assert.Equal(Get<Transform>("rampeL").position.x, Get<Transform>("pumpe").position.x);
		Do("tilt 0 -1");
		Do("frames");
		Assert.Equal(Get<Transform>("rampeR").position.x, Get<Transform>("pumpe").position.x);
	}

	[Fact]
	public void OptionsMenuSlidesOpenAndDoesWhatItsButtonsSay()
	{
		Accept();
		ringForces forces = Get<ringForces>("game");
		AudioSource source = Get<AudioSource>("game");
		Do("tap settingsButton");
		// Thirty frames let the menu slide fully; multiplyOffset is 1 when open and 0 when closed,
		// and time stops while it is open.
		Do("frames 30");
		Assert.Equal(1, forces.multiplyOffset);
		Assert.Equal(0, Time.timeScale);
		Do("tap playButton");
		Do("frames 30");
		Assert.Equal(0, forces.multiplyOffset);
		Assert.Equal(1, Time.timeScale);
		Do("menu");
		Do("frames 30");
		Assert.Equal(0, Time.timeScale);

		Do("tap soundOff");
		Do("frames");
		Assert.Equal(0, source.volume);
		// The default 1 is passed so that reading 0 proves the value was stored.
		Assert.Equal(0, PlayerPrefs.GetInt("volume", 1));
		// No frame is run, so the sound button takes effect at once.
		Do("tap soundOn");
		Assert.Equal(1, source.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("volume"));

		// The play button's x is the reference; switching to the left hand moves the pump button
		// left of it and the settings button right of it.
		float right = Player.Drawn("playButton").rect.x;
		Do("tap lHand");
		Do("frames 30");
		Assert.Equal("l", PlayerPrefs.GetString("hand"));
		Assert.True(Player.Drawn("button").rect.x < right);
		Assert.True(Player.Drawn("settingsButton").rect.x > right);

		Do("menu");
		Do("frames 30");
		Do("tap infoButton");
		Do("tap wwwButton");
		Do("tap mailButton");
		Do("tap imprintButton");
		Assert.Contains("open http://www.studio.example/index.php/water-bubble-ring-toss.html", output.ToString());
		Assert.Contains("open mailto:info@studio.example?subject=Water Bubble Ring Toss", output.ToString());
		Assert.Contains("open http://www.studio.example/index.php/Impressum.html", output.ToString());

		// Sound off must survive a reset: the new game has a new ringForces but volume 0.
		Do("tap soundOff");
		Do("tap resetButton");
		Do("frames 40");
		Assert.NotSame(forces, Get<ringForces>("game"));
		Assert.Equal(0, Get<AudioSource>("game").volume);

		Do("tap settingsButton");
		Do("frames 30");
		Assert.NotNull(Player.Drawn("soundOn"));
		Do("tap quitButton");
		Do("frames");
		// Quitting freezes the rings and thanks the player, and the game ends after more than 45
		// but no more than 55 further frames.
		Assert.True(Get<Rigidbody>("ring0").isKinematic);
		Assert.NotNull(Player.Drawn("Thank you for playing"));
		Do("frames 45");
		Assert.False(Player.ended);
		Do("frames 10");
		Assert.True(Player.ended);
	}

	[Fact]
	public void PauseOpensThePauseMenuWhoseButtonsWork()
	{
		Accept();
		GameObject game = GameObject.Find("game");
		Do("pause");
		Assert.True(AdMobAndroid.bannerHidden);
		Do("frames 40");
		Assert.False(game.GetComponent<ringForces>().enabled);
		Assert.False(game.GetComponent<hardwareButtons>().enabled);
		// On the 800 high screen the Quit button sits at y 500.
		Assert.Equal(Screen.height - 300, Player.Drawn("Quit").rect.y);
		Assert.Equal(0, Time.timeScale);

		// Sound Off applies at once, before any frame runs.
		Do("tap Sound Off");
		Assert.Equal(0, game.GetComponent<AudioSource>().volume);
		Do("frames");
		Do("tap lHandRed");
		Assert.Equal("l", PlayerPrefs.GetString("hand"));
		Do("tap Continue");
		Do("frames 30");
		Assert.True(game.GetComponent<ringForces>().enabled);
		Assert.True(game.GetComponent<hardwareButtons>().enabled);
		// Continue turns play back on and the pause menu off.
		Assert.False(game.GetComponent<menu>().enabled);

		Do("pause");
		Do("frames 40");
		Do("tap Reset");
		Do("frames 30");
		Assert.NotSame(game, GameObject.Find("game"));

		Do("pause");
		Do("frames 40");
		Do("tap Quit");
		Do("frames 30");
		Assert.True(Player.ended);
		Assert.NotNull(Player.Drawn("Thank you for playing"));
	}

	[Fact]
	public void RingHittingTheBeckenSoundsByItsSpeedAndIsPulled()
	{
		Accept();
		Do("exit ring5 pumpForceTrigger");
		Do("tap button");
		Rigidbody ring = Get<Rigidbody>("ring3");
		Vector3 before = ring.velocity;
		Do("hit ring3 becken");
		// The hit sound's volume is 0.3 times the ring's speed just before the hit.
		Assert.Equal(0.3f * before.magnitude, Get<AudioSource>("ring3").volume, 4);
		Assert.Equal(1, Count(output.ToString(), "sound k "));
		// The becken pulls the ring up and toward smaller x.
		Assert.True(ring.velocity.y > before.y && ring.velocity.x < before.x);

		Do("hit ring5 becken");
		PlayerPrefs.SetInt("volume", 0);
		Do("hit ring3 becken");
		// Neither ring5, left still outside the pump zone, nor ring3 once the volume pref is 0
		// adds a sound line.
		Assert.Equal(1, Count(output.ToString(), "sound k "));
	}

	[Fact]
	public void CausticsStepThroughTheirImages()
	{
		Accept();
		Material projector = Get<caustics>("caustics").causticsProjector;
		// Texture names read "caustics_N", so the number after the underscore is the current
		// image.
		int step = int.Parse(projector.GetTexture("_ShadowTex").name.Split('_')[1]);
		Do("frames 10");
		// Ten frames advance five images, one image per two frames, e.g. caustics_3 becomes
		// caustics_8.
		Assert.Equal("caustics_" + (step + 5), projector.GetTexture("_ShadowTex").name);
	}

	[Fact]
	public void CamerasAndBeckenFollowTheScreenAspect()
	{
		Accept("480x854");
		Assert.Equal(33.4f, Get<Camera>("Main Camera").fieldOfView);
		Assert.Equal(-1.388f, Get<Transform>("Main Camera").position.z);
		Assert.Equal(-1.579433f, Get<Transform>("renderCam").position.z);
		Assert.Equal(0.9524f, Get<Transform>("becken").localScale.x);
		Assert.Equal(0.9524f, Get<Transform>("basis").localScale.x);
		Assert.Equal(-0.13609f, Get<Transform>("rampeL").position.x);
		// For width 480 the button is 480 / 5.1 = 94.1, cut to 94; for 768 by 1024 it is 768 / 6 =
		// 128.
		Assert.Equal((int)(480 / 5.1f), Player.Drawn("button").rect.width);

		Accept("768x1024");
		Assert.Equal(30, Get<Camera>("Main Camera").fieldOfView);
		Assert.Equal(-1.525f, Get<Transform>("Main Camera").position.z);
		Assert.Equal(-1.4f, Get<Transform>("renderCam").position.z);
		Assert.Equal(1.264019f, Get<Transform>("becken").localScale.x);
		Assert.Equal(0.184122f, Get<Transform>("rampeR").position.x);
		Assert.Equal(768 / 6, Player.Drawn("button").rect.width);
	}

	[Fact]
	public void FpsTextShowsTheFramesPerSecond()
	{
		Accept();
		Do("frames 30");
		// Each stub frame counts 0.02 seconds, so the counter shows 1 / 0.02 = 50.
		Assert.Equal("50.00", Get<GUIText>("fps").text);
	}

	[Fact]
	public void SoundButtonTurnsItsSourceOffAndOn()
	{
		Accept();
		AudioSource source = Get<AudioSource>("soundButton");
		// The green button mutes its source and turns red; red restores volume 1 and turns green.
		Do("tap green");
		Do("frames");
		Assert.Equal(0, source.volume);
		Assert.NotNull(Player.Drawn("red"));
		Do("tap red");
		Do("frames");
		Assert.Equal(1, source.volume);
		Assert.NotNull(Player.Drawn("green"));
	}

	[Fact]
	public void IconsPumpPushesTheRingsWithNoLicenceScreen()
	{
		// The "icons" argument starts play with no licence screen, and the pump pushes all six
		// rings up.
		Start("480x800", "icons");
		Assert.Null(Player.Drawn("END-USER"));
		Do("tap button");
		Assert.All(Enumerable.Range(0, 6), i => Assert.True(Get<Rigidbody>("ring" + i).velocity.y > 0));
		Assert.Equal(600, Get<ParticleEmitter>("blubber").maxEmission);

		PlayerPrefs.SetInt("volume", 0);
		Application.LoadLevel(0);
		Do("frames 2");
		// A volume pref of 0 is applied to the game's source when the level reloads.
		Assert.Equal(0, Get<AudioSource>("game").volume);
	}

	[Fact]
	public void ClearPrefsBringsTheLicenceBackAfterReset()
	{
		// With "clear-prefs", acceptance is stored, but after a reload eulaAccept is gone, time is
		// stopped and the licence button is drawn again.
		Accept("480x800", "clear-prefs");
		Assert.Equal(109, PlayerPrefs.GetInt("eulaAccept"));
		Application.LoadLevel(0);
		Do("frames 2");
		Assert.False(PlayerPrefs.HasKey("eulaAccept"));
		Assert.Equal(0, Time.timeScale);
		Assert.NotNull(Player.Drawn("Click this button"));
	}
}
