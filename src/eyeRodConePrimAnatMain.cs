/*
 * Runs a Unity scene that moves one shared camera, globalne.kam0Mov, through a fixed loop of
 * viewpoints and toggles the legend overlays. Start finds scene objects by name and picks the help
 * text and legend group from the language flags in globalne. It then disables the per-view cameras
 * and places the moving camera on viewpoint 0. In OnGUI, the play button calls
 * IzbiraKamereInCentra, which advances actCamNo and starts the Transition coroutine. The info
 * button flips kazemLegendo, and while it is true each OnGUI pass picks the whole-cell or
 * cross-section models from actCamNo.
 */
using UnityEngine;

public class eyeRodConePrimAnatMain : MonoBehaviour
{
	public Texture gumbPlay;
	public Texture gumbInfo;
	public Texture gumbInfoClose;

	private GameObject objektAnim0EnglgO;
	private GameObject objektAnim0ChnlgO;

	private GameObject legendaAO;
	private GameObject legendaBO;

	private Transform legTr;


	/// <summary>
	/// Index of the current viewpoint, from 0 to kmrNo-1, and 0 by default. It selects the camera
	/// pair, the help text and which model set OnGUI shows.
	/// </summary>
	int actCamNo;
	/// <summary>
	/// Number of viewpoints in the loop. Only the first kmrNo names are looked up, and helpVsebina
	/// must hold at least kmrNo entries because it is indexed with actCamNo.
	/// </summary>
	int kmrNo=4;
	/// <summary>
	/// Entry c names the camera that Start aims at the center named by ctrIme[c].
	/// </summary>
	string[] kmrIme = new string[20] {"kam0","kam1","kam2","kam3","kam4","kam5","kam6","kam7","kam8","kam9","kam10","kam11","kam12","kam13","kam14","kam15","kam16","kam17","kam18","kam19"};
	string[] ctrIme = new string[20] {"cen0","cen1","cen2","cen3","cen4","cen5","cen6","cen7","cen8","cen9","cen10","cen11","cen12","cen13","cen14","cen15","cen16","cen17","cen18","cen19"};
	/// <summary>
	/// Only the first kmrNo slots are filled in Start; the rest stay null.
	/// </summary>
	GameObject[] kmrObj = new GameObject[34];
	GameObject[] ctrObj = new GameObject[34];

	string LegendaKoncnica=string.Empty;
	
	/// <summary>
	/// One help text per viewpoint index; Start copies the array for the chosen language into
	/// helpVsebina.
	/// </summary>
	string[] helpEngVsebina = new string[] {
		"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
		"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
		"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
			"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
		"h4"
	};
	
	string[] helpChnVsebina = new string[] {
		"我们眼中有两种类型的感觉细胞：棒状和锥状。杆比锥体通常更薄，更长和更敏感。但我们无法用棒看到颜色。锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 ", 
		"我们眼中有两种类型的感觉细胞：棒状和锥状。杆比锥体通常更薄，更长和更敏感。但我们无法用棒看到颜色。锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 ", 
		"我们眼中有两种类型的感觉细胞：棒状和锥状。杆比锥体通常更薄，更长和更敏感。但我们无法用棒看到颜色。锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 ", 
			"我们眼中有两种类型的感觉细胞：棒状和锥状。杆比锥体通常更薄，更长和更敏感。但我们无法用棒看到颜色。锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 ", 
		"h4"
	};

	/// <summary>
	/// Replaced in Start, so only the arrays assigned there are read.
	/// </summary>
	string[] helpVsebina = new string[] {
		"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
		"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
		"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
			"There are two types of sensory cells in our eyes: rods and cones. Rods are typically thinner and longer and more sensitive to light than the cones. But we cannot see colors with the rods. Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity.  ",
		"h4"
	};

	/// <summary>
	/// Start sets this to the name of the legend group for the active language.
	/// </summary>
	string legendeGroupIme="legende_";

	/// <summary>
	/// Starts true, so the legend is shown when the scene opens; the info button flips it.
	/// </summary>
	bool kazemLegendo=true;
	/// <summary>
	/// Seconds of scaled game time for one full transition. At timeScale 1 and 60 frames per
	/// second, t grows by about 1/60/2.5 ≈ 0.0067 per frame, so a move takes about 150 frames.
	/// </summary>
	float transitionDuration = 2.5f;
	/// <summary>
	/// Far clip distance put back on the moving camera when a transition ends.
	/// </summary>
	float kameraFarClipPlane = 1000f;

	private ParticleSystem ach1;
	private ParticleSystem glut1;
	private	ParticleSystem glut2;
	private ParticleSystem glut3;
    private float fotanimdol;
	private Behaviour sijOkrog;
	
	private	void Start()
	{
		objektAnim0EnglgO = GameObject.Find ("objektAnim0Englg");
		if (objektAnim0EnglgO == null) {Debug.Log("Start(): objektAnim0Englg not found");}
		objektAnim0ChnlgO = GameObject.Find ("objektAnim0Chnlg");
		if (objektAnim0ChnlgO == null) {Debug.Log("Start(): objektAnim0Chnlg not found");}

		legendaAO = GameObject.Find ("legendaA_");
		if (legendaAO == null) {Debug.Log("Start(): legendaA_ not found");}
		legendaBO = GameObject.Find ("legendaB_");
		if (legendaBO == null) {Debug.Log("Start(): legendaB_ not found");}

		// English is the default, so helpVsebina is set even when neither language flag is on. If
		// both flags are on, the English branch wins because it is checked first.
		helpVsebina = helpEngVsebina;

		if (globalne.anglescina) {
			helpVsebina =  helpEngVsebina;
			globalne.aslObjektIme = "objektAnim0";
			globalne.naslednjaScAnimIme= "objektAnim0";
			legendeGroupIme="objektAnim0Englg";
		}
		else if(globalne.kitajscina){
			helpVsebina =  helpChnVsebina;
			legendeGroupIme="objektAnim0Chnlg";
		}	
		
		// Uses the same flags to activate only the legend group for the chosen language.
		pokaziPravoLegendo();
				
		// Pinch-zoom limits and speeds are written into globalne for this scene; the shown code
		// only sets them.
		globalne.pinchzoomMaxDist = 20f;
		globalne.pinchzoomMinDist = 2.5f;
		globalne.pinchSpeed = 0.77f;
		globalne.pinchRotSpeed = 0.03f;
		
		// Starts on entry 0 to match actCamNo, which is 0 before any play press.
		globalne.helpVsebTren= helpVsebina[0];
		
		globalne.naslednjaScenaIme= "rhodopsin";
		globalne.naslednjaScAnimIme= "objektAnim0";
		
		// Each viewpoint camera is aimed at its paired center and then disabled. From here on
		// these cameras only supply a position, rotation and field of view for kam0Mov to copy.
		for ( int c=0; c < kmrNo; c++)
		{
			
			ctrObj[c] = GameObject.Find (ctrIme[c]);
			if (ctrObj[c] == null) {Debug.Log(c+"-ti center not found:"+ctrIme[c]);}
			
			kmrObj[c] = GameObject.Find (kmrIme[c]);
			if (kmrObj[c] == null) {Debug.Log(c+"-ta kamera not found:"+kmrIme[c]);}
			
			kmrObj[c].transform.LookAt(ctrObj[c].transform);
			kmrObj[c].GetComponent<Camera>().enabled=false;
		}
		
		
		// The moving camera takes the pose and field of view of viewpoint 0. The LookAt below
		// recomputes its rotation from that position toward center 0.
		globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
		globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
		globalne.kam0Mov.GetComponent<Camera>().enabled=true;
		globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj[0].GetComponent<Camera>().fieldOfView;
		globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);
		
		
		print(globalne.centerTrenutni+"actCam0="+actCamNo);
		
	}
	
	private void OnGUI()
	{

		// The play button is hidden while a transition runs, so a second coroutine cannot start
		// mid-move. Transition sets the flag before its first yield, so the button is gone by the
		// next OnGUI pass.
		if(!globalne.actCamPotuje)
		{
			// The button is placed from the right edge. For example, width 1024, factor 1, side 64
			// and margin 10 give x = 1024 - 74 = 950.
			if (GUI.Button (new Rect (Screen.width -globalne.gumbPlayXfaktor*(globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) 
			{
				IzbiraKamereInCentra ();
			}
		}
		
		if(kazemLegendo)
		{

 			// Viewpoint 0 shows the whole-cell models with legend A, and every later viewpoint
 			// shows the cross-section models with legend B. This runs on every OnGUI call while
 			// the legend is on. While it is off, the renderers keep whatever state was last set.
 			if (actCamNo == 0)
			{
				GameObject.Find("EyeConeCel").transform.GetComponent<Renderer>().enabled=true;
				GameObject.Find("EyeRodCel").transform.GetComponent<Renderer>().enabled=true;
				legendaAO.SetActive(true);
				GameObject.Find("EyeConeprerez").transform.GetComponent<Renderer>().enabled=false;
				GameObject.Find("EyeRodprerez").transform.GetComponent<Renderer>().enabled=false;
				legendaBO.SetActive(false);

			}

 			if (actCamNo > 0)
 			{
                GameObject.Find("EyeConeCel").transform.GetComponent<Renderer>().enabled=false;
				GameObject.Find("EyeRodCel").transform.GetComponent<Renderer>().enabled=false;
				legendaAO.SetActive(false);
				GameObject.Find("EyeConeprerez").transform.GetComponent<Renderer>().enabled=true;
				GameObject.Find("EyeRodprerez").transform.GetComponent<Renderer>().enabled=true;
				legendaBO.SetActive(true);
			}

			 
			// Closing hides both legend groups but leaves the model renderers as they are.
			if (GUI.Button (new Rect (Screen.width -globalne.gumbInfoXfaktor*(globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose)) 
			{
				kazemLegendo = false;
				if (legendaAO)
				{
					legendaAO.SetActive(false);
				}
				if (legendaBO)
				{
					legendaBO.SetActive(false);
				}
				
			}
		}
		else
		{
			// Reopening activates both legends. The next OnGUI pass in the branch above then
			// deactivates the one that does not match actCamNo.
			if (GUI.Button (new Rect (Screen.width -globalne.gumbInfoXfaktor*(globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo)) 
			{
				kazemLegendo = true;
				if (legendaAO)
				{
					legendaAO.SetActive(true);
				}
				if (legendaBO)
				{
					legendaBO.SetActive(true);
				}
			}
		}       
	} 


    private void Update()
    {

    }

    /// <summary>
    /// Steps to the next viewpoint and wraps from the last back to 0. With kmrNo 4, actCamNo 3
    /// starts a move from kam3 to kam0 and resets to 0, while actCamNo 1 becomes 2 and moves from
    /// kam1 to kam2. The current center and help text in globalne change before the camera starts
    /// moving.
    /// </summary>
    private void IzbiraKamereInCentra()
	{
		if(actCamNo == kmrNo-1)
		{
			globalne.centerTrenutni = ctrObj[0];
			globalne.helpVsebTren= helpVsebina[0];
			print(globalne.centerTrenutni+"actCamNoZadnja="+actCamNo);
			StartCoroutine(Transition(kmrObj[actCamNo],kmrObj[0]));
			// The reset comes after StartCoroutine because the call reads kmrObj[actCamNo] as the
			// start pose. The coroutine copies both poses before its first yield.
			actCamNo=0;
		}
		else
		{
			actCamNo ++;
			globalne.centerTrenutni = ctrObj[actCamNo];
			globalne.helpVsebTren= helpVsebina[actCamNo];
			print(globalne.centerTrenutni+"else actCamNo="+actCamNo);
			StartCoroutine(Transition(kmrObj[actCamNo-1],kmrObj[actCamNo]));
		}
		
	}
	
	/// <summary>
	/// Blends kam0Mov's position, rotation and field of view from k1's pose to k2's over
	/// transitionDuration. It starts from k1's stored pose rather than kam0Mov's current one, so
	/// any zoom or rotation made since the last move is replaced on the first frame.
	/// </summary>
	private System.Collections.IEnumerator Transition(GameObject k1, GameObject k2)
	{
		float t = 0.0f;
		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;
		
		float startingFView = k1.GetComponent<Camera>().fieldOfView;
		float targetFView = k2.GetComponent<Camera>().fieldOfView;
		
		globalne.actCamPotuje=true;
		
		// The far clip is held at 1000 during the move and set back from kameraFarClipPlane
		// afterwards.
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000f;

		while (t < 1.0f)
		{
			// Scaled by timeScale, so a timeScale of 0 keeps t from growing and the loop from
			// ending. On the last pass t may go past 1, but the Lerp calls clamp t to 1, so the
			// camera lands exactly on k2's pose.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			
			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			
			globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
			
			// Yielding resumes the loop on the next frame, giving one interpolation step per
			// frame.
			yield return 0;        
		}
		
		// Clearing the flag brings the play button back.
		globalne.actCamPotuje=false;
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
		
		globalne.pnchZoomPrvi = true;
		
	}

	/// <summary>
	/// Activates the legend group for the active language and deactivates the other; English is
	/// checked first. The object checks skip any group that Start did not find. If neither language
	/// flag is on, neither group is changed.
	/// </summary>
	private void pokaziPravoLegendo()
	{
		if (globalne.anglescina)
		{
			if (objektAnim0EnglgO) 
			{
				objektAnim0EnglgO.SetActive(true);
			}
			if (objektAnim0ChnlgO) 
			{
				objektAnim0ChnlgO.SetActive(false);
			}
			
		}
		else if (globalne.kitajscina)
		{
			if (objektAnim0EnglgO) 
			{
				objektAnim0EnglgO.SetActive(false);
			}
			if (objektAnim0ChnlgO) 
			{
				objektAnim0ChnlgO.SetActive(true);
			}
		}
		
	}
}
