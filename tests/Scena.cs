using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Builds the objects of a scene, as the editor would, and runs its frames.
static class Scena {

	// The creature: a sphere of radius 1, its flag, its controller with its own transform as eyes,
	// and an agent that walks one unit a frame.
	public static T Bitje<T> (string ime) where T : MonoBehaviour, new () {
		GameObject o = new GameObject (ime);
		o.AddComponent<SphereCollider> ().radius = 1f;
		dynamic s = o.AddComponent<T> ();
		s.meshRendererFlag = o.AddComponent<MeshRenderer> ();
		s.eyes = o.transform;
		o.AddComponent<NavMeshAgent> ().speed = 4f;
		return s;
	}

	public static WaypointController Poti (string ime, params Vector3[] tocke) {
		WaypointController c = new GameObject (ime).AddComponent<WaypointController> ();
		c.wpts = new Transform[tocke.Length];
		for (int i = 0; i < tocke.Length; i++) {
			c.wpts [i] = new GameObject (ime + i).transform;
			c.wpts [i].position = tocke [i];
		}
		return c;
	}

	public static GameObject Tarca<T> (string tag, Vector3 pozicija) where T : Component, new () {
		GameObject o = new GameObject (tag + "Tarca");
		o.tag = tag;
		o.transform.position = pozicija;
		o.AddComponent<T> ();
		o.AddComponent<Animator> ();
		o.AddComponent<SphereCollider> ().radius = 1f;
		return o;
	}

	public static void Okvir (GameObject o, int stevilo = 1) {
		Time.deltaTime = 0.25f;
		for (int i = 0; i < stevilo; i++)
			o.SendMessage ("Update");
	}

	// The objects that globalne looks up, with gumbHelp wired to gumbHelpUkaz as in the scene.
	public static globalne Meni () {
		SceneManager.LoadScene ("start");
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
		gumbHelp.onValueChanged.AddListener (on => g.gumbHelpUkaz ());
		return g;
	}

	public static GameObject Ui (string ime) {
		GameObject o = new GameObject (ime);
		RectTransform t = o.AddComponent<RectTransform> ();
		t.anchoredPosition = new Vector2 (10f, 20f);
		t.sizeDelta = new Vector2 (100f, 50f);
		return o;
	}
}
