// Replacement for the iTween tween plug-in, with only MoveTo: a component on the target that moves
// it in a straight line from where it is to the position over the given seconds of game time and
// lands exactly on it. A new move of the same object replaces the running one. The only ease type
// is linear, so "easetype" changes nothing.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear
	}

	Vector3 from, to;
	float time, elapsed;
	bool moving;

	/// <summary>A table from alternating names and values.</summary>
	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>Reads "position" and "time".</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		MoveTo(target, (Vector3)args["position"], (float)args["time"]);
	}

	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.from = target.transform.position;
		tween.to = position;
		tween.time = time;
		tween.elapsed = 0;
		tween.moving = true;
	}

	void Update()
	{
		if (!moving) return;
		elapsed += Time.deltaTime;
		moving = elapsed < time;
		transform.position = moving ? from + (to - from) * (elapsed / time) : to;
	}
}
