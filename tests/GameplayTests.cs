// The level set-up, the timer, the level's end and the dialogs of scene 2.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameplayTests : Harness
{
	[Fact]
	public void Level_set_up_shows_the_level_its_controls_and_its_name()
	{
		Level(1);
		var camera = Obj("Main Camera");
		Assert.True(Shown("Level1") && Shown("TrainControls") && Shown("Horn") && Shown("Containers"));
		Assert.False(Shown("Level2") || Shown("CraneControls") || Shown("Accelerate") || Shown("GearNeutral"));
		Assert.True(camera.GetComponent<SmoothFollow>().enabled && !camera.GetComponent<SmoothFollowOld>().enabled);
		Assert.Equal("l1", Script<Image>("Names").sprite.name);
		Play("wait 2.5");
		Assert.Equal(7.06f, Obj("Names").transform.localPosition.x, 2);
		Play("wait 2.6");
		Assert.Equal(20.9f, Obj("Names").transform.localPosition.x, 2);

		Level(2);
		Assert.True(Shown("Level2") && Shown("LiftFromStation") && Shown("CraneControls") && Shown("GearNeutral"));
		Assert.False(Shown("TrainControls"));
		Assert.True(Obj("Main Camera").GetComponent<SmoothFollowOld>().enabled);

		Level(3);
		Assert.False(Shown("Containers"));
		Assert.True(Shown("Container1") && Shown("TrainControls"));
	}

	[Fact]
	public void Timer_counts_down_and_ends_the_game_at_zero()
	{
		Level(4);
		Play("wait 1");
		Assert.Equal("09:58", Script<Text>("Timer").text);

		Level(1);
		var timer = Script<Timer>("TimerEmptyObject");
		(timer.min, timer.sec) = (0, 2.5f);
		string end = Play("wait 2");
		Assert.Equal("00:00", Script<Text>("Timer").text);
		Assert.Contains("sound GameOver", end);
		Assert.True(Shown("TimeUp"));
		Assert.Equal("0", Script<Text>("Score").text);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void Completing_a_level_scores_the_time_left_and_unlocks_the_next()
	{
		Level(1, 1);
		var timer = Script<Timer>("TimerEmptyObject");
		string end = Play("slide Slider 0.1", "tap Train SpeedChange", "enter Stopper Engine", "enter Stopper Engine");
		Assert.Contains("sound stop Music\nad load game-end-unit GameOver\nad show game-end-unit GameOver\nsound GameComplete", end);
		int left = timer.min * 60 + (int)timer.sec;
		Assert.Equal((left * 3 + 180 - left).ToString(), Script<Text>("Score").text);
		Assert.True(Shown("LevelComplete") && Shown("NextBtn"));
		Assert.Equal((2, 2), (PlayerPrefs.GetInt("LevelNo"), PlayerPrefs.GetInt("UnLockedLevels")));
		Assert.Equal(0f, Time.timeScale);

		Level(1, 5);
		Play("slide Slider 0.1", "tap Train SpeedChange", "enter Stopper Engine", "enter Stopper Engine");
		Assert.Equal((2, 5), (PlayerPrefs.GetInt("LevelNo"), PlayerPrefs.GetInt("UnLockedLevels")));

		Level(10);
		Play("slide Slider 0.1", "tap Train SpeedChange", "enter Stopper Engine", "enter Stopper Engine");
		Assert.True(Shown("LevelComplete"));
		Assert.False(Shown("NextBtn"));
	}

	[Fact]
	public void Arriving_too_fast_fails_the_level()
	{
		Level(1);
		string end = Play("slide Slider 0.5", "tap Train SpeedChange", "enter Stopper Engine", "tap GameCompCond warningdialoge", "enter Stopper Engine");
		Assert.Contains("ad show game-end-unit GameOver\nsound GameOver", end);
		Assert.True(Shown("LevelFail"));
		Assert.Equal("0", Script<Text>("Score").text);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
	}

	[Fact]
	public void Pause_resume_restart_next_and_main_menu()
	{
		Level(1);
		Play("tap GameController pausebtnClicked");
		Assert.True(Shown("PauseDialog"));
		Assert.Equal((0f, 1), (Time.timeScale, Constants.rateuscounter));
		Play("tap GameController ResumebtnClicked");
		Assert.False(Shown("PauseDialog"));
		Assert.Equal(1f, Time.timeScale);

		Assert.Contains("ad show pause-unit GamePauseRestart\nscene 2", Play("tap GameController PauseRestartbtnClicked"));
		PlayerPrefs.SetInt("LevelNo", 2);
		Assert.Contains("scene 2", Play("tap GameController RestartbtnClicked"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelNo"));
		Assert.Contains("scene 2", Play("tap GameController NextLevelBtnClicked"));
		Assert.Contains("ad show pause-return-unit GamePauseReturn\nscene 0", Play("tap GameController MainMenubtnClicked"));
	}

	[Fact]
	public void Rate_us_comes_after_two_pauses_and_leaves_for_the_splash()
	{
		Level(1);
		Play("tap GameController pausebtnClicked", "tap GameController pausebtnClicked", "tap GameController pausebtnClicked");
		Assert.Equal(2, Constants.rateuscounter);
		Assert.DoesNotContain("scene", Play("tap GameController MainMenubtnClicked"));
		Assert.True(Shown("RateUs"));
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.was.rescue.car.transporter&hl=en\nscene 0", Play("tap RateUs ILikeIt"));

		Level(1);
		Play("tap GameController pausebtnClicked", "tap GameController pausebtnClicked", "tap GameController MainMenubtnClicked");
		Assert.Contains("scene 0", Play("tap RateUs Dismise"));
	}

	[Fact]
	public void Hand_over_dialogs_hide_themselves_and_resume()
	{
		Level(3);
		Play("slide Slider 0.1", "tap Train SpeedChange", "enter Stopper Engine", "enter Stopper Engine");
		Assert.True(Shown("ControlShift"));
		Play("tap GameController ShiftControl");
		Assert.False(Shown("ControlShift"));
		Assert.True(Shown("LiftFromTrain"));
		Assert.Equal(1f, Time.timeScale);
		Play("tap GameController LiftFromTrain");
		Assert.False(Shown("LiftFromTrain"));
		Assert.True(Rotation.stopsteer);

		Level(4);
		Play("tap GameController LiftFromStation", "tap GameController ShiftControl");
		Assert.True(Shown("LiftFromStation"));

		Level(2);
		Play("tap GameController pausebtnClicked", "tap GameController LiftFromStation");
		Assert.False(Shown("LiftFromStation"));
		Assert.True(Rotation.stopsteer);
		Assert.Equal(1f, Time.timeScale);
		Play("tap GameController pausebtnClicked", "tap GameController StopTrainDialoge");
		Assert.True(Rotation.stopsteer);
		Assert.Equal(1f, Time.timeScale);
		Play("tap GameController pausebtnClicked", "tap GameController ShiftControl");
		Assert.True(Rotation.stopsteer);
	}
}
