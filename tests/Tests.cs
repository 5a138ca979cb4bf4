/*
 * xUnit tests that rebuild the example scene and advance the stub frame loop in fixed 0.02 s
 * steps. They check each script's visible effect: the pointer's height, the arrow renderer, the
 * cart body's kinematic flag, and the intro's canvas and camera.
 */
using UnityEngine;
using Xunit;
using ZenFulcrum.Track;

public class Jobs
{
	static Example Scene()
	{
		// Clearing is needed because every GameObject joins this static list, so objects from
		// earlier tests would keep updating and be found by tag. Time.time and GameObject.tags are
		// not reset.
		Engine.scene.Clear();
		return new Example();
	}

	[Fact]
	public void PointerEasesTowardFinalThenTurnsBack()
	{
		var pointer = Scene().pointer.transform;
		Engine.Play(0.5f);
		float up = pointer.position.y;
		Assert.InRange(up, 0.1f, 0.9f);
		Engine.Play(0.5f);
		Assert.InRange(pointer.position.y, 0.01f, up - 0.05f);
	}

	[Fact]
	public void LookAtAimsAtNearestTaggedOrHidesArrow()
	{
		var look = Scene().look;
		var arrow = look.arrow.GetComponent<MeshRenderer>();
		// The stub throws for an undefined tag, so this passes only if lookAt handles that throw
		// and hides the arrow.
		look.tagg = "Undefined";
		Engine.Play(0.02f);
		Assert.False(arrow.enabled);
		look.tagg = "Enemy";
		arrow.enabled = true;
		Engine.Play(0.02f);
		Assert.False(arrow.enabled);
		var near = new GameObject { tag = "Enemy" };
		near.transform.position = new Vector3(0, 3, 0);
		new GameObject { tag = "Enemy" }.transform.position = new Vector3(0, 0, 9);
		new GameObject { tag = "Enemy" }.transform.position = new Vector3(5, 0, 0);
		// The look object sits at the origin, so the squared distances are 9, 81 and 25, and
		// (0,3,0) is the nearest.
		Engine.Play(0.02f);
		Assert.True(arrow.enabled);
		Assert.Equal(near.transform.position, look.transform.lookedAt);
	}

	[Fact]
	public void CartFreezerReleasesCartsOnUnlockTrackOnce()
	{
		var freezer = Scene().freezer;
		var body = freezer.cartsToFreeze[0].GetComponent<Rigidbody>();
		freezer.unlockCar.CurrentTrack = new GameObject().AddComponent<Track>();
		Engine.Play(0.1f);
		Assert.True(body.isKinematic);
		freezer.unlockCar.CurrentTrack = freezer.unlockPoint;
		Engine.Play(0.02f);
		Assert.False(body.isKinematic);
		Assert.False(freezer.enabled);
	}

	[Fact]
	public void IntroPlaysSixSecondsOnFirstLoadOnly()
	{
		// The static flag is reset so the first Scene() counts as a first load; the second Scene()
		// below, built without resetting it, is expected to skip the intro.
		vidmngr.vid = false;
		var intro = Scene().intro;
		Engine.Play(5.9f);
		Assert.False(intro.mainCanvas.activeSelf);
		Assert.True(intro.maincam.activeSelf);
		Engine.Play(0.2f);
		Assert.True(intro.mainCanvas.activeSelf);
		Assert.False(intro.maincam.activeSelf);
		intro = Scene().intro;
		Engine.Play(0.02f);
		Assert.True(intro.mainCanvas.activeSelf);
		Assert.False(intro.maincam.activeSelf);
	}
}
