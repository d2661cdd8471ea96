/*
 * Drives one named clip with a timeline slider in three modes picked by two shared flags: guided
 * tour (animKamVuporabi only), animation only (animBrezAnimKamVuporabi only) and explore (both
 * clear). Start enters guided tour, stops the clip at time 0 and records the starting pose and
 * field of view of globalne.kam0Mov. OnGUI draws the buttons of the current mode. Entering explore
 * stops the clip and saves its time in animPrejPos, and Update then holds the clip there. Going
 * back to guided tour sets animReset, which Update answers by rewinding the clip and starting
 * UsmeriPremakniProti to glide the camera back to its recorded start.
 */
using UnityEngine;
using System.Collections;

public class animSliderKamPlay0 : MonoBehaviour {

	public Texture gumbPlay;
	public Texture gumbPause;
	public Texture gumbAnim;
	public Texture gumbGuidedTour;
	public Texture gumbExplore;

	private GameObject premikajociObjekt;
	
	private float hSliderValue;
	private float dolzinaAnim;
	private float animTrenPos;
	private float animPrejPos;
	private bool animTece;
	private bool konectimeline;
	private bool animReset;
	private AnimationState animacija0;
	private float timeFrameDelta = 0.05f;
	private float transitionDuration = 0.5f;

	GameObject kamSlidPlay;
	Quaternion kamSlidPlay0Rot;
	Quaternion kamSidro0Rot;
    Vector3 kamSlidPlay0Pos;
    Vector3 kamSidro0Pos;
    float kamSlidPlay0FoV;

    // Use this for initialization
    void Start () {

		// Guided tour is the starting mode.
		globalne.animKamVuporabi = true;

		premikajociObjekt = GameObject.Find(globalne.aslObjektIme);

		animacija0 = premikajociObjekt.GetComponent<Animation> ()[globalne.aslAnim0ime];
		if (animacija0 == null) {
			Debug.Log("Start(): animacija "+globalne.aslAnim0ime+" not found");
		}
		animacija0.speed = 1;
		animacija0.time = 0.0f;
		dolzinaAnim = animacija0.length;  
		premikajociObjekt.GetComponent<Animation> ().Stop (globalne.aslAnim0ime);

		kamSlidPlay = globalne.kam0Mov;
		
        if (kamSlidPlay)
        {
            // This starting pose is the target of the return glide whenever guided tour is chosen
            // again.
            kamSlidPlay0Pos = kamSlidPlay.transform.position;
            kamSlidPlay0Rot = kamSlidPlay.transform.rotation;
            kamSlidPlay0FoV = kamSlidPlay.GetComponent<Camera>().fieldOfView;
		}else{
			print("globalne,camera.main==NULL!");
		}
	}
	
	// Update is called once per frame
	void Update () {


		animTrenPos = animacija0.time;

		// In explore mode, the clip is stopped and held every frame at the time saved when Explore
		// was pressed.
		if (!globalne.animKamVuporabi && !globalne.animBrezAnimKamVuporabi) {
			premikajociObjekt.GetComponent<Animation> ().Stop (globalne.aslAnim0ime);
            animacija0.time = animPrejPos;
		}

        // Unlike the autoplay slider, the time is not rewound here; the flag is cleared in OnGUI
        // only once the time reads exactly 0.
        if ((dolzinaAnim - animTrenPos) < timeFrameDelta)
        {
            konectimeline = true;
        }
		

		// animReset is set by either Guided Tour button and handled once: the clip goes back to 0
		// and the camera glides from its current pose to the one recorded in Start.
		if ((kamSlidPlay) && animReset) {			
			animReset = false;
			animTrenPos = 0f;
			animacija0.time = animTrenPos; 
			StartCoroutine(UsmeriPremakniProti(kamSlidPlay.transform.position, kamSlidPlay.transform.rotation, kamSlidPlay.GetComponent<Camera>().fieldOfView,
                kamSlidPlay0Pos, kamSlidPlay0Rot, kamSlidPlay0FoV));
		}
	}

	void OnGUI (){
		GUI.skin = globalne.skinMoja1;

		if (globalne.animKamVuporabi && !globalne.animBrezAnimKamVuporabi) {	
		
			// Explore clears animKamVuporabi while animBrezAnimKamVuporabi is already clear, so
			// the explore branch below runs from this same pass on.
			if (GUI.Button (new Rect (Screen.width - globalne.gumbExploreXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbExplore)) {
				globalne.animKamVuporabi = false;
				premikajociObjekt.GetComponent<Animation> ().Stop (globalne.aslAnim0ime);
				animTece = false;
                if (kamSlidPlay)
                {
                    // Saved only when a camera exists; the Anim button in explore mode restores it
                    // the same way.
                    animPrejPos = animTrenPos;
                }                
			} 

			hSliderValue = GUI.HorizontalSlider	(
				new Rect (	globalne.hslAX	,globalne.hslAY,globalne.hslAL,globalne.stranicaGumba)
				,animTrenPos 	//v seraji
				,0.0f			//min vrednost
				,dolzinaAnim 	//max vrednost
				);
			globalne.SliderSpodajViden = true;
			globalne.ScreenYspMeja = globalne.SliderSirina;


			// While playing, pause stops the clip; after the clip returns to 0 at the end,
			// playback also switches to paused.
			if (animTece) {
				if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPause)) {			
					premikajociObjekt.GetComponent<Animation> ().Stop (globalne.aslAnim0ime);
					animTece= false;
				}
				if (konectimeline && (animTrenPos == 0f)) {
					animTece = false;
					konectimeline = false;

				}
			}
			// While paused, each GUI pass pins the clip to the slider value, so dragging scrubs;
			// play resumes from animTrenPos.
			if (!animTece) {
				animacija0.time = hSliderValue;
				animacija0.speed = 1;
				premikajociObjekt.GetComponent<Animation> ().Play (globalne.aslAnim0ime);

				if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) {
					animTece = true;
					animacija0.speed = 1;
					animacija0.time = animTrenPos;
					premikajociObjekt.GetComponent<Animation> ().Play (globalne.aslAnim0ime);
				}
			}
		}

		if (!globalne.animKamVuporabi && globalne.animBrezAnimKamVuporabi) {
			// Guided Tour shares the Explore slot; it leaves animation mode for guided tour and
			// asks Update for the reset glide.
			if (GUI.Button (new Rect (Screen.width - globalne.gumbExploreXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbGuidedTour)) {
				globalne.animKamVuporabi = true;
				globalne.animBrezAnimKamVuporabi = false;
				animReset = true;
			} 
			
			// Same slider and play/pause logic as in guided tour.
			hSliderValue = GUI.HorizontalSlider	(
				new Rect (	globalne.hslAX	,globalne.hslAY,globalne.hslAL,globalne.stranicaGumba)
				,animTrenPos 	//v seraji
				,0.0f			//min vrednost
				,dolzinaAnim 	//max vrednost
				);
			globalne.SliderSpodajViden = true;
			globalne.ScreenYspMeja = globalne.SliderSirina;


			if (animTece) {
				if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPause)) {			
					premikajociObjekt.GetComponent<Animation> ().Stop (globalne.aslAnim0ime);
					animTece= false;
				}
				if (konectimeline && (animTrenPos == 0f)) {
					animTece = false;
					konectimeline = false;

				}
			}
			if (!animTece) {
				animacija0.time = hSliderValue;
				animacija0.speed = 1;
				premikajociObjekt.GetComponent<Animation> ().Play (globalne.aslAnim0ime);

				if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) {
					animTece = true;
					animacija0.speed = 1;
					animacija0.time = animTrenPos;
					premikajociObjekt.GetComponent<Animation> ().Play (globalne.aslAnim0ime);
				}
			}
		}


        // Explore mode: the slider is hidden, and the Anim button takes the play/pause slot.
        if (!globalne.animKamVuporabi && !globalne.animBrezAnimKamVuporabi)
        {
            if (GUI.Button(new Rect(Screen.width - globalne.gumbExploreXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbGuidedTour))
            {
                globalne.animKamVuporabi = true;
                animReset = true;
            }

            if (GUI.Button(new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbAnim))
            {
				globalne.animBrezAnimKamVuporabi = true;
				globalne.animKamVuporabi = false;
                if (kamSlidPlay)
                {
					// Update overwrites animTrenPos from the clip time, which it holds at
					// animPrejPos in this mode, so both agree.
					animTrenPos = animPrejPos;
				}
			}

            globalne.SliderSpodajViden = false;
            globalne.ScreenYspMeja = 0;
        }    
	}
 
    /// <summary>
    /// Same timing as the turn in CenterSelect0: about 0.5 s at timeScale 1, with position,
    /// rotation and field of view all interpolated. The parameters come in position, rotation,
    /// field-of-view order.
    /// </summary>
    IEnumerator UsmeriPremakniProti(Vector3 startingPos, Quaternion startingRot, float startingFoV, Vector3 targetPos, Quaternion targetRot, float targetFoV)
    {

        float t = 0.0f;

        // Both flags stay set for the whole glide and are cleared at the end, where pnchZoomPrvi
        // is also set.
        globalne.actCamPotuje = true;

        kamSlidPlay.GetComponent<Camera>().farClipPlane = 1000f;
        globalne.actCamPotuje = true;
        globalne.usmerjamPremikamProti = true;

        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / transitionDuration);
            kamSlidPlay.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            kamSlidPlay.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            kamSlidPlay.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFoV, targetFoV, t);
            yield return 0;
        }

        globalne.actCamPotuje = false;
        globalne.usmerjamPremikamProti = false;
        globalne.pnchZoomPrvi = true;
    }
}
