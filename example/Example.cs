// Example scene: does Unity's part for the four scripts: builds the objects, wires the fields a scene sets, plays frames.
using System;
using UnityEngine;
using Valrito;
using ZenFulcrum.Track;

public class Example
{
	public Pointer pointer;
	public vidmngr intro;
	public lookAt look;
	public CartFreezer freezer;

	/// <summary>
	/// Each component gets its own new GameObject, which joins Engine.scene when constructed, so
	/// frames update them in this order.
	/// </summary>
	public Example()
	{
		pointer = new GameObject().AddComponent<Pointer>();
		pointer.finalPosition = new Vector3(0, 1, 0);
		intro = new GameObject().AddComponent<vidmngr>();
		intro.mainCanvas = new GameObject();
		intro.maincam = new GameObject();
		// The tag must be registered before any lookup, because the stub's FindGameObjectsWithTag
		// throws for tags not in this set.
		GameObject.tags.Add("Enemy");
		look = new GameObject().AddComponent<lookAt>();
		look.arrow = new GameObject();
		look.arrow.AddComponent<MeshRenderer>();
		var cart = new GameObject();
		// The Rigidbody is on the same GameObject as the TrackCart added below, so
		// cartsToFreeze[0].GetComponent<Rigidbody>() finds it.
		cart.AddComponent<Rigidbody>();
		freezer = new GameObject().AddComponent<CartFreezer>();
		freezer.cartsToFreeze = new[] { cart.AddComponent<TrackCart>() };
		freezer.unlockCar = new GameObject().AddComponent<TrackCart>();
		freezer.unlockPoint = new GameObject().AddComponent<Track>();
	}

	static void Main()
	{
		var scene = new Example();
		// Each pass plays 1 second (50 frames of 0.02 s) and then prints the state. An Enemy
		// appears before the third second, and the unlock car reaches the unlock track before the
		// fifth.
		for (int second = 1; second <= 7; second++)
		{
			if (second == 3)
				new GameObject { tag = "Enemy" }.transform.position = new Vector3(3, 0, 4);
			if (second == 5)
				scene.freezer.unlockCar.CurrentTrack = scene.freezer.unlockPoint;
			Engine.Play(1);
			Console.WriteLine($"{second}s: pointer {scene.pointer.transform.position.y:0.000}, menu {scene.intro.mainCanvas.activeSelf}, arrow {scene.look.arrow.GetComponent<MeshRenderer>().enabled}, cart frozen {scene.freezer.cartsToFreeze[0].GetComponent<Rigidbody>().isKinematic}");
		}
	}
}
