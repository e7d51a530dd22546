// Edge cases of the train's start button, the top slider step, the time-up call and level 10's completion.
using UnityEngine;
using Xunit;

public class EdgeCaseTests : Harness
{
	[Fact]
	public void Start_button_gives_the_wagons_the_sliders_speed_on_the_first_tap_only()
	{
		Level(1);
		Play("slide Slider 0.5", "tap Train SpeedChange", "tap Train startTrain");
		Assert.All(Speeds(), s => Assert.Equal(0.5f, s));
		Play("slide Slider 0.7", "tap Train SpeedChange", "tap Train startTrain");
		Assert.All(Speeds(), s => Assert.Equal(6f, s));
	}

	[Fact]
	public void Slider_above_0_8_gives_the_top_speed()
	{
		Level(1);
		Play("slide Slider 0.9", "tap Train SpeedChange");
		Assert.All(Speeds(), s => Assert.Equal(8f, s));
	}

	[Fact]
	public void Time_up_comes_once()
	{
		Level(1);
		var timer = Script<Timer>("TimerEmptyObject");
		(timer.min, timer.sec) = (0, 1.5f);
		string end = Play("wait 2");
		Assert.Equal(1, end.Split("sound GameOver").Length - 1);
		Assert.True(Shown("TimeUp"));
	}

	[Fact]
	public void Completing_level_10_keeps_both_counts_at_10()
	{
		Level(10);
		Play("slide Slider 0.1", "tap Train SpeedChange", "enter Stopper Engine", "enter Stopper Engine");
		Assert.True(Shown("LevelComplete"));
		Assert.Equal((10, 10), (PlayerPrefs.GetInt("LevelNo"), PlayerPrefs.GetInt("UnLockedLevels")));
		Start(1);
		Assert.DoesNotContain("error:", All);
	}
}
