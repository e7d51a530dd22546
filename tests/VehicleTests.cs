// Driving, steering, the camera button, the tow truck, the lifter, the trailer and the pedal vehicle.
using UnityEngine;
using Xunit;

public class VehicleTests : Harness
{
	/// <summary>
	/// Reads one value from each of the four WheelColliders named prefix 1 to 4, in that order. The
	/// default prefix picks the tow truck's colliders.
	/// </summary>
	static float[] Wheels(System.Func<WheelCollider, float> value, string prefix = "TowWheelCollider") =>
		System.Array.ConvertAll(new[] { 1, 2, 3, 4 }, i => value(Script<WheelCollider>(prefix + i)));

	[Fact]
	public void Gears_accelerator_brake_and_lights_drive_the_maincar()
	{
		Level(1);
		var car = Script<CarMoving>("Tow_Truck");
		// GearBack gives Gearvalue 1 and +15 torque on every wheel. GearForward then gives -15,
		// shows the reverse light and points the camera at BackCameraPointer.
		Play("tap GameController GearBack", "tap GameController AccelerationStart", "wait 1");
		Assert.Equal(1, car.Gearvalue);
		Assert.All(Wheels(w => w.motorTorque), t => Assert.Equal(15f, t));
		Play("tap GameController GearForward", "wait 0.1");
		Assert.All(Wheels(w => w.motorTorque), t => Assert.Equal(-15f, t));
		Assert.True(Shown("ReverseLight") && Shown("BackCameraPointer") && Faces("Main Camera", "BackCameraPointer"));
		// AccelerationStop zeroes the torque. In neutral, ApplyBreak sets 150 brake torque, shows
		// BackLight and hides ReverseLight.
		Play("tap GameController AccelerationStop");
		Assert.All(Wheels(w => w.motorTorque), t => Assert.Equal(0f, t));
		Play("tap GameController GearNeutral", "tap GameController ApplyBreak", "wait 0.1");
		Assert.All(Wheels(w => w.brakeTorque), t => Assert.Equal(150f, t));
		Assert.True(Shown("BackLight"));
		Assert.False(Shown("ReverseLight"));
		Play("tap GameController RemoveBreak");
		Assert.All(Wheels(w => w.brakeTorque), t => Assert.Equal(0f, t));
		// Each L press toggles HeadLight.
		Play("key L");
		Assert.True(Shown("HeadLight"));
		Play("key L");
		Assert.False(Shown("HeadLight"));
	}

	[Fact]
	public void Steering_wheel_turns_the_front_wheels_only_while_steering_is_on()
	{
		Level(2);
		var car = Script<CarMoving>("Tow_Truck");
		// Before LiftFromStation, steering is off, so dragging the wheel leaves steer at 0.
		Play("press SteeringWheel", "move 400 110");
		Assert.Equal(0f, car.steer);
		Play("release", "tap GameController LiftFromStation", "press SteeringWheel", "move 400 110", "wait 0.1");
		// The drag turns SteeringWheel by -260 degrees about z. Steer is 260 / 30, about 8.67, and
		// the lifter wheel angle is 260 / 18, about 14.4.
		Assert.Equal(260f / 30f, car.steer, 3);
		Assert.Equal(Quaternion.Euler(0, 260f / 30f, 0).y, Obj("TowWheel1").transform.localRotation.y, 3);
		Assert.Equal(Quaternion.Euler(0, 0, -260f).z, Obj("SteeringWheel").transform.localRotation.z, 3);
		Assert.Equal(260f / 18f, Script<WheelCollider>("LifterWheel1").steerAngle, 3);
		// Releasing returns steer and the lifter wheel angle to 0.
		Play("release", "wait 0.1");
		Assert.Equal(0f, car.steer);
		Assert.Equal(0f, Script<WheelCollider>("LifterWheel1").steerAngle);

		Level(2);
		// With the inside camera on, steering still works and nothing prints an error.
		Play("tap GameController LiftFromStation", "tap CamButton IntercamEn", "press SteeringWheel", "move 400 110", "wait 0.1");
		Assert.Equal(260f / 30f, Script<CarMoving>("Tow_Truck").steer, 3);
		Assert.DoesNotContain("error:", All);
	}

	[Fact]
	public void Camera_button_cycles_the_follow_target_or_toggles_the_inside_camera()
	{
		Level(1);
		// On level 1 the button first shows the dashboard and looks toward InternalCamPoint, then
		// cycles to LeftCam, RightCam and Engine.
		Play("tap CamButton IntercamEn");
		Assert.True(Shown("Dashboard") && Faces("Main Camera", "InternalCamPoint"));
		Play("tap CamButton IntercamEn");
		Assert.True(!Shown("Dashboard") && Faces("Main Camera", "LeftCam"));
		Play("tap CamButton IntercamEn");
		Assert.True(Faces("Main Camera", "RightCam"));
		Play("tap CamButton IntercamEn");
		Assert.True(Faces("Main Camera", "Engine"));

		Level(2);
		// On level 2 the same button instead toggles TowInsideCamera against Main Camera.
		var inside = Script<Camera>("TowInsideCamera");
		Play("tap CamButton IntercamEn");
		Assert.True(inside.enabled);
		Assert.False(Shown("Main Camera"));
		Play("tap CamButton IntercamEn");
		Assert.False(inside.enabled);
		Assert.True(Shown("Main Camera"));
	}

	[Fact]
	public void Tow_truck_carries_both_cars_to_the_parking_on_level_1()
	{
		Level(1);
		Play("enter Car1LeftDoor Tow_Truck", "enter Car1RightDoor Tow_Truck", "tap LiftButtons animateup", "wait 1", "stay Car1 Tow_Truck");
		// Leaving by the main menu with Car1 loaded; on the level loaded again Car1 loads anew.
		Play("tap GameController pausebtnClicked", "tap GameController MainMenubtnClicked", "wait 2", "tap MainMenu PlayBtnClicked", "tap LevelMenu GetlevelSetImage LevelButton1", "wait 1");
		// After the reload, the whole load sequence must work again: the TowUp clip plays, and
		// towupanim is true a second later.
		Play("enter Car1LeftDoor Tow_Truck", "enter Car1RightDoor Tow_Truck", "tap LiftButtons animateup");
		Assert.True(Obj("TowLift").GetComponent<Animation>()["TowUp"].enabled);
		Play("wait 1");
		Assert.True(TowTruckAnim.towupanim);
		Play("stay Car1 Tow_Truck");
		Assert.Equal("Tow_Truck", Obj("Car1").transform.parent.name);
		// Each load raises the "cars" pref and hides the up button.
		Assert.Equal(1, PlayerPrefs.GetInt("cars"));
		Assert.False(Shown("up"));
		// Reaching the parking shows the down button. Lowering and staying there unparents Car1,
		// shows Car2 and up, and moves CarParking.
		Play("enter Car1 CarParking");
		Assert.True(Shown("down"));
		Play("tap LiftButtons animatedown", "wait 1", "stay Car1 CarParking");
		Assert.Null(Obj("Car1").transform.parent);
		Assert.True(Shown("Car2") && Shown("up"));
		Assert.Equal("(157.00, 2.00, 655.20)", Obj("CarParking").transform.position.ToString());

		// The second car follows the same route. The level completes on the stay at the parking,
		// not on lowering alone.
		Play("wait 2", "enter Car2LeftDoor Tow_Truck", "enter Car2RightDoor Tow_Truck", "tap LiftButtons animateup", "wait 1", "stay Car2 Tow_Truck");
		Assert.Equal(2, PlayerPrefs.GetInt("cars"));
		Play("enter Car2 CarParking", "tap LiftButtons animatedown", "wait 1");
		Assert.False(Shown("LevelComplete"));
		Play("stay Car2 CarParking");
		Assert.True(Shown("LevelComplete"));
	}

	[Fact]
	public void Lifter_plays_its_clips_lifts_cars_and_opens_the_plane()
	{
		Level(3);
		var clips = Script<Animation>("Lifter");
		// Successive taps play the up, Down and normal clips in turn. A first PlanArea entry opens
		// the plane, and a second leaves it not playing.
		Play("tap LiftButtons animateup");
		Assert.True(clips["up"].enabled);
		Play("wait 1", "tap LiftButtons animatedown");
		Assert.True(clips["Down"].enabled);
		Play("wait 1", "tap LiftButtons animatedown");
		Assert.True(clips["normal"].enabled);
		Play("wait 1", "enter Lifter PlanArea");
		Assert.True(Script<Animation>("AeroPlane")["open"].enabled);
		Play("wait 1", "enter Lifter PlanArea");
		Assert.False(Script<Animation>("AeroPlane").isPlaying);

		Play("enter Lifter Car1");
		Assert.True(LifterWorking.car1lifted);

		// On level 10, Car2 before Car1 raises Warning and leaves car1lifted false. Lifting Car1
		// then turns LifterArrow to CarParking.
		Level(10);
		Play("enter Lifter Car2");
		Assert.True(Shown("Warning"));
		Assert.False(LifterWorking.car1lifted);
		Play("enter Lifter Car1", "wait 0.1");
		Assert.True(Faces("LifterArrow", "CarParking"));
	}

	[Fact]
	public void Trailer_takes_both_cars_and_the_truck_completes_at_the_parking()
	{
		Level(3);
		// A lifted Car1 touching LifterTool points CarArrow at Trailer. Truck alone does not
		// attach it, because TrailerUpper must be touched first.
		Play("enter Lifter Car1", "enter Car1 LifterTool", "wait 0.1");
		Assert.True(Faces("CarArrow", "Trailer"));
		Play("enter Car1 Truck");
		Assert.Null(Obj("Car1").transform.parent);
		Play("enter Car1 TrailerUpper", "enter Car1 Truck");
		Assert.Equal("Trailer", Obj("Car1").transform.parent.name);
		Assert.True(Shown("Car2"));
		// A car on the trailer stays there when the lifter touches it again, and nothing prints an
		// error.
		Play("enter Lifter Car1");
		Assert.Equal("Trailer", Obj("Car1").transform.parent.name);
		Assert.DoesNotContain("error:", All);
		// The second trailer load sets loaded, hides Lifter and completes the level.
		Play("enter Car2 TrailerUpper", "enter Car2 Truck");
		Assert.True(CarworkingwithTrailer.loaded);
		Assert.False(Shown("Lifter"));
		Assert.True(Shown("LevelComplete"));

		// On level 1 the loaded truck completes only when it reaches CarParking.
		Level(1);
		Play("enter Car1 TrailerUpper", "enter Car1 Truck", "enter Car2 TrailerUpper", "enter Car2 Truck");
		Assert.False(Shown("LevelComplete"));
		Play("enter Truck CarParking");
		Assert.True(Shown("LevelComplete"));

		// Each outcome starts from a fresh level load: Body fails with the motor sound, AeroPlane
		// fails and ParkPoint1 completes.
		Level(1);
		Assert.Contains("sound CraneMotor", Play("enter Car1 Body"));
		Assert.True(Shown("LevelFail"));
		Level(1);
		Play("enter Car1 AeroPlane");
		Assert.True(Shown("LevelFail"));
		Level(1);
		Play("enter Car1 ParkPoint1");
		Assert.True(Shown("LevelComplete"));
	}

	[Fact]
	public void Lifted_cars_park_one_after_the_other_on_level_5()
	{
		Level(5);
		// An unlifted Car1 does not park. Once lifted it parks and the spot moves, and the second
		// parked car completes the level.
		Play("enter Car1 CarParking");
		Assert.False(CarParkingScript.parked);
		Play("enter Lifter Car1", "enter Car1 CarParking");
		Assert.True(CarParkingScript.parked);
		Assert.Equal("(-507.94, 5.36, 357.86)", Obj("CarParking").transform.position.ToString());
		Assert.False(Shown("LevelComplete"));
		Play("enter Lifter Car2", "enter Car2 CarParking");
		Assert.True(Shown("LevelComplete"));
	}

	[Fact]
	public void Pedal_vehicle_drives_brakes_reverses_and_stops_after_a_crash()
	{
		Level(3);
		// The second AudioSource on Lifter is the one whose pitch follows the gas.
		var engine = Obj("Lifter").GetComponents<AudioSource>()[1];
		// After 2.1 s, Gas gives 60 torque to wheels 3 and 4 only, rounded, and lifts the pitch
		// above 1.1.
		Play("wait 2.1", "press Gas", "wait 0.5");
		Assert.Equal("0 0 60 60", string.Join(" ", Wheels(w => (float)System.Math.Round(w.motorTorque), "LifterWheel")));
		Assert.True(engine.pitch > 1.1f);
		// Break sets 70 brake torque on all four lifter wheels.
		Play("release", "press Break");
		Assert.All(Wheels(w => w.brakeTorque, "LifterWheel"), t => Assert.Equal(70f, t, 3));
		// Pressing Gearlevel plays GearDownAnimation and reverses the drive, so Gas now gives -60.
		Play("release", "press Gearlevel", "release", "press Gas");
		Assert.True(Script<Animation>("Gearlevel")["GearDownAnimation"].enabled);
		Assert.Equal(-60f, Script<WheelCollider>("LifterWheel3").motorTorque, 3);
		Assert.Contains("sound Horn", Play("release", "press LifterHorn"));
		Play("release", "press up");
		Assert.True(Script<Animation>("Lifter")["up"].enabled);
		Play("release", "press cambutton");
		Assert.False(Script<Camera>("LifterCamera").enabled);

		// Hitting Obstacle plays Crash, and after it Gas gives no torque.
		Assert.Contains("sound Crash", Play("release", "enter Lifter Obstacle"));
		Play("press Gas", "wait 0.2");
		Assert.Equal(0f, Script<WheelCollider>("LifterWheel3").motorTorque);
	}
}
