/*
 * Runs scene 0 through Engine.Run until it asks for a level, then checks the digits the intro
 * showed, its sounds, its fade and the resolution flag it stores. PlayerPrefs lives in a file that
 * outlives each launch, so each test clears it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests of this class run one after another, never in parallel.
public class IntroTests {

	/// <summary>
	/// Builds a fresh scene and returns every report of one whole launch, in order.
	/// </summary>
	static List<string> Launch () {
		var reports = new List<string>();
		Engine.Run(Player.BuildScene0(), reports.Add);
		return reports;
	}

	[Fact]
	public void IntroCountsTo404ThenJumpsTo505AndLoadsLevel1AfterTheFade () {
		PlayerPrefs.DeleteAll();
		var shown = new List<string>();
		int frameOfMoveSound = -1;
		var reports = new List<string>();
		TestScript script = Player.BuildScene0();
		// frameDone appends a frame's string after that frame's Update and OnGUI, so shown.Count
		// at a report is the index of the frame that made it.
		Engine.Run(script, line => {
			reports.Add(line);
			if (line == "sound moveSound") frameOfMoveSound = shown.Count;
		}, () => shown.Add(string.Concat(Engine.Drawn.Select(texture => Array.IndexOf(script.digitSevenTexs, texture))
			.Where(digit => digit >= 0).Take(3))));
		Assert.Contains("404", shown);
		Assert.True(shown.IndexOf("404") < shown.IndexOf("505"));
		// With that index, moveSound must sound in the very first frame that shows 505.
		Assert.Equal(frameOfMoveSound, shown.IndexOf("505"));
		Assert.Equal("level 1", reports.Last());
		Assert.True(script.globalGUIalpha <= 0);
	}

	[Fact]
	public void LaunchSetsTheResolutionOnlyWhileTheStoredFlagIs1 () {
		PlayerPrefs.DeleteAll();
		// A first launch with no stored flag sets no resolution but stores the flag as 1.
		Assert.DoesNotContain(Launch(), line => line.StartsWith("resolution"));
		Assert.Equal(1, PlayerPrefs.GetInt("FixedScreenResolution"));

		// The second launch reads the stored 1, so its first report is the resolution.
		Assert.Equal("resolution 1280x720 windowed", Launch().First());

		PlayerPrefs.SetInt("FixedScreenResolution", 0);
		Assert.DoesNotContain(Launch(), line => line.StartsWith("resolution"));
	}
}
