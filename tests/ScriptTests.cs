// Drives the scripts as the example program joins them; one class, so the tests never run in parallel.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptTests {

	readonly StringWriter output = new StringWriter();
	readonly GameObject scene = new GameObject();

	public ScriptTests () {
		Console.SetOut(output);
		PlayerPrefs.path = Path.GetTempFileName();
		Time.timeScale = 1;
		// An empty key set clears held, so a key held at the end of an earlier test still counts
		// as pressed the first time it appears here.
		Input.SetKeys(new KeyCode[0]);
		Input.axes.Clear();
	}

	// One frame: the keys held, a click or none, then Update and OnGUI
	void Frame (Component script, Vector3? click, params KeyCode[] keys) {
		Input.click = click;
		Input.SetKeys(keys);
		// The count advances before Update, so a script that called Advertisement.Initialize in
		// Start finds IsReady true from the first Frame onward.
		Time.frameCount++;
		script.SendMessage("Update");
		script.SendMessage("OnGUI");
	}

	SelectionBird Menu (int level) {
		PlayerPrefs.SetInt("Level", level);
		var menu = new GameObject().AddComponent<SelectionBird>();
		menu.guiSkin = new GUISkin { customStyles = new[] { new GUIStyle() } };
		menu.SendMessage("Start");
		return menu;
	}

	screenshotcam FlyCamera () {
		scene.AddComponent<Camera>().enabled = false;
		var cam = scene.AddComponent<screenshotcam>();
		cam.SendMessage("Start");
		return cam;
	}

	/// <summary>
	/// Click points are in GUI space, with the origin at the top left of Screen's 1280 by 720.
	/// </summary>
	static readonly Vector3 pigeon = new Vector3(800, 100, 0), crow = new Vector3(800, 250, 0), hawk = new Vector3(800, 530, 0), play = new Vector3(1100, 680, 0), back = new Vector3(100, 680, 0);

	[Fact]
	public void MenuShowsBannerPlaysUnlockedBirdAndGoesBack () {
		var menu = Menu(1);
		Frame(menu, pigeon);
		Frame(menu, play);
		Frame(menu, back);
		var text = output.ToString();
		Assert.Contains("banner", text);
		int indicator = text.IndexOf("Activity indicator started"), level = text.IndexOf("Loading level Pigeon");
		// The activity indicator must start before the level loads, not only somewhere in the
		// output.
		Assert.True(indicator >= 0 && level > indicator);
		Assert.Contains("Loading level MainMenu", text);
	}

	[Fact]
	public void PlayLoadsNothingBelowThresholdOrForHawk () {
		var menu = Menu(1);
		Frame(menu, crow);
		Frame(menu, play);
		// Menu saves Level 4 before the new menu's Start runs; the first menu keeps its own
		// GameObject and gets no more frames.
		menu = Menu(4);
		Frame(menu, hawk);
		Frame(menu, play);
		Assert.DoesNotContain("Loading level", output.ToString());
	}

	[Fact]
	public void UnityadsShowsTheAdOnceWhenReady () {
		var ads = scene.AddComponent<unityads>();
		ads.SendMessage("Start");
		Frame(ads, null);
		Frame(ads, null);
		// Not ready in Start's frame; shown once on the next
		Assert.Equal(2, output.ToString().Split("Showing an ad").Length);
	}

	[Fact]
	public void CaptureUsesAndAdvancesPicnumber () {
		PlayerPrefs.SetInt("picnumber", 7);
		Frame(FlyCamera(), null, KeyCode.C);
		Assert.Contains("\\7.png", output.ToString());
		Assert.Equal(8, PlayerPrefs.GetInt("picnumber"));
	}

	[Fact]
	public void PTogglesPauseAndCamera () {
		var cam = FlyCamera();
		var camera = scene.GetComponent<Camera>();
		Frame(cam, null, KeyCode.P);
		Assert.Equal((0f, true, 1000f), (Time.timeScale, camera.enabled, camera.depth));
		// A frame without P releases it, so the next P is a fresh press rather than a held key.
		Frame(cam, null);
		Frame(cam, null, KeyCode.P);
		Assert.Equal((1f, false, -1000f), (Time.timeScale, camera.enabled, camera.depth));
	}

	void AssertAt (float x, float y, float z) {
		var p = scene.transform.position;
		Assert.Equal(x, p.x, 3);
		Assert.Equal(y, p.y, 3);
		Assert.Equal(z, p.z, 3);
	}

	[Fact]
	public void MouseTurnsAndVerticalMovesForward () {
		var cam = FlyCamera();
		Input.axes["Mouse X"] = 10;
		Frame(cam, null);
		// Clearing the axes stops the second frame from turning the camera again.
		Input.axes.Clear();
		Input.axes["Vertical"] = 1;
		Frame(cam, null);
		AssertAt(1, 0, 0);
	}

	[Fact]
	public void ShiftAndAltScaleSpeedAndPitchStaysClamped () {
		var cam = FlyCamera();
		Input.axes["Vertical"] = 1;
		Frame(cam, null, KeyCode.LeftShift);
		AssertAt(0, 0, 3);
		Frame(cam, null, KeyCode.RightAlt);
		AssertAt(0, 0, 3.25f);
		// Far past straight up, then 9 degrees down: clamped at 90, the pitch is then 81
		Input.axes["Vertical"] = 0;
		Input.axes["Mouse Y"] = 100;
		Frame(cam, null);
		Input.axes["Mouse Y"] = -1;
		Frame(cam, null);
		Assert.Equal(Math.Sin(81 * Math.PI / 180), scene.transform.forward.y, 3);
	}

	[Fact]
	public void QClimbsTwiceAsFastAsEDescends () {
		var cam = FlyCamera();
		Frame(cam, null, KeyCode.Q);
		AssertAt(0, 0.8f, 0);
		Frame(cam, null, KeyCode.E);
		AssertAt(0, 0.4f, 0);
	}
}
