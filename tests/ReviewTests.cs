/*
 * Drives the review scene with typed clicks and checks, for each button, the printed OpenURL line,
 * the reviewed flag and the swap from the review layer to the level-accomplished layer; a tap away
 * from the buttons must print nothing.
 */
using System.Linq;
using Xunit;

/// <summary>The review layer's buttons: ReviewButton at screen (340, 360), FeedBack at (640, 360),
/// CloseButton at (940, 360).</summary>
public class ReviewTests : SceneTest
{
	[Theory]
	[InlineData("340 360", "OpenURL market://details?id=com.example.air.combat.shooting", true)]
	[InlineData("640 360", "OpenURL mailto:" + AGameUtils.FEEDBACK_MAIL, false)]
	[InlineData("940 360", null, false)]
	public void EachButtonHidesTheReviewLayerAndShowsLevelAccomplished(string point, string opened, bool reviewed)
	{
		// Reset the static flag first so that only this click can set it.
		Constants.isappreviewed = false;
		AppReviewLayerScript review = Run<AppReviewLayerScript>("review", "click " + point);
		// A null expectation means no OpenURL line at all, as for the close button.
		Assert.Equal(opened == null ? new string[0] : new[] { opened }, Printed().Where(line => line.StartsWith("OpenURL")));
		Assert.Equal(reviewed, Constants.isappreviewed);
		Assert.False(review.AppReviewLayer.activeSelf);
		Assert.True(review.LevelaccomplishedLayer.activeSelf);
	}

	[Fact]
	public void TapOnEmptyScreenChangesNothing()
	{
		AppReviewLayerScript review = Run<AppReviewLayerScript>("review", "click 640 660");
		Assert.Empty(Printed());
		Assert.True(review.AppReviewLayer.activeSelf);
		Assert.False(review.LevelaccomplishedLayer.activeSelf);
	}
}
