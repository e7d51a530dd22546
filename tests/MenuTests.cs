// The splash, the main menu and the level menus.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Every test here starts from the Harness constructor: engine reset, scenes registered, console
/// output captured, gamePause false and rateuscounter 0, so no state carries over from another
/// test.
/// </summary>
public class MenuTests : Harness
{
	[Fact]
	public void Splash_hides_the_banner_and_opens_the_main_menu_after_one_and_a_half_seconds()
	{
		// The banner hide is checked in All because it is printed while scene 0 loads, before any
		// wait.
		Start(0);
		Assert.Contains("ad hideBanner True", All);
		// Play returns only the text printed by its own commands. The waits add up to 1.6 s, with
		// no switch by 1.4 s and scene 3 by 1.6 s, so the switch falls between them.
		Assert.DoesNotContain("scene 3", Play("wait 1.4"));
		Assert.Contains("scene 3", Play("wait 0.2"));
	}

	[Fact]
	public void Main_menu_loads_five_ads_sets_up_the_banner_and_the_exit_dialog()
	{
		Start(3);
		// Splitting on "ad load" gives one more piece than there are matches: five loads make six
		// pieces, hence the minus one.
		Assert.Equal(5, All.Split("ad load").Length - 1);
		Assert.Contains("ad initBanner banner-unit TopLeft\nad hideBanner False\nad show start-unit MainMenuScene", All);
		Assert.Contains("android com.unity.exitdialog.MainActivity.CreateExitDialog()", All);

		// The first load already printed the start ad, so only the text after the last "scene 3"
		// shows whether the paused reload skipped it.
		Constants.gamePause = true;
		Start(3);
		Assert.DoesNotContain("ad show start-unit", All.Substring(All.LastIndexOf("scene 3")));
	}

	[Fact]
	public void Main_menu_buttons_play_rate_more_fun_and_escape()
	{
		Start(3);
		Assert.Contains("sound Click\nandroid com.oas.emailcompose.EmailActivity.instance()\nandroid com.oas.emailcompose.EmailActivity.sendEmail(Feedback, com.was.rescue.car.transporter, 1.0, feedback@example.com)",
			Play("tap MainMenu RateBtnClicked"));
		Assert.Contains("url market://search?q=Sample+Studio", Play("tap MainMenu MorefunBtnClicked"));
		Assert.Contains("ShowExitDialog()\nad load exit-unit GameExit\nad show exit-unit GameExit", Play("key Escape"));
		Assert.StartsWith("sound Click\nscene 1", Play("tap MainMenu PlayBtnClicked"));
	}

	[Fact]
	public void Level_menu_unlocks_the_saved_number_of_levels()
	{
		Start(1);
		Assert.Contains("ad show selection-unit SelectionScene", All);
		// With no saved prefs, the menu leaves LevelNo and UnLockedLevels at 1, so only the first
		// lock is hidden.
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("LevelNo"), PlayerPrefs.GetInt("UnLockedLevels")));
		Assert.False(Shown("Lock1"));
		Assert.True(Shown("Lock2"));

		// Start saves UnLockedLevels before loading, so the menu reads 3: Lock3 is hidden and
		// Lock4 is shown.
		Start(1, ("UnLockedLevels", 3));
		Assert.False(Shown("Lock3"));
		Assert.True(Shown("Lock4"));
	}

	[Fact]
	public void Level_menu_opens_an_unlocked_level_and_shows_the_locked_panel_for_others()
	{
		Start(1, ("UnLockedLevels", 2));
		// With two levels unlocked, button 3 loads no scene and opens LockedPanel instead, and
		// OnOK closes it.
		Assert.DoesNotContain("scene", Play("tap LevelMenu GetlevelSetImage LevelButton3"));
		Assert.True(Shown("LockedPanel"));
		Play("tap LevelMenu OnOK");
		Assert.False(Shown("LockedPanel"));

		// The images are held from before the tap so their sprites can be read once scene 2 has
		// loaded: the tapped button has its pressed sprite and the other has its plain one.
		var first = Script<Image>("LevelButton1");
		var second = Script<Image>("LevelButton2");
		Assert.Contains("scene 2", Play("tap LevelMenu GetlevelSetImage LevelButton2"));
		Assert.Equal(("Level1", "Level2Pressed"), (first.sprite.name, second.sprite.name));
		Assert.Equal(2, PlayerPrefs.GetInt("LevelNo"));

		Start(1);
		// OnBack loads scene 0, the splash, not the main menu scene 3.
		Assert.Contains("scene 0", Play("tap LevelMenu OnBack"));
	}

	[Fact]
	public void Level_selection_buttons_follow_the_lock_object()
	{
		Start(1);
		Assert.Contains("scene 1", Play("tap LevelSelection level1"));
		Assert.DoesNotContain("scene", Play("tap LevelSelection level2"));

		Start(1, ("UnLockedLevels", 4));
		// With four levels unlocked, level4 passes the lock but cannot load, so an error is
		// printed and no scene loads. The next tap still works.
		string missing = Play("tap LevelSelection level4");
		Assert.Contains("error: Level '4' couldn't be loaded", missing);
		Assert.DoesNotContain("scene", missing);
		Assert.Contains("scene 2", Play("tap LevelSelection level2"));
	}
}

public class StartTests : Harness
{
	[Fact]
	public void From_the_splash_to_the_first_level_with_the_example_commands()
	{
		Start(0);
		// The wait of 2 s outlasts the 1.5 s splash. The show command prints the active objects
		// with their children and values, which the asserts below search.
		string run = Play("wait 2", "tap MainMenu PlayBtnClicked", "tap LevelMenu GetlevelSetImage LevelButton1", "wait 1", "show");
		Assert.Matches("scene 3(.|\n)*sound Click\nscene 1(.|\n)*scene 2\n", run);
		Assert.Contains("\nLevelManager\n  Level1\n", run);
		Assert.Contains("\nTrainControls\n  Slider value 0\n", run);
		// Only the tens digit of the seconds is pinned, because some time runs between the level
		// load and show.
		Assert.Matches("Timer text \"07:5[0-9]\"", run);
		Assert.DoesNotContain("error:", run);
	}

	[Fact]
	public void Commands_that_reach_nothing_say_so_and_the_run_goes_on()
	{
		Start(3);
		// A missing object or method prints exactly one line and the run goes on, as the last tap
		// shows.
		Assert.Equal("no active object Nowhere\n", Play("tap Nowhere PlayBtnClicked"));
		Assert.Equal("no method Fly on MainMenu\n", Play("tap MainMenu Fly"));
		Assert.Contains("scene 1", Play("tap MainMenu PlayBtnClicked"));
	}
}
