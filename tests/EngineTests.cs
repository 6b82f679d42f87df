using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// One class, as the tests share the engine's static state.
public class EngineTests {
	readonly StringWriter output = new();
	readonly gamelogic_engine engine = new();
	/// <summary>
	/// Redirecting the process-wide console to this test's buffer makes the output start empty,
	/// which the empty assertion before Start relies on.
	/// </summary>
	public EngineTests() => Console.SetOut(output);

	[Fact]
	public void AwakeSkipsToMenuOnLaterLaunches() {
		engine.SendMessage("Awake");
		Assert.DoesNotContain("load", output.ToString());
		PlayerPrefs.SetInt("FirstTimeEntry", 1);
		engine.SendMessage("Awake");
		Assert.Contains("load Menu", output.ToString());
	}

	[Fact]
	public void StartLoadsSkinAndHandsAppId() {
		engine.SendMessage("Start");
		Assert.Equal("New GUISkin", gamelogic_engine.ads_skin.name);
		Assert.Contains("MainPanelActivity.ctx.set_AppId(1044)", output.ToString());
	}

	[Fact]
	public void UpdateSetsVolumeFromSound() {
		engine.SendMessage("Update");
		Assert.Equal(1f, engine.audio.volume);
		PlayerPrefs.SetInt("Sound", 0);
		engine.SendMessage("Update");
		Assert.Equal(0f, engine.audio.volume);
		PlayerPrefs.SetInt("Sound", 3);
		engine.SendMessage("Update");
		Assert.Equal(0.2f, engine.audio.volume);
	}

	[Fact]
	public void ShareSendsOnce() {
		engine.SendMessage("Start");
		gamelogic_engine.isShare = true;
		engine.SendMessage("Update");
		engine.SendMessage("Update");
		// Multiline lets the final $ match at each line end, so the assertion passes only if the
		// second Update prints no further share call.
		Assert.Single(Regex.Matches(output.ToString(), $@"ShareOption\(.*id={gamelogic_engine.AppID}\)$", RegexOptions.Multiline));
	}

	// The screen is twice the 480x800 layout: taps reach the buttons only through scaled rects.
	[Theory]
	[InlineData(200, "exit_Activity()")]
	[InlineData(600, "open https://play.google.com/")]
	[InlineData(800, "")]
	public void ExitPromptButtons(float x, string said) {
		gamelogic_engine.is_show_prompt = gamelogic_engine.is_active_menu = false;
		engine.SendMessage("OnGUI");
		Assert.Empty(output.ToString());
		engine.SendMessage("Start");
		(Screen.width, Screen.height, GUI.tapX, GUI.tapY) = (960, 1600, x, 1320);
		gamelogic_engine.is_show_prompt = true;
		engine.SendMessage("OnGUI");
		Assert.Contains(said, output.ToString());
		Assert.Equal(x == 800, gamelogic_engine.is_active_menu && !gamelogic_engine.is_show_prompt);
		Assert.Null(GUI.skin);
	}
}
