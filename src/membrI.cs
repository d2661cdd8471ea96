/*
 * Drives one scene of a layered ear model. Start picks the help text and legend from the language
 * flags in globalne, writes this scene's zoom limits, help text and next scene name there, and
 * aims and enables the kam0Mov camera at cen0. OnGUI handles every GUI event: a click whose ray
 * hits legMemII loads membrII, and an icon button hides or shows the language legend. A bottom
 * slider peels away four skin layers one at a time and switches the matching label renderers. The
 * kazemLegendo flag links the button, click picking, label switching and the two legend roots that
 * pokaziPravoLegendo and skrijPravoLegendo set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class membrI : MonoBehaviour
{
    public Texture gumbInfo;
    public Texture gumbInfoClose;

    private bool actCamPotuje;
    private GameObject legendeEngO;
    private GameObject legendeChnO;

    private Transform legende;
    private Transform siji;
	private Transform objectHit;

	/// <summary>
	/// True while the legend is shown. It starts true to match the pokaziPravoLegendo call at the
	/// end of Start, and it gates click picking and label switching in OnGUI.
	/// </summary>
	private bool kazemLegendo = true;

	private string izbraniObj = string.Empty;	// ime izbranega objekta

	private Behaviour sij;
	private Event dogodek;

	private RaycastHit hit;

	private Ray ray;

	private float hSliderValue;
	private float MorfValue;

	private int i;
	private int obn;
	private int actCamNo = 0;

	/// <summary>
	/// Upper end of the slider range, so rounded slider values give five steps, 0 to 4.
	/// </summary>
	int steviloObjektovPolza = 4;

	private Touch pinchzoomTouch;

	private float missimOsX = 0f;
	private float missimOsY = 0f;
	private float missimX = 0f;
	private float missimY = 0f;
	private bool missimdol = false;

	private GameObject cen0;
	private GameObject kam0Mov;


	//***************************************
	private string helpEngVsebina = "\n\nCochlea\n\n Cochlea consists of spiral tubes separated by membranes. Here are located the sense cells which respond to the sound vibrations (the proximal parts are more sensitive to higher frequencies, while the distal parts respond more readily to lower frequencies. Cochlea contains three tubes running in parallel: scala vestibuli, scala media and scala tympani. Scala vestibuli and scala media are separated by the vestibular membrane (also called the Reissner´s membrane), while between scala media and and scala tympani there runs the basilar membrane, which plays an important role in the frequency coding.";


	//***************************************
	private string helpChnVsebina = "\n\n耳蜗\n\n 耳蜗由被膜隔开的螺旋管组成。 这里定位了响应声音振动的感应单元（近端部分对较高频率更敏感，而远端部分更容易响应较低频率。 耳蜗包含三个平行运行的管：scala vestibuli，scala media和scala tympani。 Scala vestibuli和Scala媒体被前庭膜（也称为Reissner膜）分隔，而Scala媒体和Scala鼓室之间则运行基底膜，后者在频率编码中起着重要作用。";

	//***************************************
	private string helpVsebina = " ";  // inicializacija

	void Start()
	{
		//............... legendeEng_
		legendeEngO = GameObject.Find("legendeEng_");
		if (legendeEngO == null)
		{
			Debug.Log("Start(): legendeEng_ not found");
		}
		//............... legendeChn_
		legendeChnO = GameObject.Find("legendeChn_");
		if (legendeChnO == null)
		{
			Debug.Log("Start(): legendeChn_ not found");
		}
		//...............

		//***************************************
		helpVsebina = helpEngVsebina;  // default

		//***************************************
		if (globalne.anglescina)
		{
			helpVsebina = helpEngVsebina;
		}
		else if (globalne.kitajscina)
		{
			helpVsebina = helpChnVsebina;
		}

		//***************************************
		globalne.pinchzoomMaxDist = 40f;
		// Zoom range and pinch speeds go into shared globalne state; membrII writes its own values
		// in its Start, so each scene replaces the previous scene's values.
		globalne.pinchzoomMinDist = 8f;

		globalne.pinchSpeed = 0.4f;
		globalne.pinchRotSpeed = 0.01f;

		// Publishes the chosen text through globalne; when neither language flag is set, the
		// English default assigned above is what gets published.
		globalne.helpVsebTren = helpVsebina;

		// The same name, membrII, is also loaded directly when legMemII is clicked in OnGUI.
		globalne.naslednjaScenaIme = "membrII";

		kam0Mov = GameObject.Find("kam0Mov");
		if (kam0Mov == null)
		{	
			Debug.Log("Start(): kam0Mov not found");
		}

		// globalne.centerTrenutni and the local cen0 come from the same lookup name, so shared
		// code and this script refer to the same object.
		globalne.centerTrenutni = GameObject.Find("cen0");
		if (globalne.centerTrenutni == null)
		{
			Debug.Log("Start(): globalne.centerTrenutni not found");
		}
		cen0 = GameObject.Find("cen0");
		if (cen0 == null)
		{
			Debug.Log("Start(): cen0 not found");
		}

		// Turns the camera toward the center before enabling it, so the first rendered frame is
		// already aimed at cen0.
		kam0Mov.transform.LookAt(cen0.transform);

		if (kam0Mov != null)
		{
			kam0Mov.GetComponent<Camera>().enabled = true;
		}

		// Activates the legend for the current language, matching the initial true value of
		// kazemLegendo.
		pokaziPravoLegendo();
	}  // Start

	/// <summary>
	/// Runs once per GUI event, which can be several times per frame, so the raycast, the slider
	/// and every Find lookup below repeat for layout, repaint and input events alike.
	/// </summary>
	void OnGUI()
	{

		//............... izbor izhodisca (objekta) v dotiku izhaja ray
		ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);


		// Both branches draw the button in the same top-right rect, x = Screen.width -
		// gumbInfoXfaktor*(stranicaGumba+robobGumbu). With width 1920, factor 1, side 64 and
		// margin 16, it sits at x 1840; only the icon and the action differ.
		if (kazemLegendo) {

			if (!actCamPotuje)	{
				//............. izbor izhodisca objekta
				if ( (Event.current.isMouse || (Event.current.type == EventType.MouseDown)) && Physics.Raycast(ray, out hit))
				{
					// Only mouse events pick a new object, and a ray that hits nothing leaves the
					// previous izbraniObj in place.
					objectHit = hit.transform;
					izbraniObj = objectHit.name;
				} // if kliknes
			}

			// A hit on legMemII loads membrII during that same event, because picking and this
			// check both run on it. The name stays stored until another hit replaces it.
			switch (izbraniObj) {
			case "legMemII":
				dogodek = Event.current;
				if (dogodek.isMouse)
				{
					SceneManager.LoadScene("membrII");
				}
				break;
			default:
				break;
			} // swich

			//info knofle
			if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
				globalne.stranicaGumba,globalne.stranicaGumba), gumbInfoClose))
			{
				// Hiding the legend deactivates both roots and stops click picking and label
				// switching until the button is pressed again.
				kazemLegendo = false;
				skrijPravoLegendo();
			}

		} else {  // kazemLegendo - false

			//info knofle
			if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
				globalne.stranicaGumba,globalne.stranicaGumba), gumbInfo))
			{
				// The label renderers catch up on the next GUI event through the slider blocks
				// below.
				kazemLegendo = true;
				pokaziPravoLegendo();
			}
		}



		// MorfValue keeps the slider value between events; globalne.hslAX, hslAY and hslAL place
		// the slider, and stranicaGumba sets its height.
		MorfValue = GUI.HorizontalSlider (
			new Rect (globalne.hslAX, globalne.hslAY, globalne.hslAL, globalne.stranicaGumba), MorfValue, 
			0.0f, (float)steviloObjektovPolza);

		// On every pass, tells globalne that the bottom slider is visible and sets ScreenYspMeja
		// to SliderSirina.
		globalne.SliderSpodajViden = true;
		globalne.ScreenYspMeja = globalne.SliderSirina;

		// Mathf.Round maps the slider value to a layer step and rounds halves to even: 2.6 gives
		// 3, 1.5 gives 2, and 2.5 also gives 2.
		obn = (int)Mathf.Round(MorfValue);

		if (obn == 0)
		{
			// At step 0 all four skins render and, with the legend on, only the uhoZunLeg label
			// shows.
			GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = true;

			GameObject.Find("Skin_memTect").GetComponent<Renderer>().enabled = true;

			GameObject.Find("Skin_hairCells").GetComponent<Renderer>().enabled = true;
			GameObject.Find("Skin_memTymp").GetComponent<Renderer>().enabled = true;

			//togglalec legende
			if (kazemLegendo) {
				GameObject.Find("uhoZunLeg").GetComponent<Renderer>().enabled = true;
				GameObject.Find("memTectLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTympLeg").GetComponent<Renderer>().enabled = false;
			}

		} //if obn == 0

		//--------------------------------------------
		if (obn == 1)
		{
			// Step 1 hides the outer skin and shows the labels of the three inner layers instead
			// of uhoZunLeg.
			GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;

			GameObject.Find("Skin_memTect").GetComponent<Renderer>().enabled = true;

			GameObject.Find("Skin_hairCells").GetComponent<Renderer>().enabled = true;
			GameObject.Find("Skin_memTymp").GetComponent<Renderer>().enabled = true;

			//togglalec legende
			if (kazemLegendo) {
				GameObject.Find("uhoZunLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTectLeg").GetComponent<Renderer>().enabled = true;
				GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
				GameObject.Find("memTympLeg").GetComponent<Renderer>().enabled = true;
			}

		} //if obn == 1

		//--------------------------------------------
		if (obn == 2 ||	actCamNo == 2) {
			// Step 2 also hides Skin_memTect. This block runs whenever actCamNo equals 2, whatever
			// the slider step.
			GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;

			GameObject.Find("Skin_memTect").GetComponent<Renderer>().enabled = false;
			GameObject.Find("Skin_hairCells").GetComponent<Renderer>().enabled = true;
			GameObject.Find("Skin_memTymp").GetComponent<Renderer>().enabled = true;

			//togglalec legende
			if (kazemLegendo) {
				GameObject.Find("uhoZunLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTectLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
				GameObject.Find("memTympLeg").GetComponent<Renderer>().enabled = true;
			}

		} //if obn == 2

		//--------------------------------------------
		if (obn == 3)
		{
			// Step 3 leaves only Skin_memTymp and its label.
			GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;

			GameObject.Find("Skin_memTect").GetComponent<Renderer>().enabled = false;
			GameObject.Find("Skin_hairCells").GetComponent<Renderer>().enabled = false; 
			GameObject.Find("Skin_memTymp").GetComponent<Renderer>().enabled = true; 

			//togglalec legende
			if (kazemLegendo) {
				GameObject.Find("uhoZunLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTectLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTympLeg").GetComponent<Renderer>().enabled = true;
			}

		} //if obn == 3

		//--------------------------------------------
		if (obn == 4) {
			// Step 4 hides every skin and label. Each step sets all four skins explicitly, so the
			// result depends only on obn, except when the actCamNo case applies; there, the later
			// blocks for steps 3 and 4 override it.
			GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;

			GameObject.Find("Skin_memTect").GetComponent<Renderer>().enabled = false;
			GameObject.Find("Skin_hairCells").GetComponent<Renderer>().enabled = false;
			GameObject.Find("Skin_memTymp").GetComponent<Renderer>().enabled = false;

			//togglalec legende
			if (kazemLegendo) {
				GameObject.Find("uhoZunLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTectLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = false;
				GameObject.Find("memTympLeg").GetComponent<Renderer>().enabled = false;
			}

		} //if obn == 4
	} //OnGUI

	/// <summary>
	/// Empty; all per-event work happens in OnGUI.
	/// </summary>
	void Update()
	{

	
	}


	/// <summary>
	/// Activates the root for the current language and deactivates the other. English wins if both
	/// flags are set, and nothing changes if neither is set. The truth tests skip roots that Start
	/// did not find.
	/// </summary>
	void pokaziPravoLegendo()
	{
		//................. legendeEng_
		if (globalne.anglescina)
		{	
			if (legendeEngO)
			{
				legendeEngO.SetActive(true);
			}
			if (legendeChnO)
			{
				legendeChnO.SetActive(false);
			}
		}

		//................. legendeChn_
		else if (globalne.kitajscina)
		{
			if (legendeEngO)
			{
				legendeEngO.SetActive(false);
			}
			if (legendeChnO)
			{
				legendeChnO.SetActive(true);
			}
		}
	} //pokaziPravoLegendo

	/// <summary>
	/// Deactivates both roots whichever language flag is set; if neither flag is set, both keep
	/// their current state.
	/// </summary>
	void skrijPravoLegendo()
	{
		//................. legendeEng_
		if (globalne.anglescina)
		{
			if (legendeEngO)
			{
				legendeEngO.SetActive(false);
			}
			if (legendeChnO)
			{
				legendeChnO.SetActive(false);
			}
		}

		//................. legendeChn_
		else if (globalne.kitajscina)
		{
			if (legendeEngO)
			{
				legendeEngO.SetActive(false);
			}
			if (legendeChnO)
			{
				legendeChnO.SetActive(false);
			}
		}
	}

} //class
