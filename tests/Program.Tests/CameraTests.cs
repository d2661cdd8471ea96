/*
 * Tests camera control by running Play through Igra.Brez with a script name and action tokens such
 * as place, drag, tap, pinch, click, call, set and wait. After each run it reads what the run left
 * behind in globalne, in kam0Mov's transform and in scene objects. Every assertion reads static
 * state once the run has returned, so the tests rely on runs never overlapping. The assembly-wide
 * setting in Igra.cs that turns off test parallelization provides this. Some tests repeat one
 * setup prefix with different endings to compare the state at two points.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>Turning kam0Mov around the centre with the mouse or fingers, and picking a new centre.</summary>
public class CameraTests
{
	static Transform Kam => globalne.kam0Mov.transform;

	/// <summary>
	/// Passes when the two points are within 0.05 units. The message shows both vectors so a
	/// failure reports the actual position.
	/// </summary>
	static void Blizu(Vector3 pricakovano, Vector3 dejansko)
	{
		Assert.True((pricakovano - dejansko).magnitude < 0.05f, $"expected {pricakovano}, got {dejansko}");
	}

	/// <summary>
	/// Reads the component named "Halo" as a Behaviour and returns its enabled flag. The named
	/// object must exist in the scene.
	/// </summary>
	static bool Halo(string ime) => ((Behaviour)GameObject.Find(ime).GetComponent("Halo")).enabled;

	[Fact]
	public void PinchZoomCenterSelectDragTurnsAroundTheCentreAtTheSameDistance()
	{
		// Start looks from +x at cen0 (yaw 270); 100 px right is 22 degrees more yaw.
		Igra.Brez("pinchZoomCenterSelect", "place", "cen0", "0", "0", "0", "place", "kam0Mov", "50", "0", "0", "drag", "100", "0", "10");
		// The expected yaw is the starting 270 plus the drag's 22: 270 + 22 = 292.
		Assert.Equal(292f, Kam.rotation.eulerAngles.y, 1);
		// The camera began at (50, 0, 0), 50 units from cen0 at the origin. The orbit must keep
		// that distance.
		Assert.Equal(50f, Kam.position.magnitude, 2);
		// Stepping 50 units along forward from the camera must land on the origin, so the camera
		// still looks at the centre.
		Blizu(new Vector3(0, 0, 0), Kam.position + Kam.forward * 50);
		Assert.Equal(50f, globalne.pinchzoomDist, 2);
	}

	[Fact]
	public void PinchZoomCenterSelectCentrePickTurnsToTheObjectInHalfASecond()
	{
		var izpis = Igra.Brez("pinchZoomCenterSelect", "place", "cen0", "0", "0", "0", "place", "kam0Mov", "0", "0", "-50",
			"place", "Sphere1", "10", "0", "0", "click", "ctr", "tap", "Sphere1", "wait", "1");
		// A 3-second run prints 180 frames (see StartTests), which is 60 frames a second. Half a
		// second of travel is therefore 30 transloop lines, even though the run waits a full
		// second.
		Assert.Equal(30, Regex.Matches(izpis, "transloop").Count);
		Assert.Equal("Sphere1", globalne.centerTrenutni.name);
		Assert.False(globalne.actCamPotuje);
		// Direction from the camera (0, 0, -50) to Sphere1 (10, 0, 0) is (10, 0, 50). The final
		// rotation must face it to within 0.1 degrees.
		Assert.True(Quaternion.Angle(Quaternion.LookRotation(new Vector3(10, 0, 50)), Kam.rotation) < 0.1f);
		// The pick only turns the camera and never moves it.
		Blizu(new Vector3(0, 0, -50), Kam.position);
	}

	[Fact]
	public void PinchZoomCenterSelectCentrePickOfAnObjectWithoutAHaloTurnsAndFreesTheCamera()
	{
		// "primitive" adds an object named Krogla. According to the test name, it has no halo, and
		// it is still picked and faced like Sphere1.
		Igra.Brez("pinchZoomCenterSelect", "place", "cen0", "0", "0", "0", "place", "kam0Mov", "0", "0", "-50",
			"primitive", "Krogla", "place", "Krogla", "10", "0", "0", "click", "ctr", "tap", "Krogla", "wait", "1");
		Assert.Equal("Krogla", globalne.centerTrenutni.name);
		Assert.False(globalne.actCamPotuje);
		Assert.True(Quaternion.Angle(Quaternion.LookRotation(new Vector3(10, 0, 50)), Kam.rotation) < 0.1f);
	}

	[Fact]
	public void PinchZoomCenterSelectDragAfterAPickTurnsAroundTheNewCentreFromWhereTheCameraIs()
	{
		var pot = new[] { "pinchZoomCenterSelect", "place", "cen0", "10", "0", "5", "place", "kam0Mov", "50", "0", "-25",
			"place", "Sphere1", "20", "5", "20", "click", "ctr", "tap", "Sphere1", "wait", "1" };
		// Direction from kam0Mov (50, 0, -25) to Sphere1 (20, 5, 20) is (-30, 5, 45).
		var proti = Quaternion.LookRotation(new Vector3(-30, 5, 45));
		// A drag of 0 by 0 over one frame does not rotate the camera. It shows the state right
		// after the pick: position unchanged and facing Sphere1.
		Igra.Brez([.. pot, "drag", "0", "0", "1"]);
		Blizu(new Vector3(50, 0, -25), Kam.position);
		Assert.True(Quaternion.Angle(proti, Kam.rotation) < 0.1f);

		// 100 px right is 22 degrees more yaw, at the same distance from Sphere1
		Igra.Brez([.. pot, "drag", "100", "0", "10"]);
		Assert.True(Quaternion.Angle(proti * Quaternion.Euler(0, 22, 0), Kam.rotation) < 0.1f);
		// The orbit keeps the picked distance |(-30, 5, 45)| = sqrt(2950), about 54.31, to
		// Sphere1. It does not keep the distance to cen0.
		Assert.Equal(new Vector3(-30, 5, 45).magnitude, (new Vector3(20, 5, 20) - Kam.position).magnitude, 2);
	}

	[Fact]
	public void PinchZoomCenterSelectShowsAndHidesTheCommentAndThePicture()
	{
		// The drawn output escapes label newlines as \n, so button labels are written here with a
		// doubled backslash.
		var pokazano = Igra.Brez("pinchZoomCenterSelect", "click", "show\\ntext", "click", "show\\npicture");
		Assert.Contains("button \"hide\\ntext\"", pokazano);
		Assert.Contains("texture \"infoSlika0\"", pokazano);
		var skrito = Igra.Brez("pinchZoomCenterSelect", "click", "show\\ntext", "click", "show\\npicture", "click", "hide\\ntext", "click", "hide\\npicture");
		Assert.Contains("button \"show\\ntext\"", skrito);
		Assert.DoesNotContain("infoSlika0", skrito);
		Assert.DoesNotContain("aaaa", skrito);
	}

	[Fact]
	public void CenterSelect0ShowsTheHalosAndTurnsToTheTappedSphere()
	{
		// A tap without the button puts the halos out; the button lights them.
		Igra.Brez("CenterSelect0", "place", "kam0Mov", "0", "0", "-50", "place", "Sphere1", "10", "0", "0", "tap", "Sphere1", "call", "gumbCenterSelectUkaz");
		// Right after the button call, all three spheres' halos are lit, even though a tap came
		// first.
		Assert.True(Halo("Sphere1") && Halo("Sphere2") && Halo("Sphere3"));
		Igra.Brez("CenterSelect0", "place", "kam0Mov", "0", "0", "-50", "place", "Sphere2", "-10", "0", "0", "call", "gumbCenterSelectUkaz", "tap", "Sphere2", "wait", "0.5");
		Assert.Equal("Sphere2", globalne.centerTrenutni.name);
		Assert.True(Quaternion.Angle(Quaternion.LookRotation(new Vector3(-10, 0, 50)), Kam.rotation) < 0.1f);
		Blizu(new Vector3(0, 0, -50), Kam.position);
		// The picked sphere's halo goes out once it becomes the centre.
		Assert.False(Halo("Sphere2"));
		Assert.True(globalne.pnchZoomPrvi);
	}

	[Fact]
	public void CenterSelect0TapWhileTheAnimatedCameraIsInUseDoesNothing()
	{
		// With animKamVuporabi raised, the button and tap leave the centre at cen0 and the
		// rotation at identity.
		Igra.Brez("CenterSelect0", "place", "kam0Mov", "0", "0", "-50", "place", "Sphere1", "10", "0", "0", "set", "animKamVuporabi", "true",
			"call", "gumbCenterSelectUkaz", "tap", "Sphere1", "wait", "1");
		Assert.Equal("cen0", globalne.centerTrenutni.name);
		Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, Kam.rotation), 2);
	}

	[Theory]
	[InlineData("pinchZoom0prej", 30, 30)]
	[InlineData("pinchZoom0prej", 2000, 1000)]
	[InlineData("pzMouse1predKrajsanjem", 30, 30)]
	[InlineData("pzMouse1predKrajsanjem", 2000, 1000)]
	public void DragSetsPinchzoomDistWithinItsLimits(string skripta, float z, float razdalja)
	{
		// The camera starts z units in front of cen0, so the drag begins at distance z. At 30 the
		// distance is kept; at 2000 it is clamped to 1000.
		var izpis = Igra.Brez(skripta, "place", "cen0", "0", "0", "0", "place", "kam0Mov", "0", "0", "-" + z, "drag", "50", "20", "5");
		Assert.Equal(razdalja, globalne.pinchzoomDist, 2);
		// The value is also printed as a "pinchzoomDist: " line in the output.
		Assert.Contains("pinchzoomDist: " + razdalja, izpis);
	}

	[Fact]
	public void PinchZoom0prejDragTurnsAroundTheCentreAtTheSameDistance()
	{
		// 100 px right is 22 degrees more yaw, as in pinchZoomCenterSelect.
		Igra.Brez("pinchZoom0prej", "place", "cen0", "0", "0", "0", "place", "kam0Mov", "0", "0", "-50", "drag", "100", "0", "10");
		// Here the camera starts at (0, 0, -50) facing +z, at yaw 0. So the same drag yields
		// exactly 22.
		Assert.Equal(22f, Kam.rotation.eulerAngles.y, 1);
		Assert.Equal(50f, Kam.position.magnitude, 2);
		Blizu(new Vector3(0, 0, 0), Kam.position + Kam.forward * 50);
	}

	[Fact]
	public void PinchZoom0prejOnATabletPinchesAndEscapeQuits()
	{
		// Apart by 100 px in 10 frames: each frame's fingers move 10 px apart, 5 closer.
		Igra.Brez("pinchZoom0prej", "set", "platformIpad", "true", "place", "kam0Mov", "0", "0", "-80", "pinch", "100", "10");
		Assert.Equal(30f, globalne.pinchzoomDist, 2);
		Blizu(new Vector3(0, 0, -30), Kam.position);
		// Escape ends the run within 2 frames, although the script asks to wait a second.
		var izpis = Igra.Brez("pinchZoom0prej", "set", "platformIpad", "true", "key", "Escape", "wait", "1");
		Assert.Contains("Application.Quit", izpis);
		Assert.Contains("frames: 2,", izpis);
	}

	[Fact]
	public void PzMouse1DragPutsTheCameraAtItsPointKeepingTheRotation()
	{
		// Two scripts joined by a comma run together. pzMouse1 moves the camera to its own point,
		// while the yaw still ends at pinchZoomCenterSelect's 292.
		Igra.Brez("pinchZoomCenterSelect,pzMouse1", "place", "cen0", "0", "0", "0", "place", "kam0Mov", "50", "0", "0", "drag", "100", "0", "10");
		Blizu(new Vector3(-20.2f, 82.9f, -143.2f), Kam.position);
		Assert.Equal(292f, Kam.rotation.eulerAngles.y, 1);
	}

	[Theory]
	[InlineData("pinchZoomCenterSelect", 735)]
	[InlineData("pzMouse1", 725)]
	[InlineData("pinchZoom0prej", 725)]
	public void DragOverTheButtonsMovesNothing(string skripta, float y)
	{
		// The trailing 640 and y put the drag where each script's buttons are, and the threshold y
		// differs by script. The camera must stay at (50, 0, 0), and no misemulRot line may be
		// printed.
		var izpis = Igra.Brez(skripta, "place", "cen0", "0", "0", "0", "place", "kam0Mov", "50", "0", "0", "drag", "100", "50", "10", "640", "" + y);
		Blizu(new Vector3(50, 0, 0), Kam.position);
		Assert.DoesNotContain("misemulRot", izpis);
	}
}
