/*
 * Drives the game through the Play harness to check the in-dungeon menu, options, profile creation
 * and deletion, and saving and loading kingdoms. Helpers read the text dump from Play.Screen()
 * with regexes to find keys and click points, then poll game state with Play.Until under time
 * limits, passing the dump as the failure message. Saved waits for InfoCarrier's IsSaving to
 * clear, RestartWith builds on a fresh login, and OpenSavedKingdom chains a save, a restart and
 * closing the splash. SaveLoadTests reuses these helpers, and each test that logs in uses a
 * distinct account and profile.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Saved and RestartWith are internal so SaveLoadTests can call them.
/// </summary>
public class KingdomTests
{
	// Clicks the nearest clickable whose texts hold the key, at the point the readout gives.
	// Waits for the saves in flight to be answered.
	internal static void Saved()
	{
		// Two frames run first so events queued just before are handled before IsSaving is polled;
		// polling at once could see the flag not yet set and pass early.
		Play.Frames(2);
		Assert.True(Play.Until(() => !InfoCarrier.GetInfoCarrier().IsSaving, 10f), Play.Screen());
	}

	// A fresh program start with the account's credentials that opens the profile as its button on the splash does.
	internal static void RestartWith(string user, string profile)
	{
		Play.StartWithLogin(user);
		EventManager.AddEvent(new RestartWithProfileEvent(profile));
		// Waits up to ten seconds for all three: the profile name switched, a kingdom built, and
		// loading finished.
		Assert.True(Play.Until(() => InfoCarrier.GetInfoCarrier().ProfileName == profile && KingdomManager.kingdom != null && !InfoCarrier.GetInfoCarrier().IsLoading, 10f), Play.Screen());
		Play.Frames(5);
	}

	// A saved kingdom opened again (no new-kingdom toast), with the splash that the refused background login brings back closed as its Play button does.
	internal static void OpenSavedKingdom(string user, string profile)
	{
		Play.StartLoggedIn(user, profile);
		EventManager.AddEvent(new SaveKingdomEvent(profile, typeof(AddKingdomGoldEvent)));
		Saved();
		RestartWith(user, profile);
		// The result is not asserted, so a splash that never appears within two seconds is
		// tolerated and nothing is closed.
		Play.Until(() => SplashPanel.PanelInstance != null, 2f);
		if (SplashPanel.PanelInstance != null) EventManager.AddEvent(new UIClosePanelEvent(SplashPanel.PanelInstance));
		Play.Frames(10);
	}

	// A text on screen that nothing covers.
	static bool Shows(string key)
	{
		// Requires the quoted key followed by " at x,y" and a line end; Regex.Escape keeps
		// characters such as dots literal, so key "Yes" matches a line reading "Yes" at 120,44.
		return Regex.IsMatch(Play.Screen(), "\"" + Regex.Escape(key) + "\" at \\d+,\\d+\\r?\\n");
	}

	static void ProfileList(string user)
	{
		Play.StartWithLogin(user);
		EventManager.AddEvent(new UILoadProfilePanelEvent());
		Assert.True(Play.Until(() => Shows("Kingdom_profile_create"), 5f), Play.Screen());
	}

	static void CreateProfile(string name)
	{
		// Takes the first empty text field in the dump; groups 1 and 2 are the x and y of its
		// click point.
		Match field = Regex.Match(Play.Screen(), "text field \"\" rect \\S+ - \\S+ click (\\d+),(\\d+)");
		Assert.True(field.Success, Play.Screen());
		Play.Click(int.Parse(field.Groups[1].Value), int.Parse(field.Groups[2].Value));
		Play.Type(name);
		Play.ClickText("Kingdom_profile_create");
		// A created profile is done only when it is current, its kingdom exists and the first
		// tutorial heading shows.
		Assert.True(Play.Until(() => InfoCarrier.GetInfoCarrier().ProfileName == name && KingdomManager.kingdom != null && Shows("KingdomTutorial_message000_Heading"), 10f), Play.Screen());
		Assert.Contains(typeof(TutorialRootQuest), KingdomManager.questManager.CompleteQuests);
	}

	static void MenuInDungeon(string user)
	{
		Play.StartLoggedIn(user, "Menu");
		Play.EnterDungeon(new StartingDungeon01(), typeof(RaceHuman), typeof(ClassFighter));
		Play.ClickText("System_Menu");
		Assert.True(Play.Until(() => Shows("Codex_Header_Menu"), 3f), Play.Screen());
	}

	[Fact]
	public void MenuOpensCodexWhosePagesTurnWithTheArrows()
	{
		MenuInDungeon("ktestsA6@mail");
		// The test expects this fixed point to hide the menu header and the next one to bring it
		// back.
		Play.Click(617, 27);
		Assert.True(Play.Until(() => !Shows("Codex_Header_Menu"), 2f), Play.Screen());
		Play.Click(102, 27);
		Assert.True(Play.Until(() => Shows("Codex_Header_Menu"), 2f), Play.Screen());
		Play.ClickText("System_BackToGame");
		Assert.True(Play.Until(() => !Shows("Codex_Header_Menu") && Shows("System_Menu"), 2f), Play.Screen());
	}

	[Fact]
	public void OptionsSetVolumeScaleAndFullscreenAndKeepThemInPrefs()
	{
		MenuInDungeon("ktestsA7@mail");
		Play.ClickText("Settings");
		Assert.True(Play.Until(() => Shows("Codex_Settings_Volume"), 2f), Play.Screen());
		// The volume slider's step raises this event (SettingsPanel); its arrows overlap in the stand-in's layout.
		EventManager.AddEvent(new VolumeSetEvent(0.9f));
		Play.Frames(2);
		// Compared to three decimal places, as float volumes need not be exact.
		Assert.Equal(0.9f, InfoCarrier.GetInfoCarrier().VolumeMaster, 3);
		Assert.Equal(0.9f, AudioListener.volume, 3);
		Play.ClickText("BuildingPanel_close");

		// Picking 2x stores a multiplier of 2 while fullscreen stays 0; switching to fullscreen
		// then stores 1 and resets the multiplier to 0.
		Play.ClickText("2x");
		Assert.Equal(2f, PlayerPrefs.GetFloat("resMultiplier"));
		Assert.Equal(0, PlayerPrefs.GetInt("fullscreen"));
		Play.ClickText("System_Fullscreen");
		Assert.True(Play.Until(() => Screen.fullScreen, 1f));
		Assert.Equal(1, PlayerPrefs.GetInt("fullscreen"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("resMultiplier"));
		// Screen state outlives the test, so windowed mode is restored.
		Screen.fullScreen = false;
	}

	[Fact]
	public void MenuDragModeButtonSwitchesTheModeOnEveryClickAndShowsIt()
	{
		// The out-of-game menu panel, over a saved kingdom (no new-kingdom toast covers it).
		OpenSavedKingdom("ktestsDrag@mail", "Drag");
		// Setting Cross first fixes the starting mode, so the clicks must go Cross to Clockwise
		// and back to Cross, with the button label following.
		EventManager.AddEvent(new ToggleDragModeEvent(DragModeEnum.Cross));
		Play.Frames(2);
		MenuPanel.CreateNew(false);
		Play.Frames(5);
		Play.ClickText("System_DragUICross");
		Assert.Equal(DragModeEnum.Clockwise, InfoCarrier.GetInfoCarrier().DragSelectMode);
		Play.ClickText("System_DragUIClockwise");
		Assert.Equal(DragModeEnum.Cross, InfoCarrier.GetInfoCarrier().DragSelectMode);
		Assert.Contains("\"System_DragUICross\"", Play.Screen());
	}

	[Fact]
	public void ProfileNameLongerThanTwentyOrWithSlashIsRefused()
	{
		// The limit is inclusive: 20 characters pass and 21 fail; empty names and a slash also
		// fail.
		Assert.True(FileIO.IsValidFilename(new string('a', 20)));
		Assert.False(FileIO.IsValidFilename(new string('a', 21)));
		Assert.False(FileIO.IsValidFilename(""));
		Assert.False(FileIO.IsValidFilename("a/b"));

		ProfileList("ktestsA8@mail");
		Match field = Regex.Match(Play.Screen(), "text field \"\" rect \\S+ - \\S+ click (\\d+),(\\d+)");
		Play.Click(int.Parse(field.Groups[1].Value), int.Parse(field.Groups[2].Value));
		// Three spaces, 21 b's and a space make 25 characters; trimmed this is still 21 b's, so
		// the name is refused and the profile stays "default".
		Play.Type("   " + new string('b', 21) + " ");
		Play.ClickText("Kingdom_profile_create");
		Assert.True(Play.Until(() => Shows("Invalid Name"), 2f), Play.Screen());
		Assert.Equal("default", InfoCarrier.GetInfoCarrier().ProfileName);
		// The player backspaces the last space and "b" and creates the name anew.
		Play.Press(KeyCode.Backspace);
		// Now three spaces and 20 b's remain, and the profile becomes exactly 20 b's, so leading
		// spaces are dropped before the name is checked and stored.
		Play.Press(KeyCode.Backspace);
		Play.ClickText("Kingdom_profile_create");
		Assert.True(Play.Until(() => InfoCarrier.GetInfoCarrier().ProfileName == new string('b', 20), 10f), Play.Screen());
	}

	[Fact]
	public void ProfileIsCreatedChosenAndDeletedOnTheSplash()
	{
		const string user = "ktestsA2@mail";
		ProfileList(user);
		CreateProfile("Alpha");

		ProfileList(user);
		Assert.True(Shows("Alpha"));
		Play.ClickText("Kingdom_profile_create");
		CreateProfile("Beta");

		ProfileList(user);
		Play.Click(XButtonOf("Alpha").Item1, XButtonOf("Alpha").Item2);
		Assert.True(Play.Until(() => Shows("Yes"), 3f), Play.Screen());
		Play.ClickText("Yes");
		Assert.True(Play.Until(() => !Shows("Alpha"), 3f), Play.Screen());
		// Until returning false means the full two seconds passed without the database error text.
		Assert.False(Play.Until(() => Play.Screen().Contains("System_DBError_Msg"), 2f), Play.Screen());
		Play.ClickText("Beta");
		Assert.True(Play.Until(() => InfoCarrier.GetInfoCarrier().ProfileName == "Beta" && Shows("KingdomTutorial_message000_Heading"), 10f), Play.Screen());

		ProfileList(user);
		Assert.True(Shows("Beta"));
		Assert.False(Shows("Alpha"));
	}

	// The delete "x" on a profile's button: the clickable without text that lies inside the button.
	static Tuple<int, int> XButtonOf(string name)
	{
		string screen = Play.Screen();
		// Finds the button line whose texts begin with the name and captures its rectangle's
		// corners.
		Match b = Regex.Match(screen, "rect (\\d+),(\\d+) - (\\d+),(\\d+) click \\S+ z \\S+ texts \"" + name + "\"");
		Assert.True(b.Success, screen);
		int[] r = Enumerable.Range(1, 4).Select(i => int.Parse(b.Groups[i].Value)).ToArray();
		// Candidates are clickables whose line ends right after z, that is, those with no texts.
		foreach (Match x in Regex.Matches(screen, "rect (\\d+),(\\d+) - (\\d+),(\\d+) click (\\d+),(\\d+) z \\S+\\r?\\n"))
		{
			int[] v = Enumerable.Range(1, 6).Select(i => int.Parse(x.Groups[i].Value)).ToArray();
			// The first candidate lying wholly inside the button wins: with a button at 10,10 -
			// 200,40, a clickable at 180,15 - 195,30 qualifies and its click point is returned.
			if (v[0] >= r[0] && v[1] >= r[1] && v[2] <= r[2] && v[3] <= r[3]) return Tuple.Create(v[4], v[5]);
		}
		throw new Exception("no x on " + name + "\n" + screen);
	}
}

public class SaveLoadTests
{
	[Fact]
	public void KingdomChangeIsSavedAndLoadedBackOnRestart()
	{
		Play.StartLoggedIn("ktestsA3@mail", "Keep");
		EventManager.AddEvent(new AddKingdomGoldEvent(321));
		EventManager.AddEvent(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));
		EventManager.AddEvent(new SaveKingdomEvent("Keep", typeof(AddKingdomGoldEvent)));
		KingdomTests.Saved();
		// Read after the save completes; it may exceed 321 because the kingdom can hold gold of
		// its own.
		int gold = KingdomManager.kingdom.Gold;
		Assert.True(gold >= 321);

		KingdomTests.RestartWith("ktestsA3@mail", "Keep");
		// Both the gold and the building's spawn event must come back from the stored save.
		Assert.Equal(gold, KingdomManager.kingdom.Gold);
		Assert.Contains(KingdomManager.GetKingdomSaveData().KingdomBuilderList, e => e is BuildingSpawnEvent b && b.BuildingType.Type == typeof(HumanHome_lvl1));
	}

	[Fact]
	public void SaveStringRoundTripsKingdomEventsAndRefusesOldVersions()
	{
		Play.Start();
		SaveData save = new SaveData();
		save.profileName = "Trip";
		save.KingdomGold = 4321;
		save.OrderStamp = 7;
		save.CodexEntries = new System.Collections.Generic.List<string> { "Goblin" };
		save.KingdomBuilderList.Add(new QuestAddEvent(typeof(TutorialRootQuest)));
		save.KingdomBuilderList.Add(new BuildingSpawnEvent(typeof(HumanHome_lvl1)));
		FileIO io = new FileIO();
		string text = io.SerializeObject(save);
		// The saved text holds only uppercase hex digits.
		Assert.Matches("^[0-9A-F]+$", text);

		SaveData back = io.DeserializeObject(text);
		Assert.Equal("Trip", back.ProfileName);
		Assert.Equal(4321, back.KingdomGold);
		Assert.Equal(7, back.OrderStamp);
		Assert.Equal(new[] { "Goblin" }, back.CodexEntries);
		Assert.Equal(2, back.KingdomBuilderList.Count);
		Assert.Equal(typeof(TutorialRootQuest), ((QuestAddEvent)back.KingdomBuilderList[0]).QuestType.Type);
		Assert.Equal(typeof(HumanHome_lvl1), ((BuildingSpawnEvent)back.KingdomBuilderList[1]).BuildingType.Type);

		// Plain XML is read as it is; a save older than version 34 is refused.
		string xml = Ionic.Zlib.DeflateStream.UncompressString(MyBitConverter.HexStringToBytes(text));
		// The test assumes the version element reads 49; lowered to 40 the XML still loads, while
		// 33 makes DeserializeObject return null.
		Assert.Equal(4321, io.DeserializeObject(xml.Replace(">49<", ">40<")).KingdomGold);
		Assert.Null(io.DeserializeObject(Regex.Replace(xml, "(<property name=\"Version\"[^>]*>)49<", "${1}33<")));
	}

	[Fact]
	public void CorruptSaveShowsErrorAndGivesFreshKingdom()
	{
		Play.StartLoggedIn("ktestsA4@mail", "Broken");
		// Stores text that is not a save under stamp 5; the restart must then report a corrupt
		// load and give a kingdom with the tutorial done and no gold.
		new FileIO().SaveToWeb("Broken", 5, "not a save at all");
		Play.Frames(2);
		Assert.True(Play.Until(() => !InfoCarrier.GetInfoCarrier().IsSaving, 5f));
		KingdomTests.RestartWith("ktestsA4@mail", "Broken");
		Assert.Contains("System_LoadCorruptError_Msg", Play.Screen());
		Assert.Contains(typeof(TutorialRootQuest), KingdomManager.questManager.CompleteQuests);
		Assert.Equal(0, KingdomManager.kingdom.Gold);
	}

	[Fact]
	public void SaveOlderThanServerCopyOpensCompare()
	{
		Play.StartLoggedIn("ktestsA5@mail", "Twice");
		EventManager.AddEvent(new SaveKingdomEvent("Twice", typeof(AddKingdomGoldEvent)));
		KingdomTests.Saved();
		// Another machine saves the same profile with a later stamp.
		SaveData other = KingdomManager.GetKingdomSaveData();
		// Stamp 100 puts the server copy ahead of the local save.
		other.OrderStamp = 100;
		other.KingdomGold = 999;
		new FileIO().SaveToWeb("Twice", 100, new FileIO().SerializeObject(other));
		Play.Frames(2);
		Assert.True(Play.Until(() => !InfoCarrier.GetInfoCarrier().IsSaving, 5f));

		EventManager.AddEvent(new SaveKingdomEvent("Twice", typeof(AddKingdomGoldEvent)));
		// The next local save, older than the server copy, must bring up the save comparison
		// instead.
		Assert.True(Play.Until(() => Play.Screen().Contains("System_CompareSaves_Online"), 5f), Play.Screen());
	}
}
