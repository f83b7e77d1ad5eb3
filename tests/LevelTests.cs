/*
 * Plays level scenes with taps, drags and waits through the Play base, then reads objects by name
 * with Get and static fields of the game scripts to check the truck's motion, gun and tyre angles,
 * hut fights, timers, car groups, bullets and spawns. Each test begins with Host.Start and depends
 * on how its waits are timed, because most asserts sample a value at one moment and then again
 * after a set interval. A third argument to Host.Tap repeats the tap, as the five-bullet
 * BlowUpCarGroup helper in Play shows. Destroyed objects are checked through Object's bool
 * conversion, which counts them as false.
 */
using UnityEngine;
using Xunit;

public class TruckTests : Play
{
	[Fact]
	public void IdleUntilFirstTapThenDrivesTurnsAndHaltsAtAHut()
	{
		Host.Start("LEVEL2");
		Host.Wait(1);
		// With no tap the truck has not moved after a full second, and the theme object is still
		// active.
		Assert.Equal(0, Get("truck").transform.position.z);
		Assert.True(Get("gametheme").activeInHierarchy);
		// The first tap on the fire button both starts the drive and fires, so the next second
		// checks movement, spinning tyres, turned guns and a forward bullet together.
		Host.Tap(FireX, ButtonY);
		Host.Wait(1);
		Assert.False(Get("gametheme").activeInHierarchy);
		Assert.InRange(Get("truck").transform.position.z, 9, 12);
		Assert.True(Get("tyre0").transform.localEulerAngles.x > 100);
		Assert.NotEqual(0, Get("gun1").transform.localEulerAngles.y);
		Assert.True(shoot.bulletshot.rigidbody.velocity.z > 0);
		// After six more seconds z is sampled, and it is unchanged a second later while the speed
		// reads 0, so the truck has stopped.
		Host.Wait(6);
		float z = Get("truck").transform.position.z;
		Host.Wait(1);
		Assert.Equal(z, Get("truck").transform.position.z);
		Assert.Equal(0, JControlledCar.mee.CurrentSpeed);
	}

	[Fact]
	public void DragTurnsTheGuns()
	{
		Host.Start("LEVEL2");
		Transform gun = Get("gun6").transform;
		float before = gun.localEulerAngles.y;
		// A drag of 100 pixels to the right, from x 600 to 700, must turn gun6 by more than one
		// degree in the negative direction.
		Host.Drag(600, 400, 700, 400);
		float turn = gun.localEulerAngles.y - before;
		Assert.True(turn < -1);
		// Twenty seconds later the same drag must give the same turn to two decimals, so the turn
		// per drag does not drift as the level plays on.
		Host.Wait(20);
		before = gun.localEulerAngles.y;
		Host.Drag(600, 400, 700, 400);
		Assert.Equal(turn, gun.localEulerAngles.y - before, 2);
	}
}

public class EnemyHutTests : Play
{
	[Fact]
	public void FirstHitFiresBackAndFourthDestroysItTwoSecondsLater()
	{
		DriveToHut("LEVEL2");
		GameObject hut = Get("hut1");
		Host.Tap(FireX, ButtonY);
		// One fire tap is enough to make the hut shoot back and to show its health bar.
		Assert.True(hut.GetComponent<EnemyHutControler>().enemyshoot);
		Assert.True(hut.GetComponent<EnemyHutControler>().HealthBar.activeInHierarchy);
		// Health is still 1 at 2.4 seconds and 0.9 by 2.7 seconds, so the first return shot lands
		// in that window and costs 0.1.
		Host.Wait(2.4f);
		Assert.Equal(1, TimerScript.playerHealth);
		Host.Wait(0.3f);
		Assert.Equal(0.9f, TimerScript.playerHealth, 3);
		// Three more taps make four hits; the hut still exists 1.8 seconds later and is gone by
		// 2.1 seconds.
		Host.Tap(FireX, ButtonY, 3);
		Host.Wait(1.8f);
		Assert.True(hut);
		Host.Wait(0.3f);
		Assert.False(hut);
		// Once the hut is gone, the burnt target is present, the target count is 1 and the truck
		// moves again within a second.
		Assert.NotNull(Get("burnTarget"));
		Assert.Equal(1, Target.CurrentTarget);
		Host.Wait(1);
		Assert.True(JControlledCar.mee.CurrentSpeed > 0);
	}

	[Fact]
	public void LastHealthFailsTheLevel()
	{
		DriveToHut("LEVEL2");
		Host.Tap(FireX, ButtonY);
		// Health is set after the tap, so the return shot landing by 2.7 seconds takes 0.1 − 0.1 =
		// 0 and the level fails.
		TimerScript.playerHealth = 0.1f;
		Host.Wait(2.7f);
		Assert.Equal("Levelfail", Scene);
	}
}

public class TimerTests : Play
{
	[Fact]
	public void CountsOnlyOnceStartedPaddedAndFailsAtZero()
	{
		Host.Start("LEVEL2");
		Host.Wait(1);
		GUIText text = Get("TimerTEXT").guiText;
		// The timer shows nothing until the first tap, and then "1:59".
		Assert.Equal("", text.text);
		Host.Tap(600, 400);
		Assert.Equal("1:59", text.text);
		TimerScript timer = Get("TimerTEXT").GetComponent<TimerScript>();
		// Setting 0 minutes and 8.2 seconds shows "0:08" 0.1 seconds later, with the seconds
		// padded to two digits.
		timer.minutes = 0;
		timer.seconds = 8.2f;
		Host.Wait(0.1f);
		Assert.Equal("0:08", text.text);
		// 7.9 seconds after the timer was set to 8.2, the scene must already be Levelfail.
		Host.Wait(7.8f);
		Assert.Equal("Levelfail", Scene);
	}

	[Fact]
	public void TimeUpTimerShowsTimeAndLoadsTimeUpPage()
	{
		// LEVEL12 carries the lowercase timerScript, whose text has a "TIME : " prefix and reads
		// 2:58 after one second.
		Host.Start("LEVEL12");
		Host.Wait(1);
		Assert.Equal("TIME : 2:58", Get("TimerTEXT").guiText.text);
		timerScript timer = Get("TimerTEXT").GetComponent<timerScript>();
		timer.minutes = 0;
		timer.seconds = 2;
		Host.Wait(0.1f);
		Assert.Equal("TIME : 0:02", Get("TimerTEXT").guiText.text);
		// Set to 2 seconds, the timer has loaded the time-up page 1.7 seconds later.
		Host.Wait(1.6f);
		Assert.Equal("LevelTimeupPage", Scene);
	}
}

public class AiVehicleTests : Play
{
	[Fact]
	public void WholeUntilThirtiethSphereHit()
	{
		BlowUpCarGroup();
		Host.Wait(8);
		// With 29 hits after the car group blew up the body still has no rigidbody; the thirtieth
		// adds a forward-moving one, disables Aivehicledestroy and removes "point".
		Host.Tap(FireX, ButtonY, 29);
		Host.Wait(5);
		Assert.Null(Get("body").rigidbody);
		Host.Tap(FireX, ButtonY);
		Host.Wait(5);
		Assert.True(Get("body").rigidbody.velocity.z > 0);
		Assert.False(Get("aivehicle").GetComponent<Aivehicledestroy>().enabled);
		Assert.Null(Get("point"));
	}

	[Fact]
	public void MissileBreaksItAtOnce()
	{
		BlowUpCarGroup();
		Host.Wait(8);
		// Four missiles, a pause of three seconds and a fifth missile are enough to give the body
		// a rigidbody.
		Host.Tap(MissileX, ButtonY, 4);
		Host.Wait(3);
		Host.Tap(MissileX, ButtonY);
		Host.Wait(4);
		Assert.NotNull(Get("body").rigidbody);
	}
}

public class CarGroupTests : Play
{
	[Fact]
	public void HittableOnlyAfterQuotaAndFiveHitsBlowItUp()
	{
		Host.Start("LEVEL1");
		Host.Wait(0.1f);
		// Setting the kill count to 3 before the drive starts does not add a collider to the car
		// group.
		JControlledCar.zombieskilled = 3;
		Host.Wait(0.1f);
		Assert.Null(Get("cars").GetComponent<BoxCollider>());
		JControlledCar.zombieskilled = 0;
		Host.Tap(600, 400);
		Host.Wait(8);
		Assert.NotNull(Get("cars").GetComponent<BoxCollider>());
		Assert.True(JControlledCar.stopvehicle);
		// Four bullets leave car0 without a rigidbody and the fifth adds one, turns on the
		// explosions and logs the blast sound.
		Host.Tap(FireX, ButtonY, 4);
		Assert.Null(Get("car0").rigidbody);
		Host.Tap(FireX, ButtonY);
		Assert.NotNull(Get("car0").rigidbody);
		Assert.True(Get("explosions").activeInHierarchy);
		Assert.Contains("sound blast", log.ToString());
		// Two seconds on the truck is free to move and "welldone" shows; "destoyproceed" stays
		// hidden until the kill count reaches 3 and then appears within 0.1 seconds, with the
		// collider enabled.
		Host.Wait(2);
		Assert.False(JControlledCar.stopvehicle);
		Assert.True(Get("welldone").activeInHierarchy);
		Assert.False(Get("destoyproceed").activeInHierarchy);
		Host.Wait(1);
		Assert.False(Get("destoyproceed").activeInHierarchy);
		JControlledCar.zombieskilled = 3;
		Host.Wait(0.1f);
		Assert.True(Get("destoyproceed").activeInHierarchy);
		Assert.True(Get("cars").GetComponent<BoxCollider>().enabled);
	}
}

public class BulletTests : Play
{
	[Fact]
	public void CollisionLeavesAnExplosionCopyAndRemovesTheBullet()
	{
		Host.Start("LEVEL2");
		Host.Wait(2.6f);
		Host.Tap(FireX, ButtonY);
		Host.Wait(1.5f);
		// The clone's name reaches the log, an explosion copy is left in the scene and bulletshot
		// tests false because it was destroyed.
		Assert.Contains("bullet(Clone)", log.ToString());
		Assert.NotNull(Get("Explosion_01Small(Clone)"));
		Assert.False(shoot.bulletshot);
	}
}

public class SpawnTests : Play
{
	[Fact]
	public void ZombiesOneAtOnceThenEachSecondUntilTheSpawnerGoes()
	{
		Host.Start("LEVEL1");
		Host.Wait(0.1f);
		// A zombie clone exists 0.1 seconds after the start, and the spawner is gone by 3.1
		// seconds.
		Assert.NotNull(Get("zombie(Clone)"));
		Assert.Contains("active", log.ToString());
		Host.Wait(3);
		Assert.Null(Get("spawner"));
		Host.Wait(5);
		Host.Tap(600, 400);
		Host.Wait(5);
		// The tap and five seconds of driving must bring the kill count to 4.
		Assert.Equal(4, JControlledCar.zombieskilled);
	}

	[Fact]
	public void WindmillComesInAfterDelaySpinsAndLogsHits()
	{
		Host.Start("LEVEL2");
		Host.Wait(2.4f);
		// The windmill is still inactive at 2.4 seconds and active at 2.6.
		Assert.False(Get("windmill").activeInHierarchy);
		Host.Wait(0.2f);
		Assert.True(Get("windmill").activeInHierarchy);
		float y = Get("windmill").transform.localEulerAngles.y;
		Host.Wait(1);
		// One second adds 10 degrees of yaw; the stub adds angles without wrapping, so y + 10
		// holds even past 360.
		Assert.Equal(y + 10, Get("windmill").transform.localEulerAngles.y, 3);
		Host.Tap(600, 400);
		Host.Wait(3);
		Assert.Contains("truck\n", log.ToString());
	}
}
