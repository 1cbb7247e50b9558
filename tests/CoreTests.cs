/*
 * Checks menu-side components in scenes rebuilt by Scene.Empty: music switching, a draggable pause
 * panel, platform gating, typed intro text, easing curves and device detection. Time moves only
 * through Scene.Step, 0.02 s per frame by default, so each expectation is tied to a frame count.
 */
using UnityEngine;
using Xunit;

public class CoreTests
{
	[Fact]
	public void MenuMusic()
	{
		Scene.Empty();
		GameObject menus = GameObject.Find("Menus");
		AudioSource source = menus.AddComponent<AudioSource>();
		MenuMusic music = menus.AddComponent<MenuMusic>();
		music.ClipIntro = new AudioClip(1);
		music.ClipNormal = new AudioClip(5);
		Scene.Step();
		Assert.Same(music.ClipIntro, source.clip);
		// 60 frames is 1.2 s, by which time the looping normal clip is expected to have replaced
		// the intro.
		Scene.Step(60);
		Assert.Same(music.ClipNormal, source.clip);
		Assert.True(source.loop && source.isPlaying);
	}

	[Fact]
	public void SlideFreePanelVertical()
	{
		Scene.Empty();
		SlideFreePanelVertical panel = Scene.Make("Panel", Level.FindGO(GameObject.Find("Menus"), "pause"), 0, 5).AddComponent<SlideFreePanelVertical>();
		panel.MaxY = 0.53f;
		AnMenuController.ActiveMenuController.LoadMenu("pause");
		Assert.Equal(0, panel.transform.localPosition.y);
		Scene.Step(50);
		Assert.Equal(0.02f, panel.transform.localPosition.y, 3);
		Input.mousePosition = new Vector3(0, 48, 0);
		Input.SetMouseButton(0, true);
		Scene.Step();
		// The drag is 240 pixels, half the 480-pixel screen height the HUD tests assume, so the
		// panel moves 0.5, from about 0.02 to 0.52.
		Input.mousePosition = new Vector3(0, 288, 0);
		Scene.Step();
		Input.SetMouseButton(0, false);
		Scene.Step();
		Assert.Equal(0.52f, panel.transform.localPosition.y, 2);
		Scene.Step(100);
		Assert.InRange(panel.transform.localPosition.y, 0.525f, 0.531f);
		Master.InputKeyboard = false;
		// With keyboard input off, the same drag is made by touch and downward, which brings the
		// panel back to about 0.03.
		Input.SetTouches(new Touch { position = new Vector2(0, 288) });
		Scene.Step();
		Input.SetTouches(new Touch { position = new Vector2(0, 48), phase = TouchPhase.Moved });
		Scene.Step();
		Assert.Equal(0.03f, panel.transform.localPosition.y, 2);
	}

	[Fact]
	public void AnValidOnly()
	{
		Scene.Empty();
		GameObject other = Scene.Inactive("OtherPlatforms");
		other.AddComponent<AnValidOnly>().PlatformANDROID = false;
		other.SetActive(true);
		Assert.False(other.activeSelf);
		Assert.True(Scene.Make("Android").AddComponent<AnValidOnly>().gameObject.activeSelf);
	}

	[Fact]
	public void GUIMessageIntro_TypesTheIntroLinesInTurnThenResumes()
	{
		Scene.Empty();
		Master.Paused = true;
		AnMenuController.ActiveMenuController.LoadMenu("intro");
		AnMenuController.ActiveMenuController.GetComponentInChildren<GUIMessageIntro>().DisplayMessage(new string('W', 70) + " now", 3);
		// A 70-character word cannot be broken, so the space before "now" becomes the line break.
		Assert.Equal(new string('W', 70) + "\nnow", Scene.Text("Text", 100));
		AnMenuController.ActiveMenuController.GetComponentInChildren<IntroMessage>().DisplayMessage(new[] { "Take off.", "Fly north." }, 2);
		Assert.Equal("Take off.", Scene.Text("Text", 40));
		// Each 40-frame wait reveals one more line; the game is still paused once both show and
		// running again 25 frames later.
		Assert.Equal("Take off.\nFly north.", Scene.Text("Text", 40));
		Assert.True(Master.Paused);
		Scene.Step(25);
		Assert.False(Master.Paused);
	}

	[Fact]
	public void Easing_Curves()
	{
		// At t = 0.5: quadratic in is 0.5² = 0.25 and out is 1 − 0.5² = 0.75; sine in is 1 − cos
		// 45° ≈ 0.2929 and out is sin 45° ≈ 0.7071.
		Assert.Equal(0.25f, Easing.EaseIn(0.5f, EasingType.Quadratic));
		Assert.Equal(0.75f, Easing.EaseOut(0.5f, EasingType.Quadratic));
		Assert.Equal(0.2929f, Easing.EaseIn(0.5f, EasingType.Sine), 4);
		Assert.Equal(0.7071f, Easing.EaseOut(0.5f, EasingType.Sine), 4);
	}

	[Fact]
	public void Master_DetectsTabletAndKeyboard()
	{
		Scene.Empty();
		Assert.False(Master.IsTablet);
		Assert.True(Master.InputKeyboard);
		Screen.width = 1280;
		Screen.height = 800;
		Input.touchSupported = true;
		// The Master from Scene.Empty started before the 1280×800 touch screen was set, so only
		// this second Master sees it and flips both flags.
		Scene.Make("Master").AddComponent<Master>();
		Assert.True(Master.IsTablet);
		Assert.False(Master.InputKeyboard);
	}
}
