/*
 * Checks the plug-in's Controller directly: for each tested skin ID it must give the same two
 * views in a fixed order, and both overlay images must be 64 by 32.
 */
using System.Drawing;
using Saitek.Helpers;
using Xunit;

namespace ThrottleQuadrant.Tests
{
	public class ControllerTests
	{
		[Theory]
		[InlineData(null)]
		[InlineData("2b9d5817-37df-47e1-a1f9-3186682b4263")]
		[InlineData("00000000-0000-0000-0000-000000000000")]
		public void ViewsGiveImageViewThenGridViewFallingBackToDefaultSkin(string skinID)
		{
			var Views = new Controller().Views(skinID);
			Assert.Equal(2, Views.Count);
			var BmpView = (ProfileView)Views[0];
			Assert.Equal("BmpView.dll", BmpView.ViewDll);
			Assert.Equal(Color.FromArgb(2, 4, 27), BmpView.BackColor);
			// The icon comes from the plug-in's embedded resource, so if it is missing, Icon is
			// null and this line throws instead of failing an assertion.
			Assert.Equal(16, BmpView.Icon.Width);
			Assert.Equal("GridPlusView.dll", ((ProfileView)Views[1]).ViewDll);
		}

		[Fact]
		public void OverlayImagesAreTheEmbeddedPictureForAnySkin()
		{
			var Device = new Controller();
			Assert.Equal(new Size(64, 32), Device.GetImage1(null).Size);
			Assert.Equal(new Size(64, 32), Device.GetImage2("00000000-0000-0000-0000-000000000000").Size);
		}
	}
}
