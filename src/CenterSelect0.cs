/*
 * Lets the user pick a new center by clicking one of the haloed spheres. gumbCenterSelectUkaz arms
 * the selection and lights the halos of Sphere1 to Sphere3. On a mouse event, OnGUI raycasts from
 * this object's camera, switches those halos off and, if the hit object has a Halo, works out the
 * rotation that points globalne.kam0Mov at it. When armed, it starts UsmeriProti to turn kam0Mov
 * there, stores the hit object in globalne.centerTrenutni and disarms. While the turn runs,
 * globalne.actCamPotuje is set, so clicks are ignored and sijOkrog keeps pointing at the chosen
 * halo.
 */
using UnityEngine;
using System.Collections;

public class CenterSelect0 : MonoBehaviour {

	public Texture gumbSelect;

	Transform legende;
	Transform siji;
	Transform objectHit;
	Behaviour sij;
	Event dogodek;
	GameObject trsij;
	Quaternion izhodnaRot;
	Quaternion ciljnaRot;
	Vector3 relativePos;
	private bool PostavljamCenter = false;
	Behaviour sijOkrog;
	private float transitionDuration = 0.5f;

	// Use this for initialization
	void Start () {

		if (globalne.kam0Mov != null) {
			globalne.kam0Mov.GetComponent<Camera>().enabled = true;
		}
	}	
	
	void OnGUI () {
		
		GUI.skin = globalne.skinMoja1;

		RaycastHit hit;
		Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
		// OnGUI runs several times per frame, so isMouse limits this to mouse events; the raycast
		// uses this camera, but the turn is applied to kam0Mov.
		if (!globalne.animKamVuporabi && !globalne.actCamPotuje && Event.current.isMouse && Physics.Raycast(ray, out hit)) {

			trsij = GameObject.Find ("Sphere1");
			if (trsij) {
				// Halo has no public scripting class, so it is fetched by name and toggled as a
				// Behaviour.
				sijOkrog = (Behaviour)trsij.GetComponent ("Halo");
				if (sijOkrog) {
					sijOkrog.enabled = false;
				}
			}

			trsij = GameObject.Find ("Sphere2");
			if (trsij) {
				sijOkrog = (Behaviour)trsij.GetComponent ("Halo");
				if (sijOkrog) {
					sijOkrog.enabled = false;
				}
			}

			trsij = GameObject.Find ("Sphere3");
			if (trsij) {
				sijOkrog = (Behaviour)trsij.GetComponent ("Halo");
				if (sijOkrog) {
					sijOkrog.enabled = false;
				}
			}


			objectHit = hit.transform;
			sijOkrog = (Behaviour)hit.transform.gameObject.GetComponent ("Halo");
			if (sijOkrog) {
				izhodnaRot = globalne.kam0Mov.transform.rotation;
                relativePos = objectHit.position - (globalne.kam0Mov.transform.position);
				ciljnaRot = Quaternion.LookRotation(relativePos);
				if (PostavljamCenter) {

					// Start and target position and field of view are equal, so only the rotation
					// changes.
					StartCoroutine (UsmeriProti (izhodnaRot, ciljnaRot, globalne.kam0Mov.transform.position, globalne.kam0Mov.transform.position, 
					                             globalne.kam0Mov.GetComponent<Camera>().fieldOfView, globalne.kam0Mov.GetComponent<Camera>().fieldOfView));
					globalne.centerTrenutni = hit.transform.gameObject;
					PostavljamCenter = false;
				}

			}
			
		}
	}

	// Update is called once per frame
	void Update () {
	}

	IEnumerator UsmeriProti(Quaternion startingRot, Quaternion targetRot, Vector3 startingPos, Vector3 targetPos, float startingFView, float targetFView)
	{
		float t = 0.0f;

		globalne.actCamPotuje = true;
		
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000f; 

		globalne.actCamPotuje = true;
		globalne.usmerjamProti = true;		
		// sijOkrog is the clicked object's halo, set just before the coroutine starts; it stays
		// lit for the turn and is switched off at the end.
		sijOkrog.enabled = true;
		
		while ( t < 1.0f ) {
			// With transitionDuration 0.5 and timeScale 1, t grows by deltaTime*2, so the turn
			// takes about 0.5 s (30 frames at 60 fps); the Lerp calls clamp a last t above 1.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t	);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t	);
			globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp (startingFView, targetFView, t);
			yield return 0;
		}
		sijOkrog.enabled = false;
		globalne.actCamPotuje = false;	
		globalne.usmerjamProti = false;
		globalne.pnchZoomPrvi = true;
	}



	public void gumbCenterSelectUkaz(){
		print ("gumbCenterSelectUkaz");

		PostavljamCenter = true;
		trsij = GameObject.Find ("Sphere1");
		if (trsij) {
			sijOkrog = (Behaviour)trsij.GetComponent ("Halo");
			if (sijOkrog) {
				sijOkrog.enabled = true;
			}
		}
		
		trsij = GameObject.Find ("Sphere2");
		if (trsij) {
			sijOkrog = (Behaviour)trsij.GetComponent ("Halo");
			if (sijOkrog) {
				sijOkrog.enabled = true;
			}
		}
		
		trsij = GameObject.Find ("Sphere3");
		if (trsij) {
			sijOkrog = (Behaviour)trsij.GetComponent ("Halo");
			if (sijOkrog) {
				sijOkrog.enabled = true;
			}
		}
	}
}
