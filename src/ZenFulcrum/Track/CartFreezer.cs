using UnityEngine;

namespace ZenFulcrum.Track
{
	/**
	Freezes a collection of carts and releases them once the unlock cart reaches the unlock track.
	*/
	public class CartFreezer : MonoBehaviour {

		public TrackCart[] cartsToFreeze;

		public TrackCart unlockCar;
		public Track unlockPoint;
		void Start(){
			for(int i = 0; i < cartsToFreeze.Length; i++) {
				// Kinematic bodies ignore forces, holding these carts in place.
				cartsToFreeze[i].GetComponent<Rigidbody>().isKinematic = true;
			}
		}
		void Update () {
			// Checked every frame until the unlock cart is on the unlock track.
			if(unlockCar.CurrentTrack == unlockPoint) {
				for(int i = 0; i < cartsToFreeze.Length; i++) {
					cartsToFreeze[i].GetComponent<Rigidbody>().isKinematic = false;
				}
				// Disabling stops further checks, so the release happens only once.
				this.enabled = false;
			}
		}
	}
}
