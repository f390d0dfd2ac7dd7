using UnityEngine;
using Xunit;

public class LevelPropsTests : Play
{
	[Fact]
	public void StreetLightBlinksOneSecondOnAndOneAndAHalfOff()
	{
		Host.Start("Level1");
		var light = Obj("StreetLight").GetComponent<LightManager>().yellowLight;
		Host.Wait(0.9f);
		Assert.False(light.activeSelf);
		Host.Wait(0.2f);
		Assert.True(light.activeSelf);
		Host.Wait(1f);
		Assert.False(light.activeSelf);
		Host.Wait(1.5f);
		Assert.True(light.activeSelf);
		NoErrors();
	}
}
