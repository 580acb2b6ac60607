/*
 * MonoBehaviour that owns the antibody's three state objects and its attack loop. Awake builds the
 * states and caches the agent, its own AntibodyHealth and the first object carrying the enemy tag.
 * It then takes the waypoints from a controller object named after this object, and Start enters
 * patrol. Each Update lets the current state act, then deals timed damage while an enemy is inside
 * the trigger, paying its own health for each blow.
 */
using UnityEngine;
using UnityEngine.AI;

public class StatePatternAntibody : MonoBehaviour {

	public Transform[] wayPoints;

	public Transform eyes;

	public float searchingTurnSpeed = 120f;

	public float searchingDuration = 4f;

	public float sightRange = 20f;

	public Vector3 offset = new Vector3 (0f, 0.5f, 0f);

	public MeshRenderer meshRendererFlag;

    /// <summary>
    /// Damage this object deals to itself on each attack, alongside attackDamage to the enemy.
    /// </summary>
    public int stopnjaLastnePoskodbe = 30;

    public float timeBetweenAttacks = 0.5f;
    public int attackDamage = 10;

    private GameObject trenutniAntibodySovraznikO;
    private AntigenHealth trenutniAntibodySovraznikHealth;
    private Animator trenutniAntibodySovraznikAnimator;
    private bool trenutniAntibodySovraznikInRange;
    private float timer;
    private WaypointController waypointController;
    private string trenutniControllerObjektIme = "ZombearWaypointController";
    private AntibodyHealth antibodyHealth;

    [HideInInspector]
	public Transform chaseTarget;
	[HideInInspector]
	public IEAntibodyState currentStateAntibody;
	[HideInInspector]
	public ChaseStateAntibody chaseStateAntibody;
	[HideInInspector]
	public AlertStateAntibody alertStateAntibody;
	[HideInInspector]
	public PatrolStateAntibody patrolStateAntibody;
	[HideInInspector]
	public NavMeshAgent navMeshAgent;


	void Awake () {
		chaseStateAntibody = new ChaseStateAntibody (this);
		alertStateAntibody = new AlertStateAntibody (this);
		patrolStateAntibody = new PatrolStateAntibody (this);
		navMeshAgent = GetComponent<NavMeshAgent> ();
        antibodyHealth = GetComponent<AntibodyHealth>();
        if (antibodyHealth == null)
            Debug.Log("antibodyHealth not found");

        trenutniAntibodySovraznikO 
            = GameObject.FindGameObjectWithTag(stglob.trenutniAntibodySovraznikTagIme);
        if (trenutniAntibodySovraznikO)
        {
            trenutniAntibodySovraznikHealth = trenutniAntibodySovraznikO.GetComponent<AntigenHealth>();
            if (trenutniAntibodySovraznikHealth == null)
                Debug.Log("trenutniAntibodySovraznikHealth not found");

            trenutniAntibodySovraznikAnimator = trenutniAntibodySovraznikO.GetComponent<Animator>();
            if (trenutniAntibodySovraznikAnimator == null)
                Debug.Log("trenutniAntibodySovraznikAnimator not found");
        }

        else
            Debug.Log("trenutniAntibodySovraznikO ni na sceni");
            
        // A name ending in ')' loses its last seven characters, so "Antibody(Clone)" becomes
        // "Antibody" and the lookup below searches for "AntibodyWaypointController".
        if(gameObject.name[(gameObject.name.Length - 1)] == ')')
        {
            int dolzinaOr = gameObject.name.Length - 7;
            string imeOrog =  gameObject.name.Remove(dolzinaOr);
            gameObject.name = imeOrog;
        }

        trenutniControllerObjektIme = gameObject.name + "WaypointController";
        waypointController = GameObject.Find(trenutniControllerObjektIme).GetComponent<WaypointController>();
        if (waypointController == null)
            Debug.Log(trenutniControllerObjektIme + " not found");

        wayPoints = waypointController.wpts;
	}


	void Start () {
		currentStateAntibody = patrolStateAntibody;
	}


	void Update () {
		currentStateAntibody.UpdateStateAntibody ();

        // timer keeps counting while no enemy is in range, so an enemy entering after a pause is
        // hit on the next frame.
        timer += Time.deltaTime;

        if (timer >= timeBetweenAttacks && 
            trenutniAntibodySovraznikInRange
            )
        {
            Attack();
        }

        // Sets the Die trigger on every frame in which the cached enemy still exists with health
        // at or below zero.
        if (trenutniAntibodySovraznikO && trenutniAntibodySovraznikHealth &&
            trenutniAntibodySovraznikHealth.currentHealth <= 0f)
        {
            trenutniAntibodySovraznikAnimator.SetTrigger("Die");
        }
    }

	void OnTriggerEnter (Collider other) {
        if (other.gameObject.CompareTag(stglob.trenutniAntibodySovraznikTagIme))
        {
            // The colliding object replaces whichever enemy was found in Awake, so the health and
            // animator lookups follow the most recent one to enter.
            trenutniAntibodySovraznikO = other.gameObject;
            if (trenutniAntibodySovraznikO == null)
                Debug.Log("trenutniAntibodySovraznikO not found");

            trenutniAntibodySovraznikHealth = trenutniAntibodySovraznikO.GetComponent<AntigenHealth>();
            if (trenutniAntibodySovraznikHealth == null)
                Debug.Log("trenutniAntibodySovraznikHealth not found");

            trenutniAntibodySovraznikAnimator = trenutniAntibodySovraznikO.GetComponent<Animator>();
            trenutniAntibodySovraznikInRange = true;
        }

		// Unity's overloaded bool checks make this call happen only while this component and its
		// object exist and the other collider is enabled.
		if (gameObject && other.enabled && this)
			currentStateAntibody.OnTriggerEnter (other);
	}

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.CompareTag(stglob.trenutniAntibodySovraznikTagIme))
        {
            trenutniAntibodySovraznikInRange = false;
        }
    }

    void Attack()
    {
        // With the defaults (0.5 s, 10 and 30), about two seconds in range give four attacks: 40
        // damage to the enemy and 120 to this object. The timer resets even when no damage is
        // dealt.
        timer = 0f;

        if (trenutniAntibodySovraznikO)
        {
            if (trenutniAntibodySovraznikHealth && trenutniAntibodySovraznikHealth.currentHealth > 0)
            {
                trenutniAntibodySovraznikHealth.TakeDamage(attackDamage);
                antibodyHealth.TakeDamage(stopnjaLastnePoskodbe, antibodyHealth.transform.position);
            }
        }
    }
}
