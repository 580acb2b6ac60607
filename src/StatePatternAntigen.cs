/*
 * Hosts the antigen's patrol, alert and chase states and runs its contact attack. Awake caches the
 * agent, its own AntigenHealth and the first object with the enemy tag, whose PlayerHealth and
 * Animator are used. It then trims a ')'-ended name and picks a waypoint controller by name; Start
 * enters patrol. Update runs the active state, attacks every timeBetweenAttacks seconds while the
 * enemy is inside the trigger, and starts the enemy's Die animation once its health reaches zero.
 */
using UnityEngine;
using UnityEngine.AI;

public class StatePatternAntigen : MonoBehaviour {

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

	private GameObject trenutniAntigenSovraznikO;
	private PlayerHealth trenutniAntigenSovraznikHealth;
	private Animator trenutniAntigenSovraznikAnimator;
	private bool trenutniAntigenSovraznikInRange;
	private float timer;
	private WaypointController waypointController;
	private string trenutniControllerObjektIme = "ZombearWaypointController";
	private AntigenHealth antigenHealth;

    [HideInInspector]
	public Transform chaseTarget;
	[HideInInspector]
	public IEAntigenState currentStateAntigen;
	[HideInInspector]
	public ChaseStateAntigen chaseStateAntigen;
	[HideInInspector]
	public AlertStateAntigen alertStateAntigen;
	[HideInInspector]
	public PatrolStateAntigen patrolStateAntigen;
	[HideInInspector]
	public NavMeshAgent navMeshAgent;

	void Awake () {
		chaseStateAntigen = new ChaseStateAntigen (this);
		alertStateAntigen = new AlertStateAntigen (this);
		patrolStateAntigen = new PatrolStateAntigen (this);
		navMeshAgent = GetComponent<NavMeshAgent> ();
		antigenHealth = GetComponent<AntigenHealth> ();
		if (antigenHealth == null)
			Debug.Log ("antigenHealth not found");
		
		// Only the first object found with the tag is cached here; OnTriggerEnter later swaps in
		// whichever tagged object touches the trigger.
		trenutniAntigenSovraznikO = GameObject.FindGameObjectWithTag (stglob.trenutniAntigenSovraznikTagIme);
		if (trenutniAntigenSovraznikO) {
			trenutniAntigenSovraznikHealth = trenutniAntigenSovraznikO.GetComponent<PlayerHealth> ();
			if (trenutniAntigenSovraznikHealth == null)
				Debug.Log ("trenutniAntigenSovraznikHealth not found");
			trenutniAntigenSovraznikAnimator = trenutniAntigenSovraznikO.GetComponent<Animator> ();
			if (trenutniAntigenSovraznikAnimator == null)
				Debug.Log ("trenutniAntigenSovraznikAnimator not found");
		} else
			Debug.Log ("trenutniAntigenSovraznikO ni na sceni");

		if (gameObject.name [(gameObject.name.Length - 1)] == ')') {
			int dolzinaOr = gameObject.name.Length - 7;
			string imeOrog = gameObject.name.Remove (dolzinaOr);
			gameObject.name = imeOrog;
		}

		// Objects named exactly "Antigen" pick one of three controllers at random. Random.Range on
		// integers excludes 4, so a roll of 2 yields "AntigenWaypointController2".
		if (gameObject.name == "Antigen") { 
			int randNrWayPointTagArray = Random.Range (1, 4);
			trenutniControllerObjektIme = gameObject.name + "WaypointController" + randNrWayPointTagArray;
		} else {
			trenutniControllerObjektIme = gameObject.name + "WaypointController";
		}

		// The array taken here must hold at least one entry, since PatrolStateAntigen indexes it
		// from its first update.
		waypointController = GameObject.Find (trenutniControllerObjektIme).GetComponent<WaypointController> ();
		if (waypointController == null)
			Debug.Log (trenutniControllerObjektIme + " not found");
		wayPoints = waypointController.wpts;
	}

	void Start () {
		currentStateAntigen = patrolStateAntigen;
	}
		
	void Update () {
		currentStateAntigen.UpdateStateAntigen ();

		timer += Time.deltaTime;

		// Attacks depend only on the trigger flag, not on the current state, so they happen during
		// patrol and alert as well as chase.
		if (timer >= timeBetweenAttacks
		    && trenutniAntigenSovraznikInRange
		)
			Attack ();

		if (trenutniAntigenSovraznikO && trenutniAntigenSovraznikHealth
		    && trenutniAntigenSovraznikHealth.health <= 0f)
		{
			trenutniAntigenSovraznikAnimator.SetTrigger ("Die");
		}
	}
		
	void OnTriggerEnter (Collider other) {
	
		if (other.gameObject.CompareTag(stglob.trenutniAntigenSovraznikTagIme))
		{
			trenutniAntigenSovraznikO = other.gameObject;
			if (trenutniAntigenSovraznikO == null)
				Debug.Log("trenutniAntigenSovraznikO not found");

			trenutniAntigenSovraznikHealth = trenutniAntigenSovraznikO.GetComponent<PlayerHealth>();
			if (trenutniAntigenSovraznikHealth == null)
				Debug.Log("trenutniAntigenSovraznikHealth not found");

			trenutniAntigenSovraznikAnimator = trenutniAntigenSovraznikO.GetComponent<Animator>();
			trenutniAntigenSovraznikInRange = true;
		}

		// Forwarded to the active state only while both objects still exist and the other collider
		// is enabled; the patrol state uses it to switch to alert.
		if (gameObject && other.enabled && this)
			currentStateAntigen.OnTriggerEnter (other);
	}

	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag(stglob.trenutniAntigenSovraznikTagIme))
		{
			trenutniAntigenSovraznikInRange = false;
		}
	}

	void Attack()
	{
		// Each blow costs the antigen stopnjaLastnePoskodbe health. With the defaults, three
		// seconds in contact mean about six blows, 60 damage to the enemy and 180 to itself.
		timer = 0f;

		if (trenutniAntigenSovraznikO)
		{
			if (trenutniAntigenSovraznikHealth && trenutniAntigenSovraznikHealth.health > 0)
			{
				trenutniAntigenSovraznikHealth.TakeDamage(attackDamage);
				antigenHealth.TakeDamage(stopnjaLastnePoskodbe);
			}
		}
	}
}
