/*
 * Runs a two-stop camera tour. Start finds the named cameras and centre objects, aims kam0 at
 * cen0, and copies kam0's pose and field of view onto the moving camera kam0Mov. It then leaves
 * kam0Mov as the only enabled Camera among them. OnGUI draws a play button while
 * globalne.actCamPotuje is false. Each press flips actCamNo between 0 and 1, updates
 * globalne.centerTrenutni and prviPinch, and starts Transition. Transition glides kam0Mov from one
 * fixed camera's pose to the other's and holds actCamPotuje true meanwhile, so the button is
 * hidden until the move ends.
 */
using System.Collections;
using UnityEngine;

public class acMt : MonoBehaviour {
	public Texture gumbPlay;
	private GameObject centerTrenutni;
	private GameObject cen0;
	
	/// <summary>
	/// 0 means the view is at kam0 and cen0, and 1 means it is at kam4 and cen4. Only these two
	/// values are ever assigned.
	/// </summary>
	private int actCamNo = 0;
	/// <summary>
	/// kam0Mov is the camera that renders. In the tour, kam0 and kam4 only supply the target
	/// position, rotation and field of view.
	/// </summary>
	private GameObject kam0Mov;
    private GameObject kam0;
	private GameObject kam1;
	private GameObject kam2;
	private GameObject kam3;
	private GameObject kam4;
    private GameObject kam5;
    private GameObject kam6;
    private GameObject kam7;
    private GameObject kam8;
    private GameObject kam9;
    private GameObject kam10;
    private GameObject cen1;
	private GameObject cen4;

    /// <summary>
    /// This is in seconds at timeScale 1. Each frame t grows by deltaTime*timeScale/2.5, so at 60
    /// fps a move takes about 150 frames.
    /// </summary>
    float transitionDuration = 2.5f;
	
	// Use this for initialization
	void Start () {
        kam0Mov = GameObject.Find("kam0Mov");
        if (kam0Mov == null) Debug.Log("Start(): kam0Mov not found");
		
		kam0 = GameObject.Find("kam0");
		if (kam0 == null) Debug.Log("Start(): kam0 not found");
		
		kam1 = GameObject.Find("kamPresek0");
		if (kam1 == null) Debug.Log("Start(): kamPresek0 not found");

		kam2 = GameObject.Find("kamNuclMem");
		if (kam2 == null) Debug.Log("Start(): kamNuclMem not found");

		kam3 = GameObject.Find("kamNucleoulus");
		if (kam3 == null) Debug.Log("Start(): kamNucleoulus not found");

		kam4 = GameObject.Find("kamMitoh");
		if (kam4 == null) Debug.Log("Start(): kamMitoh not found");

		kam5 = GameObject.Find("kamERr");
		if (kam5 == null) Debug.Log("Start(): kamERr not found");

		kam6 = GameObject.Find("kamGolgi");
		if (kam6 == null) Debug.Log("Start(): kamGolgi not found");

		kam7 = GameObject.Find("kamLiz");
		if (kam7 == null) Debug.Log("Start(): kamLiz not found");

		kam8 = GameObject.Find("kamPerox");
		if (kam8 == null) Debug.Log("Start(): kamPerox not found");

		kam9 = GameObject.Find("kamFilaments");
		if (kam9 == null) Debug.Log("Start(): kamFilaments not found");

		kam10 = GameObject.Find("kamCentriol");
		if (kam10 == null) Debug.Log("Start(): kamCentriol not found");
		
		kam0Mov = GameObject.Find("kam0Mov");
        if (kam0Mov == null) Debug.Log("Start(): kam0Mov not found");

        kam0 = GameObject.Find("kam0");
        if (kam0 == null) Debug.Log("Start(): kam0 not found");

        cen0 = GameObject.Find("cen0");
		if (cen0 == null) Debug.Log("Start(): cen0 not found");

        cen1 = GameObject.Find("cenPresek0");
        if (cen1 == null) Debug.Log("Start(): cenPresek0 not found");

        cen4 = GameObject.Find("cenMitoh");
        if (cen4 == null) Debug.Log("Start(): cenMitoh not found");

        centerTrenutni = GameObject.Find("cen0");
		if (centerTrenutni == null) Debug.Log("Start(): centerTrenutni not found");
        
		// The lines below use kam0, cen0, kam0Mov and kam1..kam10 without null checks. If any Find
		// failed, Start throws a NullReferenceException here, right after the log message.
		kam0.transform.LookAt(cen0.transform);
        // kam0Mov starts exactly at kam0's pose. This way the first frame looks the same as kam0,
        // and the first move back toward kam0 has no jump.
        kam0Mov.transform.position = kam0.transform.position;
		kam0Mov.GetComponent<Camera>().fieldOfView = kam0.GetComponent<Camera>().fieldOfView;
		kam0Mov.transform.LookAt(cen0.transform);
		
		// Only kam0Mov is left rendering. The fixed cameras are disabled because they serve as
		// pose markers.
		kam0Mov.GetComponent<Camera>().enabled = true;
		kam0.GetComponent<Camera>().enabled = false;
		
		kam1.GetComponent<Camera>().enabled = false;
		kam2.GetComponent<Camera>().enabled = false;
		kam3.GetComponent<Camera>().enabled = false;
		kam4.GetComponent<Camera>().enabled = false;
		kam5.GetComponent<Camera>().enabled = false;
		kam6.GetComponent<Camera>().enabled = false;
		kam7.GetComponent<Camera>().enabled = false;
		kam8.GetComponent<Camera>().enabled = false;
		kam9.GetComponent<Camera>().enabled = false;
		kam10.GetComponent<Camera>().enabled = false;
    }
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnGUI(){
		// The skin is set on every OnGUI call, before the button is drawn with it.
		GUI.skin = globalne.skinMoja1;
        // This hides the button while a transition runs, so a second press cannot start an
        // overlapping coroutine. The button is square, with side globalne.stranicaGumba, and its
        // left edge sits at the horizontal middle of the screen.
        if (!globalne.actCamPotuje)
                if (GUI.Button(new Rect(Screen.width / 2, globalne.robobGumbu, globalne.stranicaGumba,
                                        globalne.stranicaGumba), gumbPlay))
				{
				switch (actCamNo)
				{
				case 0:
						// The centre is switched before the coroutine starts, so it already names
						// the destination for the whole move.
						globalne.centerTrenutni = cen4;
                        // Transition interpolates from kam0's stored pose, not from kam0Mov's
                        // current one. If kam0Mov was moved away from kam0 in the meantime, it
                        // snaps back to kam0 on the first frame.
                        StartCoroutine(Transition(kam0, kam4));
                        print("kam0->4");
                        actCamNo += 1;
						globalne.prviPinch = true;
						break;
				case 1:
						globalne.centerTrenutni = cen0;
                        // This is the reverse leg. It resets actCamNo to 0, so the next press goes
                        // to kam4 again.
                        StartCoroutine(Transition(kam4, kam0));                        
                        actCamNo = 0;
						globalne.prviPinch = true;
						print("kam4->0");
						break;
				}
			}
	}

    /// <summary>
    /// The start and target poses are read once, at the beginning. Later changes to k1 or k2 do not
    /// affect a move that is already running.
    /// </summary>
    IEnumerator Transition(GameObject k1, GameObject k2)
    {
        float t = 0f;
        Vector3 startingPos = k1.transform.position;
        Vector3 targetPos = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot = k2.transform.rotation;
        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView = k2.GetComponent<Camera>().fieldOfView;
        // The flag is set before the loop and cleared after it. When k1 equals k2, it is set and
        // cleared within the same call.
        globalne.actCamPotuje = true;

        if (k1 != k2)
        {
            while (t < 1f)
            {
                // On the last step t can pass 1, for example 0.99 plus 0.0067 gives 0.9967, and
                // the next step goes over 1. Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp clamp t
                // to the range 0 to 1, so the final pose equals the target exactly.
                t += Time.deltaTime * (Time.timeScale / transitionDuration);
                kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
                kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
                kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
                // This waits one frame. If Time.timeScale is 0, t never grows, the loop never
                // ends, and actCamPotuje stays true.
                yield return 0;
            }
        }
        globalne.actCamPotuje = false;
    }	
}
