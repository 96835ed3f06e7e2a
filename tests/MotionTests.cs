/*
 * Checks motion frame by frame: the collision mover's printed positions, the path mover reaching
 * every waypoint in order, and the deer reaching their points. Run without commands only builds
 * the scene and sends the quit, so the tests then call Engine.Frame themselves, each frame 1/60 s
 * at time scale 1.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MotionTests : SceneTest
{
	[Fact]
	public void MoverAdvancesAUnitAFrameUntilTheWallHoldsIt()
	{
		Run<CollisionScript>("collision", "wait 0.5");
		// Half a second is 30 frames. Frame n prints (min(n, 5), 0, 0): one unit a frame until x =
		// 5, then the mover holds there.
		Assert.Equal(Enumerable.Range(0, 30).Select(frame => $"({Math.Min(frame, 5)}.0, 0.0, 0.0)"), Printed());
	}

	[Fact]
	public void PathMoverPassesEachWaypointInOrderAndEndsOnTheLast()
	{
		CustomPath mover = Run<CustomPath>("path");
		Transform path = mover.pathObject.transform;
		int reached = 0;
		for (int frame = 0; frame < 600; frame++)
		{
			Engine.Frame();
			// A waypoint counts only once the earlier ones have counted, and only when the mover
			// comes within 0.7 units of it.
			if (reached < path.childCount && Vector3.Distance(mover.transform.position, path.GetChild(reached).position) < 0.7f) reached++;
		}
		Assert.Equal(4, reached);
		Assert.Equal(0, Vector3.Distance(mover.transform.position, path.GetChild(3).position));
	}

	[Fact]
	public void DeerStopAnimatingAndWalkToTheirPointsAtTwoUnitsASecond()
	{
		DeerMovementScript herd = Run<DeerMovementScript>("deer");
		float[] distance = herd.deers.Select((deer, i) => Vector3.Distance(deer.position, herd.movePos[i])).ToArray();
		float[] arrival = new float[3];
		for (int frame = 1; frame <= 600; frame++)
		{
			Engine.Frame();
			for (int i = 0; i < 3; i++)
				if (arrival[i] == 0 && Vector3.Distance(herd.deers[i].position, herd.movePos[i]) == 0) arrival[i] = frame / 60f;
		}
		for (int i = 0; i < 3; i++)
		{
			Assert.True(herd.deers[i].gameObject.rigidbody.isKinematic);
			Assert.False(herd.deers[i].GetChild(0).animation.isPlaying);
			// At 2 units a second, Deer2's 10 units take 5 s, so it must arrive between 5 s and
			// 5.05 s.
			Assert.InRange(arrival[i], distance[i] / 2, distance[i] / 2 + 0.05f);
		}
	}
}
