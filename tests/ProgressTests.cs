/*
 * Game progress is checked through the save file: the end-of-level payout, JSON saving and
 * loading, and defaults after a broken file. Other tests cover the shop's affordability rule, the
 * options screen and its effect on audio, and video playback pausing music. Menu panel switching
 * and the scroll-snap layout are tested too. NewSaves builds the save object the other scripts
 * look up, and it is created after WriteSave so that it loads the values just written. ReadSave
 * then confirms what each action wrote back.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ProgressTests : GameTest
{
	/// <summary>
	/// SaveData, an AudioManager and the manager's level_music source share one object, so scripts
	/// that look up the save or the audio manager both find it.
	/// </summary>
	private static SaveData NewSaves()
	{
		GameObject saves = Object("SavesGame", "Save");
		SaveData data = saves.AddComponent<SaveData>();
		AudioManager audio = saves.AddComponent<AudioManager>();
		audio.level_music = saves.AddComponent<AudioSource>();
		return data;
	}

	private static T UI<T>(string name) where T : Component { return Object(name).AddComponent<T>(); }

	[Fact]
	public void ReachingTheEndBanksTheScoreAndSavesTheLevel()
	{
		WriteSave(coins: 4);
		Play(() =>
		{
			UI<Text>("Coins_Text_End");
			Object("YouWon");
			Object("Results").AddComponent<CoinsFinalText>();
			Level.Add("Menu").AddComponent<Collider2D>();
			Find("Menu").AddComponent<LoadMenu>();
		});
		// The "YouWon" object placed during setup is no longer found once play starts.
		Assert.Null(Find("YouWon"));
		// Starting from 4 saved coins, collecting one coin and touching EndLevel stops time and
		// shows "YouWin". It saves coins 5, level 2 and score 0, and the end text shows "5".
		Touch("Coins");
		Touch("EndLevel");
		Assert.NotNull(Find("YouWin"));
		Assert.Equal(0, Time.timeScale);
		GameSaves saved = ReadSave();
		Assert.Equal(2, saved.Level);
		Assert.Equal(5, saved.Coins);
		Assert.Equal(0, saved.ScorePoints);
		Assert.Equal("5", Find("Coins_Text_End").GetComponent<Text>().text);
		Touch("Menu");
		Assert.Equal("Corto02", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void SavesAreWrittenAsJsonAndReadBack()
	{
		SaveData first = NewSaves();
		// A fresh SaveData starts with sword durability 100.
		Assert.Equal(100, first.DurabilitySwordINT);
		first.CoinsINT = 7;
		first.DurabilityShieldINT = 2;
		first.LevelINT = 3;
		first.OptionsMusicBOOL = true;
		first.OptionsVolumeFLOAT = 0.5f;
		first.Save();
		// The save file is JSON with a "Coins" key holding the value just set.
		Assert.Contains("\"Coins\":7", File.ReadAllText(SaveFile));
		SaveData second = NewSaves();
		// A second SaveData built afterwards reads every saved field back.
		Assert.Equal((7, 2, 100, 3, true, 0.5f), (second.CoinsINT, second.DurabilityShieldINT, second.DurabilitySwordINT, second.LevelINT, second.OptionsMusicBOOL, second.OptionsVolumeFLOAT));
		second.restart();
		GameSaves reset = ReadSave();
		// restart writes coins 0, shield 0, sword 0, level 1, music off and volume 1, so the sword
		// resets to 0 rather than the fresh default of 100.
		Assert.Equal((0, 0, 0, 1, false, 1f), (reset.Coins, reset.DurabilityShield, reset.DurabilitySword, reset.Level, reset.OptionsMusic, reset.OptionsVolume));
	}

	[Fact]
	public void ABrokenSaveFileLeavesTheDefaults()
	{
		// The JSON is cut off after the first field. Loading it leaves all defaults (sword 100,
		// level 1) instead of taking coins 7.
		File.WriteAllText(SaveFile, "{\"Coins\":7,");
		SaveData data = NewSaves();
		Assert.Equal((0, 0, 100, 1), (data.CoinsINT, data.DurabilityShieldINT, data.DurabilitySwordINT, data.LevelINT));
	}

	[Fact]
	public void ShopBuysOnlyWhatTheCoinsPayFor()
	{
		// Starting at 70 coins, sword 2 and shield 1, the down arrows cannot go below 0.
		WriteSave(coins: 70, sword: 2, shield: 1);
		NewSaves();
		Shop shop = Object("Shop").AddComponent<Shop>();
		shop.Coins = UI<Text>("Coins");
		shop.SwordAll = UI<Text>("SwordAll");
		shop.ShieldAll = UI<Text>("ShieldAll");
		shop.SwordBuy = UI<Text>("SwordBuy");
		shop.ShieldBuy = UI<Text>("ShieldBuy");
		Engine.Frame();
		Assert.Equal(("70", "2", "1"), (shop.Coins.text, shop.SwordAll.text, shop.ShieldAll.text));
		shop.DownArrowSword();
		shop.DownArrowShield();
		Assert.Equal(("0", "0"), (shop.SwordBuy.text, shop.ShieldBuy.text));
		shop.UpArrowSword();
		shop.UpArrowSword();
		shop.UpArrowShield();
		// Two swords plus one shield cost more than 70, so Buy changes nothing and the file still
		// holds 70 coins.
		shop.Buy();
		Assert.Equal(("70", "2", "2"), (shop.Coins.text, shop.SwordAll.text, shop.SwordBuy.text));
		Assert.Equal(70, ReadSave().Coins);
		shop.DownArrowSword();
		// One sword plus one shield is affordable: 70 falls to 10, sword becomes 3 and shield 2,
		// both counters reset to 0 and the file matches.
		shop.Buy();
		Assert.Equal(("10", "3", "2", "0", "0"), (shop.Coins.text, shop.SwordAll.text, shop.ShieldAll.text, shop.SwordBuy.text, shop.ShieldBuy.text));
		Assert.Equal((10, 3, 2), (ReadSave().Coins, ReadSave().DurabilitySword, ReadSave().DurabilityShield));
	}

	/// <summary>
	/// The Options script gets its slider and toggle, an AudioVolumen listener is added, and one
	/// frame runs so the saved values reach the controls.
	/// </summary>
	private static Options OpenOptions()
	{
		Options options = Object("Options").AddComponent<Options>();
		options.volume = UI<Slider>("Volume");
		options.Music_No = UI<Toggle>("Music_No");
		Object("Listener").AddComponent<AudioVolumen>();
		Engine.Frame();
		return options;
	}

	[Fact]
	public void OptionsShowAndStoreVolumeAndMusic()
	{
		WriteSave(music: true, volume: 0.4f);
		NewSaves();
		Options options = OpenOptions();
		Assert.Equal(0.4f, options.volume.value);
		// Music_No is the inverse of the saved music flag, so music true shows the toggle off and
		// keeps level music playing.
		Assert.False(options.Music_No.isOn);
		Assert.Equal(0.4f, AudioListener.volume);
		Assert.True(AudioManager.Instance.level_music.isPlaying);
		options.volume.value = 0.7f;
		Engine.Frame();
		// A slider change reaches AudioListener.volume within one frame.
		Assert.Equal(0.7f, AudioListener.volume);
		options.Music_No.isOn = true;
		options.ExitSave();
		Assert.Equal((0.7f, false), (ReadSave().OptionsVolume, ReadSave().OptionsMusic));

		GameObject music = Object("Music");
		music.AddComponent<AudioSource>().Play();
		WatchVideo video = Object("Video player").AddComponent<WatchVideo>();
		video.AudioManager_Main = music;
		video.Video = Object("Video");
		video.TiempoVideo = 3;
		// SeeVideo stops the music source and shows the video. After TiempoVideo seconds (3 here)
		// the music plays again and the video hides.
		video.SeeVideo();
		Assert.False(music.GetComponent<AudioSource>().isPlaying);
		Assert.True(video.Video.activeSelf);
		Engine.Run(3.1f);
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
		Assert.False(video.Video.activeSelf);
	}

	[Fact]
	public void LeavingTheOptionsUntouchedKeepsTheMusicSetting()
	{
		foreach (bool music in new[] { true, false })
		{
			// Reset gives each pass a clean engine, so the second pass does not inherit audio
			// state from the first.
			Engine.Reset();
			WriteSave(music: music);
			NewSaves();
			OpenOptions().ExitSave();
			// Closing the options without touching them must keep the saved music flag, and level
			// music plays only when that flag is true.
			Assert.Equal(music, ReadSave().OptionsMusic);
			Assert.Equal(music, AudioManager.Instance.level_music.isPlaying);
		}
	}

	[Fact]
	public void MenusSwitchPanelsAndOpenLinks()
	{
		GameObject circle = Object("Circle");
		circle.AddComponent<Animator>();
		FadeCircle fade = circle.AddComponent<FadeCircle>();
		GameObject[] panels = { fade.Main = Object("Main"), fade.Levels = Object("Levels"), fade.Info = Object("Info"), fade.Options = Object("OptionsPanel"),
			fade.Shop = Object("ShopPanel"), fade.Survival = Object("SurvivalPanel"), fade.Loading = Object("Loading") };
		GameObject canvas = Object("Canvas");
		Object("MainMenu", "Untagged", canvas);
		Object("LevelSelector", "Untagged", canvas);
		CanvasManager manager = canvas.AddComponent<CanvasManager>();
		SliderMenu slider = Object("Slider").AddComponent<SliderMenu>();
		Button[] buttons = { slider.corto1 = UI<Button>("corto1"), slider.level1 = UI<Button>("level1"), slider.level2 = UI<Button>("level2"), slider.level3 = UI<Button>("level3"), slider.corto2 = UI<Button>("corto2") };
		Engine.Frame();
		// The Loading panel is hidden after the first frame.
		Assert.False(fade.Loading.activeSelf);
		// C_Main_Levels sets the animator's Fade flag, FadeTransition swaps Main for Levels, and
		// Fade is cleared again within 1.05 s.
		fade.C_Main_Levels();
		Assert.True(circle.GetComponent<Animator>().GetBool("Fade"));
		fade.FadeTransition();
		Assert.False(fade.Main.activeSelf);
		Assert.True(fade.Levels.activeSelf);
		Engine.Run(1.05f);
		Assert.False(circle.GetComponent<Animator>().GetBool("Fade"));
		fade.C_Levels_Main();
		fade.FadeTransition();
		Assert.True(fade.Main.activeSelf && !fade.Levels.activeSelf);
		fade.FaceBookURL();
		Assert.StartsWith("https://www.facebook.com/", Engine.OpenedURL);
		fade.Twitter();
		Assert.StartsWith("https://www.twitter.com/", Engine.OpenedURL);

		// LevelSelector is not found until activateLevelSelector runs, which also hides MainMenu.
		Assert.Null(Find("LevelSelector"));
		manager.activateLevelSelector();
		Assert.Null(Find("MainMenu"));
		Assert.NotNull(Find("LevelSelector"));

		// Only one button shows at a time, starting with corto1. previousOption wraps from the
		// first to the last (corto2), and nextOption wraps back.
		Assert.Equal(new[] { true, false, false, false, false }, System.Array.ConvertAll(buttons, b => b.gameObject.activeSelf));
		slider.previousOption();
		Assert.Equal(new[] { false, false, false, false, true }, System.Array.ConvertAll(buttons, b => b.gameObject.activeSelf));
		slider.nextOption();
		Assert.True(buttons[0].gameObject.activeSelf && !buttons[4].gameObject.activeSelf);
	}

	[Fact]
	public void ScrollSnapLaysOutPansAndSnapsToTheNearest()
	{
		GameObject pan = Engine.MakePrefab(new GameObject("Pan", typeof(RectTransform)) { tag = "Pan" });
		((RectTransform)pan.transform).sizeDelta = new Vector2(200, 100);
		var content = new GameObject("Content", typeof(RectTransform));
		ScrollSnap snap = content.AddComponent<ScrollSnap>();
		snap.panCount = 3;
		snap.panOffset = 100;
		snap.snapSpeed = 10;
		snap.scaleOffset = 1;
		snap.panPrefab = pan;
		Engine.Frame();
		GameObject[] pans = GameObject.FindGameObjectsWithTag("Pan");
		// Three pans of width 200 with a gap of 100 sit at multiples of 300: 0, 300 and 600.
		Assert.Equal(new[] { 0f, 300f, 600f }, System.Array.ConvertAll(pans, p => p.transform.localPosition.x));
		Assert.True(System.Array.TrueForAll(pans, p => p.transform.parent == content.transform));
		var rect = (RectTransform)content.transform;
		// At -280 the nearest pan is the one at 300, so within 2 s the content snaps to -300. That
		// pan scales to 1 and the next one to 0.5.
		rect.anchoredPosition = new Vector2(-280, 0);
		Engine.Run(2);
		Near(-300, rect.anchoredPosition.x);
		Near(1, pans[1].transform.localScale.x);
		Near(0.5f, pans[2].transform.localScale.x);
		// While scrolling is flagged, no snapping happens and the content stays at -420.
		snap.scrolling(true);
		rect.anchoredPosition = new Vector2(-420, 0);
		Engine.Run(1);
		Near(-420, rect.anchoredPosition.x);
	}
}
