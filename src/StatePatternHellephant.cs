/*
 * Controller for the hellephant. It creates and switches its three state objects and reads its
 * waypoint list from a controller named after itself. While a cached antigen is inside its
 * trigger, it damages that target at a fixed interval and takes recoil damage to its own
 * HellephantHealth each time. Start sets patrol, and Update runs the current state before the
 * attack check.
 */
using UnityEngine;
using UnityEngine.AI;

public class StatePatternHellephant : MonoBehaviour {

	public Transform[] wayPoints;

	public Transform eyes;

	public float searchingTurnSpeed = 120f;

	public float searchingDuration = 4f;

	public float sightRange = 20f;

	public Vector3 offset = new Vector3 (0f, 0.5f, 0f);

	public MeshRenderer meshRendererFlag;

	public int stopnjaLastnePoskodbe = 30;

	public float timeBetweenAttacks = 0.5f;
	public int attackDamage = 10;

	private GameObject antigenO;
	private AntigenHealth antigenHealth;
	private Animator antigenAnimator;
	private bool antigenInRange;
	private float timer;
	private WaypointController waypointController;
	private HellephantHealth hellephantHealth;
	private string trenutniControllerObjektIme = string.Empty;

	[HideInInspector]
	public Transform chaseTarget;
	[HideInInspector]
	public IEHellephantState currentStateHellephant;
	[HideInInspector]
	public ChaseStateHellephant chaseStateHellephant;
	[HideInInspector]
	public AlertStateHellephant alertStateHellephant;
	[HideInInspector]
	public PatrolStateHellephant patrolStateHellephant;
	[HideInInspector]
	public NavMeshAgent navMeshAgent;

	void Awake () {
		chaseStateHellephant = new ChaseStateHellephant (this);
		alertStateHellephant = new AlertStateHellephant (this);
		patrolStateHellephant = new PatrolStateHellephant (this);
		navMeshAgent = GetComponent<NavMeshAgent> ();
		if (navMeshAgent == null)
			Debug.Log ("navMeshAgent not found");

		hellephantHealth = GetComponent<HellephantHealth>();
		if (hellephantHealth == null)
			Debug.Log("hellephantHealth not found");

		// Awake looks up the literal "Antigen" tag, while the trigger handlers compare against
		// stglob.trenutniHellefSovraznikTagIme, so the object found here is replaced when a
		// matching collider enters.
		antigenO = GameObject.FindGameObjectWithTag ("Antigen");
		if (antigenO == null)
			Debug.Log ("antigenO not found");
		if (antigenO) {
			antigenHealth = antigenO.GetComponent<AntigenHealth> ();
			if (antigenHealth == null)
				Debug.Log ("antigenHealth not found");
			antigenAnimator = antigenO.GetComponent<Animator> ();
		}

		if(gameObject.name[(gameObject.name.Length - 1)] == ')')
		{
			int dolzinaOr = gameObject.name.Length - 7;
			string imeOrog =  gameObject.name.Remove(dolzinaOr);
			gameObject.name = imeOrog;
		}

		// After trimming, "Hellephant(Clone)" looks for "HellephantWaypointController".
		trenutniControllerObjektIme = gameObject.name + "WaypointController";
		waypointController = GameObject.Find(trenutniControllerObjektIme).GetComponent<WaypointController>();
		if (waypointController == null)
			Debug.Log(trenutniControllerObjektIme + " not found");
		wayPoints = waypointController.wpts;
	}


	void Start () {
		currentStateHellephant = patrolStateHellephant;
	}
		
	void Update () {
		currentStateHellephant.UpdateStateHellephant ();

		timer += Time.deltaTime;

		if (timer >= timeBetweenAttacks && antigenInRange)
			Attack ();

		// The Die trigger is set again on every frame while the cached antigen has no health left.
		if (antigenO && antigenHealth && antigenHealth.currentHealth <= 0f) {
			antigenAnimator.SetTrigger ("Die");
		}
	}
		
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.CompareTag (stglob.trenutniHellefSovraznikTagIme)) {
			antigenO = other.gameObject;
			antigenHealth = antigenO.GetComponent<AntigenHealth> ();
			if (antigenHealth == null)
				Debug.Log ("antigenHealth not found");
			antigenAnimator = antigenO.GetComponent<Animator> ();
			antigenInRange = true;
		}

		if (other && other.enabled && this)
			currentStateHellephant.OnTriggerEnter (other);
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag (stglob.trenutniHellefSovraznikTagIme)) {
			antigenInRange = false;
		}
	}

	void Attack()
	{
		// The timer resets only when an antigen object is cached; without one it keeps growing,
		// and the next blow lands on the first frame a target is in range.
		if (antigenO) {
			timer = 0f;

			if (antigenHealth && antigenHealth.currentHealth > 0) {
				antigenHealth.TakeDamage (attackDamage);
				// With the default values, each blow trades 10 damage to the antigen for 30 to the
				// hellephant, reported at its own position.
				hellephantHealth.TakeDamage (stopnjaLastnePoskodbe, hellephantHealth.transform.position);
			}
		}
	}
}
