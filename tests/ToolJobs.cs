/*
 * Checks the camera and input helper scripts and the level scoring. Each test builds objects in
 * the harness, feeds touches or mouse state, and advances frames. It then reads transforms, the
 * camera's field of view, GUI labels or the computed score.
 */
using UnityEngine;
using Xunit;

public class ToolJobs : GameTest
{
	static Camera MakeCamera()
	{
		var cam = Scenes.Make("Main Camera", tag: "MainCamera");
		cam.transform.position = new Vector3(0, 0, -10);
		return cam.AddComponent<Camera>();
	}

	[Fact]
	public void Pinch_zoom_drag_camera_limits_and_distance_to_the_target()
	{
		Camera cam = null;
		Engine.Build(() => cam = MakeCamera());
		cam.gameObject.AddComponent<PinchZoom>();
		// The earlier touch positions (position minus delta) are 5 and 25, 20 apart, and now 30
		// apart. The test expects this spread to set fieldOfView to 55.
		Input.SetTouches(new Touch(new Vector2(0, 0), TouchPhase.Moved, new Vector2(-5, 0)), new Touch(new Vector2(30, 0), TouchPhase.Moved, new Vector2(5, 0)));
		Engine.Frame();
		Assert.Equal(55, cam.fieldOfView);

		cam.gameObject.AddComponent<ClickAndDrag>();
		var box = Scenes.Button("Box", tag: "Draggable");
		Vector3 from = box.transform.position;
		Input.SetMouse(from, true);
		Engine.Frame();
		Input.SetMouse(from + new Vector3(4, 1, 0), false);
		Engine.Frame();
		Assert.Equal(from.x + 4, box.transform.position.x);
		Assert.Equal(from.z, box.transform.position.z);
		// The extra flag releases the mouse over the box. The following move back to from leaves x
		// at from.x + 4, while z ends at 0.
		Input.SetMouse(from + new Vector3(4, 1, 0), false, true);
		Engine.Frame();
		Input.SetMouse(from, false);
		Engine.Frame();
		Assert.Equal(from.x + 4, box.transform.position.x);
		Assert.Equal(0, box.transform.position.z);

		var limited = Scenes.Make("Limited", x: 25, y: -30);
		limited.AddComponent<LimitCamera>();
		Engine.Frame();
		// Starting at (25, -30), the object is expected at (10, -10, 0). Both sides go through
		// Vector3.ToString, so they match at its printed precision.
		Assert.Equal(new Vector3(10, -10, 0).ToString(), limited.transform.position.ToString());

		var target = Scenes.Make("Target", x: 5);
		target.AddComponent<BoxCollider>();
		var head = Scenes.Make("Head");
		head.AddComponent<Rigidbody2D>();
		head.AddComponent<RaycastEnemy>().target = target.transform;
		Engine.Frame();
		// With a unit box collider centred at x = 5 and the head at the origin, the ray reaches
		// the near face at 4.5, and that is the label drawn.
		Assert.Contains("4.5", GUI.Labels);
	}

	[Fact]
	public void The_level_score_adds_a_share_per_star_and_takes_one_per_lost_life()
	{
		var logic = Scenes.Make("Score").AddComponent<ScoringLogic>();
		logic.coinCollected = 12;
		logic.coinPrice = 10;
		logic.starCollected = 3;
		logic.lostLives = 2;
		// Two frames run before levelScore is read.
		Engine.Frame();
		Engine.Frame();
		// 12 coins at price 10 give 120. Three stars add 3 × 12 and two lost lives take 2 × 12, so
		// the expected score is 132.
		Assert.Equal(120 + 3 * 12 - 2 * 12, logic.levelScore);
	}
}
