/*
 * Lays out an old level scene each time LEVEL2 loads, then walks one run through it. A click ends
 * the intro camera, the countdown runs, the pause button stops time, Continue restarts it, a save
 * point is recorded, and the finish freezes the timer. The Motorcycle_Controller and Leveltarget
 * flags are static, so they are set before the load.
 */
using UnityEngine;
using Xunit;
using static OldScreens;

public class OldLevelHudTests : GameTest
{
	// An old level scene: the HUD (Leveltarget), its pause screen and controls, the intro camera, the finish and the bike.
	static void LayLevel()
	{
		// The fail screen is built inactive with its script disabled, then switched on, so the
		// object exists but its script stays idle.
		var fail = new GameObject("Levelfail");
		fail.SetActive(false);
		fail.AddComponent<Levelfail>().enabled = false;
		fail.SetActive(true);
		var pause = new GameObject("Pausesetup");
		Tex("Pausebg", 0.5f, 0.5f, pause.transform);
		Tex("Pausebox", 0.5f, 0.5f, pause.transform);
		string[] buttons = { "Pausehome", "Pausereplay", "Pausecontinue", "Pausesound", "Pausemoregames" };
		// The pause buttons sit at viewport x 1.5, off the right edge, stacked from y 0.2 in steps
		// of 0.15.
		for (int i = 0; i < buttons.Length; i++) Tex(buttons[i], 1.5f, 0.2f + 0.15f * i, pause.transform);
		var controls = new GameObject("Controls");
		Tex("Accel", 0.9f, 0.1f, controls.transform);
		Away("LevelReplay", "LevelHome");
		var hud = new GameObject("Leveltarget");
		hud.AddComponent<AudioSource>();
		var target = hud.AddComponent<Leveltarget>();
		target.Pausesetup = pause.transform;
		target.Targettime = 60;
		target.Score = 2000;

		var main = new GameObject("Main Camera").AddComponent<Camera>();
		var intro = new GameObject("Introcamera");
		intro.AddComponent<Camera>();
		var cam = intro.AddComponent<Introcam>();
		cam.Maincamera = main;
		cam.Endpoint = new GameObject("Introend").transform;
		cam.Endpoint.position = new Vector3(50, 0, 0);

		var finish = new GameObject("Finish") { tag = "Finish" };
		finish.AddComponent<BoxCollider>();
		finish.AddComponent<Finishblast>();
		new GameObject("body trigger").AddComponent<BoxCollider>();
		new GameObject("Bike").AddComponent<triggercheck>();
	}

	[Fact]
	public void TimerRunsFromTheIntrosEndPausesAndStopsAtTheFinish()
	{
		Motorcycle_Controller.crash = false;
		Leveltarget.isreset = true;
		Host.OnScene("LEVEL2", LayLevel);
		Host.LoadScene("LEVEL2");
		Host.Run(1);
		Assert.False(Introcam.nowstart);
		// A second of running alone leaves the intro going, and any click starts the run and
		// enables the main camera.
		Host.Click(new Vector2(100, 100));
		Assert.True(Introcam.nowstart);
		Assert.True(GameObject.Find("Main Camera").GetComponent<Camera>().enabled);

		Host.Run(10);
		// Ten seconds after the intro the value is expected at -10, so it holds elapsed seconds as
		// negatives.
		Assert.Equal(-10, Leveltarget.roundedRestSeconds);
		// The click lands 41 pixels from the right and 45 below the top of a 720-pixel-high
		// screen, where the pause control is expected.
		Host.Click(new Vector2(1239, 720 - 45));
		Host.Run(1.1f);
		Assert.True(Leveltarget.ispaused);
		Assert.Equal(0, Time.timeScale);
		// Pausing is expected to move Controls to x 10, out of the viewport.
		Assert.Equal(10f, GameObject.Find("Controls").transform.position.x);
		Click("Pausecontinue");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Leveltarget.ispaused);
		// Continue within the second that Pause waits leaves the game running.
		Host.Click(new Vector2(1239, 720 - 45));
		Host.Run(0.8f);
		Click("Pausecontinue");
		Host.Run(0.5f);
		Assert.Equal(1, Time.timeScale);

		var bike = GameObject.Find("Bike");
		var savepoint = new GameObject("Savepoint") { tag = "Savepoint1" };
		savepoint.AddComponent<BoxCollider>();
		savepoint.transform.position = new Vector3(30, 2, 0);
		// The bike enters the Savepoint1 trigger, and its position is recorded as the save
		// position.
		Host.Trigger(bike, savepoint);
		Assert.Equal(savepoint.transform.position, triggercheck.savepos);
		// The contact is sent from both sides, the finish seeing the bike and the bike seeing the
		// finish, and afterwards the body trigger is expected to be disabled.
		Host.Trigger(GameObject.Find("Finish"), bike);
		Host.Trigger(bike, GameObject.Find("Finish"));
		Assert.True(Finishblast.isfinished);
		Assert.False(GameObject.Find("body trigger").GetComponent<BoxCollider>().enabled);
		int atFinish = Leveltarget.roundedRestSeconds;
		Host.Run(3);
		// Three more seconds leave the timer where it stood at the finish.
		Assert.Equal(atFinish, Leveltarget.roundedRestSeconds);
		NoExceptions();
	}
}
