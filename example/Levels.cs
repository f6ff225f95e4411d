// The example's levels, in place of the engine's scenes: level 0 the menu, level 1 the race.
// Each builder makes only the objects that the scripts look up or are attached to, with the
// scripts' public fields set. Art is left out; sounds are named clips with a length.
using UnityEngine;

/// <summary>
/// Engine.EndFrame destroys every object of the old level before it calls one of these builders, so
/// each builder makes everything its level needs, the music objects included.
/// </summary>
public static class Levels
{
	/// <summary>
	/// Must run before any load command, because Session's load refuses a number that has no entry
	/// in Engine.levels.
	/// </summary>
	public static void Register()
	{
		Engine.levels[0] = Menu;
		Engine.levels[1] = Race;
	}

	private static GameObject At(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	/// <summary>
	/// The object is neither drawn nor tappable, because Session's tap refuses an object whose
	/// collider is off. It becomes a button only once its collider is enabled again.
	/// </summary>
	private static GameObject Hidden(string name)
	{
		GameObject o = new GameObject(name);
		o.renderer.enabled = false;
		o.collider.enabled = false;
		return o;
	}

	private static AudioClip Clip(string name, float seconds)
	{
		return new AudioClip(name, seconds);
	}

	/// <summary>
	/// The three songs last 90, 75 and 60 seconds. MusicArtist and MusicTitle start with empty
	/// text.
	/// </summary>
	private static void Music()
	{
		At("MusicBack", 2.32f, 0, 0).AddComponent<MusicScript>().sounds = new[] { Clip("song_0", 90), Clip("song_1", 75), Clip("song_2", 60) };
		new GameObject("MusicArtist").AddComponent<TextMesh>();
		new GameObject("MusicTitle").AddComponent<TextMesh>();
	}

	// The car, level and options screens, with their own buttons shown and the main menu hidden.
	private static void Menu()
	{
		// The gold is read from the save once, when the level is built. An empty save gives GetInt
		// 0, so the label reads GOLD 0.
		new GameObject("menu_00_gold").AddComponent<TextMesh>().text = "GOLD " + PlayerPrefs.GetInt("pr_gold");
		for (int i = 0; i < 8; i++)
			Hidden("menu_01_0" + i);
		new GameObject("menu_02_01").AddComponent<Menu_02_Back>();
		// Both arrows carry Menu_02_Right. With back set, menu_02_02 steps toward car 1, while
		// menu_02_03 steps toward car 9.
		new GameObject("menu_02_02").AddComponent<Menu_02_Right>().back = true;
		new GameObject("menu_02_03").AddComponent<Menu_02_Right>();
		Hidden("menu_02_04").AddComponent<Menu_02_Unlock>();
		for (int car = 1; car <= 9; car++)
		{
			// Only car_01 starts at z 0. Cars 2 to 9 wait at z -50; these are the two places the
			// menu tests check.
			At("car_0" + car, 0, 0, car == 1 ? 0 : -50);
			for (int i = 0; i < 5; i++)
				new GameObject("car_0" + car + "_des_0" + i).renderer.enabled = car == 1;
		}
		// All six level numbers get the six info parts, all hidden. Buttons exist only for levels
		// 1 to 5, so there is no LevelButton0.
		for (int level = 0; level <= 5; level++)
		{
			if (level > 0)
				new GameObject("LevelButton" + level).AddComponent<Menu_03_Choose>().number = level;
			foreach (string part in new[] { "LevelArrow", "LevelConditions", "LevelDifficulty", "LevelMini", "LevelName", "LevelPrice" })
				Hidden(part + level);
		}
		Hidden("menu_03_02").AddComponent<Menu_03_Unlock>();
		// Thirteen slots let the index equal the name's suffix, and slot 0 stays null. The suffix
		// follows a fixed 0, so 10 to 12 give menu_04_010 to menu_04_012.
		GameObject[] options = new GameObject[13];
		for (int i = 1; i <= 12; i++)
			options[i] = new GameObject("menu_04_0" + i);
		for (int i = 3; i <= 5; i++)
			options[i].AddComponent<Menu_04_graphic>();
		// isOff marks the off switch of each pair: menu_04_07 for sounds and menu_04_012 for
		// music. Their partners menu_04_08 and menu_04_011 turn them back on.
		options[7].AddComponent<Menu_04_Sounds>().isOff = true;
		options[8].AddComponent<Menu_04_Sounds>();
		options[9].AddComponent<Menu_04_Back>();
		options[11].AddComponent<Menu_04_Music>();
		options[12].AddComponent<Menu_04_Music>().isOff = true;
		Music();
		// Starts hidden. The menu tests expect it enabled while a quality change waits for the
		// menu to reload.
		new GameObject("Loading").guiTexture.enabled = false;
	}

	// The road, the player's car, the screens of the race and one roadside object of each kind ahead.
	private static void Race()
	{
		new GameObject("Road");
		new GameObject("Player").AddComponent<PlayerControls>().soundOfCrash = Clip("crash", 1);
		// Must be built before CameraMain, whose target is looked up by name. Without it, Find
		// gives null and reading its transform throws.
		At("PlayerFollow", 0, 1, -1);
		for (int car = 1; car <= 9; car++)
		{
			new GameObject("car_0" + car);
			new GameObject("car_0" + car + "_body");
		}
		new GameObject("CarData").AddComponent<CarDataScript>().gears = new[] { Clip("gear", 0.3f), Clip("gear_car_08", 0.3f) };
		At("CameraMain", 0, 6, -12).AddComponent<SmoothFollow>().target = GameObject.Find("PlayerFollow").transform;
		// Built before GoldCounter so that GoldScript.cam1 can take its camera.
		GameObject dash = new GameObject("CameraDash");
		new GameObject("CameraOver").camera.enabled = false;
		new GameObject("GoldCounter").AddComponent<GoldScript>().cam1 = dash.camera;
		foreach (string name in new[] { "GoldM", "GoldD", "StartInfo", "Gold", "Start3", "ButtonAccelerate", "ButtonBrake",
			"PlayerDesSmoke", "PlayerLightsFlareBA", "PlayerLightsFlareFR", "ButtonLightsM", "ButtonLightsD", "lights" })
			new GameObject(name);
		foreach (string name in new[] { "TextScoreOv", "TextOver", "TextMenu", "TextRestart", "Start2", "Start1" })
			Hidden(name);
		new GameObject("StartScr").AddComponent<StartScr>();

		GameGaugeRPM rpm = new GameObject("GameGaugeRPM").AddComponent<GameGaugeRPM>();
		rpm.range = 240;
		rpm.startPos = 120;
		GameGaugeSpeed speed = new GameObject("GameGaugeSpeed").AddComponent<GameGaugeSpeed>();
		speed.range = 240;
		speed.startPos = 120;
		new GameObject("GameSteerAnim").AddComponent<GameSteerAnim>();
		GameWheelAnim wheel = new GameObject("GameWheelAnim").AddComponent<GameWheelAnim>();
		wheel.turnSpeed = 4;
		wheel.z = true;
		GameDashStretch stretch = new GameObject("GameDashStretch").AddComponent<GameDashStretch>();
		stretch.width = 1;
		stretch.height = 0.3f;

		// The roadside objects stand at increasing z ahead of the start: horn 20, coin 30, bush
		// 40, traffic car 60, static object 80, crossing 100 and plane 200.
		GameObjectAnim traffic = At("car", 3, 0, 60).AddComponent<GameObjectAnim>();
		traffic.force = 0.3f;
		traffic.minus_m_z = 600;
		GameGoldAnim coin = At("GoldCoin", 0, 0, 30).AddComponent<GameGoldAnim>();
		coin.so_crash = Clip("coin", 0.5f);
		coin.minus_m_z = -20;
		At("GameBushAnim", -12, 0, 40).AddComponent<GameBushAnim>().force = 0.05f;
		At("GameStaticAnim", 12, 0, 80).AddComponent<GameStaticAnim>().minus_m_z = -20;
		GameAnimTwoDir crossing = At("GameAnimTwoDir", -20, 0, 100).AddComponent<GameAnimTwoDir>();
		crossing.explosion = new GameObject("explosion");
		crossing.explosion_perform = true;
		crossing.so_crash = Clip("crash", 1);
		crossing.startPoint = 50;
		crossing.forceX = 0.2f;
		crossing.forceZ = 0.1f;
		crossing.m_z = -20;
		GameIndependentAnim plane = At("GameIndependentAnim", 0, 20, 200).AddComponent<GameIndependentAnim>();
		plane.forceZ = 0.5f;
		plane.m_z = -20;
		GameObject horn = At("GameHorn", 5, 0, 20);
		// Unlike Hidden, this turns off only the renderer and keeps the collider on.
		horn.renderer.enabled = false;
		horn.AddComponent<GameHorn>().CarHorn = Clip("horn", 1);
		new GameObject("ObjectBrake").AddComponent<ObjectBrake>();
		new GameObject("Snowbeh");
		new GameObject("GameOverPerformer").AddComponent<GameOverPerformer>();
		GameObject thunder = new GameObject("ThunderLightning");
		thunder.light.enabled = false;
		thunder.AddComponent<ThunderLightning>().so_thunder = Clip("thunder", 2);
		Music();
		new GameObject("GraphicHQ").AddComponent<GraphicHQ>();
		new GameObject("GraphicMQ").AddComponent<GraphicMQ>();
	}
}
