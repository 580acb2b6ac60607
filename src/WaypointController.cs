using UnityEngine;

/// <summary>
/// Holds a creature's waypoints, filled in the scene. The creature finds it by the name
/// "<creature's name>WaypointController".
/// </summary>
public class WaypointController : MonoBehaviour {

	public Transform[] wpts;
}
