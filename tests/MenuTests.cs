// One test a job of level 0, the menu, each from an empty save.
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test starts with this constructor's load.
	/// </summary>
	public MenuTests()
	{
		// One step of 0.02 s after the load lets Engine.Step call each script's Start before the
		// first tap.
		Run("load 0", "wait 0.02");
	}

	private static void Browse(string arrow)
	{
		// Eight seconds are 400 steps, waited before the positions are checked.
		Run("tap " + arrow, "wait 8");
	}

	[Fact]
	public void BrowsingSwapsCarsAndStopsAtTheEnds()
	{
		// At car 1 the back arrow goes nowhere: pr_hov_car stays 1 and car_01 stays at z 0.
		Run("tap menu_02_02", "wait 1");
		Assert.Equal(1, Pref("pr_hov_car"));
		Assert.Equal(0, At("car_01").z);
		Run("tap menu_02_03");
		// Right after a forward tap, while the cars move, the leave button is not tappable.
		Assert.False(Tappable("menu_02_01"));
		Run("wait 8");
		Assert.Equal(2, Pref("pr_hov_car"));
		Assert.Equal(-50, At("car_01").z);
		// InRange lets the arriving car stand up to 0.2 away from z 0.
		Assert.InRange(At("car_02").z, 0, 0.2f);
		Assert.False(Shown("car_01_des_00"));
		Assert.True(Shown("car_02_des_04"));
		foreach (string button in new[] { "menu_02_01", "menu_02_02", "menu_02_03", "menu_02_04" })
			Assert.True(Tappable(button));
		Browse("menu_02_02");
		Assert.Equal(1, Pref("pr_hov_car"));
		Assert.Equal(-50, At("car_02").z);
		Assert.InRange(At("car_01").z, 0, 0.2f);
		Assert.True(Shown("car_01_des_00"));

		Fresh();
		// With car 9 selected before the load, the forward arrow stays at car 9, the other end.
		Run("pref pr_sel_car 9", "load 0", "wait 0.02", "tap menu_02_03", "wait 1");
		Assert.Equal(9, Pref("pr_hov_car"));
		Assert.Equal(-50, At("car_09").z);
	}

	[Fact]
	public void LeavingKeepsAnOwnedCarOrBringsTheSelectedOneBack()
	{
		Run("tap menu_02_01", "wait 8");
		Assert.InRange(At("car_01").z, 0, 0.2f);
		Assert.True(Tappable("menu_01_01"));
		Assert.Equal(1, Pref("pr_sel_car"));

		Fresh();
		Run("load 0", "wait 0.02");
		Browse("menu_02_03");
		Run("tap menu_02_01", "wait 8");
		// Car 2 is not owned, so leaving puts it back at -50, brings car 1 back and keeps
		// pr_sel_car at 1.
		Assert.Equal(-50, At("car_02").z);
		Assert.InRange(At("car_01").z, 0, 0.2f);
		Assert.False(Shown("car_02_des_00"));
		Assert.True(Shown("menu_01_07"));
		Assert.Equal(1, Pref("pr_sel_car"));

		Fresh();
		// Setting pr_car_03 to 1 marks car 3 as owned, so leaving while it is shown selects it.
		Run("pref pr_car_03 1", "load 0", "wait 0.02");
		Browse("menu_02_03");
		Browse("menu_02_03");
		Run("tap menu_02_01");
		Assert.Equal(3, Pref("pr_sel_car"));
		Assert.True(Tappable("menu_01_07"));
	}

	[Fact]
	public void BuyingACarTakesItsPrice()
	{
		Browse("menu_02_03");
		// Car 2 costs 38000: one gold short changes nothing, and the exact price leaves 0. Car 3
		// then costs 50000 - 10000 = 40000.
		Run("pref pr_gold 37999", "tap menu_02_04");
		Assert.Equal(37999, Pref("pr_gold"));
		Assert.False(PlayerPrefs.HasKey("pr_car_02"));
		Assert.True(Shown("menu_02_04"));
		Run("pref pr_gold 38000", "tap menu_02_04");
		Assert.Equal(0, Pref("pr_gold"));
		Assert.Equal("GOLD 0", Text("menu_00_gold"));
		Assert.Equal(1, Pref("pr_car_02"));
		Assert.False(Tappable("menu_02_04"));
		Browse("menu_02_03");
		Run("pref pr_gold 50000", "tap menu_02_04");
		Assert.Equal("GOLD 10000", Text("menu_00_gold"));
	}

	[Fact]
	public void ChoosingALevelShowsItsInfo()
	{
		Run("tap LevelButton2");
		Assert.Equal(2, Pref("pr_hov_lev"));
		foreach (string part in new[] { "LevelArrow", "LevelConditions", "LevelDifficulty", "LevelMini", "LevelName", "LevelPrice" })
			Assert.True(Shown(part + 2));
		Assert.True(Tappable("menu_03_02"));
		// Level 3 is marked owned first, so its unlock button is hidden while its info is shown.
		Run("pref pr_lev_3 1", "tap LevelButton3");
		Assert.False(Shown("LevelName2"));
		Assert.True(Shown("LevelPrice3"));
		Assert.False(Tappable("menu_03_02"));
	}

	[Fact]
	public void BuyingALevelTakesItsPrice()
	{
		// Level 3 costs 170000 and level 5 costs 20000, each taken whole.
		Run("tap LevelButton3", "pref pr_gold 169999", "tap menu_03_02");
		Assert.Equal(169999, Pref("pr_gold"));
		Assert.False(PlayerPrefs.HasKey("pr_lev_3"));
		Run("pref pr_gold 170000", "tap menu_03_02");
		Assert.Equal(0, Pref("pr_gold"));
		Assert.Equal(1, Pref("pr_lev_3"));
		Assert.False(Shown("menu_03_02"));
		Run("tap LevelButton5", "pref pr_gold 20000", "tap menu_03_02");
		Assert.Equal("GOLD 0", Text("menu_00_gold"));
		Assert.Equal(1, Pref("pr_lev_5"));
	}

	[Fact]
	public void LeavingTheOptionsShowsTheMainMenu()
	{
		Run("tap menu_04_09");
		for (int i = 1; i <= 12; i++)
		{
			Assert.False(Shown("menu_04_0" + i));
			// Buttons 1, 2, 6 and 10 stay tappable though hidden; the others are not.
			Assert.Equal(i <= 2 || i == 6 || i == 10, Tappable("menu_04_0" + i));
		}
		for (int i = 1; i <= 7; i++)
			Assert.True(Tappable("menu_01_0" + i));
	}

	[Fact]
	public void MusicSwitchesOffAndOn()
	{
		// menu_04_012 is the music-off switch; its name comes from appending 12 after menu_04_0.
		Run("tap menu_04_012");
		Assert.Equal(Color.cyan, Find("menu_04_012").renderer.material.color);
		Assert.Equal(Color.white, Find("menu_04_011").renderer.material.color);
		Assert.Equal(0, Find("MusicBack").audio.volume);
		Assert.Equal(1, Pref("pr_music_off"));
		Run("tap menu_04_011");
		Assert.Equal(Color.cyan, Find("menu_04_011").renderer.material.color);
		Assert.Equal(1, Find("MusicBack").audio.volume);
		Assert.Equal(0, Pref("pr_music_off"));
	}

	[Fact]
	public void SoundsSwitchOffAndOn()
	{
		Run("tap menu_04_07");
		Assert.Equal(Color.cyan, Find("menu_04_07").renderer.material.color);
		Assert.Equal(Color.white, Find("menu_04_08").renderer.material.color);
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(0, Pref("pr_sound"));
		Run("tap menu_04_08");
		Assert.Equal(Color.cyan, Find("menu_04_08").renderer.material.color);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(1, Pref("pr_sound"));
	}

	[Fact]
	public void AnotherQualityIsSavedAndReloadsTheMenu()
	{
		GameObject gold = Find("menu_00_gold");
		// An empty save reads pr_graphic as 0, and menu_04_03 is quality 0's button (3 + quality).
		// So this tap writes no pr_restart and the gold label survives.
		Run("tap menu_04_03", "wait 0.02");
		Assert.False(PlayerPrefs.HasKey("pr_restart"));
		Assert.True(gold == Find("menu_00_gold"));
		foreach (int quality in new[] { 2, 1 })
		{
			Run("tap menu_04_0" + (3 + quality));
			Assert.Equal(quality, Pref("pr_graphic"));
			Assert.Equal(1, Pref("pr_restart"));
			// The loading image shows until the next step. After that step the old gold label is
			// destroyed, so it compares equal to null by Object's ==.
			Assert.True(Find("Loading").guiTexture.enabled);
			Run("wait 0.02");
			Assert.False(Find("Loading").guiTexture.enabled);
			Assert.True(gold == null);
		}
		Assert.Equal(0, Application.loadedLevel);
	}
}
