/*
 * Drives a guided retina scene in which one moving camera, globalne.kam0Mov, tours a fixed set of
 * viewpoints. Start looks up scene objects by name, shows the legend group for the chosen
 * language, aims each stored viewpoint camera at its paired center, and parks kam0Mov on the first
 * viewpoint. OnGUI draws a Play button that advances to the next viewpoint and an info button that
 * shows or hides the legend. Each Play press starts the Transition coroutine, which sets
 * globalne.actCamPotuje for the length of the glide so Play is not offered again until it ends.
 * Every frame, Update reads the photon object's scale and its distance to the synapse markers to
 * switch the photon, the halo and the particle emitters.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Acts as the per-scene controller and keeps most of its state on globalne; globalne.kam0Mov must
/// already exist when Start runs, because Start moves it and enables its Camera.
/// </summary>
public class retina1Main : MonoBehaviour {

	/// <summary>
	/// Button icons: gumbInfo is drawn while the legend is hidden and gumbInfoClose while it is
	/// shown.
	/// </summary>
	public Texture gumbPlay;
	public Texture gumbInfo;
	public Texture gumbInfoClose;
    /// <summary>
    /// Legend groups for each language, found in Start and switched on or off by
    /// pokaziPravoLegendo.
    /// </summary>
    GameObject objektAnim0EnglgO;
    GameObject objektAnim0ChnlgO;


	private Transform legTr;
	/// <summary>
	/// Number of viewpoints in the tour. It must not exceed the 20 names in kmrIme and ctrIme, nor
	/// the 5 entries of helpVsebina, which IzbiraKamereInCentra indexes with the same counter.
	/// </summary>
	private int kmrNo = 5;
	/// <summary>
	/// Viewpoint camera names; entry i pairs with ctrIme[i], the object that camera is turned to
	/// face in Start.
	/// </summary>
	private string[] kmrIme = new string[20]{ "kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9", "kam10", "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"};
	private string[] ctrIme = new string[20]{ "cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9", "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"};
	/// <summary>
	/// Start fills only slots 0 to kmrNo-1; the other slots stay null.
	/// </summary>
	private GameObject[] kmrObj = new GameObject[34];
	private GameObject[] ctrObj = new GameObject[34];
	private string LegendaKoncnica = string.Empty;
	/// <summary>
	/// Index of the viewpoint kam0Mov last moved to. It starts at 0, matching the pose Start gives
	/// the camera.
	/// </summary>
	int actCamNo;
	string[] helpEngVsebina = new string[]{	"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.",
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.",};
	string[] helpChnVsebina = new string[]{"视网膜是眼睛的光敏表面。我们的眼睛属于眼睛的“倒置”类型。这意味着透过镜片进入的光线首先通过神经网络，然后被色素层反射并被感觉细胞的视觉色素吸收，这引起感觉细胞激发的改变，最终导致神经细胞的兴奋和图像的感知。\n我们眼睛中的感觉细胞自发活跃。他们处于休息状态，去极化并始终从其终端突触释放谷氨酸盐递质。当光激发视觉色素时，细胞内的膜电位变得更负面 - 细胞超极化，并且谷氨酸递质释放减少甚至停止。感觉细胞的这种活动变化然后在神经网络中进一步处理。",
		"视网膜是眼睛的光敏表面。我们的眼睛属于眼睛的“倒置”类型。这意味着透过镜片进入的光线首先通过神经网络，然后被色素层反射并被感觉细胞的视觉色素吸收，这引起感觉细胞激发的改变，最终导致神经细胞的兴奋和图像的感知。\n我们眼睛中的感觉细胞自发活跃。他们处于休息状态，去极化并始终从其终端突触释放谷氨酸盐递质。当光激发视觉色素时，细胞内的膜电位变得更负面 - 细胞超极化，并且谷氨酸递质释放减少甚至停止。感觉细胞的这种活动变化然后在神经网络中进一步处理。", 
		"视网膜是眼睛的光敏表面。我们的眼睛属于眼睛的“倒置”类型。这意味着透过镜片进入的光线首先通过神经网络，然后被色素层反射并被感觉细胞的视觉色素吸收，这引起感觉细胞激发的改变，最终导致神经细胞的兴奋和图像的感知。\n我们眼睛中的感觉细胞自发活跃。他们处于休息状态，去极化并始终从其终端突触释放谷氨酸盐递质。当光激发视觉色素时，细胞内的膜电位变得更负面 - 细胞超极化，并且谷氨酸递质释放减少甚至停止。感觉细胞的这种活动变化然后在神经网络中进一步处理。", 
		"视网膜是眼睛的光敏表面。我们的眼睛属于眼睛的“倒置”类型。这意味着透过镜片进入的光线首先通过神经网络，然后被色素层反射并被感觉细胞的视觉色素吸收，这引起感觉细胞激发的改变，最终导致神经细胞的兴奋和图像的感知。\n我们眼睛中的感觉细胞自发活跃。他们处于休息状态，去极化并始终从其终端突触释放谷氨酸盐递质。当光激发视觉色素时，细胞内的膜电位变得更负面 - 细胞超极化，并且谷氨酸递质释放减少甚至停止。感觉细胞的这种活动变化然后在神经网络中进一步处理。", 
		"视网膜是眼睛的光敏表面。我们的眼睛属于眼睛的“倒置”类型。这意味着透过镜片进入的光线首先通过神经网络，然后被色素层反射并被感觉细胞的视觉色素吸收，这引起感觉细胞激发的改变，最终导致神经细胞的兴奋和图像的感知。\n我们眼睛中的感觉细胞自发活跃。他们处于休息状态，去极化并始终从其终端突触释放谷氨酸盐递质。当光激发视觉色素时，细胞内的膜电位变得更负面 - 细胞超极化，并且谷氨酸递质释放减少甚至停止。感觉细胞的这种活动变化然后在神经网络中进一步处理。",};
	/// <summary>
	/// Active help texts, replaced in Start by the English or Chinese array. Entry i is copied to
	/// globalne.helpVsebTren when viewpoint i is chosen.
	/// </summary>
	string[] helpVsebina = new string[]{	"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.",
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
		"Retina is the photosensitive surface of the eye. Our eye belongs to the \"inverted\" type of the eye. This means that the light rays that have entered through the lens first pass the nerve network before being reflected by the pigment layer and absorbed by the visual pigments of the sensory cells which provoke the change of the excitation of the sense cells what finally leads to the excitation of nerve cells and the perception of the image.\n The sensory cells in our eyes are spontaneously active. They are in their resting state depolarized and release the glutamate transmitter all the time from their terminal synapses. When light excites the visual pigment, the membrane potential in the cell becomes more negative - the cell hyperpolarizes and the glutamate transmitter release decreases or even stops. This change of activity of the sensory cell is then further processed in the neural network.", 
	};
	/// <summary>
	/// Found by name in Start. Update measures the photon's distance to the three synapse markers
	/// and to koncnaLoc.
	/// </summary>
	GameObject foton1;
	GameObject achO1;
	GameObject haloLoc;
	GameObject sinapsa1Loc;
	GameObject sinapsa2Loc;
	GameObject sinapsa3Loc;
	GameObject koncnaLoc;
	/// <summary>
	/// Halo on haloLoc, held as a Behaviour so it can be enabled and disabled.
	/// </summary>
	Behaviour sijOkrog;
	ParticleSystem ach1;
	ParticleSystem glut1;
	ParticleSystem glut2;
	ParticleSystem glut3;
	/// <summary>
	/// Shared scratch copy of an emission module. EmissionModule is a struct that forwards to its
	/// particle system, so setting enabled on this copy still switches that system's emission; it
	/// is reloaded before every use.
	/// </summary>
	ParticleSystem.EmissionModule emdl;
    /// <summary>
    /// Name of the group whose children OnGUI shows or hides. It keeps this default if neither
    /// language flag is set.
    /// </summary>
    string legendeGroupIme = "legende_";

	void Start () {

        objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
        if (objektAnim0EnglgO == null)
        {
            Debug.Log("Start(): objektAnim0Englg not found");
        }

        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
        if (objektAnim0ChnlgO == null)
        {
            Debug.Log("Start(): objektAnim0Chnlg not found");
        }

        // English is the fallback, so helpVsebina holds texts even when neither language flag is
        // set.
        helpVsebina = helpEngVsebina;
        
		// English wins when both flags are set; pokaziPravoLegendo uses the same order, so the
		// text and the legend always agree.
		if(globalne.anglescina) {
			helpVsebina = helpEngVsebina;
            globalne.aslObjektIme = "objektAnim0";
            globalne.naslednjaScAnimIme = "objektAnim0";
            legendeGroupIme = "objektAnim0Englg";
		}
		
		else if(globalne.kitajscina){
			helpVsebina = helpChnVsebina;
			legendeGroupIme = "objektAnim0Chnlg";
		}
        // Must run after both groups are looked up above. Only the current language's group is
        // left active, and GameObject.Find returns only active objects, so the lookup in OnGUI
        // resolves to that group.
        pokaziPravoLegendo();

		// Pinch limits and speeds are written to shared state for this scene. helpVsebTren starts
		// at entry 0 to match the first viewpoint.
		globalne.pinchzoomMaxDist = 100f;
		globalne.pinchzoomMinDist = 2f;
		globalne.pinchSpeed = 0.36f;
		globalne.pinchRotSpeed = 0.04f;
		globalne.helpVsebTren = helpVsebina[0];
		globalne.naslednjaScenaIme = "eyeRodConePrimAnat";
		globalne.naslednjaScAnimIme = "objektAnim0";

		//Find Transforms
		foton1 = GameObject.Find("foton1");
		if(foton1 == null) {
			Debug.Log("foton1 not found");
		}
		haloLoc = GameObject.Find("haloLoc");
		if(haloLoc == null) {
			Debug.Log("haloLoc not found");
		}
		sinapsa1Loc = GameObject.Find("sinapsa1Loc");
		if(sinapsa1Loc == null) {
			Debug.Log("sinapsa1Loc not found");
		}
		sinapsa2Loc = GameObject.Find("sinapsa2Loc");
		if(sinapsa2Loc == null) {
			Debug.Log("sinapsa2Loc not found");
		}
		sinapsa3Loc = GameObject.Find("sinapsa3Loc");
		if(sinapsa3Loc == null) {
			Debug.Log("sinapsa3Loc not found");
		}
		koncnaLoc = GameObject.Find("koncnaLoc");
		if(koncnaLoc == null) {
			Debug.Log("koncnaLoc not found");
		}
		if(haloLoc) {
			// The halo component is looked up by its type name and cast to Behaviour to reach
			// enabled. It starts on, and Update then drives it from the photon's y scale.
			sijOkrog = (Behaviour)haloLoc.GetComponent("Halo");
			if(sijOkrog) {
				sijOkrog.enabled = true;
			}
		}
		//AcH
		achO1 = GameObject.Find("ach1");
		if(achO1 == null) {
			Debug.Log("achO1 not found");
		}
		ach1 = (ParticleSystem)achO1.GetComponent("ParticleSystem");
		if(ach1 == null) {
			Debug.Log("ach1 not found");
		}
		// The ACh emitter starts off and the three synapse glutamate emitters start on. Update
		// turns ACh on, and each glutamate emitter off, as the photon moves.
		emdl = ach1.emission;
		emdl.enabled = false;
		//Glut1
		glut1 = (ParticleSystem)sinapsa1Loc.GetComponent("ParticleSystem");
		if(glut1 == null) {
			Debug.Log("glut1 not found");
		}
		emdl = glut1.emission;
		emdl.enabled = true;
		//Glut2
		glut2 = (ParticleSystem)sinapsa2Loc.GetComponent("ParticleSystem");
		if(glut2 == null) {
			Debug.Log("glut2 not found");
		}
		emdl = glut2.emission;
		emdl.enabled = true;
		//Glut3
		glut3 = (ParticleSystem)sinapsa3Loc.GetComponent("ParticleSystem");
		if(glut3 == null) {
			Debug.Log("glut3 not found");
		}
		emdl = glut3.emission;
		emdl.enabled = true;




		// Each stored camera is aimed at its center and then disabled. From then on they serve
		// only as poses and field-of-view values that Transition reads; kam0Mov does the
		// rendering.
		for(int i= 0; i < kmrNo; i++) {
			ctrObj[i] = GameObject.Find (ctrIme[i]);
			if(ctrObj[i] == null) {
				Debug.Log(i + "-ti center not found:" + ctrIme[i]);
			}
			kmrObj[i] = GameObject.Find (kmrIme[i]);
			if(kmrObj[i] == null) {
				Debug.Log(i + "-ta kamera not found:" + kmrIme[i]);
			}
			kmrObj[i].transform.LookAt(ctrObj[i].transform);
			kmrObj[i].GetComponent<Camera> ().enabled = false;
		}
		
		// Copies viewpoint 0's position, rotation and field of view onto kam0Mov, then aims it at
		// center 0. This makes actCamNo 0 and the camera agree before the first Play press.
		globalne.kam0Mov.transform.position = kmrObj [0].transform.position;
		globalne.kam0Mov.transform.rotation = kmrObj [0].transform.rotation;
		globalne.kam0Mov.GetComponent<Camera> ().enabled = true;
		globalne.kam0Mov.GetComponent<Camera> ().fieldOfView = kmrObj [0].GetComponent<Camera> ().fieldOfView;
		globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);
		print (globalne.centerTrenutni + "actCam0=" + actCamNo);

	}//START

	void OnGUI() {
			// Play is hidden while a Transition runs, so this script never starts two overlapping
			// glides. Buttons are placed from the right edge at x = Screen.width - factor * (side
			// + margin); for example, width 1024, factor 1, side 64 and margin 10 give x = 950.
			if (!globalne.actCamPotuje) {
				if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) {
					IzbiraKamereInCentra ();
				}
			}
			// kazemLegendo starts true, so the close icon is shown first. A click flips the flag
			// and sets the Renderer of every direct child of the legend group, which is looked up
			// again on each click; grandchildren are not visited.
			if (kazemLegendo) {
				if (GUI.Button (new Rect (Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose)) {
					kazemLegendo = false;
					legTr = GameObject.Find (legendeGroupIme).transform;
					foreach (Transform leg in legTr) {
						leg.GetComponent<Renderer> ().enabled = false;
					}
				}
			} else {
				if (GUI.Button (new Rect (Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo)) {
					kazemLegendo = true;
					legTr = GameObject.Find (legendeGroupIme).transform;
					foreach (Transform leg in legTr) {
						leg.GetComponent<Renderer> ().enabled = true;
					}
				}
			}
	}

	/// <summary>
	/// Reads the photon's local scale components as three switches, each counted as on within
	/// 0.00001 of 1.017. When x is on, the photon is hidden; when y is on, the halo is shown; when
	/// z is on, ACh is emitted. A difference of exactly 0.00001 passes neither test, so the
	/// previous state stays.
	/// </summary>
	void Update () {
		if (foton1) {
			if (Mathf.Abs (foton1.transform.localScale.x - 1.017f) > 0.00001) {
				foton1.GetComponent<Renderer> ().enabled = true;
			}
			if (Mathf.Abs (foton1.transform.localScale.x - 1.017f) < 0.00001) {
				foton1.GetComponent<Renderer> ().enabled = false;
			}
		}
		if (foton1 && sijOkrog) {
			if (Mathf.Abs (foton1.transform.localScale.y - 1.017f) > 0.00001) {
				sijOkrog.enabled = false;
			}
			if (Mathf.Abs (foton1.transform.localScale.y - 1.017f) < 0.00001) {
				sijOkrog.enabled = true;
			}
		}
		//Prizig particlesystems
		if (foton1 && ach1) {
			//zažig Acha
			if ((Vector3.Distance (foton1.transform.position, sinapsa1Loc.transform.position) > 0.1f
				&& Vector3.Distance (foton1.transform.position, sinapsa2Loc.transform.position) > 0.1f
				&& Vector3.Distance (foton1.transform.position, sinapsa3Loc.transform.position) > 0.1f)) {
					// Reached only when the photon is more than 0.1 units from all three synapse
					// markers. Near a marker, the ACh emitter keeps whatever state it last had.
					if (Mathf.Abs (foton1.transform.localScale.z - 1.017f) > 0.00001) {
						emdl = ach1.emission;
						emdl.enabled = false;
					}
	                if (Mathf.Abs (foton1.transform.localScale.z - 1.017f) < 0.00001) {
	                    emdl = ach1.emission;
	                    emdl.enabled = true;
	                }
	            } else if (Vector3.Distance(foton1.transform.position, sinapsa1Loc.transform.position) <= 0.1f ) {
	                // The markers are tested in order 1, 2, 3, so if the photon is within 0.1 of
	                // several markers, only the first one's glutamate is stopped in that frame.
	                emdl = glut1.emission;
	                emdl.enabled = false;
	            } else if (Vector3.Distance(foton1.transform.position, sinapsa2Loc.transform.position) <= 0.1f ) {
	                emdl = glut2.emission;
	                emdl.enabled = false;
	            } else if (Vector3.Distance(foton1.transform.position, sinapsa3Loc.transform.position) <= 0.1f ) {
	                emdl = glut3.emission;
	                emdl.enabled = false;
	            }

		    //prižig enih gluts
            if (Vector3.Distance(foton1.transform.position, koncnaLoc.transform.position) <= 0.1f) {
                // Runs after the synapse checks, so in a frame where the photon is within 0.1 of
                // both koncnaLoc and a synapse, all three glutamate emitters end up on.
                emdl = glut1.emission;
                emdl.enabled = true;
                emdl = glut2.emission;
                emdl.enabled = true;
                emdl = glut3.emission;
                emdl.enabled = true;
            }
        }
	}

	/// <summary>
	/// Advances through viewpoints 0 to kmrNo-1 and wraps. With kmrNo 5, actCamNo 2 becomes 3 with
	/// a move from kam2 to kam3, and actCamNo 4 becomes 0 with a move from kam4 to kam0. The center
	/// and help text change at once, before the camera arrives.
	/// </summary>
	void IzbiraKamereInCentra () {
		if(actCamNo == (kmrNo - 1)) {
			globalne.centerTrenutni = ctrObj[0];
			globalne.helpVsebTren = helpVsebina[0];
			print (globalne.centerTrenutni + "actCamNoZadnja=" + actCamNo);
			StartCoroutine(Transition(kmrObj[actCamNo],kmrObj[0]));
			// The reset comes after StartCoroutine, whose argument kmrObj[actCamNo] was already
			// evaluated with the old index.
			actCamNo = 0;
		}
		else if (actCamNo < (kmrNo - 1)) {
			actCamNo++;
			globalne.centerTrenutni = ctrObj[actCamNo];
			globalne.helpVsebTren = helpVsebina[actCamNo];
			print (globalne.centerTrenutni + "else actCamNo=" + actCamNo);
			StartCoroutine(Transition(kmrObj[actCamNo-1],kmrObj[actCamNo]));
		}
	}//IzbiraKamereInCentra

	/// <summary>
	/// Glides kam0Mov from k1's pose and field of view to k2's. It starts from k1's stored pose,
	/// not from kam0Mov's current pose, so any pinch zoom or rotation made since the last move is
	/// dropped on the first frame.
	/// </summary>
	IEnumerator Transition(GameObject k1, GameObject k2) {
		float t = 0.0f;
		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;
		float startingFView = k1.GetComponent<Camera> ().fieldOfView;
		float targetFView = k2.GetComponent<Camera> ().fieldOfView;
		globalne.actCamPotuje = true;
		globalne.kam0Mov.GetComponent<Camera> ().farClipPlane = kameraFarClipPlane;
		
		while (t < 1.0f) {
			// At 60 fps with timeScale 1, each frame adds about 1/60/2.5 ≈ 0.0067, so the glide
			// takes about 150 frames. t can pass 1 on the last frame, but all three Lerp calls
			// clamp t to 0..1, so the camera lands exactly on k2.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			globalne.kam0Mov.GetComponent<Camera> ().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
			// Waits one frame between steps.
			yield return 0;
		}
		// Clearing the flag brings back the Play button; pnchZoomPrvi is set only once the camera
		// has arrived.
		globalne.actCamPotuje = false;
		globalne.kam0Mov.GetComponent<Camera> ().farClipPlane = kameraFarClipPlane;
		globalne.pnchZoomPrvi = true;
	}//koutine Transition

	/// <summary>
	/// Length of one glide in seconds at timeScale 1. It must be nonzero, because Transition
	/// divides by it.
	/// </summary>
	float transitionDuration = 2.5f;
	/// <summary>
	/// Tracks whether the legend is shown and picks the info icon in OnGUI.
	/// </summary>
	bool kazemLegendo = true;
	float kameraFarClipPlane = 1000f;
	
	/// <summary>
	/// Activates the current language's legend group and deactivates the other. If neither flag is
	/// set, both groups stay as the scene left them, and a missing group is simply skipped.
	/// </summary>
	void pokaziPravoLegendo() {
        if (globalne.anglescina) {
            if (objektAnim0EnglgO) {
                objektAnim0EnglgO.SetActive(true);
            }
            if (objektAnim0ChnlgO) {
                objektAnim0ChnlgO.SetActive(false);
            }
        }

        else if(globalne.kitajscina){
            if (objektAnim0EnglgO) {
                objektAnim0EnglgO.SetActive(false);
            }
            if (objektAnim0ChnlgO) {
                objektAnim0ChnlgO.SetActive(true);
            }
        }
	}//pokaziPravoLegendo
}//class
