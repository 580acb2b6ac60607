/*
 * Awake builds one object per state, each bound to this controller, takes the NavMeshAgent beside
 * it and borrows the waypoints of the controller named after the object. Start enters patrol, and
 * every Update and trigger contact goes to the current state. The states read eyes, sightRange and
 * offset, and write chaseTarget and currentStateZombear back here.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Zombear controller. It patrols, chases and searches as the hellephant does, but does not fight.
/// </summary>
public class StatePatternZombear : MonoBehaviour {

	public Transform[] wayPoints;

	public Transform eyes;

	public float searchingTurnSpeed = 120f;

	public float searchingDuration = 4f;

	public float sightRange = 20f;

	public Vector3 offset = new Vector3 (0f, 0.5f, 0f);

	public MeshRenderer meshRendererFlag;

	private WaypointController waypointController;
	private string trenutniControllerObjektIme = string.Empty;

	[HideInInspector]
	public Transform chaseTarget;
	[HideInInspector]
	public IEZombearState currentStateZombear;
	[HideInInspector]
	public ChaseStateZombear chaseStateZombear;
	[HideInInspector]
	public AlertStateZombear alertStateZombear;
	[HideInInspector]
	public PatrolStateZombear patrolStateZombear;
	[HideInInspector]
	public NavMeshAgent navMeshAgent;

	void Awake () {
		chaseStateZombear = new ChaseStateZombear (this);
		alertStateZombear = new AlertStateZombear (this);
		patrolStateZombear = new PatrolStateZombear (this);
		navMeshAgent = GetComponent<NavMeshAgent> ();
		if (navMeshAgent == null)
			Debug.Log ("navMeshAgent not found");

		// Drops the last 7 characters, "(Clone)", of a name ending in ')'.
		if(gameObject.name[(gameObject.name.Length - 1)] == ')')
		{
			// "Zombear(Clone)" has 14 characters, so Remove(7) leaves "Zombear"; a name shorter
			// than 7 characters ending in ')' makes Remove throw.
			int dolzinaOr = gameObject.name.Length - 7;
			string imeOrog =  gameObject.name.Remove(dolzinaOr);
			gameObject.name = imeOrog;
		}

		trenutniControllerObjektIme = gameObject.name + "WaypointController";
		// Find sees only active objects, so the controller must be active when Awake runs.
		waypointController = GameObject.Find(trenutniControllerObjektIme).GetComponent<WaypointController>();
		if (waypointController == null)
			Debug.Log(trenutniControllerObjektIme + " not found");
		// Shares the controller's array rather than copying it, so later changes to wpts show
		// here.
		wayPoints = waypointController.wpts;
	}


	void Start () {
		// currentStateZombear stays null until this runs, so Update depends on Start.
		currentStateZombear = patrolStateZombear;
	}
		
	void Update () {
		currentStateZombear.UpdateStateZombear ();
	}
		
	void OnTriggerEnter (Collider other) {
		// Skips a null, destroyed or disabled collider and a destroyed controller.
		if (other && other.enabled && this)
			currentStateZombear.OnTriggerEnter (other);
	}
}
