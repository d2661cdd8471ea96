/*
 * Runs a step-by-step 3D walkthrough of enzyme reactions. Start aims twenty stored camera poses at
 * their centers, copies pose 0 onto the shared camera globalne.kam0Mov, and hides the molecule
 * hierarchies named by EncimIme plus the suffixes "C", "V" and "N". OnGUI buttons, or a step index
 * left in globalne.TrenKamStev, choose a step. The Transition coroutine then glides the shared
 * camera between poses, and actCamPotuje blocks input meanwhile. The reaction button calls
 * an2Pozeni, which sorts the step's parts into three Transform lists and plays the "C" clip;
 * Update watches that clip to slow its start and swap the lists halfway.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// The methods pass state through fields such as actCamNo, ans2 and the three molecule lists, not
/// through return values. The order of calls therefore matters: Update only acts on ans2 after an
/// an*Pozeni call has set it.
/// </summary>
public class glymain : MonoBehaviour {
	/// <summary>
	/// Passed as hn, hc and hv to the an*Pozeni methods. Those methods assign them, in that order,
	/// to the AnimationState of the previous "V" object, the "C" object and the current "V" object.
	/// A value of 0.4 plays the "C" clip at 40% of its normal rate.
	/// </summary>
	private float AnimSpeedNoter=1f;
	private float AnimSpeedCentr=0.4f;
	private float AnimSpeedVen=1f;
	/// <summary>
	/// Speed Update gives the "C" clip while its normalized time is below 0.1. With AnimSpeedCentr
	/// at 0.4, that opening plays 8 times slower (0.4 / 0.05).
	/// </summary>
	private float AnimSpeedSlow = 0.05f;
	/// <summary>
	/// Passed as p1 and p2. TriAnimacijeSpavzami waits p1 seconds after each of its three calls, so
	/// with these values the whole sequence spans 12 seconds.
	/// </summary>
	private float pavzaAnimNoter=4f;
	private float pavzaAnimVen=4f;
	/// <summary>
	/// Images for the OnGUI buttons. Each button is a square of side globalne.stranicaGumba, placed
	/// counting in from the right screen edge.
	/// </summary>
	public Texture gumbReakcija;
	public Texture gumbPlay;
	public Texture gumbDino;
	public Texture gumbDinoClose;
	public Texture gumbKRebs;
	public Texture gumbGLycolysis;
	/// <summary>
	/// Far clip distance put back on the shared camera when a Transition ends; during the move it
	/// is set to 1000 directly.
	/// </summary>
	private float kameraFarClipPlane=1000;
	/// <summary>
	/// Scratch reference reused by every lookup in Start. TestAllAnims and OneShotAnims act on
	/// whatever it holds when they run. After Start, that is the result of the last lookup, the
	/// last EncimIme name plus "C".
	/// </summary>
	GameObject animObj;
	/// <summary>
	/// Each flag lets Update do its visibility switch once per run of the "C" clip: the first
	/// before the midpoint, the second after it. an2Pozeni clears both before each new run.
	/// </summary>
	private bool vidljivostIPreklopljena=false;
	private bool vidljivostIIPreklopljena=false;
	/// <summary>
	/// Per-run lists that an2Pozeni fills from slot 0. molekuleSkrij holds "C" parts whose names
	/// match the previous molecule. Update hides molekulePokazi after the midpoint, and hides
	/// molekuleTri before it and shows it after. Unused slots stay null and Update skips them;
	/// adding a 34th entry to one list throws IndexOutOfRangeException.
	/// </summary>
	Transform[] molekuleSkrij=new Transform[33];
	Transform[] molekulePokazi=new Transform[33];
	Transform[] molekuleTri=new Transform[33];
	/// <summary>
	/// Highest step index. kmrIme, ctrIme and EncimIme each hold 20 names (indexes 0 to 19), and
	/// the loops run with &lt;= kmrNo. The value kmrNo+1 (20) in actCamNo marks a return to step 0.
	/// </summary>
	int kmrNo=19;//s korakom premika
	/// <summary>
	/// Scene names of the camera markers. Index i pairs with ctrIme[i] as its look-at center and
	/// with EncimIme[i] as its enzyme.
	/// </summary>
	private string[] kmrIme={"kam0","kam1","kam2","kam3","kam4","kam5","kam6","kam7","kam8","kam9"
		,"kam10","kam11","kam12","kam13","kam14","kam15","kam16","kam17","kam18","kam19"};
	private string[] ctrIme={"cen0","cen1","cen2","cen3","cen4","cen5","cen6","cen7","cen8","cen9"
		,"cen10","cen11","cen12","cen13","cen14","cen15","cen16","cen17","cen18","cen19"};
	/// <summary>
	/// Start fills only indexes 0..kmrNo of these arrays; the other slots stay null.
	/// </summary>
	private GameObject[] kmrObj=new GameObject[34];
	private GameObject[] ctrObj=new GameObject[34];
	/// <summary>
	/// Help text per step, aligned by index with EncimIme. Start and IzbiraEncima copy the current
	/// entry into globalne.helpVsebTren, and only indexes 0..19 are read.
	/// </summary>
	string[] helpVsebina={"In the first steps in glycolysis energy is consumed, before it gets released later on. At the beginning of glycolysis the enzyme hexokinase helps to convert glucose into"+
		" glucose 6-phosphate. This reaction consumes ATP. On the other hand, because of this the glucose concentration in the cell is kept low, what facilitates further intake of glucose into the cell. "+
		"Glucose 6-phosphate also cannot escape out of the cell and is so safely kept in the cell waiting for further transformations. ",
		"Phosphohexose isomerase causes to rearrange glucose 6-phosphate into fructose 6-phosphate.  This is an an isomerization and is freely reversible under normal cell conditions. However, typically it is driven "+
		"forward because of a low concentration of fructose 6-phosphate, which is constantly processed further in the process of glycolysis. But if the concentration of fructose 6-phosphate  increases, the reaction readily runs backwards. ",
		"Phosphofructokinase  facilitates the reaction which uses the energy of another ATP molecule. In this step the reaction chain of glycolysis ceases to be reversible. The energy supplied also destabilizes the molecule. "+
		"This makes the reaction a crucial regulatory point . Furthermore, two charged groups are formed (in addition to the only one in the previous step)  so that the molecule can even harder escape from the cell. ",
		"The previous reaction has destabilized the reaction so much that now the hexose ring can be split by   aldolase into two triose sugars -  dihydroxyacetone phosphate, and glyceraldehyde 3-phosphate.",
		"Glyceraldehyde phosphate dehydrogenase helps to  dehydrogenate the triose sugars and add inorganic phosphate to them, forming 1,3-bisphosphoglycerate. The hydrogen is used to reduce "+
		"two molecules of NAD+, a hydrogen carrier, to give NADH + H+ for each triose.",
		"Phosphoglycerate kinase  catalyses the enzymatic transfer of a phosphate group from 1,3-bisphosphoglycerate to ADP by, forming ATP and 3-phosphoglycerate. At this step, glycolysis has "+
		"reached the point where the invested energy equals the energy gained: 2 molecules of ATP were consumed, and 2 new molecules have now been synthesized. ",
		"Phosphoglycerate mutase converts  3-phosphoglycerate into 2-phosphoglycerate." ,
		"Enolase forms phosphoenolpyruvate from 2-phosphoglycerate."  ,
		"Pyruvate kinase forms a molecule of pyruvate and a molecule of ATP." , 
		"Pyruvate dehydrogenase complex is a huge multienzyme complex. A lot of things happen in this complex. Another carbon atom is released as carbon dioxide, electrons are transferred "+
		"to NADH, and the remaining part of the molecule in connected to coenzyme A. The complex is composed of several separate enzymes, all connected by flexible tethers. ",
		"Citrate Synthase is the first enzyme in the citric acid cycle, also named the Krebs cycle. The pyruvate dehydrogenase complex has previously connected an acetyl group to the carrier coenzyme A, which holds"+
		" it in an activated form. Citrate synthase removes the acetyl group and brings it to oxaloacetate, forming citric acid. ",
		"Aconitase moves an oxygen atom to create a more reactive isocitrate molecule so that this resulting molecule is more unstable. ",
		"Isocitrate dehydrogenase  makes the first real task in the citric acid cycle process. It removes one of the carbon atoms, forming carbon dioxide, and transfers electrons to NADH. ",
		"Alpha-Ketoglutarate dehydrogenase performs oxidative decarboxylation. This is an irreversible reaction,generating NADH (equivalent of 2.5 ATP), the 4C chain is regenerated.",
		"Succinyl-CoA Synthetase is the only step in the citric acid cycle where ATP is made directly. The bond between succinate and coenzyme A is particularly unstable, "+
		"and provides the energy needed to build a molecule of ATP. ",
		"Succinate dehydrogenase performs the sixth step in the citric acid cycle. This protein complex is bound in the membrane of the mitochondrion. It links its citric acid cycle task "+
		"directly to the electron transport chain. It first extracts hydrogen atoms from succinate, transferring them to the carrier FAD. With the help of several iron-sulfur clusters and a heme, "+
		"these are then transferred to the mobile carrier ubiquinone, for transport to cytochrome bc1. ",
		"Fumarase performs the seventh step - adds a water to the molecule and gets it ready for the last step. In our cells, the enzyme is found both in the mitochondrion, where it plays "+
		"its role in the citric acid cycle, and in the cytoplasm, where it is thought to play a role in biosynthesis and surprisingly, the response to DNA damage. ",
		"Malate dehydrogenase acts in the final step of the citric acid cycle. It recreates oxaloacetate, transferring electrons to NADH in the process. Malate dehydrogenase is found in "+
		"both the mitochondrion and the cytoplasm. It helps to solve an important problem in energy production: some NADH is produced by glycolysis, but it can’t cross directly into the "+
		"mitochondrion for use in energy production. Instead, the two forms of malate dehydrogenase form part of a shuttle. In the cytoplasm, NADH is used up to convert oxaloacetate to malate. "+
		"Then, malate is transported into the mitochondrion and is used to recreate NADH by conversion of malate to oxaloacetate.",
		"Triosephosphate isomerase rapidly converts dihydroxyacetone phosphate with glyceraldehyde 3-phosphate that proceeds further into glycolysis. This helps to direct the dihydroxyacetone "+
		"phosphate down the same pathway as glyceraldehyde 3-phosphate, simplifying regulation.",
		"Pyruvate carboxylase (PC) is an enzyme of the ligase class that catalyzes the (depending on the species) irreversible carboxylation of pyruvate to form oxaloacetate (OAA).",
		"tion.",
		"helpVsebina21"};
	/// <summary>
	/// Clip name looked up in each object's Animation to get its AnimationState. The code sets that
	/// state's speed and, for the "C" object, Update polls its progress.
	/// </summary>
	private string animDefIme="Take 001";
	/// <summary>
	/// Root names of the 20 steps. Adding "C", "V" or "N" gives the GameObject names searched in
	/// the scene, and each index is also the camera and help index.
	/// </summary>
	private string[] EncimIme={"hexokinase", "Glucose_6_phosphate_isomerase", "Phosphofructokinase",
		"Fructose_bisphosphate_aldolase", "Glyceraldehyde_3_phosphate_dehydrogenase", "Phosphoglycerate_kinase",
		"Phosphoglycerate_mutase", "Enolase", "Pyruvate_kinase","Pyruvate_Dehydrogenase_Complex_vse","Citrate_synthase",
		"aconitase","Isocitrate_Dehydrogenase","alpha_ketoglutarate_dehydrogenase","Succinyl_coenzyme_A_synthetase",
		"Succinate_dehydrogenase","fumarase","malate_dehydrogenase","Triosephosphate_isomerase",
		"pyruvate_carboxylase"};
	/// <summary>
	/// Root name of the current step; encimKorenImePrej holds the previous molecule's root. Update,
	/// IzbiraEncima, Kataliza and the reaction button set them, and the reaction button passes them
	/// to an2Pozeni.
	/// </summary>
	string encimKorenIme;
	string encimKorenImePrej;

	/// <summary>
	/// Seconds a camera Transition takes at Time.timeScale 1.
	/// </summary>
	private float transitionDuration = 2.5f;

	/// <summary>
	/// AnimVPocasnemStartu is true while Update holds the "C" clip at AnimSpeedSlow. ciklusKoncan
	/// turns true once that slow start ends, so it is not applied again until an2Pozeni clears it.
	/// </summary>
	private bool AnimVPocasnemStartu=false;
	private bool ciklusKoncan =false;
	string gObjIme;

	/// <summary>
	/// Speed the "C" clip had before the slow start; Update restores it once the clip passes 10% of
	/// its length.
	/// </summary>
	private float AnimSpeedPrej;
	/// <summary>
	/// Last normalized time Update read from the "C" clip: 0 at the start, 0.5 at the middle of the
	/// first pass.
	/// </summary>
	float animTrenPoz;
	float dolzinaAnim;
	/// <summary>
	/// Index of the step shown, 0..kmrNo. It is kmrNo+1 right after the glycolysis button, or after
	/// stepping past the last marker.
	/// </summary>
	int actCamNo=0;

	/// <summary>
	/// True while Transition moves the camera. OnGUI hides its buttons and Update holds back step
	/// requests until it turns false.
	/// </summary>
	bool actCamPotuje=false;
	private Quaternion pinchzoomPrejRot;
	private Quaternion pinchzoomPotemRot;
	private Vector3 pinchzoomPrejPos;
	private Vector3 pinchzoomPotemPos;
	private Vector4 barvaCelMem1;
	private Vector4 barvaCelMemSpec;
	private Vector4 barvaCelEmis;

	float missimOsX;
	float missimOsY;
	float missimX;
	float missimY;
	bool missimdol;

	Animation anmdf;
	string animdfIme;
	/// <summary>
	/// AnimationState of the "C" object from the last an*Pozeni call; Update polls it every frame
	/// once it is set.
	/// </summary>
	AnimationState ans2;
	AnimationState ans1;
	AnimationState ans3;
	/// <summary>
	/// Animation components of the previous "V", the "C" and the current "V" objects, reassigned by
	/// each an*Pozeni call.
	/// </summary>
	Animation an1;
	Animation an2;
	Animation an3;

	/// <summary>
	/// Before the first frame, caches the marker objects, places the shared camera on pose 0 and
	/// hides every molecule hierarchy. In the end only the enzyme-named children of the "C" objects
	/// stay visible.
	/// </summary>
	void Start () {
		// Writes the scene settings into static fields of globalne. pinchRotSpeed is assigned
		// twice, and the later 0.1 is the value that stays.
		globalne.ZgornjiLevelIme="startResp";
		globalne.pinchRotSpeed=0.01f;
		globalne.pinchzoomMaxDist=50f;
		globalne.pinchzoomMinDist=1f;
		globalne.pinchSpeed=0.9f;
		globalne.pinchRotSpeed=0.1f;//*StartariV
		globalne.naslednjaScenaIme="dihver";//*StartariV
		globalne.naslednjaScAnimIme="objektAnim0";//*StartariV
		globalne.helpVsebTren=helpVsebina[0];
		encimKorenIme="hexokinase";
		// Runs 20 times (0..19), and every name must exist in the scene. A missing one is logged,
		// but LookAt then uses both objects. Each marker camera is disabled, so only kam0Mov
		// renders and the markers act as stored poses.
		for (int cntrStev=0; cntrStev<=kmrNo; cntrStev++){
			ctrObj[cntrStev]= GameObject.Find(ctrIme[cntrStev]);
			if (ctrObj[cntrStev] == null)
				Debug.Log(cntrStev+"-ti center not found:"+ctrIme[cntrStev]);
			kmrObj[cntrStev]= GameObject.Find(kmrIme[cntrStev]);
			if (kmrObj[cntrStev] == null)
				Debug.Log(cntrStev+"-ta kamera not found:"+kmrIme[cntrStev]);
			kmrObj[cntrStev].transform.LookAt(ctrObj[cntrStev].transform);
			kmrObj[cntrStev].GetComponent<Camera>().enabled=false;
		}//for

		// Puts the shared camera exactly on marker 0, with its field of view, so the first view is
		// step 0.
		globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
		globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
		globalne.kam0Mov.GetComponent<Camera> ().enabled = true;
		globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj[0].GetComponent<Camera>().fieldOfView;
		globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);
		// Hides the starting molecule: its own renderer and those on four nested levels below it.
		// Deeper descendants are left alone, and a missing object is skipped.
		gObjIme ="glukozaV";
		animObj = GameObject.Find(gObjIme);
		//skrij doGztiMol
		if (animObj){
			if (animObj.GetComponent<Renderer>()){
				animObj.GetComponent<Renderer>().enabled = false;}
			foreach (Transform child1 in animObj.transform){
				if (child1.GetComponent<Renderer>()){
					child1.GetComponent<Renderer>().enabled = false;}
				foreach (Transform child2 in child1){ 
					if (child2.GetComponent<Renderer>()){
						child2.GetComponent<Renderer>().enabled = false;}
					foreach (Transform child4 in child2){
						if (child4.GetComponent<Renderer>()){
							child4.GetComponent<Renderer>().enabled = false;}
						foreach (Transform child9 in child4){
							if (child9.GetComponent<Renderer>()){
								child9.GetComponent<Renderer>().enabled = false;}
						}
					}
				}
			}
		}


		// Counts 1..Length and reads index eStevec-1, so all 20 names are covered. For each name
		// the "C", "V" and "N" objects are hidden to four levels below the root; names with no
		// matching object are skipped silently.
		for (int eStevec=1; eStevec<=EncimIme.Length; eStevec++){
			string ef=EncimIme[eStevec-1];
			gObjIme =ef+"C";
			animObj = GameObject.Find(gObjIme);
			if (animObj){
				if (animObj.GetComponent<Renderer>()){
					animObj.GetComponent<Renderer>().enabled = false;}
				foreach (Transform child1 in animObj.transform){
					if (child1.GetComponent<Renderer>()){
						child1.GetComponent<Renderer>().enabled = false;}
					foreach (Transform child2 in child1){ 
						if (child2.GetComponent<Renderer>()){
							child2.GetComponent<Renderer>().enabled = false;}
						foreach (Transform child3 in child2){
							if (child3.GetComponent<Renderer>()){
								child3.GetComponent<Renderer>().enabled = false;}
							foreach (Transform child4 in child3){
								if (child4.GetComponent<Renderer>()){
									child4.GetComponent<Renderer>().enabled = false;}
							}
						}
					}
				}
			}

			gObjIme =ef+"V";
			animObj = GameObject.Find(gObjIme);
			if (animObj){
				if (animObj.GetComponent<Renderer>()){
					animObj.GetComponent<Renderer>().enabled = false;}
				foreach (Transform child1 in animObj.transform){
					if (child1.GetComponent<Renderer>()){
						child1.GetComponent<Renderer>().enabled = false;}
					foreach (Transform child2 in child1){ 
						if (child2.GetComponent<Renderer>()){
							child2.GetComponent<Renderer>().enabled = false;}
						foreach (Transform child3 in child2){
							if (child3.GetComponent<Renderer>()){
								child3.GetComponent<Renderer>().enabled = false;}
							foreach (Transform child4 in child3){
								if (child4.GetComponent<Renderer>()){
									child4.GetComponent<Renderer>().enabled = false;}
							}
						}
					}
				}
			}

			gObjIme =ef+"N";
			animObj = GameObject.Find(gObjIme);
			if (animObj){
				if (animObj.GetComponent<Renderer>()){
					animObj.GetComponent<Renderer>().enabled = false;}
				foreach (Transform child1 in animObj.transform){
					if (child1.GetComponent<Renderer>()){
						child1.GetComponent<Renderer>().enabled = false;}
					foreach (Transform child2 in child1){ 
						if (child2.GetComponent<Renderer>()){
							child2.GetComponent<Renderer>().enabled = false;}
						foreach (Transform child3 in child2){
							if (child3.GetComponent<Renderer>()){
								child3.GetComponent<Renderer>().enabled = false;}
							foreach (Transform child4 in child3){
								if (child4.GetComponent<Renderer>()){
									child4.GetComponent<Renderer>().enabled = false;}
							}
						}
					}
				}
			}

		}//spremeniliForfor
		// The center markers are hidden as well, but only the root and its direct children.
		animObj = GameObject.Find("centri");
		if (animObj == null){Debug.Log("Start-vidljivosti centri not found:");}
		if (animObj){
			if (animObj.GetComponent<Renderer>()){
				animObj.GetComponent<Renderer>().enabled = false;}
			foreach (Transform child1 in animObj.transform){
				if (child1.GetComponent<Renderer>()){
					child1.GetComponent<Renderer>().enabled = false;}
			}
		}
		//prikazemo base od Cjev
		foreach (string ef in EncimIme){
			gObjIme =ef+"C";
			animObj = GameObject.Find(gObjIme);
			if (animObj){
				foreach (Transform child1 in animObj.transform){
					if (child1.GetComponent<Renderer>() && child1.name.IndexOf("ase")>-1){child1.GetComponent<Renderer>().enabled = true;	}
					if (child1.GetComponent<Renderer>() && child1.name.IndexOf("Base")>-1){child1.GetComponent<Renderer>().enabled = false;	}
				}
			}
		}
	}//start
	
	// Update is called once per frame
	void Update () {
		// A step chosen elsewhere arrives as an index in globalne.TrenKamStev, where -1 means no
		// request. It must lie in 0..19 because it indexes ctrObj and EncimIme directly, and
		// requests made during a Transition wait until it ends.
		if (!actCamPotuje && globalne.TrenKamStev>=0){
			globalne.centerTrenutni = ctrObj[globalne.TrenKamStev];
			encimKorenIme=EncimIme[globalne.TrenKamStev];
			// actCamNo can be kmrNo+1 after the glycolysis button, so it is clamped into 0..kmrNo
			// before use. For example, 20 becomes 19, and the move then starts from marker 19.
			if (actCamNo>kmrNo){
				actCamNo=kmrNo;
			}
			if (actCamNo<0){
				actCamNo=0;
			}
			encimKorenImePrej=EncimIme[actCamNo];
			// The move starts from the stored pose of the old step's marker, not from where the
			// shared camera is now. actCamNo is then updated, and writing -1 consumes the request
			// so it runs only once.
			StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[globalne.TrenKamStev]));
			actCamNo=globalne.TrenKamStev;
			globalne.TrenKamStev=-1;
			globalne.prviPinch=true;
		}//TrenKamStev
		
		// ans2 stays null until the first an*Pozeni call. normalizedTime is the fraction played,
		// e.g. 0.25 after a quarter of the clip.
		if (ans2){
			animTrenPoz=ans2.normalizedTime;
			// At the very start of a run (below 1%), the current speed is saved and replaced with
			// AnimSpeedSlow; ciklusKoncan stops this from repeating in the same run.
			if (!AnimVPocasnemStartu && !ciklusKoncan && animTrenPoz<0.01f){
				AnimSpeedPrej=ans2.speed;
				ans2.speed=AnimSpeedSlow;
				AnimVPocasnemStartu=true;
			}
			// Past 10% the saved speed comes back, and the run is marked so the slow start is not
			// applied again.
			if (AnimVPocasnemStartu && animTrenPoz>0.1f){
				ans2.speed=AnimSpeedPrej;
				AnimVPocasnemStartu=false;
				ciklusKoncan=true;
			}
			// Before the midpoint, the molekuleTri parts are hidden once. Null slots and parts
			// without a Renderer are skipped through Unity's object-to-bool test.
			if (!vidljivostIPreklopljena && animTrenPoz<0.5f){
				foreach (Transform molTri in molekuleTri){
					if (molTri && molTri.GetComponent<Renderer>()){molTri.GetComponent<Renderer>().enabled = false;}
				}
				vidljivostIPreklopljena=true;
			}
			// After the midpoint, once per run, the molekulePokazi parts disappear and the
			// molekuleTri parts appear, giving the visible swap between the two lists.
			if (!vidljivostIIPreklopljena && animTrenPoz>0.5f){
				foreach (Transform molPok in molekulePokazi){
					if (molPok && molPok.GetComponent<Renderer>()){molPok.GetComponent<Renderer>().enabled = false;}
				}
				foreach (Transform molTri in molekuleTri){
					if (molTri && molTri.GetComponent<Renderer>()){molTri.GetComponent<Renderer>().enabled = true;}
				}
				vidljivostIIPreklopljena=true;
			}
		}
	}
		
	
	/// <summary>
	/// Draws the button row and handles clicks. GUI.Button returns true only for the event in which
	/// a click completes, so each branch runs once per click.
	/// </summary>
	void OnGUI () {
		//stylesheet
		GUI.skin = globalne.skinMoja1;
		// Buttons are placed at x = Screen.width - factor*(side+margin). With width 1000, factor
		// 1, side 60 and margin 10, x is 930. While actCamPotuje is true the button is neither
		// drawn nor clickable.
		if (!actCamPotuje && GUI.Button (new Rect (Screen.width-globalne.gumbReakcijaXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbReakcija)){
			// At step 0 the previous root is "glukoza", so an2Pozeni builds "glukozaV", the
			// hierarchy Start hid. At 20, after the glycolysis button, this test fails. The names
			// from IzbiraEncima are used instead: previous "pyruvate_carboxylase", current
			// "hexokinase".
			if (actCamNo==0){
				globalne.centerTrenutni = ctrObj[actCamNo];
				encimKorenIme=EncimIme[actCamNo];
				encimKorenImePrej="glukoza";
				an2Pozeni(encimKorenIme, encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
			}
			else{
				// Other steps reuse the names stored by the last step change.
				an2Pozeni(encimKorenIme, encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
			}//if glu cent0
		}//gumbReakcija
		
		if (!actCamPotuje && GUI.Button (new Rect (Screen.width-globalne.gumbPlayXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)){
			// Steps forward and wraps: ..., 19, then 20, which IzbiraEncima handles as a move from
			// marker 19 back to marker 0. The next press gives 21, which is turned into 1.
			actCamNo++;
			if (actCamNo>kmrNo+1)//+1 zato da gre na glikolizo kamero
				actCamNo=1;
			IzbiraEncima();
		}//gumbForw
		if (!actCamPotuje && GUI.Button (new Rect (Screen.width-(globalne.gumbDinoXfaktor+1)*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbKRebs)){
			// Jumps to step 9; IzbiraEncima glides there from marker 8. This button sits one slot
			// to the left of the dino button.
			actCamNo=9;
			IzbiraEncima();
		}//gumbKrebsCycle
		if (!actCamPotuje && GUI.Button (new Rect (Screen.width-(globalne.gumbDinoXfaktor+2)*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbGLycolysis)){
			// kmrNo+1 makes IzbiraEncima glide from marker 19 to marker 0, whatever step was
			// shown. This button sits two slots to the left of the dino button.
			actCamNo=kmrNo+1;//+1 zato da gre na daljšo razdaljo od centerTrenutni
			IzbiraEncima();
		}//gumbGLycolysis
		// The open and close buttons share one rectangle, and kazemDino picks which one is drawn,
		// so the same spot toggles the "memo" hierarchy.
		if (globalne.gumbDinoVuporabi){
			if (!globalne.kazemDino && !actCamPotuje && GUI.Button (new Rect (Screen.width-globalne.gumbDinoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbDino)){
				globalne.kazemDino=true;
				//prikazemo dino napis
				Transform memoObj = GameObject.Find("memo") ? GameObject.Find("memo").transform : null;
				//dodano zarad konca level-a
				if (memoObj != null){
					if ( memoObj.GetComponent<Renderer> ())
						memoObj.GetComponent<Renderer> ().enabled = true;
					foreach (Transform child1 in memoObj) {
						if (child1.GetComponent<Renderer> ())
							child1.GetComponent<Renderer> ().enabled = true;
						foreach (Transform child2 in child1) { 
							if (child2.GetComponent<Renderer> ())
								child2.GetComponent<Renderer> ().enabled = true;
							foreach (Transform child3 in child2) {
								if (child3.GetComponent<Renderer> ())
									child3.GetComponent<Renderer> ().enabled = true;
							}//child3
						}//child2
					}//child1
				}//memoObj
			}//gumb
			// Mirror of the open branch: clears the flag and hides the same four levels of "memo".
			if (globalne.kazemDino && !actCamPotuje&& GUI.Button (new Rect (Screen.width-globalne.gumbDinoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbDinoClose )){
				globalne.kazemDino=false;
				//skrijemo dino napis
				Transform memoObj = GameObject.Find("memo") ? GameObject.Find("memo").transform : null;
				//dodano zarad konca level-a
				if (memoObj != null){
					if ( memoObj.GetComponent<Renderer> ())
						memoObj.GetComponent<Renderer> ().enabled = false;
					foreach (Transform child1 in memoObj) {
						if (child1.GetComponent<Renderer> ())
							child1.GetComponent<Renderer> ().enabled = false;
						foreach (Transform child2 in child1) { 
							if (child2.GetComponent<Renderer> ())
								child2.GetComponent<Renderer> ().enabled = false;
							foreach (Transform child3 in child2) {
								if (child3.GetComponent<Renderer> ())
									child3.GetComponent<Renderer> ().enabled = false;
							}//child3
						}//child2
					}//child1
				}//memoObj
			}//gumb
		}//gumbDinoVuporabi
	}
	
	
	/// <summary>
	/// Collects clip names by enumerating the AnimationStates of animObj's Animation into an array
	/// sized by GetClipCount. It prints them and passes them to OneShotAnims, so animObj must hold
	/// an Animation when this runs.
	/// </summary>
	private void TestAllAnims () {//medot ipak dela na samo eden animation na gameObjectu
		int animCount = animObj.GetComponent<Animation> ().GetClipCount ( );
		string[] animClipIme = new string[animCount];
		int steviL=0;
		
		
		print("animacija "+animObj.GetComponent<Animation> ().name+" ima "+animCount+" klipov");
		foreach ( AnimationState state in animObj.GetComponent<Animation>() )
		{
			animClipIme[steviL++]= state.name;
		}
		foreach (string worker in animClipIme)
		    {
				print("animClipIme="+worker);
		    }
		StartCoroutine (OneShotAnims (animClipIme));
		
	}//metoda
	
	/// <summary>
	/// Plays the named clips once each, in order. PlayQueued with CompleteOthers starts a clip
	/// after the running ones end. The do-while yields at least one frame, then keeps yielding
	/// until isPlaying turns false, before it queues the next clip.
	/// </summary>
	private IEnumerator OneShotAnims (params string[] animation_names ) {
		for ( int i = 0; i < animation_names.Length; ++i ) {
			animObj.GetComponent<Animation>().wrapMode = WrapMode.Once;
			animObj.GetComponent<Animation>().PlayQueued(animation_names[i], QueueMode.CompleteOthers);
			
			do {
				yield return null;
			} while ( animObj.GetComponent<Animation>().isPlaying );
		}
	}//ienumerator onshot
	/// <summary>
	/// Turns actCamNo into a camera move, a current center, a help text and the two root names,
	/// then starts Transition. It reads actCamNo but never changes it.
	/// </summary>
	private void IzbiraEncima ( ){
		// kmrNo+1 (20) means going back to the first step. The camera glides from marker 19 to
		// marker 0 with step 0's center and help, and the last root becomes the previous name.
		if (actCamNo==kmrNo+1){
			print("kmrnozadnja+1 actCamNo="+actCamNo);
			globalne.centerTrenutni = ctrObj[0];
			encimKorenIme=EncimIme[0];
			globalne.helpVsebTren=helpVsebina[0];
			encimKorenImePrej=EncimIme[kmrNo];
			StartCoroutine(Transition(kmrObj[kmrNo], kmrObj[0]));
			globalne.prviPinch=true;
		}
		else if (actCamNo==kmrNo){
			print("kmrnozadnja actCamNo="+actCamNo);
			globalne.centerTrenutni = ctrObj[actCamNo];
			encimKorenIme=EncimIme[actCamNo];
			globalne.helpVsebTren=helpVsebina[actCamNo];
			encimKorenImePrej=EncimIme[actCamNo-1];
			StartCoroutine(Transition(kmrObj[actCamNo-1], kmrObj[actCamNo]));
			globalne.prviPinch=true;
		}
		else if (actCamNo==0){
			globalne.centerTrenutni = ctrObj[actCamNo];
			encimKorenIme=EncimIme[actCamNo];
			globalne.helpVsebTren=helpVsebina[actCamNo];
			print("globalne.helpVsebTren="+globalne.helpVsebTren);
			encimKorenImePrej=EncimIme[actCamNo];
			StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[1]));
			globalne.prviPinch=true;
		}
		else if (actCamNo==kmrNo-1){
			print("predzadnja actCamNo="+actCamNo);
			globalne.centerTrenutni = ctrObj[actCamNo];
			encimKorenIme=EncimIme[actCamNo];
			globalne.helpVsebTren=helpVsebina[actCamNo];
			encimKorenImePrej=EncimIme[actCamNo];
			print("predzadnja: encimKorenImePrej encimKorenIme="+encimKorenImePrej+" "+encimKorenIme);
			StartCoroutine(Transition(kmrObj[kmrNo-2], kmrObj[kmrNo-1]));
			globalne.prviPinch=true;
		}
		else{
			print("actCamNo="+actCamNo);
			globalne.centerTrenutni = ctrObj[actCamNo];
			encimKorenIme=EncimIme[actCamNo];
			globalne.helpVsebTren=helpVsebina[actCamNo];
			encimKorenImePrej=EncimIme[actCamNo-1];
			StartCoroutine(Transition(kmrObj[actCamNo-1], kmrObj[actCamNo]));
			globalne.prviPinch=true;
		}
	}
	/// <summary>
	/// Uses the same step-to-name rule as the reaction button, but starts the three-phase
	/// TriAnimacijeSpavzami sequence instead of a single an2Pozeni call.
	/// </summary>
	private void Kataliza ( ){
		if (actCamNo==0){//glukozaV
			globalne.centerTrenutni = ctrObj[actCamNo];
			encimKorenIme=EncimIme[actCamNo];
			encimKorenImePrej="glukoza";
			StartCoroutine(TriAnimacijeSpavzami(encimKorenIme, encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen));
		}
		else{
			encimKorenIme=EncimIme[actCamNo];
			encimKorenImePrej=EncimIme[actCamNo-1];
			StartCoroutine(TriAnimacijeSpavzami(encimKorenIme, encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen));
		}
	}

	/// <summary>
	/// Runs an1Pozeni, an2Pozeni and an3Pozeni with p1 seconds between them. The calls read the
	/// fields encimKorenIme and encimKorenImePrej when they run, not the parameters. A step change
	/// during a wait therefore alters the later phases.
	/// </summary>
	private IEnumerator TriAnimacijeSpavzami ( string encimIme, string encimImePrej, float p1,float p2, float hn, float hc, float hv) {
		print("TriAnimacijeSpavzami,encimImeprej="+encimImePrej+" , encimIme="+encimIme);
		an1Pozeni(encimKorenIme,encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
		yield return new WaitForSeconds (p1);
		an2Pozeni(encimKorenIme,encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
		yield return new WaitForSeconds (p1);
		an3Pozeni(encimKorenIme,encimKorenImePrej,pavzaAnimNoter,pavzaAnimVen,AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
		yield return new WaitForSeconds (p1);
	}//ienumerator

	/// <summary>
	/// Moves the shared camera from marker k1's pose and field of view to k2's over
	/// transitionDuration seconds. Both poses are read once at the start, so moving a marker during
	/// the glide has no effect.
	/// </summary>
	private IEnumerator Transition(GameObject k1, GameObject k2)
	{
		float t = 0.0f;
		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;
		float startingFView = k1.GetComponent<Camera> ().fieldOfView;
		float targetFView = k2.GetComponent<Camera> ().fieldOfView;
		actCamPotuje = true;
		globalne.kam0Mov.GetComponent<Camera> ().farClipPlane=1000f;
		while (t < 1f)
		{
			// t grows by deltaTime*timeScale/2.5 each frame: about 0.0067 at 60 fps and timeScale
			// 1, so roughly 150 frames. The Lerp calls clamp t to 1, so the last frame lands
			// exactly on k2 even if t overshoots. With timeScale 0, t stops and the loop keeps
			// waiting.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			globalne.kam0Mov.GetComponent<Camera> ().fieldOfView = Mathf.Lerp (startingFView, targetFView, t);	
			// Resumes on the next frame.
			yield return 0;
		}
		// Clearing actCamPotuje brings the buttons back and lets waiting step requests through;
		// globalne.pnchZoomPrvi is then set true.
		actCamPotuje = false;
		globalne.kam0Mov.GetComponent<Camera> ().farClipPlane=kameraFarClipPlane;
		globalne.pnchZoomPrvi=true;
	}
	
	/// <summary>
	/// Shows the previous molecule beside the enzyme. It looks up the previous "V", the "C" and the
	/// current "V" objects, sets their clip speeds and plays the "C" clip. It ends with the
	/// previous "V" shown, the current "V" hidden, and only "ase"-named direct children of "C"
	/// visible. All three objects and their animDefIme states must exist, because a missing one is
	/// only logged before use.
	/// </summary>
	void an1Pozeni (string encimIme, string encimImePrej, float p1,float p2, float hn, float hc, float hv){//dela za objekte ki nimajo v isti hierarhiji lastne vidljivosti npr.PhosFructoKinA
		string abi1 = encimImePrej+"V";
		string abi2 = encimIme+"C";
		string abi3 = encimIme+"V";
		Transform child1;
		Transform child2;
		Transform child3;
		GameObject animObj1 = GameObject.Find(abi1);
		if (animObj1 == null){Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi1);}
		GameObject animObj2 = GameObject.Find(abi2);
		if (animObj2 == null){Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi2);}
		GameObject animObj3 = GameObject.Find(abi3);
		if (animObj3 == null){Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi3);}
		an1 = animObj1.GetComponent<Animation>();
		if (an1 == null){Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi1);}
		an2 = animObj2.GetComponent<Animation>();
		if (an2 == null){Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi2);}
		an3 = animObj3.GetComponent<Animation>();
		if (an3 == null){Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi3);}
		ans1 = animObj1.GetComponent<Animation>()[animDefIme];
		if (ans1 == null){Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi1);}
		ans2 = animObj2.GetComponent<Animation>()[animDefIme];
		if (ans2 == null){Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi2);}
		ans3 = animObj3.GetComponent<Animation>()[animDefIme];
		if (ans3 == null){Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi3);
		}//if
		ans1.speed = hn;
		ans2.speed = hc;
		ans3.speed = hv;
		// The same names are looked up again to reach the transforms.
		child1= GameObject.Find(abi1).transform;
		child2= GameObject.Find(abi2).transform;
		child3= GameObject.Find(abi3).transform;
		print("an2 start");
		// The "C" clip starts before any renderer changes.
		an2.Play();
		print("an2 end");
		//child1
		if (child1.GetComponent<Renderer> ())	child1.GetComponent<Renderer> ().enabled = true;
		// First pass: shows the three hierarchies two levels deep, except "pSphere" children of
		// "C".
		foreach (Transform cl2 in child1) {
			if (cl2.GetComponent<Renderer> ())
				cl2.GetComponent<Renderer> ().enabled = true;
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = true;
			}//child4
		}//child2
		//child2
		if (child2.GetComponent<Renderer> ())	child2.GetComponent<Renderer> ().enabled = true;
		foreach (Transform cl2 in child2) {
			if (cl2.GetComponent<Renderer> ())	cl2.GetComponent<Renderer> ().enabled = true;
			if (cl2.name.IndexOf("pSphere") > -1)
				cl2.GetComponent<Renderer> ().enabled = false;
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = true;
			}//child4
		}//child2
		//child3
		if (child3.GetComponent<Renderer> ())	child3.GetComponent<Renderer> ().enabled = true;
		foreach (Transform cl2 in child3) {
			if (cl2.GetComponent<Renderer> ())
				cl2.GetComponent<Renderer> ().enabled = true;
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = true;
			}//child4
		}//child2

		//child1
		if (child1.GetComponent<Renderer> ())	child1.GetComponent<Renderer> ().enabled = true;
		// Second pass: shows the previous "V" object's second and third levels. It hides "C" and
		// the current "V" again, so their first-pass changes last only within this call.
		foreach (Transform cl2 in child1) {
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = true;
				foreach (Transform cl5 in cl4) {
					if (cl5.GetComponent<Renderer> ())
						cl5.GetComponent<Renderer> ().enabled = true;
				}
			}//child4
		}//child2					
		//child2
		if (child2.GetComponent<Renderer> ())	child2.GetComponent<Renderer> ().enabled = false;
 		foreach (Transform cl2 in child2) {
			if (cl2.GetComponent<Renderer> ())
				cl2.GetComponent<Renderer> ().enabled = false;
			// Direct "C" children whose name contains "ase" stay visible unless they also contain
			// "pSphere". Such children must have a Renderer, since these lines use it directly.
			if (cl2.name.IndexOf("ase") > -1)
				cl2.GetComponent<Renderer> ().enabled = true;
			if (cl2.name.IndexOf("pSphere") > -1)
				cl2.GetComponent<Renderer> ().enabled = false;
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = false;
			}//child4
		}//child2
		//child3
		if (child3.GetComponent<Renderer> ())	child3.GetComponent<Renderer> ().enabled = false;
		foreach (Transform cl2 in child3) {
			if (cl2.GetComponent<Renderer> ())
				cl2.GetComponent<Renderer> ().enabled = false;
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = false;
			}//child4
		}//child2
		// Last, the previous "V" clip plays.
		an1.Play();
	}

	/// <summary>
	/// Prepares and starts one reaction run. It hides the previous molecule, fills molekuleSkrij,
	/// molekulePokazi and molekuleTri by matching names, adds parts named per enzyme, then plays
	/// the "C" clip; Update uses the lists while that clip runs. Nothing happens unless the "C"
	/// object exists.
	/// </summary>
	void an2Pozeni (string encimIme, string encimImePrej, float p1,float p2, float hn, float hc, float hv){
		Transform child1;
		Transform child2;
		Transform child3;
		int asteviM=0;
		int asteviP=0;
		int asteviT=0;
		// Clearing ciklusKoncan lets Update give this run its slow start.
		ciklusKoncan = false;
		string abi1 = encimImePrej+"V";
		string abi2 = encimIme+"C";
		string abi3 = encimIme+"V";
		// kmrNo+1 is folded back to 0, and the change stays in actCamNo, so after the glycolysis
		// button a reaction plays as step 0.
		if (actCamNo>kmrNo){
			actCamNo=0;//za glikolizo
		}
		// At steps 18 and 19 the previous molecule comes from its "N" object instead of "V". At
		// step 18 reached through IzbiraEncima, both roots are "Triosephosphate_isomerase". That
		// gives abi1 "Triosephosphate_isomeraseN" and abi2 "Triosephosphate_isomeraseC".
		if (actCamNo == kmrNo-1){
			abi1=encimImePrej+"N";
		}
		if (actCamNo == kmrNo){
			abi1=encimImePrej+"N";
		}
		print("an2Pozeni,ai1,2,3="+abi1+ " "+abi2+ " "+abi3);
		GameObject animObj2 = GameObject.Find(abi2);
		if (animObj2 == null){
			Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi2);
		}
		if (animObj2){
			GameObject animObj1 = GameObject.Find(abi1);
			if (animObj1 == null){
				Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi1);
			}
			GameObject animObj3 = GameObject.Find(abi3);
			if (animObj3 == null){
				Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi3);
			}
			// The previous and current objects are used after only being logged when missing, so
			// both must exist whenever the "C" object does.
			an1 = animObj1.GetComponent<Animation>();
			if (an1 == null){
				Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi1);
			}
			an2 = animObj2.GetComponent<Animation>();
			if (an2 == null){
				Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi2);
			}
			an3 = animObj3.GetComponent<Animation>();
			if (an3 == null){
				Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi3);
			}
			ans1 = animObj1.GetComponent<Animation>()[animDefIme];
			if (ans1 == null){
				Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi1);
			}
			ans2 = animObj2.GetComponent<Animation>()[animDefIme];
			if (ans2 == null){
				Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi2);
			}
			ans3 = animObj3.GetComponent<Animation>()[animDefIme];
			if (ans3 == null){
				Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi3);
			}
			ans1.speed = hn;
			ans2.speed = hc;
			ans3.speed = hv;
		
			child1= GameObject.Find(abi1).transform;
			child2= GameObject.Find(abi2).transform;
			child3= GameObject.Find(abi3).transform;
			// New run: the visibility flags are reset and all three lists emptied, so nothing from
			// the last run remains.
			vidljivostIPreklopljena=false;
			vidljivostIIPreklopljena=false;
			for (int st=0; st<molekuleSkrij.Length; st++){
				molekuleSkrij[st]=null;
			}
			for (int st=0; st<molekulePokazi.Length; st++){
				molekulePokazi[st]=null;
			}
			for (int st=0; st<molekuleTri.Length; st++){
				molekuleTri[st]=null;
			}
			// The previous molecule is hidden at its root and two levels below.
			if (child1.GetComponent<Renderer> ())	child1.GetComponent<Renderer> ().enabled = false;
			foreach (Transform cl2 in child1) {
				if (cl2.GetComponent<Renderer> ())
					cl2.GetComponent<Renderer> ().enabled = false;
				foreach (Transform cl4 in cl2) {
					if (cl4.GetComponent<Renderer> ())
						cl4.GetComponent<Renderer> ().enabled = false;
				}//child4
			}//child2
			//child2
			if (child2.GetComponent<Renderer> ()){//skrij vse.
				// The "C" root joins molekuleSkrij when it has a Renderer.
				molekuleSkrij[asteviM]=child2;asteviM++;
			}
			// Adds renderer-bearing "C" parts, three levels deep, whose name equals a part of the
			// previous molecule at three levels. Each test checks that either name contains the
			// other, which holds only for equal strings. "ATP_mol" against "ATP_mol" passes; "ATP"
			// against "ATP_mol" fails one direction. Each match adds an entry, so a repeated name
			// adds the same transform more than once.
			foreach (Transform cl2 in child2) {
				if (cl2.GetComponent<Renderer> ()){
					foreach (Transform cl1 in child1) {
						if (cl1.name.IndexOf(cl2.name) > -1&&cl2.name.IndexOf(cl1.name) > -1){
							molekuleSkrij[asteviM]=cl2;
							asteviM++;
						}
						foreach (Transform cl3 in cl1) {
							if (cl3.name.IndexOf(cl2.name) > -1&&cl2.name.IndexOf(cl3.name) > -1){
								molekuleSkrij[asteviM]=cl2;
								asteviM++;
							}
							foreach (Transform cl4 in cl3) {
								if (cl4.name.IndexOf(cl2.name) > -1&&cl2.name.IndexOf(cl4.name) > -1){
									molekuleSkrij[asteviM]=cl2;
									asteviM++;
								}
							}//child4
						}//child2
					}//child2
				}//if
				foreach (Transform cl4 in cl2) {
					if (cl4.GetComponent<Renderer> ()){
						foreach (Transform cl1 in child1) {
							if (cl1.name.IndexOf(cl4.name) > -1&&cl4.name.IndexOf(cl1.name) > -1){
								molekuleSkrij[asteviM]=cl4;
								asteviM++;
							}
							foreach (Transform cl3 in cl1) {
								if (cl3.name.IndexOf(cl4.name) > -1&&cl4.name.IndexOf(cl3.name) > -1){
									molekuleSkrij[asteviM]=cl4;
									asteviM++;
								}
								foreach (Transform cl5 in cl3) {
									if (cl5.name.IndexOf(cl4.name) > -1&&cl4.name.IndexOf(cl5.name) > -1){
										molekuleSkrij[asteviM]=cl4;
										asteviM++;
									}
								}//child4
							}//child2
						}//child2
					}//if
					foreach (Transform cl5 in cl4) {
						if (cl5.GetComponent<Renderer> ()){
							foreach (Transform cl1 in child1) {
								if (cl1.name.IndexOf(cl5.name) > -1&&cl5.name.IndexOf(cl1.name) > -1){
									molekuleSkrij[asteviM]=cl5;
									asteviM++;
								}
								foreach (Transform cl3 in cl1) {
									if (cl3.name.IndexOf(cl5.name) > -1&&cl5.name.IndexOf(cl3.name) > -1){
										molekuleSkrij[asteviM]=cl5;
										asteviM++;
									}
									foreach (Transform cl6 in cl3) {
										if (cl6.name.IndexOf(cl5.name) > -1&&cl5.name.IndexOf(cl6.name) > -1){
											molekuleSkrij[asteviM]=cl5;
											asteviM++;
										}

									}//child4
								}//child2
							}//child2
						}//if
					}//child4
				}//child2
			}
			// molekuleTri gets "C" parts whose names equal a part of the current "V" object at
			// three levels, matched the same way. Update shows these after the midpoint.
			foreach (Transform cl1 in child2) {
				if (cl1.GetComponent<Renderer> ()){
					foreach (Transform cl3 in child3) {
						if (cl3.name.IndexOf(cl1.name) > -1&&cl1.name.IndexOf(cl3.name) > -1){
							molekuleTri[asteviT]=cl1;
							asteviT++;
						}
						foreach (Transform cl5 in cl3) {
							if (cl5.name.IndexOf(cl1.name) > -1&&cl1.name.IndexOf(cl5.name) > -1){
								molekuleTri[asteviT]=cl1;
								asteviT++;
							}
							foreach (Transform cl7 in cl5) {
								if (cl7.name.IndexOf(cl1.name) > -1&&cl1.name.IndexOf(cl7.name) > -1){
									molekuleTri[asteviT]=cl1;
									asteviT++;
								}
							}//child4
						}//child2
					}//child2
				}//if
				foreach (Transform cl2 in cl1) {
					if (cl2.GetComponent<Renderer>()){
						foreach (Transform cl3 in child3) {
							if (cl3.name.IndexOf(cl2.name) > -1&&cl2.name.IndexOf(cl3.name) > -1){
								molekuleTri[asteviT]=cl2;
								asteviT++;
							}
							foreach (Transform cl5 in cl3) {
								if (cl5.name.IndexOf(cl2.name) > -1&&cl2.name.IndexOf(cl5.name) > -1){
									molekuleTri[asteviT]=cl2;
									asteviT++;
								}
								foreach (Transform cl7 in cl5) {
									if (cl7.name.IndexOf(cl2.name) > -1&&cl2.name.IndexOf(cl7.name) > -1){
										molekuleTri[asteviT]=cl2;
										asteviT++;
									}
								}//child4
							}//child2
						}//child2
					}//if
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer>()){
							foreach (Transform cl3 in child3) {
								if (cl3.name.IndexOf(cl4.name) > -1&&cl4.name.IndexOf(cl3.name) > -1){
									molekuleTri[asteviT]=cl4;
									asteviT++;
								}
								foreach (Transform cl5 in cl3) {
									if (cl5.name.IndexOf(cl4.name) > -1&&cl4.name.IndexOf(cl5.name) > -1){
										molekuleTri[asteviT]=cl4;
										asteviT++;
									}
									foreach (Transform cl7 in cl5) {
										if (cl7.name.IndexOf(cl4.name) > -1&&cl4.name.IndexOf(cl7.name) > -1){
											molekuleTri[asteviT]=cl4;
											asteviT++;
										}
									}//child4
								}//child2
							}//child2
						}//if
					}//child4
				}//child2
			}
			// molekulePokazi starts with the "C" root. Every renderer-bearing "C" part to three
			// levels is made visible, and is added when its name equals an entry in molekuleSkrij.
			// "pSphere" names are hidden again inside the 33-slot loop, which runs even when every
			// slot is null.
			if (child2.GetComponent<Renderer> ()){//skrij vse.
				molekulePokazi[asteviP]=child2;asteviP++;
			}
			foreach (Transform cl1 in child2) {
				if (cl1.GetComponent<Renderer> ()){
					cl1.GetComponent<Renderer> ().enabled = true;
					foreach (Transform cl10 in molekuleSkrij) {
						if (cl10 && cl10.GetComponent<Renderer> ()){
							if (cl1.name.IndexOf(cl10.name) > -1&&cl10.name.IndexOf(cl1.name) > -1){
								molekulePokazi[asteviP]=cl1;
								asteviP++;
							}
						}//cl10
						if (cl1.name.IndexOf("pSphere") > -1)
							cl1.GetComponent<Renderer> ().enabled = false;
					}//molekuleSkrij
				}//if
				foreach (Transform cl2 in cl1) {
					if (cl2.GetComponent<Renderer> ()){
						cl2.GetComponent<Renderer> ().enabled = true;
						foreach (Transform cl10 in molekuleSkrij) {
							if (cl10 && cl10.GetComponent<Renderer> ()){
								if (cl2.name.IndexOf(cl10.name) > -1&&cl10.name.IndexOf(cl2.name) > -1){
									molekulePokazi[asteviP]=cl2;
									asteviP++;
								}
							}//cl10
							if (cl2.name.IndexOf("pSphere") > -1)
								cl2.GetComponent<Renderer> ().enabled = false;
						}//molekuleSkrij
					}//if
					foreach (Transform cl3 in cl2) {
						if (cl3.GetComponent<Renderer> ()){
							cl3.GetComponent<Renderer> ().enabled = true;
							foreach (Transform cl10 in molekuleSkrij) {
								if (cl10 && cl10.GetComponent<Renderer> ()){
									if (cl3.name.IndexOf(cl10.name) > -1&&cl10.name.IndexOf(cl3.name) > -1){
										molekulePokazi[asteviP]=cl3;
										asteviP++;
									}
								}//cl10
								if (cl3.name.IndexOf("pSphere") > -1)
									cl3.GetComponent<Renderer> ().enabled = false;
							}//molekuleSkrij
						}//if
					}//child4
				}//child2
			}
			
			//child3
			if (child3.GetComponent<Renderer> ()&&child3.name=="hexokinaseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="ADP_ime"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="ADP_mol"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="Glucose_6_phosphate2"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}//child4
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="ADP_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="ADP_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="Glucose_6_phosphate2"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2	
			}
			// Glucose_6_phosphate2 is listed for hiding and fructose_6_phosphate for showing; the
			// "V" root joins molekuleTri.
			if (child3.GetComponent<Renderer> ()&&child3.name=="Glucose_6_phosphate_isomeraseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Glucose_6_phosphate2"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="fructose_6_phosphate"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="fructose_6_phosphate"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2	
			}
			// The ATP-named grandchildren and fructose_6_phosphate are hidden at the midpoint. The
			// ADP-named grandchildren and Fructose_16bisphosphateA are shown.
			if (child3.GetComponent<Renderer> ()&&child3.name=="PhosphofructokinaseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Fructose_16bisphosphateA"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="fructose_6_phosphate"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="ATP_mol"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="ATP_ime"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="ADP_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="ADP_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2	
			}
			// Fructose_16bisphosphateA is listed for hiding, glyceraldehyde_3_phosphate2 for
			// showing.
			if (child3.GetComponent<Renderer> ()&&child3.name=="Fructose_bisphosphate_aldolaseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Fructose_16bisphosphateA"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="glyceraldehyde_3_phosphate2"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="xxxxxxxxxxxxxxxx"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="xxxxxxxxxxxxxxxxx"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
						}
					}//child4
				}//child2	
			}
			// This block only tests that child3 exists, so the "V" root is added even without a
			// Renderer; Update then skips it.
			if (child3&&child3.name=="Glyceraldehyde_3_phosphate_dehydrogenaseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Hplus"){
							print(cl2.name+" dodana");
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="glyceraldehyde_3_phosphate3"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="bisphosphoglycerate2"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="Hplus_ime"){
								print(cl4.name+" dodana");
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="NADplus_mol"){
								print(cl4.name+" dodana");
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="formula__GADP"){
								print(cl4.name+" dodana");
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="xxxxxxxxxxx"){
								print(cl4.name+" dodana");
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="NADH_ime"){
								print(cl4.name+" dodana");
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="NADH_mol"){
								print(cl4.name+" dodana");
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="NADplus_ime"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
						}
					}//child4
				}//child2	
			}
			// The tri_phosphoglycerate and ATP-named parts are shown at the midpoint.
			if (child3.GetComponent<Renderer> ()&&child3.name=="Phosphoglycerate_kinaseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="tri_phosphoglycerate"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxx"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="ATP_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;	
							}
							if (cl4.name=="ATP_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;	
							}
						}
					}//child4
				}//child2
			}	
			// tri_phosphoglycerate is hidden at the midpoint and dva_phosphoglycerate shown.
			if (child3.GetComponent<Renderer> ()&&child3.name=="Phosphoglycerate_mutaseV"){
				molekuleTri[asteviT]=child3;asteviT++;
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="tri_phosphoglycerate"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="dva_phosphoglycerate"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="ATP_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;	
							}
							if (cl4.name=="ATP_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;	
							}
						}
					}//child4
				}//child2
			}	
			// This block and the ones after it do not add the "V" root itself, only named "C"
			// parts.
			if (child3.name=="EnolaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="dva_phosphoglycerate"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxxxxxxx"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="dva_phosphoglycerate"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="water_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="watera_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			if (child3.name=="Pyruvate_kinaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="xxxxxxxxxxxxxxxxxxx"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxxxxxxx"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="ATP_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="ATP_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			// Every named part here, including the NADH, CO2 and acetyl CoA names, is shown at the
			// midpoint.
			if (child3.name=="Pyruvate_Dehydrogenase_Complex_vseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Carbon_dioxide5"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="Hplus5"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="acetyl_coenzyme_A"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="acetyl_coenzyme_A1"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="NADH_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="NADH_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="Hplus_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="formula__acetylCoA 1"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="formula__acetylCoA"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="pasted__carbonDioxide_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			if (child3.name=="Citrate_synthaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="citrate1"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxxxxxxx"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="xxxxxxxxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}

			// Here all three lists are emptied after the matching, so only this block's entries
			// remain. The counters keep their values, so the new entries land after as many null
			// slots as were filled before.
			if (child3.name=="aconitaseV"){
				for (int st=0; st<molekuleSkrij.Length; st++){
					molekuleSkrij[st]=null;
				}
				for (int st=0; st<molekulePokazi.Length; st++){
					molekulePokazi[st]=null;
				}
				for (int st=0; st<molekuleTri.Length; st++){
					molekuleTri[st]=null;
				}
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="xxxxxxxxxxxxxxxxxxxx"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxxxxxxx"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			if (child3.name=="aconitaseIIV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="xxxxxxxxxxx"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxxxxxxx"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}

			// NADplus and isocitrate parts are listed for hiding, and the CO2, H+ and NADH parts
			// for showing.
			if (child3.name=="Isocitrate_DehydrogenaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Carbon_dioxide6"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="Hplus4"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="isocitrate1"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="NADH_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;	
							}
							if (cl4.name=="NADH_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;	
							}
							if (cl4.name=="NADplus_ime"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="NADplus_mol"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="pasted__formula__isocitrate"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="pasted__carbonDioxide_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="Hplus_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
				// Clears any molekuleTri entry named NADplus_ime or NADplus_mol, which the earlier
				// name matching may have added, so those parts stay hidden after the midpoint.
				for (int st=0; st<molekuleTri.Length; st++){//tukaj bom nastimal anim skrij za NADplus-a
					if (molekuleTri[st] && molekuleTri[st].name=="NADplus_ime"){//NADplus
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name=="NADplus_mol"){//NADplus
						molekuleTri[st]=null;
					}
				}
			}
			// Coenzyme_A, GTP and succinate parts are listed for showing.
			if (child3.name=="Succinyl_coenzyme_A_synthetaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Coenzyme_A"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="GTP"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="succinate"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="CoAime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="GTPime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}

			// FAD and succinate parts are listed for hiding, FADH2 parts for showing.
			if (child3.name=="Succinate_dehydrogenaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="FADH2"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="FAD"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="succinate"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="FADH2ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="FADime"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="xxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			// Hplus8, oxaloacetate1 and the NADH and H+ labels are listed for showing.
			if (child3.name=="malate_dehydrogenaseV"){
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Hplus8"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="xxxxxxxxx"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="oxaloacetate1"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="NADH_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="NADH_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="Hplus_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			// Entries named Triosephosphate_isomerase3 are dropped from all three lists, and
			// "pSphere", glyceraldehyde, DHAP and GADP names from molekuleTri, so Update does not
			// toggle them. glyceraldehyde_3_phosphate3 and formula__GADP are then added back to
			// molekuleTri from one pass over "C".
			if (child3.name=="Triosephosphate_isomeraseV"){
				for (int st=0; st<molekuleTri.Length; st++){
					if (molekuleTri[st] && molekuleTri[st].name =="Triosephosphate_isomerase3"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name.IndexOf("pSphere")>-1){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name =="glyceraldehyde_3_phosphate3"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name=="Dihydroxyacetone_phosphate"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name=="formula__DHAP"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name=="formula__GADP"){
						molekuleTri[st]=null;
					}
				}
				for (int st=0; st<molekuleSkrij.Length; st++){
					if (molekuleSkrij[st] && molekuleSkrij[st].name=="Triosephosphate_isomerase3"){
						molekuleSkrij[st]=null;
					}
				}
				for (int st=0; st<molekulePokazi.Length; st++){
					if (molekulePokazi[st] && molekulePokazi[st].name=="Triosephosphate_isomerase3"){
						molekulePokazi[st]=null;
					}
				}
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="glyceraldehyde_3_phosphate3"){
							print(cl2.name+" dodana");
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="xxxxxxxxxxxxxxxx"){
							molekuleTri[asteviT]=cl2;asteviT++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="formula__GADP"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="xxxxxxxxxxxxx"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
						}
					}//child4
				}//child2
			}
			// The Phosphate and ADP parts are shown at the midpoint. The pyruvate, carboxyl and
			// ATP parts are hidden then.
			if (child3.name=="pyruvate_carboxylaseV"){
				for (int st=0; st<molekuleTri.Length; st++){
					if (molekuleTri[st] && molekuleTri[st].name =="xxxxxxxxxxxxx"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name =="xxxxxxxxxxxxx"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name=="xxxxxxxxxxxxx"){
						molekuleTri[st]=null;
					}
					if (molekuleTri[st] && molekuleTri[st].name=="xxxxxxxxxxxxx"){
						molekuleTri[st]=null;
					}
				}
				foreach (Transform cl2 in child2) {
					if (cl2.GetComponent<Renderer> ()){
						if (cl2.name=="Phosphate4"){
							print(cl2.name+" dodana");
							molekuleTri[asteviT]=cl2;asteviT++;
						}
						if (cl2.name=="carboxyl_ion"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
						if (cl2.name=="pyruvate3"){
							molekulePokazi[asteviP]=cl2;asteviP++;
						}
					}
					foreach (Transform cl4 in cl2) {
						if (cl4.GetComponent<Renderer> ()){
							if (cl4.name=="ADP_ime"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="formula__pyruvate"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="ADP_mol"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="carboxyIme"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="formula__phosphate"){
								molekuleTri[asteviT]=cl4;asteviT++;
							}
							if (cl4.name=="ATP_ime"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
							if (cl4.name=="ATP_mol"){
								molekulePokazi[asteviP]=cl4;asteviP++;
							}
						}
					}//child4
				}//child2
			}
			// Starts the "C" clip. From the next frame, Update reads ans2, set above, to run the
			// slow start and the swap.
			an2.Play();
		}//animObj2
	}//metoda an2 ->an1

	/// <summary>
	/// Ends a reaction. It sets the three clip speeds, hides every "C" part three levels deep
	/// except "ase" names without "pSphere", shows the current "V" object two levels deep and plays
	/// its clip. Unlike Start, it has no "Base" exception, so a "Base" part stays visible. It also
	/// replaces ans2 but leaves the visibility flags as they are.
	/// </summary>
	void an3Pozeni (string encimIme, string encimImePrej, float p1,float p2, float hn, float hc, float hv){
		Transform child2;
		Transform child3;
		string abi1 = encimImePrej+"V";
		string abi2 = encimIme+"C";
		string abi3 = encimIme+"V";
		GameObject animObj1 = GameObject.Find(abi1);
		if (animObj1 == null){
			Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi1);
		}
		GameObject animObj2 = GameObject.Find(abi2);
		if (animObj2 == null){
			Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi2);
		}
		GameObject animObj3 = GameObject.Find(abi3);
		if (animObj3 == null){
			Debug.Log("TriAnimacijeSpavzami:animObj not found: "+abi3);
		}
		an1 = animObj1.GetComponent<Animation>();
		if (an1 == null){
			Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi1);
		}
		an2 = animObj2.GetComponent<Animation>();
		if (an2 == null){
			Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi2);
		}
		an3 = animObj3.GetComponent<Animation>();
		if (an3 == null){
			Debug.Log("TriAnimacijeSpavzami: animacija not found:"+abi3);
		}
		ans1 = animObj1.GetComponent<Animation>()[animDefIme];
		if (ans1 == null){
			Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi1);
		}
		ans2 = animObj2.GetComponent<Animation>()[animDefIme];
		if (ans2 == null){
			Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi2);
		}
		ans3 = animObj3.GetComponent<Animation>()[animDefIme];
		if (ans3 == null){
			Debug.Log("TriAnimacijeSpavzami: AnimationState not found: "+abi3);
		}
		ans1.speed = hn;
		ans2.speed = hc;
		ans3.speed = hv;
		// The same objects looked up above; all three must exist because they are used without a
		// null test.
		child2= GameObject.Find(abi2).transform;
		child3= GameObject.Find(abi3).transform;
		//skrij vse
		foreach (Transform cl1 in child2) {
			if (cl1.GetComponent<Renderer> ()){
				cl1.GetComponent<Renderer> ().enabled = false;
				if (cl1.name.IndexOf("ase") > -1)
					cl1.GetComponent<Renderer> ().enabled = true;
				if (cl1.name.IndexOf("pSphere") > -1)
					cl1.GetComponent<Renderer> ().enabled = false;
			}
			foreach (Transform cl2 in cl1) {
				if (cl2.GetComponent<Renderer> ()){
					cl2.GetComponent<Renderer> ().enabled = false;
					if (cl2.name.IndexOf("ase") > -1)
						cl2.GetComponent<Renderer> ().enabled = true;
					if (cl2.name.IndexOf("pSphere") > -1)
						cl2.GetComponent<Renderer> ().enabled = false;
				}
				foreach (Transform cl4 in cl2) {
					if (cl4.GetComponent<Renderer> ()){
						cl4.GetComponent<Renderer> ().enabled = false;
						if (cl4.name.IndexOf("ase") > -1)
							cl4.GetComponent<Renderer> ().enabled = true;
						if (cl4.name.IndexOf("pSphere") > -1)
							cl4.GetComponent<Renderer> ().enabled = false;
					}
				}//child4
			}//child2
		}
		//child3
		if (child3.GetComponent<Renderer> ())	child3.GetComponent<Renderer> ().enabled = true;
 		foreach (Transform cl2 in child3) {
			if (cl2.GetComponent<Renderer> ())
				cl2.GetComponent<Renderer> ().enabled = true;
			foreach (Transform cl4 in cl2) {
				if (cl4.GetComponent<Renderer> ())
					cl4.GetComponent<Renderer> ().enabled = true;
			}//child4
		}//child2
		// Plays the current "V" clip.
		an3.Play();
	}

}//class
