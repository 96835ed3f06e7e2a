/*
 * One frame of the gui scene, since "wait 0.02" rounds to a single frame, must print exactly two
 * DrawTexture lines, scaled to the 1280 by 720 screen.
 */
using Xunit;

public class GuiTests : SceneTest
{
	[Fact]
	public void DemoDrawsBothTexturesScaledFromTheDesignResolution()
	{
		Run<Demo>("gui", "wait 0.02");
		Assert.Equal(new[]
		{
			"DrawTexture Background (x:0.00, y:0.00, width:1280.00, height:720.00)",
			"DrawTexture Button (x:128.00, y:0.00, width:160.00, height:75.00)"
		}, Printed());
	}
}
