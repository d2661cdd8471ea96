/*
 * Each frame this clamps globalne.pinchzoomDist to the range 0.01 to 1000. When the pointer's y is
 * inside the screen band, it recomputes that distance as the gap between globalne.centerTrenutni
 * and globalne.kam0Mov. While the left button is held, it adds scaled mouse-axis deltas to missimX
 * and missimY, clamps the distance again, logs kamPrejRot and clears prviPinch.
 */
using UnityEngine;

public class pzMouse1predKrajsanjem : MonoBehaviour {
		
		Transform legende=null;
		Transform siji=null;
		Transform objectHit = null;
		Behaviour sij = null;
		Event dogodek;
		Touch pinchzoomTouch;
		Quaternion kamPrejRot;
		Quaternion pinchzoomPotemRot;
		bool poPinchzoom=false;
		
		float missimOsX=0;
		float missimOsY=0;
		float missimX=0;
		float missimY=0;
		bool missimdol=false;
		
		Quaternion izhodnaRot;
		Quaternion ciljnaRot;
		Vector3 relativePos;
		Behaviour sijOkrog;
	
	float pinchzoomMinDist=0.01f;
	float pinchzoomMaxDist=1000f;
		
	// Use this for initialization
	void Start () {
	}
	
	void OnGUI(){
	}
	
	// Update is called once per frame
	void Update () {
		
		// This clamp runs every frame, even when the pointer is outside the band.
		if (globalne.pinchzoomDist<pinchzoomMinDist) globalne.pinchzoomDist=pinchzoomMinDist;
		if (globalne.pinchzoomDist>pinchzoomMaxDist) globalne.pinchzoomDist=pinchzoomMaxDist;
		
		if (Input.GetMouseButton(0)) // gibanje po ravnini
		{
			missimdol=true;
			kamPrejRot=globalne.kam0Mov.transform.rotation;
		} else
			missimdol=false;
		
		

		
		if (Input.mousePosition.y < globalne.ScreenYzgMeja)
			if (Input.mousePosition.y > globalne.ScreenYspMeja)
		{
			

			// centerTrenutni and kam0Mov are dereferenced without null checks. A null in either
			// one throws an exception here.
			globalne.pinchzoomDist=Vector3.Distance(globalne.centerTrenutni.transform.position, globalne.kam0Mov.transform.position);
			
			// Undoing drag (pinch zoom)

			if (missimdol)
			{
				poPinchzoom=true;
				missimOsX=Input.GetAxis("Mouse X");
				missimOsY=Input.GetAxis("Mouse Y");
				// The scale is 11*0.2, which is 2.2. For example, a Mouse X of 0.5 adds 1.1. Mouse
				// Y is subtracted, so upward motion lowers missimY.
				missimX=missimX+(float)(missimOsX*11f*0.2);
				missimY=missimY-(float)(missimOsY*11f*0.2);
			}
			
			
			if  (poPinchzoom)
			{
				
			// A second clamp is needed because the distance recomputed above can fall outside the
			// range. For example, 1500 becomes 1000.
			if (globalne.pinchzoomDist<=pinchzoomMinDist) globalne.pinchzoomDist=pinchzoomMinDist;
			if (globalne.pinchzoomDist>=pinchzoomMaxDist) globalne.pinchzoomDist=pinchzoomMaxDist;
			
			print("kamPrejRot="+kamPrejRot);
			globalne.prviPinch=false;	
			poPinchzoom = false;

			}
		}
	}
	

}
