// Stand-in for the ZenFulcrum Track asset: a track, and a cart that knows the track it is on (set by what moves it); moving carts is the asset's physics and is not rebuilt.
using UnityEngine;

namespace ZenFulcrum.Track
{
	public class Track : MonoBehaviour { }

	public class TrackCart : MonoBehaviour { public Track CurrentTrack; }
}
