using UnityEngine;

/// <summary>
/// Store page, feedback mail and analytics session calls shared by the game's scenes.
/// </summary>
public class AGameUtils
{
	public const string FEEDBACK_MAIL = "feedback@example.com";

	public static void rateUsLink()
	{
		Application.OpenURL("market://details?id=" + Constants.GAME_PACKAGE_NAME);
	}

	public static void SendFeedbackMail()
	{
		Application.OpenURL("mailto:" + FEEDBACK_MAIL);
	}

	public static void initAnalytics()
	{
		Analytics.startSession();
	}

	public static void closeAnalytics()
	{
		Analytics.endSession();
	}
}
