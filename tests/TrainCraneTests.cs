// The train, the station, the crane and its deliveries, sounds and effects.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrainCraneTests : Harness
{
	[Fact]
	public void Train_speed_follows_the_slider_and_slows_to_a_stop_at_zero()
	{
		// Level(1) loads scene 2 at level 1 with ten levels unlocked.
		Level(1);
		// Each pair is a slider value and the speed every one of the ten hoMove children must take
		// after SpeedChange: 0.1 gives 2, 0.5 gives 4, 0.7 gives 6 and 1 gives 8.
		foreach (var (value, speed) in new[] { (0.1f, 2f), (0.5f, 4f), (0.7f, 6f), (1f, 8f) })
		{
			Play("slide Slider " + value, "tap Train SpeedChange");
			Assert.All(Speeds(), s => Assert.Equal(speed, s));
		}
		// At speed 8, one second moves Wagon3 8 units along z, checked to one decimal place.
		float z = Obj("Wagon3").transform.position.z;
		Play("wait 1");
		Assert.Equal(z + 8f, Obj("Wagon3").transform.position.z, 1);

		// A slider at 0 first drops every speed to 1. The speeds hold at 1 through 19 s and reach
		// 0 only by 20 s.
		Play("slide Slider 0", "tap Train SpeedChange");
		Assert.All(Speeds(), s => Assert.Equal(1f, s));
		Play("wait 19");
		Assert.All(Speeds(), s => Assert.Equal(1f, s));
		Play("wait 1");
		Assert.All(Speeds(), s => Assert.Equal(0f, s));

		// A nonzero speed set after the zero must outlast the 20 s stop. After 21 s the speeds
		// hold at 4 with onclickstart tapped, and at 6 without it.
		Play("slide Slider 0", "tap Train SpeedChange", "slide Slider 0.5", "tap Train SpeedChange", "tap Train onclickstart", "wait 21");
		Assert.All(Speeds(), s => Assert.Equal(4f, s));
		Play("slide Slider 0", "tap Train SpeedChange", "slide Slider 0.7", "tap Train SpeedChange", "wait 21");
		Assert.All(Speeds(), s => Assert.Equal(6f, s));
	}

	[Fact]
	public void Speed_warning_and_the_station_stopper()
	{
		Level(3);
		// At slider 0.2, the SpeedWarning trigger shows Warning and sets timeScale to 0, and
		// warningdialoge undoes both.
		Play("slide Slider 0.2", "tap Train SpeedChange", "enter SpeedWarning Engine");
		Assert.True(Shown("Warning"));
		Assert.Equal(0f, Time.timeScale);
		Play("tap GameCompCond warningdialoge");
		Assert.False(Shown("Warning"));
		Assert.Equal(1f, Time.timeScale);

		// At 0.1 the first Stopper entry shows nothing. Only the second stops the train, swaps in
		// the crane controls and pauses time.
		Play("slide Slider 0.1", "tap Train SpeedChange", "enter SpeedWarning Engine", "enter Stopper Engine");
		Assert.False(Shown("Warning") || Shown("ControlShift"));
		Play("enter Stopper Engine");
		Assert.All(Speeds(), s => Assert.Equal(0f, s));
		Assert.True(Shown("ControlShift") && Shown("CraneControls") && Shown("GearNeutral"));
		Assert.False(Shown("TrainControls") || Shown("LevelComplete"));
		Assert.Equal(0f, Time.timeScale);

		// On level 1 at slider 0.3, the Stopper alone raises the warning.
		Level(1);
		Play("slide Slider 0.3", "tap Train SpeedChange", "enter Stopper Engine");
		Assert.True(Shown("Warning"));
	}

	[Fact]
	public void Sounds_play_their_clips()
	{
		Level(2);
		Assert.Contains("sound Horn", Play("tap GameController hornclicked"));
		// The object name is quoted because it contains spaces.
		foreach (var (call, clip) in new[] { ("TrainSound", "Train"), ("playCarBreak", "CarBreak"), ("playGameCompClip", "GameComplete"), ("playClickSound", "Click") })
			Assert.Contains("sound " + clip, Play("tap \"Game play Sound\" " + call));
		Assert.Contains("sound CraneMotor", Play("tap Crane RotateUp"));
		Assert.Contains("sound stop CraneMotor", Play("tap Crane ReleaseRotateButton"));
	}

	[Fact]
	public void Crane_turns_lifts_and_extends_within_its_limits()
	{
		Level(2);
		var upper = Obj("CraneUpperPart").transform;
		// Slider 1 held for a second turns the upper part to z rotation Euler(0, 0, 31 * 10 / 30),
		// about 10.3 degrees. Slider 0.2 for a second brings it back to about zero.
		Play("tap Crane RoateCrane", "slide RotateCrane 1", "wait 1");
		Assert.Equal(Quaternion.Euler(0, 0, 31 * 10f / 30).z, upper.localRotation.z, 3);
		Play("slide RotateCrane 0.2", "wait 1");
		Assert.Equal(0f, upper.localRotation.z, 2);

		var bar = Obj("CraneBar").transform;
		// Full lift for 5 s stops near x -0.28 in quaternion terms, and slider 0 for 5 s returns
		// it to about 0, so the limits hold both ways.
		Play("tap Crane RotateUp", "slide LiftUpCrane 1", "wait 5");
		Assert.InRange(bar.localRotation.x, -0.29f, -0.27f);
		Play("slide LiftUpCrane 0", "wait 5");
		Assert.InRange(bar.localRotation.x, -0.01f, 0.01f);

		var extend = Obj("CraneExtendBar").transform;
		// Full extension settles between -4.17 and -4.13 in local y, and slider 0 brings it back
		// to about -1.97.
		Play("tap Crane CraneExtend", "slide ExtendCraneBaar 1", "wait 3");
		Assert.InRange(extend.localPosition.y, -4.17f, -4.13f);
		Play("slide ExtendCraneBaar 0", "wait 3");
		Assert.InRange(extend.localPosition.y, -1.99f, -1.95f);

		// Releasing sets all three sliders to 0.5, and the extension stays where it was through
		// the next second.
		Play("tap Crane ReleaseRotateButton", "wait 1");
		Assert.All(new[] { "RotateCrane", "LiftUpCrane", "ExtendCraneBaar" }, n => Assert.Equal(0.5f, Script<Slider>(n).value));
		Assert.InRange(extend.localPosition.y, -1.99f, -1.95f);
	}

	[Fact]
	public void Crane_loads_three_containers_onto_wagons_to_complete_level_2()
	{
		Level(2);
		// The first container is parented to Hook and the Arrow appears. A second container
		// touched while one is carried stays unparented.
		Play("enter Hook Container1");
		Assert.Equal("Hook", Obj("Container1").transform.parent.name);
		Assert.True(Shown("Arrow"));
		Play("enter Hook Container2");
		Assert.Null(Obj("Container2").transform.parent);
		// Touching Wagon1 hands Container1 to the wagon and tags Wagon1Part7 bogiloaded.
		Play("enter Hook Wagon1");
		Assert.Equal("Wagon1", Obj("Container1").transform.parent.name);
		Assert.Equal("bogiloaded", Obj("Wagon1Part7").tag);
		// Touching Wagon2 with an empty hook, and then the already loaded Wagon1 while carrying,
		// prints no error, and the hook keeps Container2.
		Assert.DoesNotContain("error:", Play("enter Hook Wagon2", "enter Hook Container2", "enter Hook Wagon1"));
		Assert.Equal("Hook", Obj("Container2").transform.parent.name);
		Play("enter Hook Wagon2", "enter Hook Container3");
		// The level completes only when the third container reaches Wagon3.
		Assert.False(Shown("LevelComplete"));
		Play("enter Hook Wagon3");
		Assert.True(Shown("LevelComplete"));
	}

	[Fact]
	public void Crane_drops_at_the_shown_park_spots_on_level_3()
	{
		Level(3);
		Play("enter Hook ParkZone1");
		// ParkZone1 still has exactly two children after an empty hook touches it.
		Assert.Equal(0, Obj("ParkZone1").transform.childCount - 2);
		// The 0.1 s wait lets the arrow update: after a pickup only ParkPoint1 shows, and the
		// arrow faces it.
		Play("enter Hook Container1", "wait 0.1");
		Assert.True(Shown("ParkPoint1") && !Shown("ParkPoint2"));
		Assert.True(Faces("Arrow", "ParkPoint1"));
		GameObject container = Obj("Container1"), mark = Obj("ParkZone1Mark2");
		// After the drop, the container sits under ParkZone1, its mark is tagged bogiloaded, the
		// next point is shown and the arrow turns back to Train.
		Play("enter Hook ParkZone1");
		Assert.Equal("ParkZone1", container.transform.parent.name);
		Assert.Equal("bogiloaded", mark.tag);
		Assert.True(Shown("ParkPoint2") && !Shown("ParkPoint1"));
		Assert.True(Faces("Arrow", "Train"));
		Play("enter Hook Container2", "enter Hook ParkZone2", "enter Hook Container3", "wait 0.1");
		Assert.True(Shown("ParkPoint3"));
		Play("enter Hook ParkZone3");
		Assert.True(Shown("LevelComplete"));

		// Level 6 starts the park points at ParkPoint4 instead of ParkPoint1.
		Level(6);
		Play("wait 0.1");
		Assert.True(Shown("ParkPoint4") && !Shown("ParkPoint1"));
	}

	[Fact]
	public void Crane_hands_control_back_to_the_train_after_two_loads_on_level_4()
	{
		Level(4);
		// On level 4, two loads hand control back to the train: train controls and Horn are shown,
		// the crane moves to the station position and time is paused.
		Play("tap GameController LiftFromStation", "enter Hook Container1", "enter Hook Wagon1", "enter Hook Container2", "enter Hook Wagon2");
		Assert.True(Shown("ControlShift") && Shown("TrainControls") && Shown("Horn"));
		Assert.False(Shown("CraneControls") || Shown("GearNeutral"));
		Assert.Equal(new Vector3(-16.28f, 1.2f, -30f).ToString(), Obj("Crane").transform.position.ToString());
		Assert.Equal(0f, Time.timeScale);
		// ShiftControl followed by LiftFromStation returns control to the crane. The fourth load,
		// onto Wagon4, completes the level.
		Play("tap GameController ShiftControl", "tap GameController LiftFromStation", "enter Hook Container3", "enter Hook Wagon3");
		Assert.False(Shown("LevelComplete"));
		Play("enter Hook Container1", "enter Hook Wagon4");
		Assert.True(Shown("LevelComplete"));

		Level(5);
		// On level 5, Container3 stays on the hook after touching Wagon3.
		Play("enter Hook Container1", "enter Hook Wagon1", "enter Hook Container2", "enter Hook Wagon2", "enter Hook Container3", "enter Hook Wagon3");
		Assert.Equal("Hook", Obj("Container3").transform.parent.name);
	}

	[Fact]
	public void Vehicle_manager_places_the_crane_by_level()
	{
		Level(7);
		// Positions are compared as Vector3 strings, which round to two decimals, and each level
		// gives a different spot.
		Assert.Equal("(120.80, 1.20, -265.90)", Obj("Crane").transform.position.ToString());
		Level(6);
		Assert.Equal("(-16.28, 1.20, -30.00)", Obj("Crane").transform.position.ToString());
		Level(1);
		Assert.Equal("(0.00, 0.00, 40.00)", Obj("Crane").transform.position.ToString());
	}

	[Fact]
	public void Effects_blink_fade_and_turn()
	{
		// Red shows first and Blue after 0.5 s. TapHere's alpha rises between 1 s and 1.6 s, and
		// the Fan turns 10 degrees about x per second.
		Level(1);
		Assert.True(Shown("Red") && !Shown("Blue"));
		Play("wait 0.5");
		Assert.True(Shown("Blue") && !Shown("Red"));
		var tap = Script<Image>("TapHere");
		Play("wait 1");
		float alpha = tap.color.a;
		Play("wait 0.6");
		Assert.True(tap.color.a > alpha);
		var fan = Obj("Fan").transform;
		Quaternion before = fan.localRotation;
		Play("wait 1");
		Assert.Equal((before * Quaternion.Euler(10, 0, 0)).x, fan.localRotation.x, 3);
	}

	[Fact]
	public void Containers_log_each_contact_with_the_others_tag()
	{
		Level(2);
		// Logged returns only the Player.log text appended while its commands ran. Each contact
		// writes the other object's tag.
		Assert.Contains("game object name in container script : Maincar", Logged("enter Container1 Tow_Truck"));
		Assert.Contains("in on collision stay : bogi", Logged("stay Container1 Wagon1"));
		Assert.Contains("in on trigger enter : park1", Logged("enter Container1 ParkZone1"));
	}
}
