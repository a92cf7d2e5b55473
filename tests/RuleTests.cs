using UnityEngine;
using Xunit;

public class Charge1Tests : GameTest
{
	// Help levels leave no scatter in the aim (stick at x 1 aims 3 to the left); Help 3 also drops the
	// bonus of Strength 50 and Racpow 100, one each off the depth.
	[Theory]
	[InlineData("Tennis Help", -10)]
	[InlineData("Tennis Help 1", -10)]
	[InlineData("Tennis Help 3", -8)]
	public void HelpLevels(string level, float depth)
	{
		PlayerPrefs.SetInt("Strength", 50);
		PlayerPrefs.SetInt("Racpow", 100);
		Charge1 charge = Rally(2, level);
		JoystickCircle.outputXY = new Vector2(1, 0);
		Hit(charge);
		Near(new Vector3(-3, 0, depth), AI.posizionerimbalzo);
	}

	// Strength counts by 50 and racquet power by 100 off the depth; Accuracy 100 and Racacc 200 between
	// them take all the scatter away.
	[Fact]
	public void StatWeights()
	{
		PlayerPrefs.SetInt("Strength", 25);
		PlayerPrefs.SetInt("Racpow", 50);
		PlayerPrefs.SetInt("Accuracy", 50);
		PlayerPrefs.SetInt("Racacc", 200);
		Charge1 charge = Rally(2);
		JoystickCircle.outputXY = new Vector2(0.5f, 0);
		Hit(charge);
		Near(new Vector3(-1.5f, 0, -9), AI.posizionerimbalzo);
		Near(AI.posizionerimbalzo, Landing(charge));
	}

	[Theory]
	[InlineData(60, 2, false, true)]
	[InlineData(59, 2, false, false)]
	[InlineData(60, 1, true, false)]
	[InlineData(60, 0, true, false)]
	public void Grunt(float power, int player, bool grunt, bool female)
	{
		if (player != 0)
			PlayerPrefs.SetInt("Player", player);
		Charge1 charge = Rally(2);
		Joystick1.thePower = power;
		Hit(charge);
		Assert.Equal(grunt, charge.grunt.isPlaying);
		Assert.Equal(female, charge.gruntfem.isPlaying);
	}

	// A swipe shot: the press is held, then let go as the ball comes, aiming by the swipe.
	[Theory]
	[InlineData(false, 40)]
	[InlineData(true, 0)]
	public void SwipeModeEmptiesThePower(bool swipe, float left)
	{
		PlayerPrefs.SetInt("Accuracy", 100);
		PlayerPrefs.SetInt("Racacc", 100);
		Charge1 charge = Rally(2);
		Onar.sy = swipe;
		Joystick1.thePower = EnergyBar.valuer = 40;
		Joystick1.pressed = true;
		Scenes.Frames(1);
		Joystick1.swipeangle = new Vector2(-1, 0);
		Hit(charge, !swipe);
		Assert.True(charge.tirato);
		Assert.Equal(swipe ? 3 : 0, AI.posizionerimbalzo.x, 3);
		Assert.Equal(left, Joystick1.thePower);
		Assert.Equal(left, EnergyBar.valuer);
	}

	// The split line lies at x 3; a stick or swipe pointing down turns the stroke into a volley.
	[Theory]
	[InlineData(3.1f, 0, 0, "forehand1")]
	[InlineData(2.9f, 0, 0, "backhand1")]
	[InlineData(2.9f, -0.5f, 0, "volleyback1")]
	[InlineData(3.1f, 0, -0.5f, "volleyfor1")]
	public void SplitLine(float x, float stickY, float swipeY, string clip)
	{
		Charge1 charge = Rally(x);
		Joystick1.pressed = true;
		Scenes.Frames(1);
		JoystickCircle.outputXY = new Vector2(0, stickY);
		Joystick1.swipeangle = new Vector2(0, swipeY);
		charge.ball.transform.position = charge.transform.position + new Vector3(0, 0.5f, -3.5f);
		Scenes.Frames(1);
		Assert.True(charge.male.animation.IsPlaying(clip));
	}

	// Within 7.5 of the net even a stroke with the stick up is a volley, and a net volley at power 15
	// bounces 1.1 deeper than a groundstroke's -8.45.
	[Fact]
	public void OnlyVolleysNearTheNet()
	{
		Charge1 charge = Rally(3.5f, z: 6);
		Joystick1.thePower = 15;
		Joystick1.pressed = true;
		Scenes.Frames(1);
		charge.ball.transform.position = charge.transform.position + new Vector3(0, 0.5f, -3.5f);
		Scenes.Frames(1);
		Assert.True(charge.male.animation.IsPlaying("volleyfor1"));
		Hit(charge);
		Assert.True(charge.male.animation.IsPlaying("volleyfor2"));
		Assert.Equal(-9.55f, AI.posizionerimbalzo.z, 3);
	}
}

public class OutfitTests : GameTest
{
	[Fact]
	public void OnlyTheChosenPlayersOutfitStepsAndWrapsAtItsEnd()
	{
		PlayerPrefs.SetInt("Player", 2);
		PlayerPrefs.SetInt("Outfit", 6);
		PlayerPrefs.SetInt("Outfitfem", 6);
		Scenes.Menu menu = Scenes.LoadMenu();
		menu.outfit.OnClick();
		Assert.Equal(1, PlayerPrefs.GetInt("Outfitfem"));
		Assert.Equal("WTFPblue", GameObject.FindWithTag("Female").renderer.material.mainTexture.name);
		Assert.Equal(6, PlayerPrefs.GetInt("Outfit"));
		Assert.Null(GameObject.FindWithTag("Male01").renderer.material.mainTexture);
	}
}

public class PauseTests : GameTest
{
	[Fact]
	public void AClickWhilePlayingChangesNothing()
	{
		Scenes.Match match = Scenes.LoadMatch();
		Scenes.Click(Scenes.Centre(match.pause.guiTexture));
		Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
		Assert.Equal(new Vector3(0, 1.2f, -2), GameObject.FindWithTag("MainCamera").transform.localPosition);
	}

	[Fact]
	public void TheViewFollowsTheBallOnceTheServeIsOver()
	{
		Scenes.Match match = Scenes.LoadMatch();
		match.charge.GetComponent<Servizio>().enabled = false;
		Time.timeScale = 0;
		Scenes.Click(Scenes.Centre(match.pause.guiTexture));
		Assert.Equal("Ball", Look.target.name);
	}
}

public class PlaytourTests : GameTest
{
	[Fact]
	public void TapsAreIgnoredBelowHalfAlpha()
	{
		Playtour.fadingin = Playtour.fadingout = false;
		Scenes.LoadMenu();
		GUITexture tour = GameObject.Find("Tour").guiTexture;
		tour.color = new Color(0.5f, 0.5f, 0.5f, 0.45f);
		Scenes.Tap(Scenes.Centre(tour));
		Scenes.Frames(2);
		Assert.False(Playtour.fadingin);
		Assert.Equal(0.45f, tour.color.a);
	}
}
