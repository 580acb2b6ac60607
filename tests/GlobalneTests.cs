/*
 * Tests the menu script globalne in the "start" scene by reading UI objects by name after its
 * Awake. Zazeni sets a 1024×768 screen and two static flags, loads the scene, builds it with Meni
 * and sends Awake. Much of globalne's state is static, so each test calls Zazeni first, and the
 * English flag is reset in a finally block so that it does not carry over into later tests.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Program;

public class GlobalneTests {

	static RectTransform Rt (string ime) {
		// The as cast gives null for a plain Transform, and reading anchoredPosition from that
		// would throw.
		return GameObject.Find (ime).transform as RectTransform;
	}

	static float Alfa (string ime) {
		// CrossFadeAlpha sets this alpha at once here, so it can be checked right after a change.
		return GameObject.Find (ime).GetComponent<Graphic> ().canvasRenderer.GetAlpha ();
	}

	static globalne Zazeni () {
		Screen.width = 1024;
		Screen.height = 768;
		// These flags are set before Awake so that it sees them.
		globalne.projektCellTour = true;
		globalne.semVstartFile = true;
		// LoadScene clears the object list, so Meni builds a fresh scene each time.
		SceneManager.LoadScene ("start");
		globalne g = Meni ();
		g.gameObject.SendMessage ("Awake");
		return g;
	}

	[Fact]
	public void AwakeSetsUpTheScene () {
		globalne g = Zazeni ();
		// Only the Chinese canvas and its objects remain; the English ones are removed.
		Assert.Null (GameObject.Find ("CanvasEng0"));
		Assert.Null (GameObject.Find ("objektAnim0Englg"));
		CanvasScaler cs = GameObject.Find ("CanvasChn0").GetComponent<CanvasScaler> ();
		Assert.Equal (CanvasScaler.ScaleMode.ScaleWithScreenSize, cs.uiScaleMode);
		Assert.Equal (new Vector2 (800f, 600f), cs.referenceResolution);
		Assert.Equal (CanvasScaler.ScreenMatchMode.MatchWidthOrHeight, cs.screenMatchMode);
		Assert.Equal (new Vector2 (-90f, 20f), Rt ("pnl_content").anchoredPosition);
		Assert.Equal (new Vector2 (10f, 95f), Rt ("pnl_mask").anchoredPosition);
		Assert.Equal (new Vector2 (12f, 1f), Rt ("gumbZobnik").anchoredPosition);
		Assert.False (GameObject.Find ("helpTekstObjekt").GetComponent<Text> ().enabled);
		Assert.Equal (0f, Alfa ("TekstTabla"));

		Camera kam0 = GameObject.Find ("kam0").GetComponent<Camera> ();
		Camera kam0Mov = globalne.kam0Mov.GetComponent<Camera> ();
		// The moving camera starts where kam0 is, with a field of view of 40, and it renders in
		// place of kam0.
		Assert.Equal (kam0.transform.position, kam0Mov.transform.position);
		Assert.Equal (40f, kam0Mov.fieldOfView);
		Assert.True (kam0Mov.enabled);
		Assert.False (kam0.enabled);

		Assert.Equal (new Color (0f, 0.2f, 0.4f), globalne.barvaOzadja);
		Assert.Equal ("acMain", globalne.naslednjaScenaIme);
		Assert.Equal ((61, 728, 819, 102), (globalne.stranicaGumba, globalne.hslAY, globalne.dolzinaMenuLetve, globalne.pozXMenuLetve));
		// These are the positions the menu bar and scrollbar keep while help is closed.
		Assert.Equal (new Vector2 (0f, -277f), Rt ("MenuTabla").anchoredPosition);
		Assert.Equal (new Vector2 (360f, -277f), Rt ("menuScrollbar").anchoredPosition);
		Assert.Equal (new Vector2 (-290f, 20f), Rt ("loadingMsg").anchoredPosition);

		// With both languages set, the Chinese canvas is kept.
		globalne.anglescina = true;
		try {
			Zazeni ();
		} finally {
			globalne.anglescina = false;
		}
		Assert.Null (GameObject.Find ("CanvasEng0"));
		Assert.Equal (new Vector2 (800f, 600f), GameObject.Find ("CanvasChn0").GetComponent<CanvasScaler> ().referenceResolution);
	}

	[Fact]
	public void HelpOpensAndCloses () {
		globalne g = Zazeni ();
		Toggle gumbHelp = GameObject.Find ("gumbHelp").GetComponent<Toggle> ();
		Text tekst = GameObject.Find ("helpTekstObjekt").GetComponent<Text> ();
		globalne.helpVsebTren = "pomoc";
		// Changing isOn runs the listener, which copies helpVsebTren into the text, shows it and
		// fades both graphics to 1.
		gumbHelp.isOn = true;
		Assert.Equal ("pomoc", tekst.text);
		Assert.True (tekst.enabled);
		Assert.Equal ((1f, 1f), (Alfa ("helpTekstObjekt"), Alfa ("TekstTabla")));
		// While help is open, the menu bar moves 100 to the left and the scrollbar moves 400 to
		// the right.
		Assert.Equal (new Vector2 (-100f, -277f), Rt ("MenuTabla").anchoredPosition);
		Assert.Equal (new Vector2 (760f, -277f), Rt ("menuScrollbar").anchoredPosition);

		gumbHelp.isOn = false;
		Assert.False (tekst.enabled);
		Assert.Equal ((0f, 0f), (Alfa ("helpTekstObjekt"), Alfa ("TekstTabla")));
		// Closing help also puts the help content back at its start position.
		Assert.Equal (new Vector2 (1.6f, -351f), Rt ("helpVsebina").anchoredPosition);
		Assert.Equal (new Vector2 (0f, -277f), Rt ("MenuTabla").anchoredPosition);
		Assert.Equal (new Vector2 (360f, -277f), Rt ("menuScrollbar").anchoredPosition);

		gumbHelp.isOn = true;
		globalne.menuCelViden = false;
		// With the menu hidden, OnGUI closes help: it turns the toggle off and clears kazemHelp.
		g.gameObject.SendMessage ("OnGUI");
		Assert.False (gumbHelp.isOn);
		Assert.False (globalne.kazemHelp);
		Assert.False (tekst.enabled);
	}

	[Fact]
	public void GearRaisesAndLowersTheMenu () {
		globalne g = Zazeni ();
		Animator maska = GameObject.Find ("pnl_mask").GetComponent<Animator> ();
		Animator zobnik = GameObject.Find ("gSldZobnik").GetComponent<Animator> ();
		g.gumbZobnikUkaz ();
		// Each call flips all three values; the first hides the menu, raises the mask and marks
		// the gear as hidden.
		Assert.Equal ((false, true, true), (globalne.menuCelViden, maska.GetBool ("pnl_maskDvignjena"), zobnik.GetBool ("isHidden")));
		g.gumbZobnikUkaz ();
		Assert.Equal ((true, false, false), (globalne.menuCelViden, maska.GetBool ("pnl_maskDvignjena"), zobnik.GetBool ("isHidden")));
	}

	[Fact]
	public void LoadingNextAndHome () {
		globalne g = Zazeni ();
		g.PokaziLoadingUkaz ();
		// The loading message moves from x −290 to 0.
		Assert.Equal (0f, Rt ("loadingMsg").anchoredPosition.x);
		g.gumbNextUkaz ();
		// Next loads naslednjaScenaIme, "acMain", and marks the scene as not the start file.
		Assert.Equal ("acMain", SceneManager.GetActiveScene ().name);
		Assert.False (globalne.semVstartFile);
		globalne.ZgornjiLevelIme = "start";
		// Home loads ZgornjiLevelIme and sets the start-file flag again.
		g.gumbHomeUkaz ();
		Assert.Equal ("start", SceneManager.GetActiveScene ().name);
		Assert.True (globalne.semVstartFile);
	}
}
