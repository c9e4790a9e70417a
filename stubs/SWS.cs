// A stand-in for the Simple Waypoint System asset, which no registry serves: the two types the AI
// scripts hold fields of. They call nothing on them.
namespace SWS
{
	public class splineMove : UnityEngine.MonoBehaviour { }
	public class MoveAnimator : UnityEngine.MonoBehaviour { }
}
