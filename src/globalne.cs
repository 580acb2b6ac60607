using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;



using System;
using System.Linq;

public class globalne : MonoBehaviour
{

	//************************************************
	//public variables

	//editor menu, true ...... tudi v trujdave aplikaciji
	public static bool platformPC;
	public static bool platformWin8;
	public static bool platformIpad;

	//ali smo na android, editor ali oboje
	public static bool platformAndroid = true;

	//trenutni level ime
	public static String ZgornjiLevelIme = string.Empty;

	// new pinch variables
	public static float pinchRotSpeed = 0.05f;
	public static float pinchzoomMinDist = 0.1f;
	public static float pinchzoomMaxDist = 300.0f;
	public static float pinchzoomDist = 30.0f;
	public static float pinchSpeed = 0.5f;
	public static bool pnchZoomPrvi = true;
	public static bool gumbDinoVuporabi = true;

	//pinch skripta, za prvi torej pozicije ne popravljamo pri potegu
	public static bool prviPinch = true;

	//projekt
	public static bool projektCellTour;
	public static bool projektuhoX;
	public static bool projektOko;

	public static bool projektResp;
	public static bool projektFotos;
	public static bool projektRspFts;

	public static bool projekt0;

	public static bool projektSenseOrgans;
	public static bool projektMehanorec;
	public static bool projektVohOkus; //projektVoh, projektOkus

	public static bool projektMmotor; //obsicajni zacetek
	public static bool projektSenMmotSkupaj;

	public static bool projektVirusi;	//Virus project

	public static bool projektJaldarioBundle;

	public static bool projektGutMicr;
	public static bool virusiPosamezno;						//posamezne strani virusi

	//language
	public static string CanvasIme = "CanvasEng0";	//kitajscina in angleska
	public static string aslObjektIme = "objektAnim0Englg";		//kitajscina in angleska

	//animacija
	public static string aslAnim0ime = "Take 001"; 

	//kamera
	public static string kameraSidroIme = "kameraSidro";

	//background color
	public static Color barvaOzadja;

	//trenutni lvl string item, for item monitor
	public static String helpVsebTren = "help vsebina prazno";

	//trenutna stevilka iz menija, za kamero
	public static int TrenKamStev = -1;


	//kam, kam0Mov movable camera
	public static GameObject kam0Mov;

	//center kamere, over which the current camera is pointed
	public static GameObject centerTrenutni;

	//central movable initial origin for all cameras
	public static GameObject cen0;

	//zacetna kamera
	public static GameObject kam0;

	public static bool govorimKomentarje;

	//screen resolution in pixeli
	public static float ScreenLocljivost = 1;

	//trenutna resolucija level width, height
	public static int ScreenSirina = 1;
	public static int ScreenVisina = 1;

	// menu letev sirina in visina
	public static int visinaMenuLetve = 80;
	public static int dolzinaMenuLetve = 930;

	public static float visinaProcMenuLetve = 0.15f;		//visinaMenuLetve = (int)(visinaProcMenuLetve * ScreenVisina)
	public static float dolzinaProcMenuLetve = 0.8f;		//dolzinaMenuLetve = (int)(dolzinaProcMenuLetve * ScreenSirina)

	//***********************************************************************
	//gumbi parametri
	public static int stranicaMinGumba = 30;		//min dimenzije gumba v pikslih
	public static float stranicaProcGumba = 0.06f;	//relative of width

	public static int robobGumbu = 0; 			//robobGumbu iz preglednice
	public static int robNadGumbom = 2; 			//robNadGumbom iz preglednice

	public static int robMinObGumbu = 2;			//minimalni globalni rob med gumbi
	public static int robMinNadGumbom = 2;		//minimalni globalni rob nad gumbi

	//stranica gumba
	public static int stranicaGumba; 	//v pikslih glavni gumbi
	
	//koordinate mej za screen brez gumba
	public static int ScreenYzgMeja;
	public static int ScreenYspMeja;

	//gumbi cell-tour

	//gumb quit
	public static int gumbQuitXfaktor = 1;

	//gumb home
	public static int gumbHomeXfaktor = 2;

	//gumb next
	public static int gumbNextXfaktor = 3;

	//gumb help
	public static int gumbHelpXfaktor = 4;

	//gumb select
	public static int gumbSelectXfaktor = 7;
	
	//gumb play
	public static int gumbPlayXfaktor = 1;
	public static float gumbPlayYfaktor = 8.7f;
	
	//gumb info
	public static int gumbInfoXfaktor = 7;
	
	//gumb reakcija
	public static int gumbReakcijaXfaktor = 6;
	//gumb explore
	public static int gumbExploreXfaktor = 7;
	//gumb Dino
	public static int gumbDinoXfaktor = 8;
	
	//gumb play pause back
	public static int gumbPlayPauseBackXfaktor = 8;

	//hslider parametri
	public static int hslAX0 = 10; 		//hslider zgornji levi kot X koordinata
	public static int hslAY0 = 30; 		//hslider zgornji levi kot Y koordinata
	
	public static int hslAX = 10; 		//zgornji levi kot X koordinata
	public static int hslAY = 30; 		//zgornji levi kot Y koordinata
	
	public static float SliderDebelina = 0.2f;	//debelina v pikslih
	public static int SliderSirina = 40;
	public static bool SliderJeSpodaj = true;
	public static bool SliderSpodajViden;

	public static int hslAL = 500; 		//dolzina horizontal slider

	//na desni gumb pogled, explore, Dino
	public static int gplAX = 530; 		//zgornji levi kot X koordinata, horizontal layout
	//eksplore
	public static int gexplAX = 600; 		//zgornji levi kot X koordinata, horizontal layout
	//animation
	public static int ganmAX = 670; //zgornji levi kot X koordinata, horizontal layout
	public static int gslAX = 600; //zgornji levi kot X koordinata, horizontal layout
	
	//DinoKam, skyBox vidna
	public static bool kazemDino = true; //za vidljivost obzorja

	//menu vidnost
	public static bool menuCelViden = true;

	//naslednja scena ime
	public static String naslednjaScenaIme = string.Empty;

	//naslednja animacija scena ime
	public static String naslednjaScAnimIme = string.Empty;

	//glavna Menu Letev koordinati, glej Awake()
	public static int pozXMenuLetve;
	public static int pozY0MenuLetve;

	//LeviRobDesnihGumbov
	public static int LeviRobDesnihGumbov;

	//hslider - zoomSpeed
	public static bool zoomSpeedSliderjiNoviVkljuceni = false;

	//glej OnGUI() kazemHelp
	public static bool kazemHelp = false;

	//plavajoci siv okvir z info
	public static bool kazemInfo = false;		//How to interact

	public GUISkin skinM0;	//glavni gui skin
	public static GUISkin skinMoja1;	//glavni gui skin

	//gumbi texture
	public Texture gumbQuit;
	public Texture gumbHelp; 	
	public Texture gumbHome; 	
	public Texture gumbNext; 
	public Texture gumbHelpClose;

	private float hscrollbarValue;
	//new UI
	public GameObject CanvasO;		//Canvas glavni
	public GameObject canvasEngO;	//Canvas glavni angleski
	public GameObject canvasChnO;	//Canvas glavni kitajski
	public GameObject gumbZobnikO;	//Canvas glavni zobnik animator
	public Toggle helpGumbO;		//toggle for help on/off for info panel
	public static GameObject aslObjektO;	//AppStartingItem
	public Text helpObjektT;		//UI help text object
	public GameObject tekstTablaO;	//UI help background panel

	public Text helpGumbBesedilo;		//UI help button text object

	public GameObject helpObjektO;
	public GameObject helpVsebinaO;
	//help locking 
	private RectTransform transformMenu;
	private RectTransform transformTabla;
	private RectTransform transformMaska;
	private RectTransform transformZobnik;
	private RectTransform transformScrect;
	private RectTransform transformHlpO;
	private RectTransform transformHlpT;

	//menu lock odpiranje zapiranje
	public GameObject MenuTablaO;
	public GameObject menuScrollbarO;
	public GameObject LoadingMsgO;

	private RectTransform transformMenScrollb;
	private RectTransform transformMenTabla;
	private RectTransform transformLoadingMsg;

	//UI reference resolution stuff
	private CanvasScaler Canvas0Scaler;
	private Vector2 positionMenu;
	private Vector2 positionTabla;
	private Vector2 positionMaska;
	private Vector2 positionZobnik;
	private Vector2 refres;
	private Vector2 positionScrect;
	private Vector2 positionHlpO;
	private Vector3 positionHlpT;
	private Vector2 positionMenScrollb;
	private Vector2 positionMenTabla;
	private Vector2 positionLoadingMsg;

	//osnovna pozicija helpVsebinaO, da je vedno na istem mestu
	private Vector3 helpVsebinaOsnovnaPozicija;

	public Animator contentPanel;
	public Animator gearImage;
	public Animator contentMaska;
	//UI

	//CellTour globalne spremenljivke
	public static String currentStartingItemMonitorString = "prazno";

	//slider animation
	public static bool actCamPotuje = false;			//ali se kamera premika
	public static bool usmerjamProti = false;
	public static bool usmerjamPremikamProti = false;
	public static bool animBrezAnimKamVuporabi = false;
	public static bool animKamVuporabi = false;

	//language anglescina
	public static bool anglescina = false; 		//tukaj je eden od obeh definiran

	//Kitajscina ali Anglescina language defined here
	public static bool kitajscina = true; 		//tukaj je eden od obeh definiran

	//editor screen file exist
	public static bool semVstartFile;

	/// <summary>
	/// Both language flags can be true: when they are, only the kitajscina block runs, so the
	/// Chinese canvas and objektAnim0Chnlg end up chosen and the English ones hidden. With both
	/// false, CanvasO keeps its inspector value.
	/// </summary>
	void Awake()
	{
		//language en/ch
		if (anglescina && !kitajscina)
		{
			// Hide the other language's starting item first, then look up the one to keep. Find
			// skips inactive objects, so the kept one must still be active in the scene.
			aslObjektIme = "objektAnim0Chnlg";
			aslObjektO = GameObject.Find(aslObjektIme);
			if (aslObjektO == null)
			{
				Debug.Log("globalAwake(): " + aslObjektIme + " not found");
			}

			if (aslObjektO)
			{
				aslObjektO.SetActive(false);
			}

			aslObjektIme = "objektAnim0Englg";
			aslObjektO = GameObject.Find(aslObjektIme);
			if (aslObjektO == null)
			{
				Debug.Log("globalAwake(): " + aslObjektIme + " not found");
			}

			// CanvasO must end up as the kept canvas, because the CanvasScaler and every later
			// lookup under it come from CanvasO.
			CanvasIme = "CanvasChn0";
			CanvasO = GameObject.Find(CanvasIme);
			if (CanvasO == null)
			{
				Debug.Log("globalAwake(): " + CanvasIme + " not found");
			}
			if (CanvasO)
			{
				CanvasO.SetActive(false);
			}

			CanvasIme = "CanvasEng0";
			CanvasO = GameObject.Find(CanvasIme);
			if (CanvasO == null)
			{
				Debug.Log("globalAwake(): " + CanvasIme + " not found");
			}
		}

		if (kitajscina)
		{
			aslObjektIme = "objektAnim0Englg";
			aslObjektO = GameObject.Find(aslObjektIme);
			if (aslObjektO == null)
			{
				Debug.Log("globalAwake(): " + aslObjektIme + " not found");
			}
			if (aslObjektO)
			{
				aslObjektO.SetActive(false);
			}

			aslObjektIme = "objektAnim0Chnlg";
			aslObjektO = GameObject.Find(aslObjektIme);
			if (aslObjektO == null)
			{
				Debug.Log("globalAwake(): " + aslObjektIme + " not found");
			}

			CanvasIme = "CanvasEng0";
			CanvasO = GameObject.Find(CanvasIme);
			if (CanvasO == null)
			{
				Debug.Log("globalAwake(): " + CanvasIme + " not found");
			}
			if (CanvasO)
			{
				CanvasO.SetActive(false);
			}

			CanvasIme = "CanvasChn0";
			CanvasO = GameObject.Find(CanvasIme);
			if (CanvasO == null)
			{
				Debug.Log("globalAwake(): " + CanvasIme + " not found");
			}
		}

		//osnovna pozicija helpa
		helpVsebinaOsnovnaPozicija = new Vector3(1.6f, -351f, 0f);

		// GetComponent is called straight on the Find result. A missing gumbHelp throws here,
		// before the null check below can log.
		helpGumbO = GameObject.Find("gumbHelp").GetComponent<Toggle>();
		if (helpGumbO == null)
		{
			Debug.Log("globalAwake(): gumbHelp not found");
		}
		// Throws if CanvasO is null, for example when neither language flag is set and no canvas
		// was assigned in the inspector.
		Canvas0Scaler = CanvasO.GetComponent<CanvasScaler>();
		if (Canvas0Scaler == null)
		{
			Debug.Log("globalAwake(): Canvas0Scaler not found");
		}

		gumbZobnikO = GameObject.Find("gumbZobnik");
		if (gumbZobnikO == null)
		{
			Debug.Log("globalAwake(): gumbZobnik not found");
		}
		//help pop-up
		tekstTablaO = GameObject.Find("TekstTabla");
		if (tekstTablaO == null)
		{
			Debug.Log("globalAwake(): tekstTabla not found");
		}
		// The help panel starts faded to alpha 0 almost instantly (0.01 s), so it is invisible
		// until the help toggle turns it on.
		tekstTablaO.GetComponent<Image>().CrossFadeAlpha(0.0f, 0.01f, false);



		//menu lock odpiranje zapiranje
		if (semVstartFile)
		{
			MenuTablaO = GameObject.Find("MenuTabla");
			if (MenuTablaO == null)
			{
				Debug.Log("globalAwake(): MenuTabla not found");
			}
			menuScrollbarO = GameObject.Find("menuScrollbar");
			if (menuScrollbarO == null)
			{
				Debug.Log("globalAwake(): menuScrollbar not found");
			}
			LoadingMsgO = GameObject.Find("loadingMsg");
			if (LoadingMsgO == null)
			{
				Debug.Log("globalAwake(): loadingMsg not found");
			}
			//transforms menu pricvrsteno
			transformMenTabla = MenuTablaO.transform as RectTransform;

			positionMenTabla = transformMenTabla.anchoredPosition;
			positionMenTabla.x = 0f;
			// -277 with scrollbar x 360 is the docked menu position. gumbHelpUkaz writes the same
			// numbers back when help closes, so both places must change together.
			positionMenTabla.y = -277f;
			transformMenTabla.anchoredPosition = positionMenTabla;

			transformMenScrollb = menuScrollbarO.transform as RectTransform;
			positionMenScrollb = transformMenScrollb.anchoredPosition;

			positionMenScrollb.x = 360f;
			positionMenScrollb.y = -277f;
			transformMenScrollb.anchoredPosition = positionMenScrollb;

			transformLoadingMsg = LoadingMsgO.transform as RectTransform;

			positionLoadingMsg = transformLoadingMsg.anchoredPosition;

			// Parks the loading message three of its own widths to the left, off screen.
			// PokaziLoadingUkaz brings it back by setting x to 0.
			positionLoadingMsg.x -= 3.0f * transformLoadingMsg.rect.width; 

			transformLoadingMsg.anchoredPosition = positionLoadingMsg;
		}


		helpObjektO =GameObject.Find("helpTekstObjekt");
		if (helpObjektO == null)
		{
			Debug.Log("globalAwake(): helpTekstObjekt not found");
		}

		// Second Find of the same object; GetComponent throws if helpTekstObjekt is missing.
		helpObjektT = GameObject.Find("helpTekstObjekt").GetComponent<Text>();
		helpObjektT.enabled = false;
		helpVsebinaO = GameObject.Find("helpVsebina");
		if (helpVsebinaO == null)
		{
			Debug.Log("globalAwake(): helpVsebinaO not found");
		}

		//novo Ui  -zobnik
		gearImage = GameObject.Find("gSldZobnik").GetComponent<Animator>();
		if (gearImage == null)
		{
			Debug.Log("globalAwake(): gSldZobnik not found");
		}
		contentPanel = GameObject.Find("pnl_content").GetComponent<Animator>();
		if (contentPanel == null)
		{
			Debug.Log("globalAwake(): pnl_content not found");
		}

		contentMaska = GameObject.Find("pnl_mask").GetComponent<Animator>();
		if (contentMaska == null)
		{
			Debug.Log("globalAwake(): pnl_mask not found");
		}

		//reference resolucija
		Canvas0Scaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;

		refres = Canvas0Scaler.referenceResolution;
		refres.x = 800f;
		refres.y = 600f;
		Canvas0Scaler.referenceResolution = refres;
		Canvas0Scaler.screenMatchMode = CanvasScaler.ScreenMatchMode.MatchWidthOrHeight;

		//start pozicija
		transformMenu = contentPanel.gameObject.transform as RectTransform;
		positionMenu = transformMenu.anchoredPosition;
		// The content panel starts one full width to the left of its layout position, out of view
		// until its animator moves it in.
		positionMenu.x -= transformMenu.rect.width;
		transformMenu.anchoredPosition = positionMenu;

		transformMaska = contentMaska.gameObject.transform as RectTransform;
		positionMaska = transformMaska.anchoredPosition;
		// Lifts the mask by 1.5 of its height, which is past its own size, so the menu starts
		// hidden.
		positionMaska.y += 1.5f * transformMaska.rect.height;
		transformMaska.anchoredPosition = positionMaska;

		transformZobnik = gumbZobnikO.transform as RectTransform;
		positionZobnik = transformZobnik.anchoredPosition;

		positionZobnik.x = 12f;
		positionZobnik.y = 1.0f;
		transformZobnik.anchoredPosition = positionZobnik;

		transformTabla = tekstTablaO.transform as RectTransform;
		positionTabla = transformTabla.anchoredPosition;
		transformTabla.anchoredPosition = positionTabla;


		//new cam postavitev
		kam0Mov = GameObject.Find("kam0Mov");
		if (kam0Mov == null)
		{
			Debug.Log("Start(): kam0Mov not found");
		}

		kam0 = GameObject.Find("kam0");
		if (kam0 == null)
		{
			Debug.Log("Start(): kam0 not found");
		}

		cen0 = GameObject.Find("cen0");
		if (cen0 == null)
		{
			Debug.Log("Start(): cen0 not found");
		}

		// centerTrenutni starts as the same object as cen0, so both refer to the same transform
		// until other code reassigns one of them.
		centerTrenutni = GameObject.Find("cen0");
		if (centerTrenutni == null)
		{
			Debug.Log("Start(): centerTrenutni not found");

		}

		// The movable camera copies kam0's position and FOV, then only kam0Mov stays enabled. Any
		// of kam0Mov, kam0 or cen0 missing throws here, after the logs.
		kam0Mov.transform.position = kam0.transform.position;
		kam0.transform.LookAt(cen0.transform);

		//FOV isto kot pri glavni kameri
		kam0Mov.GetComponent<Camera>().fieldOfView = kam0.GetComponent<Camera>().fieldOfView;
		kam0Mov.transform.LookAt(cen0.transform);
		kam0Mov.GetComponent<Camera>().enabled = true;
		kam0.GetComponent<Camera>().enabled = false;

		skinMoja1 = skinM0;

		ScreenSirina = Screen.width;
		ScreenVisina = Screen.height;
		ScreenLocljivost = Screen.dpi;

		//projekt
		if (projektResp)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "acMain";
		}
		else if (projektFotos)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "acMain";
		}
		else if (projektRspFts)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "acMain";
		}
		else if (projektuhoX)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "uhoV2";
		}
		else if (projektOko)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "eyestr1";
		}
		else if (projektCellTour)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "acMain";
		}
		else if (projektSenseOrgans)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "earX";
		}
		else if (projektMehanorec)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "SkinStructure";
		}
		else if (projektVohOkus)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "glavaPrerezNosVotl";
		}
		else if (projektMmotor)
		{
			barvaOzadja = new Color(0.0f, 0.2f, 0.4f);
			naslednjaScenaIme = "muscleSarcIV"; //SArcomera
		}
		else if (projektVirusi)
		{
			barvaOzadja = new Color(0.4f, 0.0f, 0.0f);	//rdecavo
			naslednjaScenaIme = "EbolaI";
		}
		//projekt

		//senso, MMotor skupaj
		if (projektSenMmotSkupaj)
		{
			naslednjaScenaIme = "eyestr1";
			projektSenseOrgans = true;
			projektuhoX = true;
			projektOko = true;
			projektMehanorec = true;
			projektVohOkus = true;
		}
		//:senso, MMotor skupaj

		//full bundle
		if (projektJaldarioBundle)
		{
			naslednjaScenaIme = "animCellII"; //prva

			//intro, 
			projektSenseOrgans = true;
			projektuhoX = true;
			projektOko = true;
			projektMehanorec = true;
			projektVohOkus = true;

			//od CellTour dalje
			projektCellTour = true;
			projektResp = true;
			projektFotos = true;
			projektRspFts = true;

			projektMmotor = true;
			projektVirusi = true;
			projektSenMmotSkupaj = true; //overlaping podglavje projektMmotor
		}

		//slider horiz. polja, slider vertikalna debelina
		SliderDebelina = 0.002f * Screen.width;
		SliderSirina = (int)(0.068 * Screen.height);

		hslAX0 = (int)(0.009765625 * Screen.width);
		hslAY0 = (int)(0.04 * Screen.height);

		hslAX = (int)(0.009765625 * Screen.width);
		hslAL = (int)(0.48828125 * Screen.width);

		gplAX = (int)(0.517578125 * Screen.width);
		gexplAX = (int)(0.5859375 * Screen.width);
		ganmAX = (int)(0.654296875 * Screen.width);
		gslAX = (int)(0.5859375 * Screen.width);

		if (SliderJeSpodaj)
		{
			// Bottom slider: y = height - hslAY0 - 1.4% of height. At 768 px that gives 768 - 30 -
			// 10 = 728. The slider length then spans the full width minus both margins.
			hslAY = Screen.height - hslAY0 - (int)(0.014 * Screen.height);
			hslAL = Screen.width - 2 * hslAX0;
		}

		//stranica gumba
		stranicaGumba = (int)(stranicaProcGumba * ScreenSirina);

		//robovi med gumbi
		robobGumbu = (int)(0.1f * stranicaGumba);
		robNadGumbom = (int)(0.2f * stranicaGumba);

		//min vrednosti
		if (stranicaGumba < stranicaMinGumba)
		{
			stranicaGumba = stranicaMinGumba;
		}

		if (robNadGumbom < robMinNadGumbom)
		{
			robNadGumbom = robMinNadGumbom;
		}

		if (robobGumbu < robMinObGumbu)
		{
			robobGumbu = robMinObGumbu;
		}

		//koordinate mej za screen brez gumba
		ScreenYzgMeja = Screen.height - stranicaGumba - robNadGumbom; //meja za zgornji edge gumba gor
		ScreenYspMeja = stranicaGumba + 3 * robobGumbu; //meja za zgornji edge gumba dol

		//menu letev
		dolzinaMenuLetve = (int)(dolzinaProcMenuLetve * ScreenSirina);
		visinaMenuLetve = (int)(visinaProcMenuLetve * ScreenVisina);
		// Centres the bar horizontally. At 1024 px: length 819, x = 102. Its top is one button
		// plus two top margins down.
		pozXMenuLetve = (int)(0.5 * (ScreenSirina - dolzinaMenuLetve));
		pozY0MenuLetve = stranicaGumba + 2 * robNadGumbom;

	}

	void Start()
	{

	}

	void OnGUI()
	{
		GUI.skin = skinMoja1;

		// Runs every GUI event. While help is on and the menu is hidden, help is forced off by
		// setting the toggle. Whether that also raises the toggle's callback depends on how
		// gumbHelpUkaz is wired.
		if (kazemHelp && !menuCelViden)
		{
			// kazemHelp itself is not cleared here, so this block can keep firing until
			// gumbHelpUkaz reads the toggle.
			helpGumbO.isOn = false;

			//fade out from 1 to 0 with duration 0.5s.  
			helpObjektT.CrossFadeAlpha(0.0f, 0.5f, true);
			tekstTablaO.GetComponent<Image>().CrossFadeAlpha(0.0f, 0.5f, true);
			actCamPotuje = false;
		}
	}

	//******************	glavni gumbi	***********************************
	//gumb quit
	public void gumbQuitUkaz()
	{
		Application.Quit();
	}

	//gumb help on/off
	public void gumbHelpUkaz()
	{
		//UI	---------------------

		kazemHelp = helpGumbO.isOn;
		if (!kazemHelp)
		{
			helpObjektT.CrossFadeAlpha(0.0f, 0.5f, true);
			// The panel fades over 2.5 s, but the text is disabled right after its fade starts, so
			// the text vanishes at once.
			tekstTablaO.GetComponent<Image>().CrossFadeAlpha(0.0f, 2.5f, true);
			//repositioning help objekta na osnovno pozicijo
			helpVsebinaO.GetComponent<RectTransform>().anchoredPosition = helpVsebinaOsnovnaPozicija;
			actCamPotuje = false;

			helpObjektT.enabled = false;
			tekstTablaO.GetComponent<ScrollRect>().enabled = false;

			//transforms menu pricvrsteno
			if (semVstartFile)
			{
				transformMenTabla = MenuTablaO.transform as RectTransform;

				positionMenTabla = transformMenTabla.anchoredPosition;
				positionMenTabla.x = 0f;
				positionMenTabla.y = -277f;
				transformMenTabla.anchoredPosition = positionMenTabla;

				transformMenScrollb = menuScrollbarO.transform as RectTransform;
				positionMenScrollb = transformMenScrollb.anchoredPosition;

				positionMenScrollb.x = 360f;
				positionMenScrollb.y = -277f;
				transformMenScrollb.anchoredPosition = positionMenScrollb;
			}


		}
		else
		{

			//menu umaknjen
			if (semVstartFile)
			{
				transformMenTabla = MenuTablaO.transform as RectTransform;

				positionMenTabla = transformMenTabla.anchoredPosition;
				// Shifts relative to the current position. Two opens in a row without a close push
				// the menu further each time. Closing restores absolute values.
				positionMenTabla.x -= 1.0f * transformMenTabla.rect.width;
				transformMenTabla.anchoredPosition = positionMenTabla;

				transformMenScrollb = menuScrollbarO.transform as RectTransform;
				positionMenScrollb = transformMenScrollb.anchoredPosition;

				positionMenScrollb.x += 4.0f * transformMenScrollb.rect.width;
				transformMenScrollb.anchoredPosition = positionMenScrollb;
			}

			tekstTablaO.GetComponent<ScrollRect>().enabled = true;
			helpObjektT.enabled = true;
			helpObjektT.CrossFadeAlpha(1.0f, 0.5f, true);
			tekstTablaO.GetComponent<Image>().CrossFadeAlpha(1.0f, 0.5f, true);
			// The text is copied from helpVsebTren only at open time; later changes to it need a
			// reopen to show.
			helpObjektT.text = helpVsebTren;
			actCamPotuje = true;
		}

		//UI	---------------------
	}

	//gumb next
	public void gumbNextUkaz()
	{
		actCamPotuje = false;
		animKamVuporabi = false;
		pnchZoomPrvi = true;
		// Cleared so the next scene skips the start-screen menu lookups in Awake. Home sets it
		// back.
		semVstartFile = false;
		SceneManager.LoadScene(naslednjaScenaIme);
	}

	//gumb home
	public void gumbHomeUkaz()
	{
		actCamPotuje = false;
		animKamVuporabi = false;
		pnchZoomPrvi = true;

		print("ZgornjiLevelIme=" + ZgornjiLevelIme);
		semVstartFile = true;
		// An empty ZgornjiLevelIme makes LoadScene fail. It stays empty unless other code sets it.
		SceneManager.LoadScene(ZgornjiLevelIme);
	}

	//gumb zobnik, menu gor/dol
	public void gumbZobnikUkaz()
	{
		contentMaska.enabled = true;

		//ali je maska dvignjena
		menuCelViden = contentMaska.GetBool("pnl_maskDvignjena");

		contentMaska.SetBool("pnl_maskDvignjena", !menuCelViden);

		gearImage.enabled = true;

		gearImage.SetBool("isHidden", !menuCelViden);
	}

	public void PokaziLoadingUkaz()
	{
		transformLoadingMsg = LoadingMsgO.transform as RectTransform;
		positionLoadingMsg = transformLoadingMsg.anchoredPosition;
		// x 0 undoes the off-screen offset set in Awake. Throws if LoadingMsgO was never found or
		// assigned, since Awake looks it up only on the start screen.
		positionLoadingMsg.x = 0f;
		transformLoadingMsg.anchoredPosition = positionLoadingMsg;
	}

	//gumb credits
	public void gumbCreditsUkaz()
	{
		Application.OpenURL("http://www.studio.example");
	}
	//************** splosne funkcije ******************************
}
