// Stand-in for the analytics service: it prints each session start and end and knows whether a
// session is open.
using UnityEngine;

public static class Analytics
{
	public static bool sessionOpen;

	public static void startSession()
	{
		sessionOpen = true;
		Debug.Log("Analytics session started");
	}

	public static void endSession()
	{
		sessionOpen = false;
		Debug.Log("Analytics session ended");
	}
}
