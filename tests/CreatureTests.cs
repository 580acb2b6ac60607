/*
 * Runs each creature's state machine frame by frame in a freshly loaded scene and reads its state
 * from a material colour: green while patrolling, red while chasing, yellow while searching or in
 * alert. Each test loads a scene, builds the creature, its waypoint controllers and a tagged
 * target with Program's helpers, then sends Awake and Start before any Update. The shared
 * scenarios run in order, and each starts from where the previous one left the creature and the
 * target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using static Program;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Parallel runs are turned off because LoadScene, the scene list and Time.deltaTime are static and
/// shared by every test.
/// </summary>
public class CreatureTests {

	/// <summary>
	/// Sixty units along -z, far enough that the creature loses sight of a target moved there.
	/// </summary>
	static readonly Vector3 dalec = new Vector3 (0f, 0f, -60f);

	static Color Barva (dynamic s) {
		return s.meshRendererFlag.material.color;
	}

	/// <summary>
	/// Each frame lasts 0.25 s, so Okvir(o, 16) advances four seconds.
	/// </summary>
	static void Okvir (GameObject o, int stevilo = 1) {
		Time.deltaTime = 0.25f;
		for (int i = 0; i < stevilo; i++)
			o.SendMessage ("Update");
	}

	static void Zazeni (GameObject o) {
		o.SendMessage ("Awake");
		o.SendMessage ("Start");
	}

	// Patrols its waypoints in order and wraps, then chases a target put straight ahead.
	static void PatrolsAndChases (dynamic s, GameObject tarca) {
		GameObject o = s.gameObject;
		// Only changes of destination are kept, so twelve frames give the waypoints in the order
		// they are visited.
		List<Vector3> cilji = new List<Vector3> ();
		for (int i = 0; i < 12; i++) {
			Okvir (o);
			Vector3 cilj = s.navMeshAgent.destination;
			if (cilji.Count == 0 || !cilji [cilji.Count - 1].Equals (cilj))
				cilji.Add (cilj);
		}
		Transform[] tocke = s.wayPoints;
		// The expected sequence is the waypoints plus the first one again, compared with the first
		// four kept, so this passes only with three waypoints: A, B, C, A.
		Assert.Equal (tocke.Append (tocke [0]).Select (t => t.position), cilji.Take (4));
		Assert.Equal (Color.green, Barva (s));

		tarca.transform.position = o.transform.position + new Vector3 (0f, 0f, 5f);
		Okvir (o, 2);
		Assert.Equal (Color.red, Barva (s));
		Assert.Same (tarca.transform, s.chaseTarget);
		// The cast is needed because the dynamic value cannot be compared with a Vector3
		// otherwise.
		Assert.Equal (tarca.transform.position, (Vector3)s.navMeshAgent.destination);
	}

	// Loses sight: stands and turns, chases what it comes to face, else patrols after searchingDuration.
	static void Searches (dynamic s, GameObject tarca) {
		GameObject o = s.gameObject;
		tarca.transform.position = o.transform.position + dalec;
		Okvir (o, 2);
		Vector3 kje = o.transform.position;
		Assert.Equal (Color.yellow, Barva (s));
		// After these two frames the yaw is 30, and the position stays fixed (checked below), so
		// searching turns in place.
		Assert.Equal (30f, o.transform.eulerAngles.y);

		tarca.transform.position = o.transform.position + new Vector3 (10f, 0f, 0f);
		// A target 10 units along +x is not chased at once; the creature turns toward it, and the
		// chase starts on the fourth frame.
		Okvir (o, 3);
		Assert.Equal (Color.yellow, Barva (s));
		Assert.Equal (kje, o.transform.position);
		Okvir (o);
		Assert.Equal (Color.red, Barva (s));

		tarca.transform.position = o.transform.position + dalec;
		Okvir (o, 2);
		Assert.Equal (Color.yellow, Barva (s));
		// The 16 frames, four seconds, are enough for searchingDuration to pass and patrol to
		// resume.
		Okvir (o, 16);
		Assert.Equal (Color.green, Barva (s));

		// A chased target that is destroyed is lost as one out of sight.
		GameObject druga = Tarca<MeshRenderer> (tarca.tag, o.transform.position + o.transform.forward * 5f);
		Okvir (o, 2);
		UnityEngine.Object.Destroy (druga);
		Okvir (o, 2);
		Assert.Equal (Color.yellow, Barva (s));
		Okvir (o, 16);
		Assert.Equal (Color.green, Barva (s));
	}

	// Contact puts it in alert; every half second in range it hits the target and pays for it,
	// until the target's health is gone and its Animator gets "Die".
	static void Fights (GameObject o, GameObject tarca, Func<int> zdravje, Func<int> lastno) {
		Collider c = tarca.GetComponent<Collider> ();
		// Health pairs are (target, own); the first hit costs the target 10 and drops the creature
		// to 70.
		o.SendMessage ("OnTriggerEnter", c);
		Okvir (o, 2);
		Assert.Equal (Color.yellow, o.GetComponent<MeshRenderer> ().material.color);
		Assert.Equal ((90, 70), (zdravje (), lastno ()));
		o.SendMessage ("OnTriggerExit", c);
		// After OnTriggerExit, one second passes with no change, so hits land only while the
		// target is in range.
		Okvir (o, 4);
		Assert.Equal ((90, 70), (zdravje (), lastno ()));
		o.SendMessage ("OnTriggerEnter", c);
		// Thirty frames give fifteen half seconds, yet health stops at 9 more hits: target 90 −
		// 9×10 = 0, own 70 − 9×30 = −200, so hitting ends when the target's health reaches 0.
		Okvir (o, 30);
		Assert.Equal ((0, -200), (zdravje (), lastno ()));
		Assert.True (tarca.GetComponent<Animator> ().GetBool ("Die"));

		// A tagged contact without a health component is not hit.
		GameObject gola = Tarca<MeshRenderer> (tarca.tag, dalec);
		// Own health staying at −200 shows that nothing was hit.
		o.SendMessage ("OnTriggerEnter", gola.GetComponent<Collider> ());
		Okvir (o, 2);
		Assert.Equal (-200, lastno ());
	}

	[Fact]
	public void AntigenRoams () {
		SceneManager.LoadScene ("test");
		StatePatternAntigen s = Bitje<StatePatternAntigen> ("Antigen(Clone)", new Vector3 ());
		s.gameObject.AddComponent<AntigenHealth> ();
		Transform[][] poti = Enumerable.Range (1, 3).Select (i => Poti ("AntigenWaypointController" + i, new Vector3 ()).wpts).ToArray ();
		GameObject tarca = Tarca<PlayerHealth> ("Player", dalec);
		Zazeni (s.gameObject);
		// The "(Clone)" suffix is gone from the name after Awake and Start.
		Assert.Equal ("Antigen", s.gameObject.name);
		// The creature takes the waypoint array of one of the three controllers; the arrays are
		// matched by reference.
		Assert.Contains (s.wayPoints, poti);
		PatrolsAndChases (s, tarca);
		Searches (s, tarca);
	}

	[Fact]
	public void AntigenFights () {
		SceneManager.LoadScene ("test");
		StatePatternAntigen s = Bitje<StatePatternAntigen> ("Antigen", new Vector3 ());
		AntigenHealth lastno = s.gameObject.AddComponent<AntigenHealth> ();
		for (int i = 1; i <= 3; i++)
			Poti ("AntigenWaypointController" + i, new Vector3 ());
		GameObject tarca = Tarca<PlayerHealth> ("Player", dalec);
		Zazeni (s.gameObject);
		Fights (s.gameObject, tarca, () => tarca.GetComponent<PlayerHealth> ().health, () => lastno.currentHealth);
	}

	// The hellephant and the antibody both hunt an "Antigen" and pay with a health of their own.
	static void RoamsAndFights<TS, TH> (string ime) where TS : MonoBehaviour, new () where TH : MonoBehaviour, new () {
		SceneManager.LoadScene ("test");
		TS s = Bitje<TS> (ime, new Vector3 ());
		// Typed as dynamic so that currentHealth can be read whatever the health type is.
		dynamic lastno = s.gameObject.AddComponent<TH> ();
		Poti (ime + "WaypointController", new Vector3 ());
		GameObject tarca = Tarca<AntigenHealth> ("Antigen", dalec);
		Zazeni (s.gameObject);
		PatrolsAndChases (s, tarca);
		Searches (s, tarca);
		Fights (s.gameObject, tarca, () => tarca.GetComponent<AntigenHealth> ().currentHealth, () => lastno.currentHealth);
	}

	[Fact]
	public void HellephantRoamsAndFights () {
		RoamsAndFights<StatePatternHellephant, HellephantHealth> ("Hellephant");
	}

	[Fact]
	public void AntibodyRoamsAndFights () {
		RoamsAndFights<StatePatternAntibody, AntibodyHealth> ("Antibody");
	}

	[Fact]
	public void ZombearRoams () {
		SceneManager.LoadScene ("test");
		StatePatternZombear s = Bitje<StatePatternZombear> ("Zombear", new Vector3 ());
		Poti ("ZombearWaypointController", new Vector3 ());
		GameObject tarca = Tarca<PlayerHealth> ("Player", dalec);
		Zazeni (s.gameObject);
		PatrolsAndChases (s, tarca);
		Searches (s, tarca);
	}
}
