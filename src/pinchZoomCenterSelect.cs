/*
 * Orbits camera kam0Mov around globalne.centerTrenutni, by touch or by mouse, and turns it toward
 * a clicked object that becomes the new center. Update builds a yaw and pitch offset from finger
 * or mouse drags, and a distance from pinches. It then places the camera at that distance from the
 * center, rotated by kamPrejRot times the offset. OnGUI draws buttons that toggle a text panel and
 * a picture, and a ctr button that arms center selection. The next mouse event whose ray hits a
 * collider starts coroutine UsmeriProti. While it turns the camera, usmerjamProti and
 * globalne.actCamPotuje block all drag input.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class pinchZoomCenterSelect : MonoBehaviour {
	public Texture gumbBack;
	public Texture gumbHome;
	public Texture gumbQuit;
	public Texture gumbPlay;
	public Texture gumbNext;
	public Texture gumbPrevious;
	public  Texture infoSlika0;
	/// <summary>
	/// Toggled by the show/hide picture buttons in OnGUI; while true, infoSlikaTrenutna is drawn
	/// centered.
	/// </summary>
	private bool kazemLegendo;
	/// <summary>
	/// Toggled by the show/hide text buttons and by clicking the text panel itself.
	/// </summary>
	private bool kazemKomentar;

	private Transform legende;
	private Transform siji;

	private Transform objectHit;
	private Behaviour sij;

	string izbraniObj = string.Empty;

	Event dogodek;

	bool touchAktiven = false; // ce je mislim, da imamo touchpad

	//for pinch-to-zoom
	private bool misemulRot = true;
	private bool misemulZoom = false;
	/// <summary>
	/// Accumulated yaw (X) and pitch (Y) in degrees, applied on top of kamPrejRot. UsmeriProti
	/// resets both to 0.
	/// </summary>
	private float pinchzoomX;
	private float pinchzoomY;
	private float pinchzoomxSpeed = 5f;
	private float pinchzoomySpeed = 5f;
	private Touch pinchzoomTouch;
	/// <summary>
	/// Finger separation from the previous two-finger frame. It starts at 0, so the first pinch
	/// frame always counts as spreading and moves the camera closer.
	/// </summary>
	private float pinchzoomlastDist;
	private float pinchzoomcurDist;
	/// <summary>
	/// Clamp range for the orbit distance, applied whenever the camera is repositioned.
	/// </summary>
	private float pinchzoomMinDist = 0.1f;
	private float pinchzoomMaxDist = 150f;
	private float pinchSpeed = 5f;
	private Quaternion pinchzoomRot;
	/// <summary>
	/// Base orientation that the yaw and pitch offsets are multiplied onto. It is set in Start and
	/// again after each UsmeriProti turn.
	/// </summary>
	private Quaternion kamPrejRot;
	private Vector3 pinchzoomPos;
	/// <summary>
	/// Set when input moved this frame, so the camera is recomputed only then; cleared right after
	/// the repositioning.
	/// </summary>
	private bool poPinchzoom;

	/// <summary>
	/// Running mouse totals for the desktop branch; copied into pinchzoomX and pinchzoomY.
	/// </summary>
	private float missimOsX;
	private float missimOsY;
	private float missimX;
	private float missimY;
	private bool missimdol;

	// info 
	private int InfoSlikaSirina = 800;
	private int InfoSlikaVisina = 400;

	private string tekstKomentar = "aaaaaaaaaaa aaaaaaaaa aaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaa aaaaaaaaaaa aaaaaaaaa aaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaa aaaaaaaaaaa aaaaaaaaa aaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaa aaaaaaaaaaa aaaaaaaaa aaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaaaaa aaaaaaaa";

	// usmerjanje proti iekt
	float transitionDuration = 0.5f;
	private GameObject cen0;
	private GameObject kam0Mov;
	Quaternion izhodnaRot;
	Quaternion ciljnaRot;
	Vector3 relativePos;
	/// <summary>
	/// True while UsmeriProti runs; Update then ignores all input, so drags cannot fight the turn.
	/// </summary>
	bool usmerjamProti = false;
	/// <summary>
	/// Armed by the ctr button and cleared by the next mouse event whose raycast hits a collider.
	/// </summary>
	bool PostavljamCenter = false;
	Behaviour sijOkrog;

	// za lengede
	Texture infoSlikaTrenutna;

	/// <summary>
	/// The same cen0 object is stored twice: globalne.centerTrenutni changes on later selections,
	/// while cen0 keeps the original.
	/// </summary>
	void Start () {
		kam0Mov = GameObject.Find("kam0Mov");
		if (kam0Mov == null) {
			Debug.Log("Start(): kam0Mov not found");
		}
		globalne.centerTrenutni = GameObject.Find("cen0");
		if (globalne.centerTrenutni == null) {
			Debug.Log("Start(): globalne.centerTrenutni not found");
		}
		cen0 = GameObject.Find ("cen0");
		if (cen0 == null) {
			Debug.Log ("Start(): cen0 not found");
		}
		// The camera is aimed at cen0 before its rotation is saved as kamPrejRot, so zero offsets
		// mean facing the center.
		kam0Mov.transform.LookAt (cen0.transform);
		kamPrejRot = kam0Mov.transform.rotation;
		infoSlikaTrenutna = infoSlika0;
		if (kam0Mov != null) {
			kam0Mov.GetComponent<Camera> ().enabled = true;
		}
	}
	
	/// <summary>
	/// The ray comes from the Camera on this script's own object, which is not necessarily kam0Mov.
	/// </summary>
	void OnGUI() {
		// za klic infosporocila za izbrani objekt, floating box
		Ray infoRay = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		RaycastHit infoHit ;

		if (kazemKomentar) {		//	zadnji level
			GUI.skin = globalne.skinMoja1;
			// The panel is centered: at 1920x1080 its rectangle starts at (560, 340) and is
			// 800x400. A click anywhere on it hides it.
			if (GUI.Button (new Rect (Screen.width / 2 - InfoSlikaSirina/2, Screen.height / 2 - InfoSlikaVisina/2, InfoSlikaSirina, InfoSlikaVisina), tekstKomentar)) {
				kazemKomentar = false;
			}
			GUI.skin = globalne.skinMoja1;
			if (GUI.Button (new Rect (Screen.width / 2 + 180, 10, 60, 60), "hide\ntext")) {
				kazemKomentar = false;
			}
		} else {
			GUI.skin = globalne.skinMoja1;
			if (GUI.Button (new Rect (Screen.width / 2 + 180, 10, 60, 60), "show\ntext")) {
				kazemKomentar = true;
			} 
		}
		if (kazemLegendo) {
			GUI.DrawTexture(new Rect(Screen.width / 2 - InfoSlikaSirina/2, Screen.height / 2 - InfoSlikaVisina/2, InfoSlikaSirina, InfoSlikaVisina), infoSlikaTrenutna);
			if (GUI.Button (new Rect (Screen.width / 2 + 100, 10, 60, 60), "hide\npicture")) {
				kazemLegendo = false;
			}
		} else {
			if (GUI.Button (new Rect (Screen.width / 2 + 100, 10, 60, 60), "show\npicture")) {
				kazemLegendo = true;
			} 
		}
		// postavi center
		if (GUI.Button (new Rect (50 + Screen.width / 2, 10, 40, 40), "ctr")) {
			PostavljamCenter = true;
			print("postavljam center");
		}
		//
		if (!globalne.actCamPotuje && Event.current.isMouse && Physics.Raycast (infoRay, out infoHit)) {

			objectHit = infoHit.transform;
			izbraniObj = objectHit.name;
			print("zadel objekt:" + izbraniObj);
			// Fetched by type name as a Behaviour. The result is null when the object has no Halo,
			// which UsmeriProti checks before toggling it.
			sijOkrog = (Behaviour)infoHit.transform.gameObject.GetComponent ("Halo");
			// izracunaj usmerjanje proti izbranemu objektu
			izhodnaRot = kam0Mov.transform.rotation;
			relativePos = objectHit.position - kam0Mov.transform.position;
			// Rotation that points the camera's forward axis from its current position at the hit
			// object.
			ciljnaRot = Quaternion.LookRotation(relativePos);
			// center
			if (PostavljamCenter) {
				print("izbraniObj=" + izbraniObj);
				// The turn runs with the rotations captured now, and the center switches at once.
				// The camera keeps its position, and the next drag re-places it around the new
				// center.
				StartCoroutine(UsmeriProti(izhodnaRot, ciljnaRot));
				globalne.centerTrenutni = infoHit.transform.gameObject;
				// na koncu ponastavi na false
				PostavljamCenter = false;
			}
		}
	}
	
	/// <summary>
	/// Touch input is used when touchAktiven is true, mouse input otherwise. Both paths clamp the
	/// distance and place the camera the same way.
	/// </summary>
	void Update () {
		if (!usmerjamProti) {
			if (touchAktiven) {
				// izhod iz aplikacije - nekateri androidi imajo fizicni gumb
				if (Input.GetKeyDown(KeyCode.Escape)) {				
					Application.Quit();
				}
				// pinch-to-zoom
				if (!globalne.actCamPotuje) {
					// ne zelim, da se zaradi pinch-to-zoom premika kamera, ko je miska nad gumbi - 70*pointer y koordinata
					if (Input.mousePosition.y < (Screen.height - 70)){
						// Distance is remeasured from the actual camera position each frame, so
						// zooming continues from wherever the camera is, even after the center
						// changed.
						globalne.pinchzoomDist = Vector3.Distance(globalne.centerTrenutni.transform.position, kam0Mov.transform.position);										// globalni pinchzoomDist
						if (Input.touchCount == 1) 	{							// samo en prs - rotiranje
							if (Input.GetTouch(0).phase == TouchPhase.Moved){	// v fazi premikanja
								poPinchzoom = true;
								pinchzoomTouch = Input.GetTouch(0);
								// Scale is 5 * 0.02 = 0.1 degree per pixel: a 30 px swipe changes
								// yaw by 3 degrees.
								this.pinchzoomX += pinchzoomTouch.deltaPosition.x * pinchzoomxSpeed * 0.02f;
								this.pinchzoomY -= pinchzoomTouch.deltaPosition.y * pinchzoomySpeed * 0.02f;
							}
						}
						if (Input.touchCount > 1) {
							if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) {
								poPinchzoom = true;
								Touch touch1 = Input.GetTouch(0);
								Touch touch2 = Input.GetTouch(1);
								this.pinchzoomcurDist = Vector2.Distance(touch1.position, touch2.position);
								// Fingers moving closer raise the distance (zoom out); fingers
								// moving apart lower it. The step is the gap between the two
								// deltas times 0.5: deltas (10,0) and (-10,0) give 20 * 0.5 = 10
								// units.
								if (this.pinchzoomcurDist < this.pinchzoomlastDist) {
									globalne.pinchzoomDist = globalne.pinchzoomDist + Vector2.Distance(touch1.deltaPosition, touch2.deltaPosition) * this.pinchSpeed / 10;
								}
								else {
									globalne.pinchzoomDist = globalne.pinchzoomDist - Vector2.Distance(touch1.deltaPosition, touch2.deltaPosition) * this.pinchSpeed / 10;
								}
								this.pinchzoomlastDist = this.pinchzoomcurDist;
							}
						}
						if (poPinchzoom) {
							if (globalne.pinchzoomDist <= pinchzoomMinDist) {
								globalne.pinchzoomDist = pinchzoomMinDist;
							}
							if (globalne.pinchzoomDist >= pinchzoomMaxDist) {
								globalne.pinchzoomDist = pinchzoomMaxDist;
							}
							// The camera sits pinchzoomDist behind the center along its own
							// forward axis, so it keeps facing the center. With identity rotation,
							// center at the origin and distance 10, it lands at (0,0,-10).
							pinchzoomRot = kamPrejRot * Quaternion.Euler(this.pinchzoomY, this.pinchzoomX, 0);  
							pinchzoomPos = (pinchzoomRot * new Vector3(0, 0, -globalne.pinchzoomDist) + globalne.centerTrenutni.transform.position);   
							kam0Mov.transform.position = pinchzoomPos;
							kam0Mov.transform.rotation = pinchzoomRot;
							poPinchzoom = false;
						}
					}
				}	// !globalne.actCamPotuje:
			}		// touchAktiven
			else {	// zamenja premikanje s prsta s premikanjem z miso
				if (Input.GetMouseButton(0)) {
					missimdol = true;
				} else {
					missimdol = false;
				}		
				if (!globalne.actCamPotuje && usmerjamProti == false) {
					// Mouse y grows upward, so this leaves out the top 70 px strip that holds the
					// buttons.
					if (Input.mousePosition.y < (Screen.height - 70)){
						globalne.pinchzoomDist = Vector3.Distance(globalne.centerTrenutni.transform.position, kam0Mov.transform.position);										// globalni pinchzoomDist
						if (misemulRot && missimdol) {
							poPinchzoom = true;
							missimOsX = Input.GetAxis("Mouse X");	
							missimOsY = Input.GetAxis("Mouse Y");	
							// Each mouse axis unit turns the camera by 11 * 0.2 = 2.2 degrees.
							missimX = missimX + missimOsX * 11 * 0.2f;
							missimY = missimY - missimOsY * 11 * 0.2f;
							this.pinchzoomX = missimX;
							this.pinchzoomY = missimY;
						}
						if (misemulZoom && missimdol) {
							poPinchzoom = true;
							missimOsX = Input.GetAxis("Mouse X");	
							missimOsY = Input.GetAxis("Mouse Y");	
							missimX = missimX + missimOsX * 11 * 0.2f;
							missimY = missimY - missimOsY * 11 * 0.2f;
							this.pinchzoomX = missimX;
							this.pinchzoomY = missimY;
							// In zoom mode, the accumulated horizontal total is added to the
							// distance on every frame the button is held.
							globalne.pinchzoomDist = globalne.pinchzoomDist +this.pinchzoomX;
						}
						if (poPinchzoom) {
							if (globalne.pinchzoomDist <= pinchzoomMinDist) {
								globalne.pinchzoomDist = pinchzoomMinDist;
							}
							if (globalne.pinchzoomDist >= pinchzoomMaxDist) {
								globalne.pinchzoomDist = pinchzoomMaxDist;
							}
							pinchzoomRot = kamPrejRot * Quaternion.Euler(this.pinchzoomY, this.pinchzoomX, 0);  
							pinchzoomPos = (pinchzoomRot * new Vector3(0, 0, -globalne.pinchzoomDist) + globalne.centerTrenutni.transform.position);   
							kam0Mov.transform.position = pinchzoomPos;
							kam0Mov.transform.rotation = pinchzoomRot;
							poPinchzoom = false;
						}
					}
				}	// !globalne.actCamPotuje
			}		// !touchAktiven
		}			// !usmerjamProti
	}				// Update()

	// Coroutine Section (omogoča časovno omejeno izvajanje koda, animacije)
	IEnumerator UsmeriProti(Quaternion startingRot, Quaternion targetRot) {
		float t = 0f;
		globalne.actCamPotuje = true;
		kam0Mov.GetComponent<Camera> ().farClipPlane = 1000;
		globalne.actCamPotuje = true;
		usmerjamProti = true;
		if (sijOkrog) sijOkrog.enabled = true;
		while (t < 1f) {
			print("transloop...");
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			yield return 0;
		}
		if (sijOkrog) sijOkrog.enabled = false;
		globalne.actCamPotuje = false;
		// Saving the final rotation and zeroing the offsets makes the next drag orbit from the new
		// facing instead of snapping back to the old offsets.
		kamPrejRot = kam0Mov.transform.rotation;
		missimX = missimY = pinchzoomX = pinchzoomY = 0;
		usmerjamProti = false;
	}
}					// skripts
