using UnityEngine;

/// <summary>
/// The values all scenes share: the language and platform switches, the button and slider layout,
/// the moving camera and the current centre, and what the scene on screen publishes (its help
/// text, the scene above it and the next one, its animation and pinch-zoom settings).
/// </summary>
public static class globalne {

	// jezik in platforma
	public static bool anglescina = true;
	public static bool kitajscina = false;
	public static bool platformPC = true;
	public static bool platformIpad = false;
	public static bool platformAndroid = false;
	public static bool projektBioanimBundle = false;
	public static bool projektJaldarioBundle = false;
	public static bool projektSenMmotSkupaj = false;
	public static bool projektSenseOrgans = false;
	public static string polKrep = "\"";

	// razporeditev gumbov: od desnega roba zaslona, v vrsti na vrhu
	public static float stranicaGumba = 60;
	public static float robobGumbu = 10;
	public static float robNadGumbom = 10;
	public static float gumbPlayXfaktor = 1;
	public static float gumbExploreXfaktor = 2;
	public static float gumbPlayPauseBackXfaktor = 2;
	public static float gumbReakcijaXfaktor = 2;
	public static float gumbDinoXfaktor = 3;
	public static float gumbInfoXfaktor = 6;
	public static bool gumbDinoVuporabi = false;
	public static bool kazemDino = false;
	public static bool kazemHelp = false;
	public static GUISkin skinMoja1 = new GUISkin { name = "skinMoja1" };

	// drsnik na dnu zaslona; vlečenje kamere le med ScreenYspMeja in ScreenYzgMeja (od spodaj)
	public static float hslAX = 100;
	public static float hslAY = 730;
	public static float hslAL = 900;
	public static float SliderSirina = 70;
	public static bool SliderSpodajViden = false;
	public static float ScreenYspMeja = 0;
	public static float ScreenYzgMeja = 720;

	// kamera in center: ko ju ni več (nova scena), ju najdemo znova po imenu
	static GameObject kam0MovScene, centerIzbrani;
	public static GameObject kam0Mov { get { if (!kam0MovScene) kam0MovScene = GameObject.Find("kam0Mov"); return kam0MovScene; } }
	public static GameObject centerTrenutni { get { if (!centerIzbrani) centerIzbrani = GameObject.Find("cen0"); return centerIzbrani; } set { centerIzbrani = value; } }
	public static bool actCamPotuje = false;
	public static int TrenKamStev = -1;
	public static string kameraSidroIme = "";
	public static bool usmerjamProti = false;
	public static bool usmerjamPremikamProti = false;
	public static float pinchzoomDist = 0;
	public static float pinchzoomMinDist = 0;
	public static float pinchzoomMaxDist = 0;
	public static float pinchSpeed = 0;
	public static float pinchRotSpeed = 0;
	public static bool pnchZoomPrvi = false;
	public static bool prviPinch = false;

	// animacija scene
	public static string aslObjektIme = "objektAnim0";
	public static string aslAnim0ime = "Take 001";
	public static bool animKamVuporabi = false;
	public static bool animBrezAnimKamVuporabi = false;

	// kar objavi scena na zaslonu
	public static string helpVsebTren = "";
	public static string ZgornjiLevelIme = "";
	public static string naslednjaScenaIme = "";
	public static string naslednjaScAnimIme = "";
	public static bool semVstartFile = false;
	public static string currentStartingItemMonitorString = "";
}
