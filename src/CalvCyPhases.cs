/*
 * Drives a guided camera tour. Start aims each waypoint camera kam0 to kam11 at its center and
 * switches it off, so the cameras serve only as poses for the moving camera kam0Mov. OnGUI buttons
 * set actCamNo, and IzbiraEncima turns that into a start and end camera for the Transition
 * coroutine. Transition glides kam0Mov between the two poses and fields of view, and keeps
 * actCamPotuje true meanwhile. TestAllAnims with OneShotAnims plays each clip of animObj in turn.
 */
using UnityEngine;
using System.Collections;

public class CalvCyPhases : MonoBehaviour {

	// za poljubno (multi)animacijo
	GameObject animObj;
	string gObjIme;
	float AnimSpeedPrej;

	float animTrenPoz; // trenutno pozicija v času animacije v sekundah
	float dolzinaAnim; // cel čas animacije v sekundah

	Transform aotr2;
	GameObject kam0Mov;
	
	float kameraFarClipPlane = 300;
	int kmrNo = 11; // indeks zadnje kamere
	string[] kmrIme = new string[] {"kam0","kam1","kam2","kam3","kam4","kam5","kam6","kam7","kam8","kam9","kam10","kam11","kam12","kam13","kam14","kam15","kam16","kam17","kam18","kam19"};
	string[] ctrIme = new string[] {"cen0","cen1","cen2","cen3","cen4","cen5","cen6","cen7","cen8","cen9","cen10","cen11","cen12","cen13","cen14","cen15","cen16","cen17","cen18","cen19"};
	GameObject[] kmrObj = new GameObject[34];
	GameObject[] ctrObj = new GameObject[34];
	/// <summary>
	/// actCamNo runs from 0 to kmrNo+1, and the value kmrNo+1 stands for the flight from the last
	/// camera back to camera 0.
	/// </summary>
	int actCamNo = 0; bool actCamPotuje = false;

    float transitionDuration = 2.5f;
	string playGumbTekst = "kataliza"; string nextGumbTekst = "naprej";
	Touch pinchzoomTouch;
	Quaternion kamPrejRot;
	Quaternion pinchzoomPrejRot;
	Quaternion pinchzoomPotemRot;
	Vector3 pinchzoomPrejPos;
	Vector3 pinchzoomPotemPos;
	Vector4 barvaCelMem1;
	Vector4 barvaCelMemSpec;
	Vector4 barvaCelEmis;
	float kamPrejFoV;
	float missimOsX;
	float missimOsY;
	float missimX;
	float missimY;
    bool missimdol;
	Animation anmdf; string animdfIme;string EncTmpIme;
	AnimationState ans2; AnimationState ans1; AnimationState ans3; Animation an1; Animation an2; Animation an3;

	void Start () // For initialization; Start is called once, after all Awake calls are done, before first Update
	{
		for (int i = 0; i <= kmrNo; i++) // v to zanko stopi vseh n centrov in njih kamer
		{
			ctrObj[i] = GameObject.Find(ctrIme[i]);
			if (ctrObj[i] == null) 
			{
				Debug.Log(i+"-ti center not found:"+ctrIme[i]);
			}
			
			kmrObj[i] = GameObject.Find(kmrIme[i]);
			if (kmrObj[i] == null)
			{
				Debug.Log(i+"-ta kamera not found:"+kmrIme[i]);
			}
			// Orient each waypoint camera toward its center, so the pose Transition copies from it
			// already frames that center.
			kmrObj[i].transform.LookAt(ctrObj[i].transform);
			kmrObj[i].GetComponent<Camera>().enabled = false; // da vse ostale kamere izklopim
		}
		
		kam0Mov=GameObject.Find("kam0Mov");
        if (kam0Mov == null)
        {
			Debug.Log("Start(): kam0Mov not found");
        }
		
	}  // konec Start
	
	
	void Update ()
	{
	
			  
	} // end Update 

	void OnGUI ()
	{
		// Every button is drawn only while no flight runs, so a second Transition cannot start on
		// top of one in progress.
		if (!actCamPotuje && GUI.Button(new Rect(320 + Screen.width/5,10,60,60),"trojka"))
		{
			Kataliza();
		}
		if (!actCamPotuje && GUI.Button(new Rect(-160 + Screen.width/5,10,60,60),"noter"))
		{
		}
		if (!actCamPotuje && GUI.Button(new Rect(-80 + Screen.width/5,10,60,60),playGumbTekst))
		{
		}
		if (!actCamPotuje && GUI.Button(new Rect(-0 + Screen.width/5,10,60,60),"ven"))
		{
		}
		if (!actCamPotuje && GUI.Button(new Rect(80 + Screen.width/5,10,60,60),nextGumbTekst))
		{
			actCamNo = actCamNo + 1;
			// Wrap: from 12 (kmrNo+1) the next press gives 13, which resets to 1, so the tour
			// restarts with the flight kam0 to kam1.
			if (actCamNo>kmrNo+1)
			{
				actCamNo = 1; // če dosežeš zadnji indeks loopa se vrneš nazaj na kamero 1
			}

			IzbiraEncima();
		}
		if (!actCamPotuje && GUI.Button(new Rect(160 + Screen.width/5,10,60,60),"krebs"))
		{
			actCamNo = 5;
			IzbiraEncima();
		}
		if (!actCamPotuje && GUI.Button(new Rect(240 + Screen.width/5,10,60,60),"glyko"))
		{
			actCamNo = kmrNo+1;
			IzbiraEncima();
		}
	}	

	/// <summary>
	/// Gathers the clip names of animObj's Animation into an array sized by GetClipCount, prints
	/// them, then hands them to OneShotAnims.
	/// </summary>
	void TestAllAnims() // preizkusimo vse animacije na objektu animObj
    {

		int animCount = animObj.GetComponent<Animation>().GetClipCount();
		string[] nameLista = new string[animCount]; int i = 0;
		print("animacija "+animObj.GetComponent<Animation>().name+" ima "+animCount+" klipov");
		foreach (AnimationState state in animObj.GetComponent<Animation>())
		{
			nameLista[i++] = state.name;
		}
		foreach (string name in nameLista) {
			print ("animClipIme="+name);
		}
		StartCoroutine(OneShotAnims(nameLista));
	}

	IEnumerator OneShotAnims(params string[] animation_names) 
	{
		for(int i = 0; i < animation_names.Length; i++)
		{
			// Each clip plays once, queued behind any running clip, and the loop yields frame by
			// frame until nothing plays, so clips run strictly one after another.
			animObj.GetComponent<Animation>().wrapMode = WrapMode.Once;
			animObj.GetComponent<Animation>().PlayQueued(animation_names[i], QueueMode.CompleteOthers);
			do 
			{
				yield return null;
			} 
			while(animObj.GetComponent<Animation>().isPlaying);
		}
	}
    /// <summary>
    /// Usually flies from actCamNo-1 to actCamNo, e.g. 5 gives kam4 to kam5; 0 gives kam0 to kam1
    /// and kmrNo+1 gives kam11 to kam0, so every index stays within 0..kmrNo.
    /// </summary>
    void IzbiraEncima ()
	{
		if (actCamNo == kmrNo+1) {
			StartCoroutine (Transition (kmrObj[kmrNo],kmrObj[0]));
		}
		else if (actCamNo == kmrNo)
		{
			StartCoroutine (Transition (kmrObj[actCamNo-1],kmrObj[actCamNo]) ) ;
		}
		else if (actCamNo == 0)
		{
			StartCoroutine (Transition (kmrObj[actCamNo],kmrObj[1]) );
		}
		else if (actCamNo == kmrNo-1)
		{
			StartCoroutine (Transition (kmrObj[kmrNo-2],kmrObj[kmrNo-1]) );
		}
		else
		{
			StartCoroutine (Transition (kmrObj[actCamNo-1],kmrObj[actCamNo]) );
		}

	}
	
	void Kataliza()
	{
	}

	IEnumerator Transition (GameObject k1, GameObject k2)
	{
		float t = 0;

		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;
		
		float startingFView = k1.GetComponent<Camera>().fieldOfView;
		float targetFView = k2.GetComponent<Camera>().fieldOfView;
		
		actCamPotuje = true;
		// A wider far clip plane during the flight, set back to kameraFarClipPlane (300) once t
		// reaches 1.
		kam0Mov.GetComponent<Camera>().farClipPlane = 1000;

		while (t < 1)
		{
			// At 60 fps and time scale 1, t grows by about 0.0067 per frame, so a flight takes
			// about 150 frames; the Lerp calls clamp t to 1, so an overshoot still lands exactly
			// on k2's pose.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			
			kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
			kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
			print("Camera.main.transform.up=" + kam0Mov.transform.up);
			yield return 0;
		}

		actCamPotuje = false;
		kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
	}
}
