/*
 * Each frame, while the left mouse button is held and the pointer's y lies strictly between
 * globalne.ScreenYspMeja and globalne.ScreenYzgMeja, this puts globalne.kam0Mov back at one fixed
 * world position. It also clears globalne.prviPinch.
 */
using UnityEngine;

public class pzMouse1 : MonoBehaviour {
		
		private Transform legende=null;
		private Transform siji=null;
		private Transform objectHit = null;
		private Behaviour sij = null;
		private Event dogodek;
		private	Touch pinchzoomTouch;
		private	Quaternion pinchzoomRot;
		private	Quaternion kamPrejRot;
		private	Quaternion pinchzoomPotemRot;
		private	Vector3 pinchzoomPos;
		private	Vector3 kamPrejPos;
		private	Vector3 pinchzoomPrejPos;
		private	Vector3 pinchzoomPotemPos;
		private float kamPrejFoV;
		private	bool poPinchzoom=false;
		private	float missimOsX=0;
		private	float missimOsY=0;
		private float missimX=0;
		private float missimY=0;
		private	bool missimdol=false;
		private	Quaternion izhodnaRot;
		private	Quaternion ciljnaRot;
		private	Vector3 relativePos;
		private	Behaviour sijOkrog;
		
	// Use this for initialization
	void Start () {
	}
	
	void OnGUI(){
	}
	
	// Update is called once per frame
	void Update () {
        // The rotation is read here and written back below in the same frame. So kam0Mov's
        // rotation does not change, and only its position is reset.
        if (Input.GetMouseButton(0)) // gibanje po ravnini
        {
            missimdol = true;
            kamPrejRot = globalne.kam0Mov.transform.rotation;
        }
        else
            missimdol = false;
		
		
		// Both bounds are strict, so a pointer exactly on either limit is ignored.
		if (Input.mousePosition.y < globalne.ScreenYzgMeja)
			if (Input.mousePosition.y > globalne.ScreenYspMeja)
		{
			
			// Undoing drag (pinch zoom)
			if (missimdol)
			{
				// poPinchzoom is set and then cleared within the same frame, so the reset below
				// runs only on frames when the button is held.
				poPinchzoom=true;
			}
			if  (poPinchzoom)
			{
				pinchzoomRot=kamPrejRot;
				globalne.prviPinch=false;
				// The same hard-coded position is applied every frame while the button is held, so
				// dragging cannot move the camera away from it.
				globalne.kam0Mov.transform.position = new Vector3(-20.2f, 82.9f, -143.2f);
				globalne.kam0Mov.transform.rotation = pinchzoomRot;
				poPinchzoom=false;
				
			}
		}
	}
}
