/*
 * Runs a Unity scene of the semicircular canals. Start looks up the scene's cameras, their aim
 * points and the legend objects by name, points each camera at its aim point, and enables only the
 * kam0Mov camera among the seven it finds. OnGUI draws an info button that shows or hides the
 * legend and swaps the canal material, and loads scene uhoV2 when the legend object legMemIII is
 * clicked. It also draws a play button that steps actCamNo through six viewpoints. Each step
 * starts the Transition coroutine, which glides globalne.kam0Mov to the next viewpoint while
 * globalne.actCamPotuje holds off further clicks.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// OnGUI builds its click ray from GetComponent&lt;Camera&gt;(), so this script must sit on a
/// GameObject that has a Camera.
/// </summary>
public class kanali : MonoBehaviour {

	/// <summary>
	/// Plain canal material, applied at start and whenever the legend is closed.
	/// </summary>
	public Material kanaliDiffMat;                                              // in mat ima druga barva za diffuse al default kanasti material, ki se spremeni ko se vklopi/izklopi legenda
	/// <summary>
	/// Canal material with holes, applied when the legend is opened and on every play step.
	/// </summary>
	public Material kanaliLuknjMat;                                             // kanasti material z luknjami

	/// <summary>
	/// Start copies the text for the chosen language into globalne.helpVsebTren.
	/// </summary>
	string helpEngVsebina = "Semicircular Canals\n\n The vestibular apparatus detects our position and acceleration in space. There are three semicircular canals filled with fluid and arranged in perpencicular planes so that they cover the three axes that determine our position in space, commonly called the x,y and z axis. When we rotate our head, the fluid in the semicircular canals opposes the rotation (because of the innertion laws) and this difference in speed excites the sensory cells in the cristae ampullaris that reside in the semicircular canals. \n On the other hand, the sense of gravity is accomplished through the macula sensory organs. On their sensitive apical sites they have small stones called the statoconia. The force of gravity pulls the statoconia down and the resulting excitation of the sensory cells in maculae informs us about the \"down\" direction.";
	string helpChnVsebina = "半圆形运河\n\n 前庭装置检测我们的位置和空间加速度。 有三个半圆形的根管充满液体，并排列在垂体平面上，以覆盖确定我们在太空中的位置的三个轴，通常称为x，y和z轴。 当我们旋转头部时，半规管中的液体会与旋转相反（因为动力学规律），而这种速度差异会激发位于半规管中的壶腹嵴的感觉细胞。\n 另一方面，重力感通过黄斑感觉器官完成。 在他们敏感的顶端部位，他们有称为statoconia的小石头。 重力将拉长，减少，由此产生的黄斑中感觉细胞的激发向我们介绍了“向下”的方向。";
	/// <summary>
	/// Start always overwrites this single space before it is used.
	/// </summary>
	string helpVsebina = " ";

	public Texture gumbPlay;
	/// <summary>
	/// gumbInfo is drawn while the legend is hidden; gumbInfoClose is drawn while it is shown.
	/// </summary>
	public Texture gumbInfo;
	public Texture gumbInfoClose;

	/// <summary>
	/// kam0Mov is the camera Start enables; kam0 to kam5 stay disabled and only supply the poses
	/// and fields of view that Transition reads.
	/// </summary>
	GameObject    kam0Mov;
	GameObject    kam0;
	GameObject    kam1;
	GameObject    kam2;
	GameObject    kam3;
	GameObject    kam4;
	GameObject    kam5;

	/// <summary>
	/// cenN is the aim point of kamN, and it becomes globalne.centerTrenutni when viewpoint N is
	/// chosen.
	/// </summary>
	GameObject cen0;
	GameObject cen1;
	GameObject cen2;
	GameObject cen3;
	GameObject cen4;
	GameObject cen5;

	/// <summary>
	/// Index of the viewpoint last travelled to; each play click moves to the next one, and 5 wraps
	/// to 0.
	/// </summary>
	int actCamNo = 0;                                                           // od 0 do 5 - tekoča št. nove kam. pozicije                

	bool actCamPotuje = false;                                                  // ali gre act kamera po sceni

	Transform   legende;
	Transform   siji;

	/// <summary>
	/// The last collider hit by a click ray.
	/// </summary>
	Transform   objectHit;                                                      // objekt, ki je bil zadet z raycastom
	Behaviour   sij;                                                            // za luč 
	/// <summary>
	/// The GUI event used to check for a mouse event before loading a scene.
	/// </summary>
	Event       dogodek;                                                        // hrani trenutni dogodek

	Touch       pinchzoomTouch;                                                 // shranimo ga za pinchzoome gesture

	float        missimOsX;                                                     // trenutna točka v točkah ekrana
	float        missimOsY;                                                     // trenutna točka v točkah ekrana
	float        missimX;                                                       // trenutna točka v točkah ekrana
	float        missimY;                                                       // trenutna točka v točkah ekrana
	bool         missimdol = false;                                             // preverimo, ali je mouse pritisnjen
	/// <summary>
	/// Starts true, matching the pokaziPravoLegendo call at the end of Start.
	/// </summary>
	bool         kazemLegendo = true;                                           // rabimo kr pokazat in skrit legendo
	/// <summary>
	/// Kept between OnGUI calls; it changes only when a mouse event's ray hits a collider.
	/// </summary>
	string       izbraniObj = string.Empty;                                     // ime objekta, na katerega se je kliknilo z miško
	GameObject   legendeEngO;
	GameObject   legendeChnO;

	/// <summary>
	/// Seconds per camera glide at timeScale 1. At 60 fps, t grows by about 0.0067 per frame, so a
	/// glide takes about 150 frames.
	/// </summary>
	float transitionDuration = 2.5f;
	float kameraFarClipPlane = 1000f;

    /// <summary>
    /// Every lookup here depends on an exact object name in the scene; a missing object only logs a
    /// message at the point of lookup.
    /// </summary>
    void Start () {

		legendeEngO = GameObject.Find("legendeEng_");
		if(legendeEngO == null) Debug.Log("Start(): legendeEng_ not found");
		legendeChnO = GameObject.Find("legendeChn_");
		if(legendeChnO == null) Debug.Log("Start(): legendeChn_ not found");

		// English is the default; the Chinese text is chosen only when globalne.anglescina is
		// false and globalne.kitajscina is true.
		helpVsebina = helpEngVsebina;
		if(globalne.anglescina) helpVsebina = helpEngVsebina;
		else if(globalne.kitajscina) helpVsebina = helpChnVsebina;

		// Pinch-zoom limits and speeds are stored in globalne, where other code reads them.
		globalne.pinchzoomMaxDist = 40;                                          // zgornja in spodnja meja zoom indeksa
		globalne.pinchzoomMinDist  = 3;
		globalne.pinchSpeed = 0.8f;                                              // dali pinch speed indeksa
		globalne.pinchRotSpeed = 0.03f;                                          // rotacija pogleda
		globalne.helpVsebTren = helpVsebina;
		globalne.naslednjaScenaIme = "earX";
		// The canal model starts with the plain material, and all five head overlays stay hidden
		// until a play step shows one of them.
		GameObject.Find("uhoPolkrKanSaccUtr").GetComponent<Renderer>().material = kanaliDiffMat;
		GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = false;
		GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = false;
		GameObject.Find("glavaX").GetComponent<Renderer>().enabled = false;
		GameObject.Find("glavaY").GetComponent<Renderer>().enabled = false;
		GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = false;

		kam0Mov = GameObject.Find("kam0Mov");
		if(kam0Mov == null) Debug.Log("Start(): kam0Mov not found");
		kam0    = GameObject.Find("kam0");
		if(kam0 == null) Debug.Log("Start(): kam0 not found");
		kam1    = GameObject.Find("camuMacSacc");
		if(kam1 == null) Debug.Log("Start(): camuMacSacc not found");
		kam2   = GameObject.Find("camuMacUtr");
		if(kam2 == null) Debug.Log("Start(): camuMacUtr not found");
		kam3    = GameObject.Find("camuPolkrKanX");
		if(kam3 == null) Debug.Log("Start(): camuPolkrKanX not found");
		kam4    = GameObject.Find("camuPolkrKanY");
		if(kam4 == null) Debug.Log("Start(): camuPolkrKanY not found");
		kam5    = GameObject.Find("camuPolkrKanZ");
		if(kam5 == null) Debug.Log("Start(): camuPolkrKanZ not found");
		// The current center starts at cen0, to match actCamNo 0.
		globalne.centerTrenutni = GameObject.Find("cen0");
		if(globalne.centerTrenutni == null) Debug.Log("Start(): globalne.centerTrenutni not found");
		cen0 = GameObject.Find("cen0");
		if(cen0 == null) Debug.Log("Start(): cen0 not found");
		cen1 = GameObject.Find("camMacSacc_aim");
		if(cen1 == null) Debug.Log("Start(): camMacSacc_aim not found");
		cen2 = GameObject.Find("camMacUtr_aim");
		if(cen2 == null) Debug.Log("Start(): camMacUtr_aim not found");
		cen3 = GameObject.Find("camPolkrKanX_aim");
		if(cen3 == null) Debug.Log("Start(): camPolkrKanX_aim not found");
		cen4 = GameObject.Find("camPolkrKanY_aim");
		if(cen4 == null) Debug.Log("Start(): camPolkrKanY_aim not found");
		cen5 = GameObject.Find("camPolkrKanZ_aim");
		if(cen5 == null) Debug.Log("Start(): camPolkrKanZ_aim not found");
		// Aiming each fixed camera here sets the rotations that Transition later interpolates to.
		kam0.transform.LookAt(cen0.transform);                                             // usmerimo vse kamere v njihove centre
		kam1.transform.LookAt(cen1.transform);
		kam2.transform.LookAt(cen2.transform);
		kam3.transform.LookAt(cen3.transform);
		kam4.transform.LookAt(cen4.transform);
		kam5.transform.LookAt(cen5.transform);
		kam0Mov.transform.LookAt(cen0.transform);

		// The null check guards only the enabling step; the six fixed cameras are switched off so
		// that only kam0Mov renders.
		if(kam0Mov != null) {
			kam0Mov.GetComponent<Camera>().enabled = true;
			kam0   .GetComponent<Camera>().enabled = false;
			kam1   .GetComponent<Camera>().enabled = false;
			kam2   .GetComponent<Camera>().enabled = false;
			kam3   .GetComponent<Camera>().enabled = false;
			kam4   .GetComponent<Camera>().enabled = false;
			kam5   .GetComponent<Camera>().enabled = false;
		}

		pokaziPravoLegendo();
	}

	void Update () {
		
	}

	/// <summary>
	/// Unity calls this for every GUI event, which can happen several times per frame, so each
	/// button is drawn and tested on each call.
	/// </summary>
	void OnGUI()
	{
		RaycastHit   hit;
		// Ray from this object's camera through the current mouse position.
		Ray          screenClickRay = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);

		if(kazemLegendo) {
			// This method only enables these four renderers and never disables them.
			GameObject.Find("vestZunLeg").GetComponent<Renderer>().enabled = true;
			GameObject.Find("polkrKanLeg").GetComponent<Renderer>().enabled = true;
			GameObject.Find("ToCochleaLeg").GetComponent<Renderer>().enabled = true;
			GameObject.Find("zivciLeg").GetComponent<Renderer>().enabled = true;
		}

		if(kazemLegendo) {                                                                           // če kažem legendo
			// Picking happens only while no glide is running and only on mouse events.
			if(globalne.actCamPotuje == false) {                                                     // če se ne premika kamera in
				if(Event.current.isMouse) {                                                          // če je dogodek miška in
					if(Physics.Raycast(screenClickRay, out hit)) {									 // če žarek zadene kolajder objekta
						objectHit = hit.transform;                                                   // objekt, ki je bil zadet
						izbraniObj = objectHit.name;
					}
				}
			}

			// legMemIII is the only object with an action.
			switch(izbraniObj) {
			case "legMemIII" : {
				dogodek = Event.current;
				if(dogodek.isMouse) {
					// Because the pick and this check see the same mouse event, a click on
					// legMemIII loads uhoV2 within the same call.
					SceneManager.LoadScene ("uhoV2");
				}
				break;
			}
			default:
				break;
			}		

			// Square button placed from the right edge of the screen. For example, with a width of
			// 1920, gumbInfoXfaktor 2, stranicaGumba 64 and robobGumbu 16, x = 1920 - 2*80 = 1760
			// and the button is 64 pixels wide.
			if(GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba , globalne.stranicaGumba), gumbInfoClose)) {
				GameObject.Find("uhoPolkrKanSaccUtr").GetComponent<Renderer>().material = kanaliDiffMat;
				kazemLegendo = false;
				skrijPravoLegendo();
			}
		} else {                                                                                     // če ne kažem legende
			// Uses the same rectangle as the close button, so the two buttons swap in place.
			if(GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba , globalne.stranicaGumba), gumbInfo)) {
				GameObject.Find("uhoPolkrKanSaccUtr").GetComponent<Renderer>().material = kanaliLuknjMat;
				kazemLegendo = true;
				pokaziPravoLegendo();
			}
		}
		
		// The play button is not drawn during a glide, so a second Transition cannot start midway
		// through the first.
		if(globalne.actCamPotuje == false) {                                                  // če se ne premika kamera
			if(GUI.Button(new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba , globalne.stranicaGumba), gumbPlay)) {
				// Each step switches to the holed material, whatever state the legend toggle is
				// in.
				GameObject.Find("uhoPolkrKanSaccUtr").GetComponent<Renderer>().material = kanaliLuknjMat;
				// Case N sets the center to the next aim point, glides from kamN to the next
				// camera and shows the matching head overlay. Case 5 returns to kam0 and hides all
				// five overlays.
				switch(actCamNo) {
				case 0: {
					// The center changes when the glide starts, not when it ends.
					globalne.centerTrenutni = cen1;
					StartCoroutine(Transition(kam0, kam1));                           // da se premakne iz pogleda naprej v sakulus
					actCamNo++;
					GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = true;
					GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaX").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaY").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = false;
					break;
				}
				case 1: {
					globalne.centerTrenutni = cen2;
					StartCoroutine(Transition(kam1, kam2));                           // da se premakne iz sakulusa v utrikel
					actCamNo++;
					GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = true;
					GameObject.Find("glavaX").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaY").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = false;
					break;
				}
				case 2: {
					globalne.centerTrenutni = cen3;
					StartCoroutine(Transition(kam2, kam3));                           // da se premakne iz utrikla v polkr kan x
					actCamNo++;
					GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaX").GetComponent<Renderer>().enabled = true;
					GameObject.Find("glavaY").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = false;
					break;
				}
				case 3: {
					globalne.centerTrenutni = cen4;
					StartCoroutine(Transition(kam3, kam4));                            // da se premakne iz polkr kan x v polkr kan y
					actCamNo++;
					GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaX").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaY").GetComponent<Renderer>().enabled = true;
					GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = false;
					break;
				}
				case 4: {
					globalne.centerTrenutni = cen5;
					StartCoroutine(Transition(kam4, kam5));                            // da se premakne iz polkr kan y v polkr kan z
					actCamNo++;
					GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaX").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaY").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = true;
					break;
				}
				case 5: {
					globalne.centerTrenutni = cen0;
					StartCoroutine(Transition(kam5, kam0));                            // da se premakne iz polkr kan z v pogled naprej
					actCamNo = 0;
					GameObject.Find("glavaSacc").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaUtr").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaX").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaY").GetComponent<Renderer>().enabled = false;
					GameObject.Find("glavaZ").GetComponent<Renderer>().enabled = false;
					break;
				}
				};
				
			}
		}
	}

	/// <summary>
	/// Interpolates position, rotation and field of view linearly from k1's camera to k2's as t
	/// runs from 0 to 1. The start pose is read from k1 and not from the moving camera, so if
	/// globalne.kam0Mov has been moved away from k1, the first frame snaps it back toward k1.
	/// </summary>
	IEnumerator Transition(GameObject k1, GameObject k2) {                        // se uporabi ob kliku gumba
		float t = 0.0f;
		Vector3 startingPos = k1.transform.position;
        Vector3 targetPos   = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot   = k2.transform.rotation;
        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView   = k2.GetComponent<Camera>().fieldOfView;

		// OnGUI reads this flag to hide the play button and stop picking objects.
		globalne.actCamPotuje = true;
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;

		// On the last frame t can pass 1. Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp clamp t, so
		// the final pose is exactly k2's.
		while (t < 1.0f) {
			// The step scales with Time.timeScale, so with a timeScale of 0 the value of t never
			// grows.
			t += Time.deltaTime * (Time.timeScale/transitionDuration);

			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
			// Waits one frame before the next step.
			yield return 0;
		}
		// Clearing the flag brings the play button back and allows picking again.
		globalne.actCamPotuje = false;
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
	  globalne.pnchZoomPrvi = true;
	}

	/// <summary>
	/// Activates the legend object for the current language and deactivates the other. The implicit
	/// bool test skips any object that Find did not return, and nothing changes when neither
	/// language flag is set.
	/// </summary>
	void pokaziPravoLegendo() {
		if(globalne.anglescina) {
			if(legendeEngO) {
				legendeEngO.SetActive(true);
			}
			if(legendeChnO) {
				legendeChnO.SetActive(false);
			}
		}
		else if(globalne.kitajscina) {
			if(legendeEngO) {
				legendeEngO.SetActive(false);
			}
			if(legendeChnO) {
				legendeChnO.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Both branches deactivate both legend objects, so the result is the same for either language;
	/// nothing changes when neither flag is set.
	/// </summary>
	void skrijPravoLegendo() {
		if(globalne.anglescina) {
			if(legendeEngO) {
				legendeEngO.SetActive(false);
			}
			if(legendeChnO) {
				legendeChnO.SetActive(false);
			}
		}
		else if(globalne.kitajscina) {
			if(legendeEngO) {
				legendeEngO.SetActive(false);
			}
			if(legendeChnO) {
				legendeChnO.SetActive(false);
			}
		}
	}
}
