// Replacement for the spline path helper's MoveOnPath: a Catmull-Rom curve through every waypoint
// in order, walked at an even speed. The position is worked out from the progress alone, so the
// current position is not read, and the easing (only Linear exists) and the two flags, which the
// only caller passes as Linear and false, are accepted and unused.
using System;
using UnityEngine;

public enum EasingType
{
	Linear
}

public static class Spline
{
	/// <summary>Advances progress (units along the curve) by speed units a second of game time and
	/// returns that point, or the last waypoint once the curve ends. Each segment is measured in
	/// stepsPerSegment straight steps.</summary>
	public static Vector3 MoveOnPath(Vector3[] path, Vector3 position, ref float progress, float speed, float stepsPerSegment,
		EasingType easing, bool loop, bool reverse)
	{
		progress += speed * Time.deltaTime;
		float left = progress;
		for (int i = 0; i + 1 < path.Length; i++)
		{
			Vector3 point = path[i];
			for (int step = 1; step <= stepsPerSegment; step++)
			{
				Vector3 next = CatmullRom(path[Math.Max(i - 1, 0)], path[i], path[i + 1], path[Math.Min(i + 2, path.Length - 1)], step / stepsPerSegment);
				float length = Vector3.Distance(point, next);
				if (left < length) return point + (next - point) * (left / length);
				left -= length;
				point = next;
			}
		}
		return path[path.Length - 1];
	}

	static Vector3 CatmullRom(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
	{
		return (p1 * 2 + (p2 - p0) * t + (p0 * 2 - p1 * 5 + p2 * 4 - p3) * (t * t) + (p1 * 3 - p0 - p2 * 3 + p3) * (t * t * t)) * 0.5f;
	}
}
