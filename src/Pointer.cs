using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public partial class Pointer : MonoBehaviour {
	
	private bool isUp;
	public Vector3 initPosition, finalPosition;
	private Vector3 target;
	
	void Start () {
		
		target = finalPosition;
		Invoke("ResetPosition", 0.5f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// Lerp by deltaTime covers only part of the remaining gap each frame, so the marker eases
		// toward target and turns back before arriving.
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, Time.deltaTime);
	}
	
	void ResetPosition ()
	{
		isUp = !isUp;
		if (isUp)
		{
			target = initPosition;
		}
		else
		{
			target = finalPosition;
		}
		// Re-invoking itself keeps the toggle running every half second.
		Invoke("ResetPosition", 0.5f);
	}
}
