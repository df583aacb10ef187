using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's host, one test a job. The engine's state is static, so each
/// test starts from empty saves, running time and no ads.
/// </summary>
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance per test, so each test gets a fresh host, whose constructor sets
	/// a 1280x720 screen and the 0.02 s frame step.
	/// </summary>
	readonly Host host = new Host();

	public GameTests() {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		ReklamScript.gosterilen = 0;
	}

	/// <summary>
	/// GetScreenRect adds the viewport position times the screen size to the pixel inset. For
	/// example, cameradegistir sits at viewport (1, 1) with inset (-110, -110, 100, 100), giving
	/// the rect (1170, 610, 100, 100) and a touch at (1220, 660).
	/// </summary>
	void Tap(string button, TouchPhase phase) {
		Rect rect = GameObject.Find(button).guiTexture.GetScreenRect();
		host.TouchAt(rect.x + rect.width / 2, rect.y + rect.height / 2, phase);
	}

	static bool Drawn(string what) {
		return GUI.drawn.Any(d => d.Key == what);
	}

	/// <summary>
	/// Frame clears GUI.drawn just before OnGUI, so this finds a button drawn in the last frame.
	/// First throws if that pass did not draw it, and the click lands inside the same rect that
	/// GUI.Button tests.
	/// </summary>
	void Press(string texture) {
		Rect rect = GUI.drawn.First(d => d.Key == "button " + texture).Value;
		host.ClickAt(rect.x + rect.width / 2, rect.y + rect.height / 2);
	}

	static string Texture(string button) {
		return GameObject.Find(button).guiTexture.texture.name;
	}

	/// <summary>
	/// Single throws unless exactly one of the three cameras is enabled.
	/// </summary>
	static string Camera() {
		return new[] { "cam1", "cam2", "cam3" }.Single(c => GameObject.Find(c).GetComponent<Camera>().enabled);
	}

	[Fact]
	public void LevelMenuLoadsUnlockedLevelsOnly() {
		host.Load("levelmenu");
		Tap("level02", TouchPhase.Began);
		Assert.Equal("levelmenu", host.Scene);
		Assert.Equal("locked", Texture("level02"));
		Tap("level01", TouchPhase.Began);
		Assert.Equal("level1", host.Scene);

		PlayerPrefs.SetInt("Level2save", 1);
		host.Load("levelmenu");
		Assert.Equal("level2Unlock", Texture("level02"));
		Tap("level02", TouchPhase.Began);
		Assert.Equal("level2", host.Scene);
	}

	[Fact]
	public void ExitButtonLoadsMainMenu() {
		host.Load("levelmenu");
		Tap("exitlevelmenu", TouchPhase.Ended);
		Assert.Equal("Main Menu", host.Scene);
	}

	[Fact]
	public void CrashFreezesTheLevelAndShowsOneAd() {
		host.Load("level1");
		host.Hit("nesne");
		float timer = host.car.GetComponent<crash>().timer;
		// Half a second is 25 frames; the timer compared afterwards must not have moved while
		// timeScale is 0.
		host.Wait(0.5f);
		Assert.True(Drawn("label CRASHED!"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(timer, host.car.GetComponent<crash>().timer);
		Assert.Equal(1, ReklamScript.gosterilen);
		Assert.False(Drawn("button btnnextlevelTexture"));

		Press("btnagainTexture");
		Assert.Equal("level1", host.Scene);
		Assert.Equal(1, Time.timeScale);
		Assert.False(host.car.GetComponent<crash>().ShowButton);

		PlayerPrefs.SetInt("Level2save", 1);
		host.Hit("nesne");
		Assert.True(Drawn("button btnnextlevelTexture"));
		Press("btnmenuTexture");
		Assert.Equal("levelmenu", host.Scene);
		Assert.Equal(2, ReklamScript.gosterilen);
	}

	[Theory]
	[InlineData("level1")]
	[InlineData("level2")]
	[InlineData("level3")]
	[InlineData("level4")]
	[InlineData("level5")]
	[InlineData("level6")]
	[InlineData("level7")]
	[InlineData("level8")]
	[InlineData("level9")]
	[InlineData("level10")]
	[InlineData("freedrive")]
	public void CrashClipPlaysOncePerCrash(string scene) {
		host.Load(scene);
		host.Hit("nesne");
		host.Wait(0.5f);
		Assert.Single(host.car.GetComponent<AudioSource>().oneShots, clip => clip.name == "Snd_Sound");
	}

	[Fact]
	public void TimeOutAfterTenSeconds() {
		host.Load("level1");
		// 9.9 s rounds to 495 frames and the next 0.2 s adds 10, putting the two checks on either
		// side of ten seconds.
		host.Wait(9.9f);
		Assert.False(Drawn("label Time Out!"));
		host.Wait(0.2f);
		Assert.True(Drawn("label Time Out!"));
		Assert.False(GameObject.Find("direksiyon").active);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void FinishPanelWaitsOneSecond() {
		host.Load("level1");
		host.Hit("bitis");
		// 45 frames, then 10 more, straddling the one-second delay after the finish.
		host.Wait(0.9f);
		Assert.False(Drawn("label BRAVO!"));
		host.Wait(0.2f);
		Assert.True(Drawn("label BRAVO!"));
	}

	[Theory]
	[InlineData(1, "Level2save", "level2")]
	[InlineData(2, "Level3save", "level3")]
	[InlineData(3, "Level4save", "level4")]
	[InlineData(4, "Level5save", "level5")]
	[InlineData(5, "Level6save", "level6")]
	[InlineData(6, "Level7save", "level7")]
	[InlineData(7, "Level8save", "level8")]
	[InlineData(8, "Level9save", "level9")]
	[InlineData(9, "Level10save", "level10")]
	[InlineData(10, null, null)]
	public void FinishingUnlocksAndLoadsTheNextLevel(int level, string saveKey, string next) {
		host.Load("level" + level);
		// 475 frames leave the finish, plus the 55 frames that follow, just past the ten-second
		// mark.
		host.Wait(9.5f);
		host.Hit("bitis");
		host.Wait(1.1f);
		Assert.True(Drawn("label BRAVO!"));
		// Level 10 has no next level, so only the missing next-level button is checked.
		if (next == null) {
			Assert.False(Drawn("button btnnextlevelTexture"));
			return;
		}
		Assert.Equal(1, PlayerPrefs.GetInt(saveKey));
		Press("btnnextlevelTexture");
		Assert.Equal(next, host.Scene);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void FreeDriveCrashesFinishesAndTimesOut() {
		host.Load("freedrive");
		host.Hit("nesne");
		Assert.True(Drawn("label CRASHED!"));
		Assert.Equal(1, ReklamScript.gosterilen);

		Press("btnagainTexture");
		host.Wait(9.5f);
		host.Hit("bitis");
		host.Wait(1.1f);
		Assert.True(Drawn("label BRAVO!"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level2save"));

		Press("btnagainTexture");
		host.Wait(10.1f);
		Assert.True(Drawn("label Time Out!"));
		Press("btnmenuTexture");
		Assert.Equal("Main Menu", host.Scene);
	}

	[Fact]
	public void CameraButtonSwitchesOncePerTouch() {
		host.Load("level1");
		Assert.Equal("cam1", Camera());
		// Three Stationary frames of one held touch must switch the camera only once; an Ended
		// touch in between lets the next touch switch again.
		for (int i = 0; i < 3; i++)
			Tap("cameradegistir", TouchPhase.Stationary);
		Assert.Equal("cam2", Camera());
		Tap("cameradegistir", TouchPhase.Ended);
		Tap("cameradegistir", TouchPhase.Stationary);
		Assert.Equal("cam3", Camera());
		Tap("cameradegistir", TouchPhase.Ended);
		Tap("cameradegistir", TouchPhase.Stationary);
		Assert.Equal("cam1", Camera());
	}

	[Fact]
	public void PauseButtonLoadsSceneZero() {
		host.Load("level1");
		Tap("pause", TouchPhase.Ended);
		Assert.Equal("Main Menu", host.Scene);
	}

	[Fact]
	public void GearButtonSwitchesOnEveryTap() {
		host.Load("level1");
		Assert.False(jCar.geri);
		Tap("vites", TouchPhase.Began);
		Tap("vites", TouchPhase.Ended);
		Assert.True(jCar.geri);
		Assert.Equal("geri", Texture("vites"));
		Tap("vites", TouchPhase.Began);
		Tap("vites", TouchPhase.Ended);
		Assert.False(jCar.geri);
		Assert.Equal("ileri", Texture("vites"));
	}

	[Fact]
	public void MenuCubeTurnsEightyDegreesASecond() {
		host.Load("Main Menu");
		host.Wait(1);
		// One second is 50 frames of 0.02 s; the angle is compared to two decimal places.
		Assert.Equal(80, GameObject.Find("Cube").transform.eulerAngles.y, 2);
	}
}
