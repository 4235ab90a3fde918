/*
 * These tests feed command lines to a fresh Room the way the host does, then check fragments of
 * its state line. Each Run builds a new Room, which resets the shared scene, so earlier tests
 * leave nothing behind. The comma-locale runs repeat the same lines under de-DE to check how
 * parsing and formatting follow the current culture.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

// One class, so that the tests, which share Unity's global scene, never run in parallel.
public class HomeSwitchTests {
	// a new room, the lines typed into the host, then the room's state line
	static string Run(params string[] lines) {
		Room room = new Room();
		foreach (string line in lines) room.Line(line);
		// The trailing space lets every expected fragment end in a space, so "x=0.20 " cannot
		// match the start of a longer value and EndsWith can check the last field.
		return room.State() + " ";
	}

	// the same, on a device whose locale writes 0,5 for 0.5
	static string RunInCommaLocale(params string[] lines) {
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		try {
			return Run(lines);
		} finally {
			// Restored in finally, so an exception thrown from a Line does not leave later tests
			// running under de-DE.
			CultureInfo.CurrentCulture = culture;
		}
	}

	[Fact]
	public void KeysAndMessagesSwitchToOneCamera() {
		Assert.Contains("camera=Camera3 ", Run("key E"));
		Assert.Contains("camera=Camera2 ", Run("key E", "ChangeCameraColor Cam1"));
		Assert.Contains("camera=Camera1 ", Run("key E", "ChangeCameraColor Cam2"));
	}

	[Fact]
	public void OffsetPansTheCameraAShareEachFrame() {
		Assert.Contains("x=0.20 ", Run("SetCamOffset 1", "frames 1"));
		Assert.Contains("x=-0.20 ", Run("SetCamOffset left", "frames 1"));
	}

	[Theory]
	[InlineData("0.5", "RIGHT", "-0.20")]
	[InlineData("1", "RIGHT", "0.00")]
	[InlineData("0", "RIGHT", "-0.20")]
	[InlineData("0.5", "LEFT", "0.20")]
	[InlineData("0", "LEFT", "0.00")]
	[InlineData("1", "LEFT", "0.20")]
	public void SwipesMoveTheOffsetBetween0AndHalfAnd1(string offset, string swipe, string x) {
		// Only the decimal separator of x changes under de-DE, because State formats x in the
		// current culture.
		Assert.Contains("x=" + x + " ", Run("SetCamOffset " + offset, "SetSimulateCamOffset " + swipe, "frames 1"));
		Assert.Contains("x=" + x.Replace('.', ',') + " ", RunInCommaLocale("SetCamOffset " + offset, "SetSimulateCamOffset " + swipe, "frames 1"));
	}

	[Fact]
	public void RotationTurnsTheCubesWhileOn() {
		// 60 frames of 1/60 s make one second of turning, and the 60 frames with rotation off add
		// nothing, giving -10 about y. Assert.All then checks that the unreported second cube
		// turned as well.
		Assert.Contains("cube=(0,-10,0) ", Run("SetRotation yes", "frames 60", "SetRotation no", "frames 60"));
		Assert.All(GameObject.FindGameObjectsWithTag("CubeTag"), c => Assert.Equal(-10, c.transform.eulerAngles.y, 3));
	}

	[Fact]
	public void AccelTurnsItsCameraWithTheTiltUnlessSetAccelYes() {
		// Tilt (0.5,-0.2,0) held for one second at speed 10 turns (y, x, 0) by (-2, 5, 0). The
		// second run shows SetAccel yes alone leaves it still. The third shows tilt parsing
		// ignores the locale.
		Assert.Contains("accel=(-2,5,0) ", Run("SetAccel yes", "SetAccel on", "tilt 0.5 -0.2 0", "frames 60"));
		Assert.Contains("accel=(0,0,0) ", Run("SetAccel yes", "tilt 0.5 -0.2 0", "frames 60"));
		Assert.Contains("accel=(-2,5,0) ", RunInCommaLocale("SetAccel on", "tilt 0.5 -0.2 0", "frames 60"));
	}

	[Fact]
	public void AsteroidsAndSparksShowOnlyWithYes() {
		Assert.Contains("aster=off spark=off ", Run("SetAster no", "SetSpark no"));
		Assert.Contains("aster=on spark=on ", Run("SetAster no", "SetSpark no", "SetAster yes", "SetSpark yes"));
	}

	[Theory]
	[InlineData("ChangeWallColor", "Green", "wall=green")]
	[InlineData("ChangeFloorColor", "Check1", "floor=check1")]
	[InlineData("ChangeBedColor", "Bed2", "bed=bed2")]
	[InlineData("ChangeChairColor", "Chair1", "chair=chair1")]
	[InlineData("ChangeDoorColor", "Door2", "door=door2")]
	[InlineData("ChangeRightColor", "Pic3", "right=pic3")]
	[InlineData("ChangeLeftColor", "Pic7", "left=pic7")]
	public void OptionsRetextureTheRoomAndOthersLeaveIt(string method, string option, string texture) {
		// The later Purple message must leave the first texture unchanged.
		Assert.Contains(texture + " ", Run(method + " " + option, method + " Purple"));
	}

	[Fact]
	public void TouchPointIsShownFromTheTop() {
		// On the 800-pixel screen set by Room, y=300 is shown as 800-300=500.
		Assert.EndsWith("touch=(120,500) ", Run("SendTouchXY 120,300"));
		Assert.EndsWith("touch=(120,500) ", RunInCommaLocale("SendTouchXY 120.0,300.0"));
		Room room = new Room();
		// Has no assertion: the test passes as long as a touch with touchCoord cleared does not
		// throw.
		room.home.touchCoord = null;
		room.Line("SendTouchXY 120,300");
	}
}
