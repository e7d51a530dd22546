/*
 * Checks the Utils scaling: 400 of 800 is half the screen width, and 120 of 480 is a quarter of
 * its height.
 */
using UnityEngine;
using Xunit;

public class UtilsTests
{
	[Fact]
	public void Scales_an_800_by_480_layout_to_the_screen()
	{
		Assert.Equal(Screen.width / 2f, Utils.getX(400), 3);
		Assert.Equal(Screen.height / 4f, Utils.getY(120), 3);
		Assert.Equal(Utils.getX(70), Utils.percX(70), 3);
		Assert.Equal(Utils.getY(70), Utils.percY(70), 3);
	}
}
