/*
 * Runs a scripted session of the creatures on the engine classes under stubs. It builds four
 * creatures at x 0, 100, 200 and 300, each with a waypoint controller and a tagged target. It then
 * sends Awake to all of them, then Start to all, then runs of 0.25 s frames. Before each run,
 * Igraj applies one event, such as Premakni moving the targets or Dotik touching them, and after
 * every frame it prints each watched value that changed. Last, it presses the menu's controls on
 * the globalne object that Meni builds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Does Unity's part: builds one scene on the stand-in engine, sends Awake, Start and the frames,
// moves the targets as a player would, then presses the menu's buttons.
public static class Program {

	/// <summary>
	/// Watchers in registration order; each name keys its last printed text in zadnje, so two
	/// watchers with one name would share a single entry.
	/// </summary>
	static readonly List<(string ime, Func<object> vrednost)> opazovani = new List<(string, Func<object>)> ();
	static readonly Dictionary<string, string> zadnje = new Dictionary<string, string> ();
	static float cas;
	/// <summary>
	/// Parallel arrays: tarce[i] belongs to bitja[i] and carries the tag that stglob names as that
	/// creature's enemy, so Premakni and Dotik pair them by index.
	/// </summary>
	static GameObject[] bitja, tarce;
	static globalne g;

	static void Main () {
		SceneManager.LoadScene ("start");
		Screen.width = 1024;
		Screen.height = 768;
		globalne.projektCellTour = true;
		globalne.semVstartFile = true;
		globalne.ZgornjiLevelIme = "start";

		StatePatternAntigen antigen = Bitje<StatePatternAntigen> ("Antigen", new Vector3 (0f, 0f, 0f));
		StatePatternHellephant hellephant = Bitje<StatePatternHellephant> ("Hellephant", new Vector3 (100f, 0f, 0f));
		StatePatternAntibody antibody = Bitje<StatePatternAntibody> ("Antibody", new Vector3 (200f, 0f, 0f));
		StatePatternZombear zombear = Bitje<StatePatternZombear> ("Zombear", new Vector3 (300f, 0f, 0f));
		AntigenHealth antigenH = antigen.gameObject.AddComponent<AntigenHealth> ();
		HellephantHealth hellephantH = hellephant.gameObject.AddComponent<HellephantHealth> ();
		AntibodyHealth antibodyH = antibody.gameObject.AddComponent<AntibodyHealth> ();
		// The antigen gets three controllers suffixed 1 to 3; each other creature gets one named
		// after itself plus WaypointController, the name StatePatternZombear.Awake looks up.
		for (int i = 1; i <= 3; i++)
			Poti ("AntigenWaypointController" + i, antigen.transform.position);
		Poti ("HellephantWaypointController", hellephant.transform.position);
		Poti ("AntibodyWaypointController", antibody.transform.position);
		Poti ("ZombearWaypointController", zombear.transform.position);
		bitja = new[] { antigen.gameObject, hellephant.gameObject, antibody.gameObject, zombear.gameObject };
		// Tags Player, Antigen, Antigen, Player match stglob's enemy tags for antigen, hellephant,
		// antibody and zombear; all start at the origin until Premakni places them.
		tarce = new[] { Tarca<PlayerHealth> ("Player", new Vector3 ()), Tarca<AntigenHealth> ("Antigen", new Vector3 ()),
			Tarca<AntigenHealth> ("Antigen", new Vector3 ()), Tarca<PlayerHealth> ("Player", new Vector3 ()) };
		// Puts every target 60 units behind its creature on z, beyond the zombear's sightRange of
		// 20.
		Premakni (new Vector3 (0f, 0f, -60f));
		g = Meni ();
		List<GameObject> vsi = new List<GameObject> (bitja) { g.gameObject };
		// Every Awake runs before any Start: Awake builds each creature's states and waypoints,
		// and Start picks the first state that Update then needs.
		vsi.ForEach (o => o.SendMessage ("Awake"));
		vsi.ForEach (o => o.SendMessage ("Start"));

		foreach (GameObject o in bitja)
			Opazuj (o.name, () => Zastava (o.GetComponent<MeshRenderer> ()));
		Opazuj ("Antigen's AntigenHealth", () => antigenH.currentHealth);
		Opazuj ("Hellephant's HellephantHealth", () => hellephantH.currentHealth);
		Opazuj ("Antibody's AntibodyHealth", () => antibodyH.currentHealth);
		Opazuj ("Antigen's target's PlayerHealth", () => tarce [0].GetComponent<PlayerHealth> ().health);
		Opazuj ("Hellephant's target's AntigenHealth", () => tarce [1].GetComponent<AntigenHealth> ().currentHealth);
		Opazuj ("Antibody's target's AntigenHealth", () => tarce [2].GetComponent<AntigenHealth> ().currentHealth);
		// A foreach variable is fresh on each pass, so each lambda keeps its own i; a for loop's
		// single i would be 3 afterwards and all three would watch tarce[3].
		foreach (int i in new[] { 0, 1, 2 })
			Opazuj (bitja [i].name + "'s target's Animator", () => tarce [i].GetComponent<Animator> ().GetBool ("Die") ? "Die" : "");

		// At speed 4 and 0.25 s a frame, each creature walks its waypoint loop 1 unit per frame.
		Igraj ("the creatures patrol", 12, null);
		Igraj ("each target steps into sight", 2, () => Premakni (new Vector3 (0f, 0f, 5f)));
		Igraj ("the targets run off", 2, () => Premakni (new Vector3 (0f, 0f, -60f)));
		Igraj ("each target stands where its searching creature turns to", 4, () => Premakni (new Vector3 (10f, 0f, 0f)));
		Igraj ("the targets run off for good", 18, () => Premakni (new Vector3 (0f, 0f, -60f)));
		// Dotik runs once before the 22 frames, so each creature gets a single OnTriggerEnter with
		// its target's collider.
		Igraj ("each target touches its creature", 22, () => Dotik ("OnTriggerEnter"));
		Igraj ("the contact ends", 2, () => Dotik ("OnTriggerExit"));

		Toggle gumbHelp = GameObject.Find ("gumbHelp").GetComponent<Toggle> ();
		Opazuj ("help", () => g.helpObjektT.enabled ? "shown: " + g.helpObjektT.text : "hidden");
		Opazuj ("gear isHidden", () => g.gearImage.GetBool ("isHidden"));
		Opazuj ("pnl_maskDvignjena", () => g.contentMaska.GetBool ("pnl_maskDvignjena"));
		Opazuj ("loadingMsg x", () => ((RectTransform)g.LoadingMsgO.transform).anchoredPosition.x);
		Opazuj ("scene", () => SceneManager.GetActiveScene ().name);
		Igraj ("press help on", 1, () => gumbHelp.isOn = true);
		Igraj ("press the gear", 1, g.gumbZobnikUkaz);
		Igraj ("press help off (OnGUI closed help already, as the menu is hidden)", 1, () => gumbHelp.isOn = false);
		Igraj ("press loading", 1, g.PokaziLoadingUkaz);
		Igraj ("press next", 1, g.gumbNextUkaz);
		Igraj ("press home", 1, g.gumbHomeUkaz);
		Igraj ("press credits", 1, g.gumbCreditsUkaz);
		Igraj ("press quit", 1, g.gumbQuitUkaz);
	}

	/// <summary>
	/// Offsets are taken from where the creatures are now, so targets follow creatures that have
	/// walked.
	/// </summary>
	static void Premakni (Vector3 kam) {
		for (int i = 0; i < bitja.Length; i++)
			tarce [i].transform.position = bitja [i].transform.position + kam;
	}

	/// <summary>
	/// SendMessage only calls methods that exist, so a creature without a handler of that name,
	/// such as OnTriggerExit, ignores the message.
	/// </summary>
	static void Dotik (string sporocilo) {
		for (int i = 0; i < bitja.Length; i++)
			bitja [i].SendMessage (sporocilo, tarce [i].GetComponent<Collider> ());
	}

	// Does what happens, then plays the frames, printing what changed in each.
	static void Igraj (string kaj, int okvirji, Action dogodek) {
		Console.WriteLine ("-- " + kaj);
		dogodek?.Invoke ();
		for (int i = 0; i < okvirji; i++) {
			// Fixed frames make runs repeatable: a searchingDuration of 4 s ends after 16 frames.
			Time.deltaTime = 0.25f;
			cas += Time.deltaTime;
			// Creatures update before the menu's OnGUI, and watchers read only after both, so each
			// change prints once per frame.
			foreach (GameObject o in bitja)
				o.SendMessage ("Update");
			g.gameObject.SendMessage ("OnGUI");
			foreach ((string ime, Func<object> vrednost) in opazovani) {
				string zdaj = vrednost ().ToString ();
				if (zdaj != zadnje [ime])
					Console.WriteLine ("   " + cas.ToString ("0.00") + " s  " + ime + ": " + zdaj);
				zadnje [ime] = zdaj;
			}
		}
	}

	static void Opazuj (string ime, Func<object> vrednost) {
		opazovani.Add ((ime, vrednost));
		// Seeds zadnje with the current text, so Igraj prints only later changes and never fails
		// on a missing key.
		zadnje [ime] = vrednost ().ToString ();
	}

	// The flag's colour tells the state that ran this frame.
	static string Zastava (MeshRenderer zastava) {
		// Compares fields exactly, so only colours set from these properties match; a material
		// never painted keeps its default colour and reads none.
		Color c = zastava.material.color;
		return c.Equals (Color.green) ? "patrol (green)" : c.Equals (Color.red) ? "chase (red)" : c.Equals (Color.yellow) ? "search (yellow)" : "none";
	}

	// The creature as a scene holds it: a sphere of radius 1, its flag, its controller with its own
	// transform as eyes, and an agent that walks one unit in a quarter second.
	public static T Bitje<T> (string ime, Vector3 kje) where T : MonoBehaviour, new () {
		GameObject o = new GameObject (ime);
		o.transform.position = kje;
		o.AddComponent<SphereCollider> ().radius = 1f;
		// T only promises a MonoBehaviour, so meshRendererFlag and eyes are bound at run time, and
		// a T without them throws when the field is set.
		dynamic s = o.AddComponent<T> ();
		s.meshRendererFlag = o.AddComponent<MeshRenderer> ();
		s.eyes = o.transform;
		// Added after the controller, so in each frame the state's Update sets the destination
		// before the agent's own Update steps toward it.
		o.AddComponent<NavMeshAgent> ().speed = 4f;
		return s;
	}

	// A waypoint controller with three waypoints beside kje.
	public static WaypointController Poti (string ime, Vector3 kje) {
		WaypointController c = new GameObject (ime).AddComponent<WaypointController> ();
		// For the zombear at (300, 0, 0) these give (302, 0, 0), (302, 0, -2) and (300, 0, -2),
		// walked in that order.
		Vector3[] tocke = { new Vector3 (2f, 0f, 0f), new Vector3 (2f, 0f, -2f), new Vector3 (0f, 0f, -2f) };
		c.wpts = new Transform[tocke.Length];
		for (int i = 0; i < tocke.Length; i++) {
			// Waypoint names end in an index, such as ZombearWaypointController0, so
			// GameObject.Find for the controller's own name never returns one.
			c.wpts [i] = new GameObject (ime + i).transform;
			c.wpts [i].position = kje + tocke [i];
		}
		return c;
	}

	/// <summary>
	/// The tag is what the creatures' CompareTag tests, and the radius-1 sphere is what their rays
	/// and triggers meet.
	/// </summary>
	public static GameObject Tarca<T> (string tag, Vector3 kje) where T : Component, new () {
		GameObject o = new GameObject (tag);
		o.tag = tag;
		o.transform.position = kje;
		o.AddComponent<T> ();
		o.AddComponent<Animator> ();
		o.AddComponent<SphereCollider> ().radius = 1f;
		return o;
	}

	// The objects that globalne looks up, with gumbHelp wired to gumbHelpUkaz as in the scene.
	public static globalne Meni () {
		foreach (string ime in new[] { "objektAnim0Englg", "objektAnim0Chnlg", "CanvasEng0", "cen0" })
			new GameObject (ime);
		new GameObject ("CanvasChn0").AddComponent<CanvasScaler> ();
		foreach (string ime in new[] { "gumbZobnik", "MenuTabla", "menuScrollbar", "loadingMsg", "helpVsebina" })
			Ui (ime);
		Toggle gumbHelp = Ui ("gumbHelp").AddComponent<Toggle> ();
		GameObject tabla = Ui ("TekstTabla");
		tabla.AddComponent<Image> ();
		tabla.AddComponent<ScrollRect> ();
		new GameObject ("helpTekstObjekt").AddComponent<Text> ();
		new GameObject ("gSldZobnik").AddComponent<Animator> ();
		Ui ("pnl_content").AddComponent<Animator> ();
		Ui ("pnl_mask").AddComponent<Animator> ();
		Camera kam0 = new GameObject ("kam0").AddComponent<Camera> ();
		kam0.fieldOfView = 40f;
		kam0.transform.position = new Vector3 (1f, 2f, -10f);
		new GameObject ("kam0Mov").AddComponent<Camera> ();
		globalne g = new GameObject ("globalne").AddComponent<globalne> ();
		// The listener drops the new value, so turning help on and turning it off both call
		// gumbHelpUkaz.
		gumbHelp.onValueChanged.AddListener (on => g.gumbHelpUkaz ());
		return g;
	}

	static GameObject Ui (string ime) {
		GameObject o = new GameObject (ime);
		RectTransform t = o.AddComponent<RectTransform> ();
		// Every UI object starts at anchored x 10, so the loadingMsg x watcher prints only when a
		// command moves it.
		t.anchoredPosition = new Vector2 (10f, 20f);
		t.sizeDelta = new Vector2 (100f, 50f);
		return o;
	}
}
