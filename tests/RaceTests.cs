// One test a job of level 1, the race, and the branches those jobs rest on.
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	[Fact]
	public void CountdownRemovesThreeTwoOneThenItself()
	{
		// Race(1, 1) picks car 1 in mode 1 and already waits 0.02 s, so the checks fall at 0.92,
		// 1.02, 2.02 and 3.02 s after loading. Each digit is therefore checked on both sides of
		// its one-second boundary.
		Race(1, 1);
		Run("wait 0.9");
		Assert.NotNull(Find("Start3"));
		Assert.False(Shown("Start2"));
		Run("wait 0.1");
		Assert.Null(Find("Start3"));
		Assert.True(Shown("Start2"));
		Run("wait 1");
		Assert.Null(Find("Start2"));
		Assert.True(Shown("Start1"));
		Run("wait 1");
		Assert.Null(Find("Start1"));
		Assert.Null(Find("StartScr"));
	}

	[Fact]
	public void PedalsClimbToTheCarsTopSpeedAndFallBack()
	{
		foreach (int car in new[] { 1, 8 })
		{
			// Fresh is needed here because the constructor resets the engine only once per test.
			// Without it, car 8 would race on top of car 1's scene and save.
			Fresh();
			Race(car, 1);
			// Every expected speed for a car is derived from this top value.
			float top = car == 1 ? 0.8f : 1.44f;
			Assert.Equal(car == 1 ? "gear" : "gear_car_08", Find("CarData").audio.clip.name);
			Run("send CarData Accelerate", "wait 0.02");
			// One 0.02 s step of Accelerate adds top/666 to the 0.24 start. For car 1 that gives
			// 0.24 + 0.8/666 ≈ 0.2412, and for car 8 about 0.2422.
			Assert.Equal(0.24f + top / 666, Car().GetActualSpeed(), 4);
			Assert.Contains("CarData plays gear", Run("wait 20"));
			// After 20 s the speed sits near 98% of top. For car 1 the accepted range is 0.7815 to
			// 0.7852.
			Assert.InRange(Car().GetActualSpeed(), 0.98f * top - 0.0025f, 0.98f * top + top / 666);
			Assert.Equal(0.7f + Car().GetRPM(), Find("car_0" + car + "_body").audio.pitch, 4);
			float speed = Car().GetActualSpeed();
			Run("send CarData Brake", "wait 0.02");
			// One braking step removes top/222, three times an accelerate step. For car 1 that is
			// 0.8/222 ≈ 0.0036.
			Assert.Equal(speed - top / 222, Car().GetActualSpeed(), 4);
			speed = Car().GetActualSpeed();
			Run("send CarData GoIdle", "wait 0.02");
			// Idling takes a fixed 0.0024 per step whatever the car. Ten seconds of braking then
			// stop at the 0.24 floor the race started from.
			Assert.Equal(speed - 0.0024f, Car().GetActualSpeed(), 4);
			Run("send CarData Brake", "wait 10");
			Assert.InRange(Car().GetActualSpeed(), 0.24f, 0.25f);
		}
	}

	[Fact]
	public void AGearChangeNodsTheBody()
	{
		Race(1, 1);
		Run("wait 0.1");
		// At 0.12 s the body is pitched 0.3 degrees about x. By 0.42 s it is level again.
		Assert.Equal(0.3f, Turned("car_01_body").x, 3);
		Run("wait 0.3");
		Assert.Equal(0, Turned("car_01_body").x, 3);
	}

	[Fact]
	public void OnlyTheChosenCarStaysWithItsOffsetsAndLives()
	{
		// Of car_01 to car_09, only the selected car_02 survives loading. PlayerFollow takes that
		// car's offsets.
		Race(2, 1);
		for (int car = 1; car <= 9; car++)
			Assert.Equal(car == 2, Find("car_0" + car) != null);
		Assert.Equal(-0.42f, At("PlayerFollow").x, 3);
		Assert.Equal(2.37f, At("PlayerFollow").y, 3);
		Assert.Equal(-0.78f, At("PlayerFollow").z, 3);
		// Two contacts leave the game running after a further second. The third brings up
		// CameraOver within 0.4 s.
		for (int hit = 0; hit < 2; hit++)
			Run("send Player OnCollisionExit car");
		Run("wait 1");
		Assert.False(Find("CameraOver").camera.enabled);
		Run("send Player OnCollisionExit car", "wait 0.4");
		Assert.True(Find("CameraOver").camera.enabled);
	}

	[Fact]
	public void TiltTurnsAndSlidesTheCarWithinItsLimits()
	{
		Race(1, 1);
		// Player x stays 0 until about 3 s after loading, when the countdown ends. Only after that
		// does tilt move the car.
		Run("send CarData Accelerate", "tilt 0.3", "wait 2.9");
		Assert.Equal(0, At("Player").x);
		Run("wait 0.2");
		Assert.True(At("Player").x > 0);
		Run("wait 10");
		// A steady 0.3 tilt settles at yaw 30 and x between 9.9 and 10.5. The steering animation's
		// z reads 312.
		Assert.Equal(30, Turned("Player").y, 2);
		Assert.InRange(At("Player").x, 9.9f, 10.5f);
		Assert.Equal(312, Turned("GameSteerAnim").z, 2);
		// From x 12, one frame brings the car back to 11.95 and moves z from 3 to 2.85.
		Place("Player", 12, 0, 3);
		Run("wait 0.02");
		Assert.Equal(11.95f, At("Player").x, 3);
		Assert.Equal(2.85f, At("Player").z, 3);
		// A tilt of -0.3 mirrors the right turn: yaw 330, which is -30, and x between -10.5 and
		// -9.9.
		Run("tilt -0.3", "wait 20");
		Assert.Equal(330, Turned("Player").y, 2);
		Assert.InRange(At("Player").x, -10.5f, -9.9f);
	}

	[Fact]
	public void SurvivalEndsAfterTheLastLife()
	{
		Race(1, 1);
		// The saved 100 plus one 5-gold coin is what makes the final pref 105.
		Run("pref pr_gold 100", "send GoldCoin OnTriggerEnter Player");
		Run("send Player OnCollisionExit Road", "send Player OnCollisionExit Road");
		Assert.Contains("Player plays crash", Run("send Player OnCollisionEnter car"));
		Run("send Player OnCollisionExit car", "wait 0.02");
		// After the first car contact the lights still exist. The second contact removes them and
		// sets the smoke size to 4.
		Assert.NotNull(Find("lights"));
		Run("send Player OnCollisionEnter car", "wait 0.02");
		Assert.Equal(4, Find("PlayerDesSmoke").particleSystem.startSize);
		foreach (string gone in new[] { "PlayerLightsFlareBA", "PlayerLightsFlareFR", "ButtonLightsM", "ButtonLightsD", "lights" })
			Assert.Null(Find(gone));
		Run("send Player OnCollisionExit car", "wait 0.4");
		Assert.True(Find("CameraOver").camera.enabled);
		Assert.False(Find("CameraMain").camera.enabled);
		foreach (string text in new[] { "TextOver", "TextMenu", "TextRestart" })
			Assert.True(Shown(text));
		Assert.True(Tappable("TextMenu"));
		foreach (string gone in new[] { "ButtonAccelerate", "ButtonBrake", "CarData", "Player" })
			Assert.Null(Find(gone));
		Assert.Equal(105, Pref("pr_gold"));
	}

	[Fact]
	public void TimedModePaysForCarsAndEndsAt116Seconds()
	{
		// Mode 0 shows the two-minute banner. The rerun with no saved mode shows the same text, so
		// an empty save behaves as mode 0.
		Race(1, 0);
		Assert.Equal("DESTROY AS MANY CARS AS POSSIBLE IN 2 MINUTES!", Text("StartInfo"));
		Fresh();
		Race(1, null);
		Assert.StartsWith("DESTROY", Text("StartInfo"));
		Run("wait 0.02");
		Assert.Null(Find("Gold"));
		// Three car contacts and one GameStaticAnim contact add up to 81 on GoldD. With an empty
		// save, that same 81 is what ends up in pr_gold.
		for (int hit = 0; hit < 3; hit++)
			Run("send Player OnCollisionExit car");
		Run("send Player OnCollisionExit GameStaticAnim");
		Assert.Equal("81", Text("GoldD"));
		// The total is 115.94 s here and 116.04 s after the next wait. The end screen is checked
		// on both sides of 116 s.
		Run("wait 115.9");
		Assert.False(Find("CameraOver").camera.enabled);
		Run("wait 0.1");
		Assert.True(Find("CameraOver").camera.enabled);
		Assert.True(Shown("TextRestart"));
		Assert.Null(Find("ButtonAccelerate"));
		Assert.Equal(81, Pref("pr_gold"));
	}

	[Fact]
	public void GoldCountsOnTheActiveDisplayAndIsSavedOnce()
	{
		Race(1, 1);
		Assert.Equal("0", Text("GoldD"));
		Assert.False(Shown("GoldM"));
		// GoldD stays 0 through 7.92 s. By 8.02 s it equals 30 times the speed, truncated, with
		// one below also accepted.
		Run("send CarData Accelerate", "wait 7.9");
		Assert.Equal("0", Text("GoldD"));
		Run("wait 0.1");
		int first = int.Parse(Text("GoldD"));
		Assert.InRange(first, (int)(30 * Car().GetActualSpeed()) - 1, (int)(30 * Car().GetActualSpeed()));
		// The value holds through 9.92 s and has grown by 10.02 s. The count therefore steps at
		// the 10 s mark rather than every frame.
		Run("wait 1.9");
		Assert.Equal(first, int.Parse(Text("GoldD")));
		Run("wait 0.1");
		int gold = int.Parse(Text("GoldD"));
		Assert.True(gold > first);
		// Sending SaveGoldToPref twice still adds the gold only once: 10 + gold.
		Run("pref pr_gold 10", "send GoldCounter SaveGoldToPref", "send GoldCounter SaveGoldToPref");
		Assert.Equal(10 + gold, Pref("pr_gold"));
		Assert.Equal("SCORE " + gold, Text("TextScoreOv"));
		Assert.True(Shown("TextScoreOv"));

		Fresh();
		// Race is not used here because it waits a frame. CameraDash has to be off before the
		// first frame for the coin to land on GoldM instead of GoldD.
		Run("pref pr_sel_car 1", "load 1");
		Find("CameraDash").camera.enabled = false;
		Run("wait 0.02", "send GoldCoin OnTriggerEnter Player");
		Assert.False(Shown("GoldD"));
		Assert.Equal("5", Text("GoldM"));
	}

	[Fact]
	public void ACoinScrollsAndPaysThePlayerOnce()
	{
		Race(1, 1);
		Assert.Equal(29.76f, At("GoldCoin").z, 3);
		// A contact from a car pays nothing. The first Player contact plays coin and pays 5, and
		// the second Player contact pays nothing more.
		Run("send GoldCoin OnTriggerEnter car");
		Assert.Equal("0", Text("GoldD"));
		Assert.Contains("GoldCoin plays coin", Run("send GoldCoin OnTriggerEnter Player"));
		Run("send GoldCoin OnTriggerEnter Player");
		Assert.Equal("5", Text("GoldD"));
		Assert.False(Shown("GoldCoin"));
		// From z -19.9, one 0.24 step gives -20.14. Adding 50 gives 29.86, inside the checked 29
		// to 30.
		Place("GoldCoin", 0, 0, -19.9f);
		Run("wait 0.02");
		Assert.True(Shown("GoldCoin"));
		Assert.InRange(At("GoldCoin").z, 29, 30);
	}

	[Fact]
	public void TheObstacleEndsTheGameAfterAPlayersContact()
	{
		Race(1, 1);
		// A traffic car hitting the obstacle ends nothing. A Player hit ends the game between 0.28
		// and 0.32 s later, with score 0 and the saved 7 unchanged.
		Run("send GameOverPerformer OnCollisionEnter car", "wait 1");
		Assert.NotNull(Find("CarData"));
		Run("pref pr_gold 7", "send GameOverPerformer OnCollisionEnter Player", "wait 0.28");
		Assert.False(Find("CameraOver").camera.enabled);
		Run("wait 0.04");
		Assert.True(Find("CameraOver").camera.enabled);
		Assert.True(Shown("TextOver"));
		Assert.Null(Find("CarData"));
		Assert.Null(Find("Player"));
		Assert.Equal("SCORE 0", Text("TextScoreOv"));
		Assert.Equal(7, Pref("pr_gold"));
	}

	[Fact]
	public void TrafficDrivesOffResetsAndTakesContacts()
	{
		Race(1, 1);
		Assert.Equal(60.06f, At("car").z, 3);
		// Past z 600, one frame puts the car back at z 60.
		Place("car", 3, 0, 599.97f);
		Run("wait 0.02");
		Assert.Equal(60, At("car").z, 3);
		Place("car", 3, 0, 500);
		// A first Player contact turns on gravity and moves the car 0.24 to 499.76. A second
		// contact returns it to z 60 with gravity off.
		Run("send car OnCollisionEnter Player", "wait 0.02");
		Assert.True(Find("car").rigidbody.useGravity);
		Assert.Equal(499.76f, At("car").z, 3);
		Place("car", 3, 0, 450);
		Run("send car OnCollisionEnter Player");
		Assert.False(Find("car").rigidbody.useGravity);
		Assert.Equal(60, At("car").z, 3);
		GameObjectAnim traffic = Script<GameObjectAnim>("car");
		// With both flags set, touching GameStaticAnim removes both objects.
		traffic.destroyOther = traffic.destroyThis = true;
		Run("send car OnCollisionExit GameStaticAnim", "wait 0.02");
		Assert.Null(Find("car"));
		Assert.Null(Find("GameStaticAnim"));
	}

	[Fact]
	public void StaticObjectsScrollPastAndBreakOnContact()
	{
		Race(1, 1);
		Place("GameStaticAnim", 12, 0, 1);
		Run("wait 0.2");
		// From z 1 over ten 0.02 s frames, 10 × 0.24 = 2.4, giving -1.4.
		Assert.Equal(-1.4f, At("GameStaticAnim").z, 3);
		Place("GameStaticAnim", 12, 0, -19.9f);
		Run("wait 0.02");
		// From -19.9, one step gives -20.14. Adding 100 gives 79.86.
		Assert.Equal(79.86f, At("GameStaticAnim").z, 3);
		Run("send GameStaticAnim OnCollisionEnter car", "wait 0.02");
		Assert.NotNull(Find("car"));
		GameStaticAnim post = Script<GameStaticAnim>("GameStaticAnim");
		post.destroyOther = post.destroyThis = true;
		Run("send GameStaticAnim OnCollisionEnter car", "wait 0.02");
		Assert.Null(Find("car"));
		Assert.Null(Find("GameStaticAnim"));
	}

	[Fact]
	public void BushesDriftAndComeBack()
	{
		Race(1, 1);
		Assert.Equal(-11.95f, At("GameBushAnim").x, 3);
		Assert.Equal(39.76f, At("GameBushAnim").z, 3);
		// Below z -8.9 the bush comes back to z 40. Past x 199.97 it comes back to x -12.
		Place("GameBushAnim", 0, 0, -8.9f);
		Run("wait 0.02");
		Assert.Equal(40, At("GameBushAnim").z, 3);
		Place("GameBushAnim", 199.97f, 0, 10);
		Run("wait 0.02");
		Assert.Equal(-12, At("GameBushAnim").x, 3);
	}

	[Fact]
	public void FreeMoversResetAtTheirMarks()
	{
		Race(1, 1);
		Assert.Equal(199.5f, At("GameIndependentAnim").z, 3);
		// From z -19.8 the mover is placed back at 200.
		Place("GameIndependentAnim", 0, 20, -19.8f);
		Run("wait 0.02");
		Assert.Equal(200, At("GameIndependentAnim").z, 3);
		GameIndependentAnim plane = Script<GameIndependentAnim>("GameIndependentAnim");
		// With forceY -1 and minus_m_y 22, y goes 20, then 21, then 20 over two frames.
		plane.forceY = -1;
		plane.minus_m_y = 22;
		Run("wait 0.02");
		Assert.Equal(21, At("GameIndependentAnim").y, 3);
		Run("wait 0.02");
		Assert.Equal(20, At("GameIndependentAnim").y, 3);
	}

	[Fact]
	public void CrossingObjectsCrossExplodeAndReset()
	{
		Race(1, 1);
		Assert.Equal(99.66f, At("GameAnimTwoDir").z, 3);
		// One frame moves the crossing object 0.2 along x, from -20 to -19.8.
		Place("GameAnimTwoDir", -20, 0, 50.1f);
		Run("wait 0.02");
		Assert.Equal(-19.8f, At("GameAnimTwoDir").x, 3);
		Assert.Contains("GameAnimTwoDir plays crash", Run("send GameAnimTwoDir OnCollisionEnter Player"));
		Assert.Equal(5, At("explosion(Clone)").y);
		// Within 0.2 s of the crash the object is back at (-20, 100). Its explosion clone is gone
		// within 2 s.
		Run("wait 0.2");
		Assert.Equal(-20, At("GameAnimTwoDir").x, 3);
		Assert.Equal(100, At("GameAnimTwoDir").z, 3);
		Run("wait 1.8");
		Assert.Null(Find("explosion(Clone)"));
	}

	[Fact]
	public void TheDashboardFollowsTheCar()
	{
		Race(1, 1);
		// The RPM needle angle is 120 − 240 × RPM, so 115.2 at the start is RPM 0.02. After 1 s an
		// RPM near 0.5 gives roughly -4.8 to 4.8.
		Assert.Equal(115.2f, Turned("GameGaugeRPM").z, 2);
		Assert.Equal(48, Turned("GameGaugeSpeed").z, 2);
		Assert.Equal(5, Turned("GameWheelAnim").x, 2);
		Assert.Equal(2, Turned("GameWheelAnim").z, 2);
		Run("wait 1");
		Assert.InRange(Turned("GameGaugeRPM").z, 120 - 0.52f * 240, 120 - 0.48f * 240);
		// The dash stretches to the full screen width and 30% of its height.
		Rect inset = Find("GameDashStretch").guiTexture.pixelInset;
		Assert.Equal(Screen.width, inset.width);
		Assert.Equal(0.3f * Screen.height, inset.height, 2);
	}

	[Fact]
	public void TheHornHonksForThePlayer()
	{
		Race(1, 1);
		Assert.Contains("GameHorn plays horn", Run("send GameHorn OnTriggerEnter Player"));
		Assert.True(Shown("GameHorn"));
		Run("send GameHorn OnTriggerExit Player");
		Assert.False(Shown("GameHorn"));
	}

	[Fact]
	public void SnowSlowsThePlayer()
	{
		Race(1, 1);
		// PlayerW exists only so that a contact from that name can be sent on the loop's second
		// pass.
		new GameObject("PlayerW");
		// A traffic car touching the snow patch neither starts the snow nor slows the car.
		Run("send CarData Accelerate", "wait 5", "send ObjectBrake OnCollisionEnter car", "wait 0.02");
		Assert.Equal(0, Find("Snowbeh").particleSystem.emissionRate);
		Assert.True(Car().GetActualSpeed() > 0.5f);
		foreach (string player in new[] { "Player", "PlayerW" })
		{
			Run("send ObjectBrake OnCollisionEnter " + player);
			Assert.Equal(15, Find("Snowbeh").particleSystem.emissionRate);
			// While in contact, accelerating for 1 s still leaves the speed at the 0.24 to 0.25
			// floor.
			Run("wait 1", "send CarData Accelerate", "wait 1");
			Assert.InRange(Car().GetActualSpeed(), 0.24f, 0.25f);
			Run("send ObjectBrake OnCollisionExit " + player);
			Assert.Equal(0, Find("Snowbeh").particleSystem.emissionRate);
			Run("send CarData Accelerate", "wait 1");
			Assert.True(Car().GetActualSpeed() > 0.3f);
		}
	}

	[Fact]
	public void ThunderFlashesEvery33Seconds()
	{
		Race(1, 1);
		// The light is off at 32.92 s, flashes with thunder by 33.02 s and is off again by 33.22
		// s. It flashes once more by 66.02 s.
		Run("wait 32.9");
		Assert.False(Find("ThunderLightning").light.enabled);
		Assert.Contains("ThunderLightning plays thunder", Run("wait 0.1"));
		Assert.True(Find("ThunderLightning").light.enabled);
		Run("wait 0.2");
		Assert.False(Find("ThunderLightning").light.enabled);
		Run("wait 32.8");
		Assert.True(Find("ThunderLightning").light.enabled);
	}

	[Fact]
	public void TheChaseCameraSettlesBehindAndAbove()
	{
		Race(1, 1);
		Run("wait 5");
		Vector3 target = At("PlayerFollow");
		// The camera settles 5 up and 10 back from PlayerFollow. Its pitch of atan(5/10) is about
		// 26.57 degrees.
		Assert.Equal(target.x, At("CameraMain").x, 2);
		Assert.Equal(target.y + 5, At("CameraMain").y, 2);
		Assert.Equal(target.z - 10, At("CameraMain").z, 2);
		Assert.Equal(26.57f, Turned("CameraMain").x, 1);
	}

	[Fact]
	public void GraphicsQualityCullsObjects()
	{
		foreach (int? graphic in new int?[] { 0, 1, 2, null })
		{
			Fresh();
			// The pref must be saved before Race loads the level. Level 2 or no pref keeps
			// GraphicHQ, and any level but 0 keeps GraphicMQ.
			if (graphic != null)
				Run("pref pr_graphic " + graphic);
			Race(1, 1);
			Run("wait 0.02");
			Assert.Equal(graphic == 2 || graphic == null, Find("GraphicHQ") != null);
			Assert.Equal(graphic != 0, Find("GraphicMQ") != null);
		}
	}

	[Fact]
	public void MusicPlaysBackToBackWithItsBar()
	{
		Run("load 0");
		// A single 10 s clip makes the loop timing exact. It plays at 0.02 s, stays silent through
		// 9.92 s and plays again by 10.12 s.
		Script<MusicScript>("MusicBack").sounds = new[] { new AudioClip("short", 10) };
		Assert.Contains("MusicBack plays short", Run("wait 0.02"));
		Assert.Equal("MARLOW KEYS", Text("MusicArtist"));
		Assert.Equal("BEEKOO MIX", Text("MusicTitle"));
		Run("wait 1");
		// The bar stays between 0.97 and 1 at 1.02 and 2.52 s. It has moved to about 2.33 by 5.52
		// s.
		Assert.InRange(At("MusicBack").x, 0.97f, 1);
		Run("wait 1.5");
		Assert.InRange(At("MusicBack").x, 0.97f, 1);
		Run("wait 3");
		Assert.InRange(At("MusicBack").x, 2.31f, 2.35f);
		Assert.DoesNotContain("plays", Run("wait 4.4"));
		Assert.Contains("MusicBack plays short", Run("wait 0.2"));
		// A tap restarts the clip, and the bar then falls back below 2.3.
		Assert.Contains("MusicBack plays short", Run("tap MusicBack"));
		Run("wait 0.5");
		Assert.True(At("MusicBack").x < 2.3f);

		Fresh();
		// With music off the track plays at volume 0. Loading level 1 removes MusicBack.
		Run("pref pr_music_off 1", "load 0", "wait 0.02");
		Assert.Equal(0, Find("MusicBack").audio.volume);
		Run("load 1", "wait 0.02");
		Assert.Null(Find("MusicBack"));
	}
}
