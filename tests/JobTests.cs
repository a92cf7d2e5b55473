/*
 * Plays each job of the game under xUnit: a test builds its scene with Scenes, sets the
 * preferences, statics and input a player or the engine would give, runs frames and asserts on the
 * layers, textures, clips, velocities and component states the scripts leave behind. GameTest is
 * the shared base: its constructor clears PlayerPrefs and restores timeScale, Rally sets up a
 * return from the opponent, Hit brings the ball into reach for one frame, and Landing flies the
 * launched ball down to height 0.
 */
using UnityEngine;
using Xunit;

// The scripts keep their state in statics and PlayerPrefs, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts with no saved preferences and the game running.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		// CameraViewsInPause leaves timeScale at 0, which would freeze the clock for any test run
		// after it.
		Time.timeScale = 1;
	}

	/// <summary>
	/// Each axis is compared to 2 decimal places, since Landing steps and interpolates its way to
	/// the ground and so only comes near the target.
	/// </summary>
	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 2);
		Assert.Equal(expected.y, actual.y, 2);
		Assert.Equal(expected.z, actual.z, 2);
	}

	// A rally in the match scene: the opponent has hit (Interact.colpita0) from x -1 to a bounce at
	// x 2, so the split line lies at x 3, and the player stands at the given x, 11 from the net.
	protected static Charge1 Rally(float x, string level = "Tennis", float z = 11)
	{
		Charge1 charge = Scenes.LoadMatch(level).charge;
		charge.GetComponent<Servizio>().enabled = false;
		Charge1.posizionepl0 = new Vector3(-1, 0, -11);
		Charge1.posizionerimbalzo = new Vector3(2, 0, 6);
		Interact.colpita0 = true;
		// The player is moved after the load, which placed it at (2, 0, 11).
		charge.transform.position = new Vector3(x, 0, z);
		return charge;
	}

	// The ball comes into the racket's reach and trigger, the press held or let go, for one frame.
	protected static void Hit(Charge1 charge, bool pressed = true)
	{
		Joystick1.pressed = pressed;
		Scenes.Reach(charge);
		Scenes.Frames(1);
	}

	protected static Vector3 Landing(Charge1 charge) => Scenes.Landing(charge.spawnTarget.position, charge.ball.rigidbody.velocity, 0, out _);
}

public class JobTests : GameTest
{
	[Fact]
	public void ChooseThePlayer()
	{
		PlayerPrefs.SetInt("Player", 2);
		Scenes.Menu menu = Scenes.LoadMenu();
		// With Player 2 saved, the load puts the male model and his racket on layer 1 and the
		// female pair on layer 0.
		Assert.Equal(new[] { 1, 1, 0, 0 }, Layers("Male01", "Racket male", "Female", "Racket female"));

		menu.player.OnClick();

		Assert.Equal(new[] { 0, 0, 1, 1 }, Layers("Male01", "Racket male", "Female", "Racket female"));
		// A click swaps the layers and saves Player 1; a second click saves 2 again, so the choice
		// alternates.
		Assert.Equal(1, PlayerPrefs.GetInt("Player"));
		menu.player.OnClick();
		Assert.Equal(2, PlayerPrefs.GetInt("Player"));
	}

	static int[] Layers(params string[] names) => System.Array.ConvertAll(names, name => GameObject.Find(name).layer);

	[Fact]
	public void ChooseTheOutfit()
	{
		PlayerPrefs.SetInt("Player", 1);
		PlayerPrefs.SetInt("Outfit", 12);
		PlayerPrefs.SetInt("Outfitfem", 3);
		Scenes.Menu menu = Scenes.LoadMenu();
		Renderer male = GameObject.FindWithTag("Male01").renderer;
		Assert.Equal("WTPviolet", male.material.mainTexture.name);

		menu.outfit.OnClick();

		// The click after outfit 12 wraps round to outfit 1, White, and leaves the saved female
		// outfit at 3.
		Assert.Equal("White", male.material.mainTexture.name);
		Assert.Equal(1, PlayerPrefs.GetInt("Outfit"));
		Assert.Equal(3, PlayerPrefs.GetInt("Outfitfem"));
	}

	[Fact]
	public void RacketColour()
	{
		Racquet.racquet = 9;
		Assert.Equal("tennis_racket_black", Scenes.LoadMenu().racket.renderer.material.mainTexture.name);
		Racquet.racquet = 10;
		Assert.Null(Scenes.LoadMenu().racket.renderer.material.mainTexture);
		// No scene load resets the static, so it is put back to its initial 1 for the tests that
		// follow.
		Racquet.racquet = 1;
	}

	[Fact]
	public void MainMenuFade()
	{
		// No scene load resets these statics, so each is cleared here before the test starts.
		Playtour.fadingin = Playtour.fadingout = false;
		Scenes.LoadMenu();
		GUITexture tour = GameObject.Find("Tour").guiTexture, arrow = GameObject.Find("Arrow1pl").guiTexture;

		Scenes.Tap(Scenes.Centre(tour));
		// Five frames of 0.1 s put the test half a second past the tap: Tour's blue is 0, the
		// arrow's alpha is 0.25 and Tour is still on.
		Scenes.Frames(5, 0.1f);

		Assert.Equal(0, tour.color.b);
		Assert.Equal(0.25f, arrow.color.a, 3);
		Assert.True(tour.enabled);
		Scenes.Frames(6, 0.1f);
		Assert.All(new[] { "Tour", "Exhibition", "Game", "Arrow1pl" }, name => Assert.False(GameObject.Find(name).guiTexture.enabled));

		Playtour.fadingout = true;
		Scenes.Frames(11, 0.1f);

		Assert.False(Playtour.fadingout);
		Assert.All(new[] { "Tour", "Exhibition", "Game" }, name => Assert.True(GameObject.Find(name).guiTexture.enabled));
		Assert.InRange(tour.color.a, 0.5f, 0.55f);
		Assert.Equal(0.5f, tour.color.b);
		Assert.False(arrow.enabled);
	}

	[Fact]
	public void Move()
	{
		Charge1 charge = Rally(2);
		Animation model = charge.male.animation;
		JoystickCircle.outputXY = new Vector2(-0.5f, 0);
		charge.moveTouchPad.outputForce = 0.7f;
		// Pad x -0.5 at -1 rad plays run at the pad's force of 0.7 as its speed; at -2.2 rad the
		// clip becomes runback.
		charge.moveTouchPad.outputAngleRad = -1;
		Scenes.Frames(1);
		Assert.True(model.IsPlaying("run"));
		Assert.Equal(0.7f, model["run"].speed);

		charge.moveTouchPad.outputAngleRad = -2.2f;
		Scenes.Frames(1);
		Assert.True(model.IsPlaying("runback"));

		JoystickCircle.outputXY = new Vector2(0, 0);
		Scenes.Frames(1);
		Assert.True(model.IsPlaying("idle"));
		Assert.True(charge.GetComponent<CharacterController>().enabled);

		Joystick1.increasing = true;
		Scenes.Frames(1);
		Assert.False(charge.GetComponent<CharacterController>().enabled);
	}

	[Fact]
	public void Stroke()
	{
		Charge1 charge = Rally(3.6f);
		Joystick1.pressed = true;
		Scenes.Frames(1);
		Transform ball = charge.ball.transform;
		// After one frame with the press held, the ball is placed 3.5 ahead of the player in z;
		// the next frame plays forehand1 and moves the player toward larger x and toward the net.
		ball.position = new Vector3(3.6f, 0.5f, 7.5f);
		Scenes.Frames(1);
		Assert.True(charge.male.animation.IsPlaying("forehand1"));
		Assert.True(charge.transform.position.x > 3.6f);
		Assert.True(charge.transform.position.z < 11);

		ball.position = charge.transform.position + new Vector3(0, 0.5f, -2.5f);
		Scenes.Frames(1);
		Assert.True(charge.male.animation.IsPlaying("forehand2"));
	}

	[Fact]
	public void HitTheBall()
	{
		Charge1 charge = Rally(2);
		Dentro0.rimbalzo = Dentro1.rimbalzo = DentroS.rimbalzo = 1;
		Servizio0.lancio = true;

		Hit(charge);

		Near(charge.obiettivotiro.position, AI.posizionerimbalzo);
		Near(AI.posizionerimbalzo, Landing(charge));
		Assert.Equal(charge.transform.position, AI.posizionepl1);
		Assert.True(charge.hitsound.isPlaying);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { Dentro0.rimbalzo, Dentro1.rimbalzo, DentroS.rimbalzo });
		Assert.True(Interact.colpita1);
		Assert.False(Interact.colpita0 || Servizio0.lancio);

		// The ball, now flying, is still in reach for the next frame: the hit does not fire again.
		charge.ball.rigidbody.velocity += Physics.gravity * Time.fixedDeltaTime;
		Vector3 flying = charge.ball.rigidbody.velocity;
		charge.GetComponent<Servizio>().enabled = true;
		charge.GetComponent<FirstPersonControl>().enabled = false;
		Scenes.Frames(1);
		Assert.Equal(flying, charge.ball.rigidbody.velocity);
		// Taking in the hit frame, 1 + 27 frames is 0.56 s and both components are still off; 3
		// more frames, 0.62 s, and they are back, with Servizio off and tiro cleared.
		Scenes.Frames(27);
		Assert.False(charge.GetComponent<CharacterController>().enabled);
		Assert.False(charge.GetComponent<FirstPersonControl>().enabled);
		Scenes.Frames(3);
		Assert.True(charge.GetComponent<CharacterController>().enabled);
		Assert.False(charge.GetComponent<Servizio>().enabled);
		Assert.True(charge.GetComponent<FirstPersonControl>().enabled);
		Assert.False(Charge1.tiro);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Serve(bool swipe)
	{
		// Both values are saved at 100; each mode aims 0.4 to the right, through the pad in joypad
		// mode and the swipe in swipe mode, with the other input left at zero.
		PlayerPrefs.SetInt("Accuracy", 100);
		PlayerPrefs.SetInt("Racacc", 100);
		Charge1 charge = Scenes.LoadMatch().charge;
		Onar.sy = swipe;
		JoystickCircle.outputXY = new Vector2(swipe ? 0 : 0.4f, 0);
		Joystick1.swipeangle = new Vector2(swipe ? 0.4f : 0, 0);
		Servizio.lancio = 3;
		charge.OnTriggerEnter(charge.ball.GetComponent<Collider>());

		Scenes.Frames(1);

		Near(new Vector3(-3, 0, -6), AI.posizionerimbalzo);
		Near(AI.posizionerimbalzo, Scenes.Landing(charge.spawnTarget.position, charge.ball.rigidbody.velocity, 0, out float flight));
		// 0.6 s of fixed steps, counted up to a whole step, times 1.2.
		Assert.InRange(flight, 0.72f, 0.75f);
		Assert.True(charge.hitsound.isPlaying);
		Assert.True(Interact.colpita1);
	}

	[Fact]
	public void CameraViewsInPause()
	{
		PlayerPrefs.SetInt("Player", 2);
		PlayerPrefs.SetInt("Camera", 2);
		Outfit.outfitfem = 4;
		Scenes.Match match = Scenes.LoadMatch();
		Transform camera = GameObject.FindWithTag("MainCamera").transform;
		GameObject female = match.charge.female;
		Assert.False(match.charge.GetComponent<Look>().enabled);
		Assert.Equal(new Vector3(0, 180, 0), match.charge.transform.localRotation.eulerAngles);
		Assert.Equal(new Vector3(0, 2, -4.3f), camera.localPosition);

		Time.timeScale = 0;
		Scenes.Click(Scenes.Centre(match.pause.guiTexture));

		Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
		Assert.True(match.charge.GetComponent<Look>().enabled);
		Assert.Equal("InS", Look.target.name);
		Assert.Equal(new Vector3(0, 1.2f, -2), camera.localPosition);
		Assert.Equal(new Vector3(10.7f, 0, 0), camera.localRotation.eulerAngles);
		// View 0 gives the female model Pause's own material, carrying the WTFPskyblue texture for
		// outfit 4, and puts her on layer 0.
		Assert.Same(match.pause.materialecorpo, female.renderer.material);
		Assert.Equal("WTFPskyblue", female.renderer.material.mainTexture.name);
		Assert.Equal(0, female.layer);

		Scenes.Click(Scenes.Centre(match.pause.guiTexture));
		Assert.Equal(1, PlayerPrefs.GetInt("Camera"));
		Assert.Equal(new Vector3(0, 0.7f, -0.5f), camera.localPosition);
		Assert.Equal(new[] { 1, 1 }, new[] { female.layer, match.charge.male.layer });
		Scenes.Click(Scenes.Centre(match.pause.guiTexture));
		Assert.Equal(2, PlayerPrefs.GetInt("Camera"));
	}

	[Theory]
	[InlineData(true, "1", "0")]
	[InlineData(false, "0", "1")]
	public void NetworkCamera(bool server, string own, string other)
	{
		Pausem.cameraview = true;
		Pausem pausem = Scenes.LoadNetwork(server);
		GameObject player = GameObject.FindWithTag($"Player{own}m(Clone)");
		Assert.True(((Lookmulti)player.GetComponent(typeof(Lookmulti))).enabled);
		Assert.Equal(1, GameObject.FindWithTag("vincent" + own).layer);

		Scenes.Tap(Scenes.Centre(pausem.guiTexture));

		Assert.False(((Lookmulti)player.GetComponent(typeof(Lookmulti))).enabled);
		// A tap switches the own Lookmulti off, turns the player 180 about y on the server and 0
		// on the client, moves the own camera to (0, 3, -4.2) and puts the model parts on layer 0,
		// while the other side's camera stays at the origin.
		Assert.Equal(new Vector3(0, server ? 180 : 0, 0), player.transform.localRotation.eulerAngles);
		Assert.Equal(new Vector3(0, 3, -4.2f), GameObject.FindWithTag("maincamera" + own).transform.localPosition);
		Assert.Equal(new[] { 0, 0, 0 }, new[] { GameObject.FindWithTag("Male0" + own).layer, GameObject.FindWithTag("polysurface" + own).layer, GameObject.FindWithTag("vincent" + own).layer });
		Assert.Equal(Vector3.zero, GameObject.FindWithTag("maincamera" + other).transform.localPosition);

		Scenes.Tap(Scenes.Centre(pausem.guiTexture));
		// A second tap moves the own camera to (0, 0.6, 0).
		Assert.Equal(new Vector3(0, 0.6f, 0), GameObject.FindWithTag("maincamera" + own).transform.localPosition);
	}
}
