/*
 * Plays one named clip on the object globalne.aslObjektIme with a timeline slider and a play/pause
 * button, shown only in animation mode (animBrezAnimKamVuporabi set, animKamVuporabi clear). Start
 * finds the state, reads its length and starts it. Update copies the state time into animTrenPos
 * each frame and rewinds near the end. While paused, each GUI pass sets the state time to the
 * slider value and plays it, so dragging the slider scrubs the pose.
 */
using UnityEngine;

public class animSliderAutoPlay : MonoBehaviour {

	public Texture gumbPlay;
	public Texture gumbPause;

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

	GameObject kamSlidPlay;
	Quaternion kamSidro0Rot;
    Vector3 kamSidro0Pos;

    // Use this for initialization
    void Start () {

		premikajociObjekt = GameObject.Find(globalne.aslObjektIme);
		if (premikajociObjekt == null){Debug.Log("Start(): premikajociObjekt "+globalne.aslObjektIme+" not found");}
		print("premikajociObjekt.name = "+premikajociObjekt.name);

		animacija0 = premikajociObjekt.GetComponent<Animation> ()[globalne.aslAnim0ime];
		if (animacija0 == null) {
			Debug.Log("Start(): animacija "+globalne.aslAnim0ime+" not found");
		}
		animacija0.speed = 1;
		animacija0.time = 0.0f;
		dolzinaAnim = animacija0.length;  
		premikajociObjekt.GetComponent<Animation> ().Play (globalne.aslAnim0ime);

		kamSlidPlay = globalne.kam0Mov;

        if (globalne.kam0Mov){
		}else{
			print("globalne,camera.main==NULL!");
		}
	}
	
	// Update is called once per frame
	void Update () {		

		animTrenPos = animacija0.time;

        // Rewinds just before the end: for a 2.0 s clip at 1.97 s, 2.0 - 1.97 = 0.03 < 0.05, so
        // time goes to 0 and konectimeline is set.
        if ((dolzinaAnim - animTrenPos) < timeFrameDelta)
        {
            konectimeline = true;
			animTrenPos = 0f;
			animacija0.time = animTrenPos; 
		}

		if ((kamSlidPlay) && animReset) {			
			animReset = false;
			animTrenPos = 0f;
			animacija0.time = animTrenPos; 
		}
	}	

	void OnGUI (){
		GUI.skin = globalne.skinMoja1;

        if (!globalne.animKamVuporabi && globalne.animBrezAnimKamVuporabi)
        {
			hSliderValue = GUI.HorizontalSlider	(
				new Rect (	globalne.hslAX	,globalne.hslAY,globalne.hslAL,globalne.stranicaGumba)
				,animTrenPos 	//v seraji
				,0.0f			//min vrednost
				,dolzinaAnim 	//max vrednost
				);
			globalne.SliderSpodajViden = true;
			// Sets the shared flags that mark the bottom slider as shown; the last branch clears
			// them when both modes are off.
			globalne.ScreenYspMeja = globalne.SliderSirina;


			if (animTece) {
				if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPause)) {			
					premikajociObjekt.GetComponent<Animation> ().Stop (globalne.aslAnim0ime);
					animTece= false;
				}
				// After a rewind while playing, switch to paused, so playback runs once and then
				// rests at the start.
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
					// Resumes from animTrenPos, which Update read from the time the slider had
					// pinned.
					animacija0.time = animTrenPos;
					premikajociObjekt.GetComponent<Animation> ().Play (globalne.aslAnim0ime);
				}
			}
		}


        if (!globalne.animKamVuporabi && !globalne.animBrezAnimKamVuporabi)
        {
            globalne.SliderSpodajViden = false;
            globalne.ScreenYspMeja = 0;
        }
    }    
}
