/*
 * Walks the menu scenes (truck selection, showroom camera, level selection, store and level
 * complete) by tapping fixed screen points, then checks which scenes load and what PlayerPrefs
 * hold. loads collects every scene name Engine reports, in order, and the Play constructor clears
 * it, so a route through the loading scene appears as three entries. PlayerPrefs start empty for
 * each test, and tests that need progress or purchases set the keys themselves before Host.Start.
 * Some tests set PlayerPrefs while the scene is running and check that it reacts within a short
 * wait, with no restart.
 */
using UnityEngine;
using Xunit;

public class TruckSelectionTests : Play
{
	[Fact]
	public void Truck1GoesThroughLoadingToLevelSelection()
	{
		Host.Start("tankselection");
		// Truck 1 opens on empty progress and goes through Loading before level selection.
		Host.Tap(128, 550);
		Assert.Equal(new[] { "tankselection", "Loading", "LEVELSELECTION" }, loads);
	}

	[Fact]
	public void LockedTruckDoesNothingUntilProgressOrFlagUnlocksIt()
	{
		Host.Start("tankselection");
		// The locked truck at x 384 leaves the scene unchanged.
		Host.Tap(384, 550);
		Assert.Equal("tankselection", Scene);
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 4);
		Host.Start("tankselection");
		Host.Wait(0.1f);
		Assert.True(Get("truck5lock").activeInHierarchy);
		// Setting the flag while the scene is running hides lock 5 within 0.1 seconds, with no
		// restart, while lock 4 stays on; with 4 levels unlocked, locks 2 and 3 are already gone.
		PlayerPrefs.SetString(gameEnum.Gun5unlocked, "true");
		Host.Wait(0.1f);
		Assert.False(Get("truck2lock").activeInHierarchy);
		Assert.False(Get("truck3lock").activeInHierarchy);
		Assert.True(Get("truck4lock").activeInHierarchy);
		Assert.False(Get("truck5lock").activeInHierarchy);
		Host.Tap(384, 550);
		Assert.Equal("LEVELSELECTION", Scene);
	}
}

public class ShowroomTests : Play
{
	[Fact]
	public void NextAndPrevMoveTowardTheirMarkerWithinOneToFive()
	{
		Host.Start("tankselection");
		// One tap on the previous button from the start leaves the camera's yaw at 0.
		Host.Tap(180, 325);
		Host.Wait(1);
		Assert.Equal(0, Get("Main Camera").transform.localEulerAngles.y);
		// Six taps on next end at 80 degrees, and one tap back gives 60, so the test expects 20
		// degrees a step and four steps at most, with the extra taps ignored.
		Host.Tap(1155, 325, 6);
		Host.Wait(10);
		Transform camera = Get("Main Camera").transform;
		Assert.Equal(80, camera.localEulerAngles.y);
		Assert.InRange(camera.position.x, 150, 160);
		Host.Tap(180, 325);
		Host.Wait(1);
		Assert.Equal(60, camera.localEulerAngles.y);
	}
}

public class LevelSelectionTests : Play
{
	[Fact]
	public void ButtonsAreFittedToTheScreenAndSlideUp()
	{
		// The width is restored in finally, so later tests see 1280 even if Start throws.
		Screen.width = 1920;
		try
		{
			Host.Start("LEVELSELECTION");
			Host.Wait(2);
		}
		finally
		{
			Screen.width = 1280;
		}
		GUITexture home = Get("home").guiTexture;
		// At a width of 1920 the home button must be 225 by 120 pixels, and after two seconds both
		// buttons sit at y 0.04.
		Assert.Equal(225, home.pixelInset.width, 3);
		Assert.Equal(120, home.pixelInset.height, 3);
		Assert.Equal(0.04f, home.transform.position.y, 3);
		Assert.Equal(0.04f, Get("BTN_BACK").transform.position.y, 3);
	}

	[Fact]
	public void Level1LoadsThroughLoadingAndLevel2OnlyOnceUnlocked()
	{
		Host.Start("LEVELSELECTION");
		// With no progress the level 2 button at x 480 does nothing; level 1 at x 160 goes through
		// Loading.
		Host.Tap(480, 650);
		Host.Wait(1.2f);
		Assert.Equal("LEVELSELECTION", Scene);
		Host.Tap(160, 650);
		Host.Wait(1.2f);
		Assert.Equal(new[] { "LEVELSELECTION", "Loading", "LEVEL1" }, loads);
		// Once 2 levels are unlocked, the same tap at x 480 loads LEVEL2.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		Host.Start("LEVELSELECTION");
		Host.Tap(480, 650);
		Host.Wait(1.2f);
		Assert.Equal("LEVEL2", Scene);
	}

	[Fact]
	public void HomeLoadsMenuAndBackLoadsTruckSelection()
	{
		Host.Start("LEVELSELECTION");
		Host.Wait(2);
		// Home and back sit at opposite corners, at x 139 and 1163, and a button sound is logged.
		Host.Tap(139, 72);
		Assert.Equal("Menu", Scene);
		Host.Start("LEVELSELECTION");
		Host.Wait(2);
		Host.Tap(1163, 72);
		Assert.Equal("tankselection", Scene);
		Assert.Contains("sound button", log.ToString());
	}
}

public class StoreTests : Play
{
	[Fact]
	public void DragMovesThePanels()
	{
		Host.Start("Store");
		// A drag of 480 pixels to the left must leave panel "1" at x 0 and panel "0" at −350 one
		// second later.
		Host.Drag(900, 400, 420, 400);
		Host.Wait(1);
		Assert.Equal(0, Get("1").transform.position.x, 0);
		Assert.Equal(-350, Get("0").transform.position.x, 0);
	}

	[Fact]
	public void BuyAddsCoinsOnlyWhenPaidAndNotOnADrag()
	{
		Host.Start("Store");
		Host.Wait(1);
		// With answerPaid false, as the Play constructor sets it, the first tap selects item 0 and
		// adds no coins.
		Host.Tap(310, 245);
		Assert.Equal(0, SwipeManager.Instance.selectedIndex);
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		AppStore.answerPaid = true;
		// Once the store answers paid, tapping the second item selects it and adds 1200 coins.
		Host.Tap(660, 245);
		Assert.Equal(1, SwipeManager.Instance.selectedIndex);
		Assert.Equal(1200, PlayerPrefs.GetInt("TotalCoins"));
		// A 30-pixel drag over an item must not count as a purchase.
		Host.Drag(640, 245, 670, 245);
		Assert.Equal(1200, PlayerPrefs.GetInt("TotalCoins"));
	}
}

public class LevelWonTests : Play
{
	[Fact]
	public void LastHutBringsLevelCompleteAndTheNextLevel()
	{
		DriveToHut("LEVEL2");
		Host.Tap(MissileX, ButtonY, 4);
		Host.Wait(9);
		Host.Tap(MissileX, ButtonY, 4);
		// Waits in 0.02-second steps, at most 200 of them (4 seconds), until the second hut is
		// counted.
		for (int i = 0; i < 200 && Target.CurrentTarget < 2; i++) Host.Wait(0.02f);
		// The level is still LEVEL2 9.9 seconds after the second hut and becomes levelcomplete by
		// 10.1 seconds, having unlocked 3 levels.
		Host.Wait(9.9f);
		Assert.Equal("LEVEL2", Scene);
		Host.Wait(0.2f);
		Assert.Equal("levelcomplete", Scene);
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		// The first tap clears the complete screen; the tap at x 128 then loads LEVEL3.
		Host.Tap(600, 400);
		Host.Tap(128, 550);
		Assert.Equal("LEVEL3", Scene);
	}

	[Fact]
	public void LevelCompleteLowersNoProgress()
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 5);
		Host.Start("LEVEL2");
		// Loads the complete scene directly from LEVEL2, so the next level is 3, while a stored
		// progress of 5 must not be lowered.
		Engine.Load("levelcomplete");
		Host.Wait(0.1f);
		Assert.Equal(3, Levelcomplete.nextlevel);
		Assert.Equal(5, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}
}
