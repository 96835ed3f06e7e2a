using UnityEngine;

/// <summary>
/// Scales lengths laid out for the design resolution to the device's screen.
/// </summary>
public class Utils
{
	public const float DESIGN_WIDTH = 800f;
	public const float DESIGN_HEIGHT = 480f;

	public static float getX(float x)
	{
		return x * Screen.width / DESIGN_WIDTH;
	}

	public static float getY(float y)
	{
		return y * Screen.height / DESIGN_HEIGHT;
	}
}
