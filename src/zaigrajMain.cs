/*
 * Runs the ear scene: Start finds the label groups, the fixed camera poses with their look-at
 * centres and the exct marker objects, hides the markers and leaves only kam0Mov rendering. Each
 * OnGUI pass then draws the play and info buttons and two sliders. The play button chooses the
 * next pose by actCamNo, stores its centre in globalne.centerTrenutni and starts the Transition
 * coroutine, which flies globalne.kam0Mov there and holds globalne.actCamPotuje true while it
 * moves. The left slider switches renderers of the layered morph mesh. The right one sets the
 * speed of the "koscice" animation and picks which exct marker is shown and pulsed. The language
 * choice comes from the static flags of globalne, and scene settings are written back to globalne.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class zaigrajMain : MonoBehaviour
{
		/// <summary>
		/// True while labels are shown. The info button flips it, and OnGUI only raycasts for
		/// clicked objects while it is true.
		/// </summary>
		private bool kazemLegendo = true;
		public GameObject pspirala;
		public GameObject objIzgine;
		private GUIStyle mojstil;
		/// <summary>
		/// Upper bound of the left slider. Each rounded value from 0 to 5 selects one visibility
		/// state in OnGUI.
		/// </summary>
		private int steviloObjektovPolza = 5;
		private GameObject exo;
		private GameObject exkr;
		private GameObject exkrprej;
		/// <summary>
		/// Marker shown on the previous pass. It is kept so OnGUI can hide it before showing the
		/// newly chosen one, and it stays null until the right slider first finds a marker.
		/// </summary>
		private GameObject exop;
		private GameObject exuho;
		private string ime;
		/// <summary>
		/// Right slider position. It drives the animation speed, the choice of marker and the pulse
		/// frequency.
		/// </summary>
		private float hSliderValue;
		private float MorfValue = 0f;
		private int i;
		private int ax;
		private int obn = 0;
		private float sinampl;
		private float xampl;
		/// <summary>
		/// Scratch vector that copies a marker's scale so only its y component is replaced.
		/// </summary>
		private Vector3 velikost;
		private Transform legende;
		private Transform siji;
		private Behaviour sij;
		private Event dogodek;
		private Transform objectHit;
		/// <summary>
		/// Name of the last object hit by the mouse raycast in OnGUI.
		/// </summary>
		private string izbraniObj = string.Empty;
		private float animhitrost;
		private Camera kamera;
		//Kamere
		public Texture gumbInfo;
		public Texture gumbInfoClose;
		public Texture gumbPlay;
		private GameObject kam0Mov;
		private GameObject kam0;
        private GameObject kam1;
        private GameObject kam2;
        private GameObject kam3;
        private GameObject kam4;
        private GameObject kam5;
        private GameObject cen0;
		private GameObject cen1;
		private GameObject cen2;
		private GameObject cen3;
		private GameObject cen4;
		private GameObject cen5;
        /// <summary>
        /// Seconds a Transition flight lasts at a timeScale of 1.
        /// </summary>
        private float transitionDuration = 2.5f;
        private float PinchTransDuration = 0.8f;
		private float kameraFarClipPlane = 1000.0f;
	
		/// <summary>
		/// Index of the pose the camera was last sent to. The play button moves it along 0, 1, 2,
		/// 4, 5 and back to 0.
		/// </summary>
		private int actCamNo = 0;
		private bool actCamPotuje = false;
		private Touch pinchzoomTouch;
		private Quaternion pinchzoomPrejRot;
		private Quaternion pinchzoomPotemRot;
		private Vector3 pinchzoomPrejPos;
		private Vector3 pinchzoomPotemPos;
		private float missimOsX;
		private float missimOsY;
		private float missimX;
		private float missimY;
		private bool missimdol;
		private GameObject legendeEngO;
		private GameObject legendeChnO;
		private GameObject legEngKosciceO;
		private GameObject legChnKosciceO;
		/// <summary>
		/// English help text. Start picks either this or helpChnVsebina and hands the choice to
		/// globalne.helpVsebTren.
		/// </summary>
		private string helpEngVsebina = 
				"Eardrum, Middle, Inner Ear and the Vestibular Apparatus" + '\n' + '\n' +
				"The sound vibrations travel through the air and reach the skin of the eardrum membrane (tympanic membrane). On the inner side of this membrane sound is conducted as vibrations through the middle ear ossicles. The very important role here is that the change of the impedance of the sound transmition. Air sound waves alone could not bring the liquid of the inner ear into the motion strong enough for us to hear the faint sound of a possible danger approaching us from behind. The ossicles of the middle ear transform the sound pressure oscillations into the liquid oscillations using a similar method as one finds in a hydraulic machine: the eardrum has a much larger area than the oval window - the exit of the middle ear impedance-change system (stapes lying in contact with the oval window). Middle ear ossicles also protect the sensitive membranes of the inner ear from very loud sounds. There are two muscles (stapedius muscle and tensor tympani muscle) that contract with loud sound and so increase the stiffness of the middle ear ossicles complex. Middle ear ossicles consist of three small bones: malleus, which is attached to the tympanic membrane. It transmits the vibrations to incus followed by stapes, which moves the oval window membrane - the entrance to the inner ear. The \"outlet\" of the inner ear is called the round window." +	'\n' + '\n' +
				"Cochlea" + '\n' + '\n' +
				" Cochlea consists of spiral tubes separated by membranes. Here are located the sense cells which respond to the sound vibrations (the proximal parts are more sensitive to higher frequencies, while the distal parts respond more readily to lower frequencies. Cochlea contains three tubes running in parallel: scala vestibuli, scala media and scala tympani. Scala vestibuli and scala media are separated by the vestibular membrane (also called the Reissner´s membrane), while between scala media and and scala tympani there runs the basilar membrane, which plays an important role in the frequency coding." +	'\n' + '\n' +
				"Semicircular Canals" + '\n' + '\n' +
				" The vestibular apparatus detects our position and acceleration in space. There are three semicircular canals filled with fluid and arranged in perpencicular planes so that they cover the three axes that determine our position in space, commonly called the x,y and z axis. When we rotate our head, the fluid in the semicircular canals opposes the rotation (because of the innertion laws) and this difference in speed excites the sensory cells in the cristae ampullaris that reside in the semicircular canals. " + '\n' +
				" On the other hand, the sense of gravity is accomplished through the macula sensory organs. On their sensitive apical sites they have small stones called the statoconia. The force of gravity pulls the statoconia down and the resulting excitation of the sensory cells in maculae informs us about the \"down\" direction.";
       
		private string helpChnVsebina =
				"鼓膜，中耳，内耳和前庭器械" + '\n' + '\n' +
				"声音振动穿过空气并到达鼓膜膜（鼓膜）的皮肤。 在该膜的内侧，声音作为通过中耳小骨的振动而传导。 这里非常重要的作用是声音传输阻抗的变化。单靠空气声波无法使内耳的液体进入足够强烈的运动状态，以便我们听到从后面接近我们的可能危险的微弱声音。中耳的小骨使用与在液压机中发现的类似方法将声压振荡转换为液体振荡：耳膜的面积比椭圆形窗口大得多 - 中耳阻抗变化系统的出口（sta骨与椭圆形窗口接触）。中耳小骨还保护内耳的敏感膜免受非常大的声音。有两个肌肉（sta骨肌和张量鼓膜肌肉），伴随着巨大的声音收缩，因此增加了中耳小骨复合体的刚度。中耳小骨由三个小骨组成： 与鼓膜相连的锤骨。 它将振动传递给砧骨，然后是sta骨，这会移动椭圆形窗膜 - 内耳的入口。 内耳的“出口”称为圆窗。" +	'\n' + '\n' +
				"耳蜗" + '\n' + '\n' +
				" 耳蜗由被膜隔开的螺旋管组成。 这里定位了响应声音振动的感应单元 近端部分对较高频率更敏感，而远端部分更容易响应较低频率。 耳蜗包含三个并行运行的管：scala vestibuli，scala media和scala tympani。 斯卡拉vestibuli和斯卡拉媒体是由前庭膜（也称为Reissner的膜）分开，而在斯卡拉媒体和斯卡拉鼓室之间运行基底膜，这在频率编码中起着重要作用。" + '\n'+ '\n'  +
				"半圆形运河" + '\n' + '\n' +
				" 前庭装置检测我们的位置和空间加速度。有三个半圆形的根管充满液体，并排列在垂体平面上，以覆盖确定我们在太空中的位置的三个轴，通常称为x，y和z轴。当我们旋转头部时，半规管中的液体会与旋转相反（因为动力学规律），而这种速度差异会激发位于半规管中的壶腹嵴的感觉细胞。" + '\n' +
				" 另一方面，重力感通过黄斑感觉器官完成。 在他们敏感的顶端部位，他们有称为statoconia的小石头。 重力将拉长，减少，由此产生的黄斑中感觉细胞的激发向我们介绍了“向下”的方向。";


		/// <summary>
		/// Help text for the current language, chosen once in Start.
		/// </summary>
		private string helpVsebina = " ";

		
		/// <summary>
		/// Looks up the scene objects by name, aims the pose cameras and publishes this scene's
		/// settings to globalne. It does this before the first OnGUI pass.
		/// </summary>
		void Start()
		{
			legendeEngO = GameObject.Find( "legendeEng_" );
			if( legendeEngO == null )
			{
				Debug.Log( "Start(): legendeEng_ not found" );
			}
			
			legendeChnO = GameObject.Find( "legendeChn_" );
			if( legendeChnO == null )
			{
				Debug.Log( "Start(): legendeChn_ not found" );
			}
			
			legEngKosciceO = GameObject.Find( "legEngKoscice_" );
			if( legEngKosciceO == null )
			{
				Debug.Log( "Start(): legEngKoscice_ not found" );
			}
			
			legChnKosciceO = GameObject.Find( "legChnKoscice_" );
			if( legChnKosciceO == null )
			{
				Debug.Log( "Start(): legChnKoscice_ not found" );
			}
			
			// English is assigned first, so it stays in use when neither language flag is set.
			helpVsebina = helpEngVsebina;

			if ( globalne.anglescina ) 
			{
				helpVsebina = helpEngVsebina;
			}
			else if ( globalne.kitajscina ) 
			{
				helpVsebina = helpChnVsebina;
			}

			// Zoom limits and speeds for this scene are stored in globalne before any frame runs.
			globalne.pinchzoomMaxDist = 60.0f;
			globalne.pinchzoomMinDist = 9.0f;
			globalne.pinchSpeed = 0.2f;
			globalne.pinchRotSpeed = 0.005f;
			
			globalne.helpVsebTren = helpVsebina;
			globalne.naslednjaScenaIme ="membrI";
			
			// Hides the markers exct3 to exct102, the same 100 names the right slider can pick.
			// Every one must exist, or Find returns null and the GetComponent call throws, which
			// ends Start.
			i = 3;
			while (i < 103)
			{
					ime = "exct" + i;
					exo = GameObject.Find(ime);
					exo.GetComponent<Renderer>().enabled = false;
					i = i + 1;
			}
			
			
			// The camera and centre lookups only log when an object is missing. The LookAt calls
			// below still dereference every one of them.
			kam0Mov = GameObject.Find("kam0Mov");
			if( kam0Mov == null )
			{
				Debug.Log( "Start(): kam0Mov not found" );
			}
			
			kam0 = GameObject.Find("kam0");
			if( kam0 == null )
			{
				Debug.Log( "Start(): kam0 not found" );
			}
			
			kam1 = GameObject.Find("kamKoscice");
			if( kam1 == null )
			{
				Debug.Log( "Start(): kamKoscice not found" );
			}
			kam2 = GameObject.Find("kamMembr");
			if( kam2 == null )
			{
				Debug.Log( "Start(): kamMembr not found" );
			}
			kam3 = GameObject.Find("kamAnerve");
			if( kam3 == null )
			{
				Debug.Log( "Start(): kamAnerve not found" );
			}
			kam4 = GameObject.Find("kamMaculae");
			if( kam4 == null )
			{
				Debug.Log( "Start(): kamMaculae not found" );
			}
			kam5 = GameObject.Find("kamKanali");
			if( kam5 == null )
			{
				Debug.Log( "Start(): kamKanali not found" );
			}
			
			
			// The current centre begins at cen0, which matches the starting pose index 0.
			globalne.centerTrenutni = GameObject.Find("cen0");
			if( globalne.centerTrenutni == null )
			{
				Debug.Log( "Start(): globalne.centerTrenutni not found" );
			}
			
			cen0 = GameObject.Find("cen0");
			if( cen0 == null )
			{
				Debug.Log( "Start(): cen0 not found" );
			}
			
			cen1 = GameObject.Find("cenKoscice");
			if( cen1 == null )
			{
				Debug.Log( "Start(): cenKoscice not found" );
			}
			cen2 = GameObject.Find("cenMembr");
			if( cen2 == null )
			{
				Debug.Log( "Start(): cenMembr not found" );
			}
			cen3 = GameObject.Find("cenAnerve");
			if( cen3 == null )
			{
				Debug.Log( "Start(): cenAnerve not found" );
			}
			cen4 = GameObject.Find("cenMaculae");
			if( cen4 == null )
			{
				Debug.Log( "Start(): cenMaculae not found" );
			}
			cen5 = GameObject.Find("cenKanali");
			if( cen5 == null )
			{
				Debug.Log( "Start(): cenKanali not found" );
			}
			// Each pose camera is turned toward its centre, so the rotation Transition copies from
			// it faces that centre.
			kam0.transform.LookAt(cen0.transform);
			kam1.transform.LookAt(cen1.transform);
			kam2.transform.LookAt(cen2.transform);
			kam3.transform.LookAt(cen3.transform);
			kam4.transform.LookAt(cen4.transform);
			kam5.transform.LookAt(cen5.transform);
			kam0Mov.transform.LookAt(cen0.transform);
			
			// Only kam0Mov renders. The other kam cameras stay disabled and serve as stored
			// position, rotation and field of view for Transition.
			if (kam0Mov) 
			{
					kam0Mov.GetComponent<Camera>().enabled = true;
					kam0.GetComponent<Camera>().enabled = false;
					kam1.GetComponent<Camera>().enabled = false;
					kam2.GetComponent<Camera>().enabled = false;
					kam3.GetComponent<Camera>().enabled = false;
					kam4.GetComponent<Camera>().enabled = false;
					kam5.GetComponent<Camera>().enabled = false;
			}
			// Shows the labels in the current language, because kazemLegendo starts true.
			pokaziPravoLegendo();
		}
		
		/// <summary>
		/// Unity calls this several times per frame, once per GUI event. A button returns true only
		/// on the event that completes a click, so each press advances the tour once.
		/// </summary>
		void OnGUI ()
		{
			// The ray comes from a Camera on this script's own GameObject, so that object needs a
			// Camera component.
			Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
			
			//Kamere gumb Play
	
			if (!globalne.actCamPotuje && GUI.Button(new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
			{
					// Each case stores the next centre, flies from the current pose to the next
					// one and advances actCamNo. Case 2 adds two, so the index reads 4 afterwards,
					// and case 5 wraps back to 0. For example, five presses starting from 0 go
					// 0→1, 1→2, 2→4, 4→5 and 5→0. Any other index falls to default, and the button
					// does nothing.
					switch(actCamNo)
					{
						case 0:
							globalne.centerTrenutni = cen1;
							StartCoroutine(Transition(kam0, kam1));
							actCamNo++;

							break;
						case 1:
							globalne.centerTrenutni = cen2;
							StartCoroutine(Transition(kam1, kam2));
							actCamNo++;
						
							break;
						case 2:
							globalne.centerTrenutni = cen3;
							StartCoroutine(Transition(kam2, kam3));
							actCamNo++;
							actCamNo++;

							break;
						case 4:
							globalne.centerTrenutni = cen5;
							StartCoroutine(Transition(kam3, kam5));
							actCamNo++;

							break;
						case 5:
							globalne.centerTrenutni = cen0;
							StartCoroutine(Transition(kam5, kam0));
							actCamNo = 0;
						
							break;
						default:
							break;
					}
			}
			
			
			if (kazemLegendo)
			{
					if (!globalne.actCamPotuje)
					{
							// Only mouse events raycast, so layout and repaint passes do not
							// overwrite the selection.
							if (Event.current.isMouse)
							{
									if (Physics.Raycast(ray, out RaycastHit hit))
									{
											objectHit = hit.transform;
											izbraniObj = objectHit.name;
									}
							}
					}
					
					//Kamere gumb InfoClose
					if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose))
					{
							// Closing the info panel hides every label group until the info button
							// is pressed again.
							kazemLegendo = false;
							skrijPravoLegendo();
					}
					
			}
			else
			{
					//Kamere gumb InfoOpen
					if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))
					{
							kazemLegendo = true; pokaziPravoLegendo();
					}
					
			}

			// Left slider from 0 to steviloObjektovPolza. Its value is rounded to obn. For
			// example, 2.6 rounds to 3, which hides Skin_uhoMorf4Polzzun and
			// uhoMorf4polzMemVest:Mesh.
			MorfValue = GUI.HorizontalSlider(new Rect(globalne.hslAX, globalne.hslAY, 0.5f * globalne.hslAL, globalne.stranicaGumba), MorfValue, 0, steviloObjektovPolza);
			globalne.SliderSpodajViden = true;
			globalne.ScreenYspMeja = globalne.SliderSirina;
			obn = (int)Mathf.Round(MorfValue);
			// Only the blocks that match run. The renderers keep the state they were given until
			// the slider reaches another whole value.
			if(obn == 0)
			{
				GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemVest:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTymp:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTect:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzHaircells:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("ozivcenjePolza").GetComponent<Renderer>().enabled = true;
			}

			if(obn == 1)
			{
				GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemVest:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTymp:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTect:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzHaircells:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("ozivcenjePolza").GetComponent<Renderer>().enabled = true;
			}

			// actCamNo 2 also runs this block, after the obn 0 block. So at that camera index a
			// slider at 0 still hides Skin_uhoMorf4Polzzun. For obn 3 to 5, the later block runs
			// after this one and wins.
			if(obn == 2 || actCamNo == 2)
			{
				GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemVest:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTymp:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTect:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzHaircells:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("ozivcenjePolza").GetComponent<Renderer>().enabled = true;
			}
			
			if(obn == 3)
			{
				GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemVest:Mesh").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemTymp:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTect:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzHaircells:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("ozivcenjePolza").GetComponent<Renderer>().enabled = true;
			}
			
			if(obn == 4)
			{
				GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemVest:Mesh").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemTymp:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTect:Mesh").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzHaircells:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("ozivcenjePolza").GetComponent<Renderer>().enabled = true;
			}
			
			// At the top value only uhoMorf4polzMemTymp:Mesh stays visible, and ozivcenjePolza is
			// hidden as well.
			if(obn == 5)
			{
				GameObject.Find("Skin_uhoMorf4Polzzun").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemVest:Mesh").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzMemTymp:Mesh").GetComponent<Renderer>().enabled = true;
				GameObject.Find("uhoMorf4polzMemTect:Mesh").GetComponent<Renderer>().enabled = false;
				GameObject.Find("uhoMorf4polzHaircells:Mesh").GetComponent<Renderer>().enabled = false;
				GameObject.Find("ozivcenjePolza").GetComponent<Renderer>().enabled = false;
			}

		
			// Right slider from 3 to 102, the same range as the exct markers hidden in Start.
			hSliderValue = GUI.HorizontalSlider(new Rect( 0.55f * Screen.width,  globalne.hslAY,  0.44f * globalne.hslAL,  globalne.stranicaGumba), hSliderValue,  3, 102);
			globalne.SliderSpodajViden = true;
			globalne.ScreenYspMeja = globalne.SliderSirina;
			// Speed grows linearly with the slider. At 3 it is 1.15, at 40 it is 3.0 and at 102 it
			// is 6.1.
			animhitrost = 1f + hSliderValue / 20f;
			// The cast truncates, so 40.7 selects "exct40". Before the slider first moves its
			// value is 0, and if no "exct0" object exists, exo is null and the block below is
			// skipped.
			ax = (int)hSliderValue;
			ime = "exct" + ax;
			exo = GameObject.Find(ime);
			if (exo)
			{
				//Nastavim hitrost animacije in jo zaženem
				GameObject.Find("uhoMorf7").GetComponent<Animation>()["koscice"].speed = animhitrost;
				GameObject.Find("uhoMorf7").GetComponent<Animation>().Play("koscice");
				
				// objIzgine is hidden as soon as any marker is found.
				objIzgine.GetComponent<Renderer>().enabled = false;
				// The previous marker is hidden before the new one is shown. When both are the
				// same object, it is hidden and shown again in the same pass.
				if (exop)
				{
					exop.GetComponent<Renderer>().enabled = false;
				}
				exo.GetComponent<Renderer>().enabled = true;
				exop = exo;
				velikost.x = exo.transform.localScale.x;
				velikost.y = exo.transform.localScale.y;
				velikost.z = exo.transform.localScale.z;
				// The pulse sets y to 1.5 + sin(hSliderValue * fixedTime), so it swings between
				// 0.5 and 2.5. At a slider value of 20, one cycle takes 2π/20, about 0.31 s. The x
				// and z scales keep the marker's own values.
				xampl = hSliderValue * Time.fixedTime;
				sinampl = 1.5f + Mathf.Sin(xampl);
				velikost.y = sinampl;
				exo.transform.localScale = velikost;
			}
			
		}
		
		void Update ()
		{
		
		}
		
		/// <summary>
		/// Copies both poses and fields of view once at the start, so the flight runs from k1's
		/// stored pose, not from wherever globalne.kam0Mov currently is. At 60 fps and timeScale 1,
		/// t gains about 0.0067 per frame and reaches 1 after about 150 frames, or 2.5 s. Unity's
		/// Lerp functions clamp t to 1, so the last step lands exactly on k2. With a timeScale of
		/// 0, t never grows and the loop never ends.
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
		
				// The flag stays true for the whole flight and is cleared only after the loop
				// finishes.
				globalne.actCamPotuje = true;
				
				globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000.0f;

				while (t < 1.0f)
				{
						t += Time.deltaTime * (Time.timeScale / transitionDuration);
						
						globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
						globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
						globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
						
						yield return 0;
				}
				globalne.actCamPotuje = false;
				
				globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
				
				// Raised after every flight, for code that reads globalne.pnchZoomPrvi.
				globalne.pnchZoomPrvi = true;
				
		}
		
		IEnumerator PinchTrans(Vector3 startingPos, Quaternion startingRot, Vector3 targetPos, Quaternion targetRot)
		{
			float t = 0f;
			
				while (t < 1.0f)
				{
						t += Time.deltaTime * (Time.timeScale / PinchTransDuration);
						
						kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
						
						
						yield return 0;
				}
				actCamPotuje = false;
		}
		
		
		/// <summary>
		/// Shows both label groups of the chosen language and hides those of the other one. When
		/// neither flag is set, nothing changes. Each call is guarded, because Start only logs
		/// label groups it could not find.
		/// </summary>
		private void pokaziPravoLegendo()
		{
				if ( globalne.anglescina ) 
				{
						if (legendeEngO)legendeEngO.SetActive(true);
						if (legendeChnO)legendeChnO.SetActive(false);
						if (legEngKosciceO)legEngKosciceO.SetActive(true);
						if (legChnKosciceO)legChnKosciceO.SetActive(false);
				} 
				else if ( globalne.kitajscina ) 
				{
						if (legendeEngO)legendeEngO.SetActive(false);
						if (legendeChnO)legendeChnO.SetActive(true);
						if (legEngKosciceO)legEngKosciceO.SetActive(false);
						if (legChnKosciceO)legChnKosciceO.SetActive(true);
				}
		}
		
		/// <summary>
		/// Hides all four label groups under either language flag. When neither flag is set,
		/// nothing is hidden.
		/// </summary>
		private void skrijPravoLegendo()
		{
				if ( globalne.anglescina ) 
				{
						if (legendeEngO)legendeEngO.SetActive(false);
						if (legendeChnO)legendeChnO.SetActive(false);
						if (legEngKosciceO)legEngKosciceO.SetActive(false);
						if (legChnKosciceO)legChnKosciceO.SetActive(false);
				} 
				else if ( globalne.kitajscina ) 
				{
						if (legendeEngO)legendeEngO.SetActive(false);
						if (legendeChnO)legendeChnO.SetActive(false);
						if (legEngKosciceO)legEngKosciceO.SetActive(false);
						if (legChnKosciceO)legChnKosciceO.SetActive(false);
				}
		}
}
