/*
 * Starts level scenes through the test host, advances game time in set steps, and checks the props
 * the level scripts drive: a blinking street light, turning rotors, a typed subtitle, a boss that
 * goes away at the helicopter door, timed scene effects, and objects that outlive a scene load.
 * Each check falls just after the moment its script is expected to switch. Most tests end with
 * NoErrors, so any logged script exception also fails the test.
 */
using UnityEngine;
using Xunit;

public class LevelPropsTests : Play
{
	[Fact]
	public void StreetLightBlinksOneSecondOnAndOneAndAHalfOff()
	{
		Host.Start("Level1");
		var light = Obj("StreetLight").GetComponent<LightManager>().yellowLight;
		// The checks sit just either side of each switch: off at 0.9 s, on at 1.1 s, off again at
		// 2.1 s after one second on, then on at 3.6 s after 1.5 s off.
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

	[Fact]
	public void HeliLevelPropsTurnTypeAndHideTheBoss()
	{
		// The preference is set before the scene starts so the level scripts can read it at load;
		// the volume check below expects the helicopter sound to take the 0.5.
		PlayerPrefs.SetFloat("sound", 0.5f);
		Host.Start("Level3");
		var rotor = Obj("Rotor").transform;
		var tail = Obj("TailRotor").transform;
		Quaternion rotorBefore = rotor.rotation, tailBefore = tail.rotation;
		Host.Wait(2f);
		Assert.NotEqual(rotorBefore.y, rotor.rotation.y);
		Assert.NotEqual(tailBefore.z, tail.rotation.z);
		Assert.Equal(0.5f, Obj("HeliSound").GetComponent<AudioSource>().volume);
		var subtitle = Obj("Subtitle").GetComponent<TyperEffectLevel3>();
		Assert.Equal(subtitle.message, subtitle.AllText.text);
		// Putting the boss at the door's position makes their distance zero, so the engine's
		// sphere test sees an overlap within the 0.1 s wait, which at 0.02 s per fixed step gives
		// five steps.
		Obj("Boss").transform.position = Obj("HeliDoor").transform.position;
		Host.Wait(0.1f);
		Assert.Null(Obj("Boss"));
		NoErrors();
	}

	[Fact]
	public void SceneEffectsSwitchOnTime()
	{
		Host.Start("Level4");
		var corpse = Obj("Corpse").GetComponent<Animation>();
		Assert.Equal("Die", corpse.playing);
		Assert.Equal(0.5f, corpse["Die"].speed);
		Assert.Equal(WrapMode.Once, corpse["Die"].wrapMode);
		Assert.Null(Obj("Casing").transform.parent);
		var projector = Obj("ShadowProjector").GetComponent<Projector>();
		var wheel = Obj("RightTyre").transform;
		Quaternion wheelBefore = wheel.localRotation;
		Host.Wait(0.6f);
		Assert.True(projector.enabled);
		Assert.NotEqual(wheelBefore.x, wheel.localRotation.x);
		Assert.True(Obj("Smoke").GetComponent<ParticleEmitter>().emit);
		Host.Wait(1f);
		Assert.False(Obj("Smoke").GetComponent<ParticleEmitter>().emit);
		NoErrors();
	}

	[Fact]
	public void KeptObjectsOutliveTheLoadAndLoaderStartsLevelOne()
	{
		Host.Start("Level1");
		Host.Click("Environment/eng.loadlevel2");
		Assert.Equal("Level2", Application.loadedLevelName);
		// Environment must survive the load into Level2, so it has to be kept across scene loads.
		Assert.NotNull(Obj("Environment"));
		Host.Start("Menu");
		// The loader is added by hand after Menu has loaded and is expected to request Level1,
		// which the engine loads at the end of a frame during the wait.
		new GameObject("Loader").AddComponent<loadscript>();
		Host.Wait(0.1f);
		Assert.Equal("Level1", Application.loadedLevelName);
	}
}
