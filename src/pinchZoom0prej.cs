/*
 * Orbits the shared camera globalne.kam0Mov around globalne.centerTrenutni from touch or mouse
 * input, with Start choosing the input mode from the platform flags in globalne. Update does
 * nothing while globalne.actCamPotuje or globalne.animKamVuporabi is set. Otherwise, with the
 * pointer between ScreenYspMeja and ScreenYzgMeja, it reads the real camera-to-center distance and
 * adds the input's angles or zoom. It then clamps the distance to 0.01 to 1000 and rebuilds the
 * camera pose. The first move after globalne.prviPinch is set rebases the orbit on the camera's
 * current rotation.
 */
using UnityEngine;

public class pinchZoom0prej : MonoBehaviour
{
	Transform legende;
	Transform siji;
	Transform objectHit;
	Behaviour sij;
	Behaviour sijOkrog;
	Event dogodek;

    Quaternion izhodnaRot;  Quaternion ciljnaRot;
	Vector3 relativePos;

	bool misemulRot = false; bool misemulZoom = false; bool touchAktiven = true;

	float pinchzoomX; float pinchzoomY;
	float pinchzoomxSpeed = 5.0f; float pinchzoomySpeed = 5.0f; 
	private Touch pinchzoomTouch; float pinchzoomlastDist; float pinchzoomcurDist; float pinchSpeed = 5.0f;
	Quaternion pinchzoomPrejRot; Quaternion pinchzoomPotemRot;
	Vector3 pinchzoomPos; Vector3 pinchzoomPrejPos; Vector3 pinchzoomPotemPos;
	float kamPrejFoV;
	bool poPinchzoom = false;
	float pinchzoomMinDist = 0.01f;
	float pinchzoomMaxDist = 1000f; 

	float missimOsX; float missimOsY; float missimX; float missimY; bool missimdol;

	void Start () // For initialization
	{
		// Touch devices take the touch path, and on PC the mouse rotates the orbit; with none of
		// the flags set, touchAktiven keeps its default true.
		if (globalne.platformIpad == true || globalne.platformAndroid == true) // Android, ipad
		{
			touchAktiven=true; // info o napravi
		}
		else if (globalne.platformPC == true)
		{
			touchAktiven=false; // info o napravi
			misemulRot=true;
		}
		// Base rotation onto which the accumulated angles pinchzoomX and pinchzoomY are applied.
		pinchzoomPrejRot = globalne.kam0Mov.transform.rotation; // izhodišče vrtenja
	}  

	void OnGUI ()
	{
	}
	
	void Update ()
	{
		if (!globalne.actCamPotuje && !globalne.animKamVuporabi)
		{
			if (touchAktiven == true) {
				if(Input.GetKeyDown(KeyCode.Escape)) 
				{
					Application.Quit();
				}
				if (!globalne.actCamPotuje)
				{
					if (Input.mousePosition.y < globalne.ScreenYzgMeja)
					{ // samo znotraj scenskih meja na ekranu
						if (Input.mousePosition.y > globalne.ScreenYspMeja)
						{
				
							// Starting from the real distance every frame makes each zoom step
							// relative to where the camera actually is.
							globalne.pinchzoomDist = Vector3.Distance(globalne.centerTrenutni.transform.position, globalne.kam0Mov.transform.position); 
							if (Input.touchCount == 1)
							{ // 1 touch to rotate
								if (Input.GetTouch(0).phase == TouchPhase.Moved)
								{ // kadar podržiš prst na ekranu in ga premikaš
									poPinchzoom=true;
									pinchzoomTouch = Input.GetTouch(0);
									// 0.1 degree of yaw or pitch per pixel of finger motion (5 ×
									// 0.02); y is subtracted, so an upward drag lowers the pitch
									// angle.
									pinchzoomX += pinchzoomTouch.deltaPosition.x * pinchzoomxSpeed * 0.02f;
									pinchzoomY -= pinchzoomTouch.deltaPosition.y * pinchzoomySpeed * 0.02f;
								}
							}
							if (Input.touchCount > 1)
							{ // 2 or more fingers for pinchzoom
								if (Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved)
								{
									poPinchzoom=true;
									Touch touchZero = Input.GetTouch (0);
									Touch touchOne = Input.GetTouch (1);
									pinchzoomcurDist = (touchZero.position - touchOne.position).magnitude;
									pinchzoomlastDist = ((touchZero.position - touchZero.deltaPosition) - (touchOne.position - touchOne.deltaPosition)).magnitude;
									// Fingers closing give a larger orbit distance and fingers
									// opening a smaller one, by half the relative finger motion:
									// two fingers moving 10 px toward each other give |Δ0−Δ1| =
									// 20, so the distance grows by 20·5/10 = 10 units.
									if (pinchzoomcurDist < pinchzoomlastDist)
									{
										globalne.pinchzoomDist = globalne.pinchzoomDist + ((touchZero.deltaPosition - touchOne.deltaPosition).magnitude * pinchSpeed / 10);
									}
									else
									{
										globalne.pinchzoomDist = globalne.pinchzoomDist - ((touchZero.deltaPosition - touchOne.deltaPosition).magnitude * pinchSpeed / 10);
									}			
									pinchzoomlastDist = pinchzoomcurDist;
								}

							}
							if (poPinchzoom==true)
							{
								if (globalne.pinchzoomDist <= pinchzoomMinDist)
								{
									globalne.pinchzoomDist=pinchzoomMinDist;
								}
								if (globalne.pinchzoomDist >= pinchzoomMaxDist)
								{
									globalne.pinchzoomDist=pinchzoomMaxDist;
								}
								// On the first move after a flight the orbit starts from the
								// camera's current rotation with zero offsets, so the view does
								// not jump to an old angle.
								if (globalne.prviPinch == true)
								{ // prvi premik po preletu kamere: vrti od tam, kjer je kamera
									globalne.prviPinch = false;
									pinchzoomPrejRot = globalne.kam0Mov.transform.rotation;
									pinchzoomX = pinchzoomY = 0;
								}
								// The camera is placed pinchzoomDist units back along its own view
								// axis from the center, so it always faces the center; e.g.
								// distance 5 puts it 5 units behind.
								pinchzoomPotemRot = pinchzoomPrejRot * Quaternion.Euler(pinchzoomY, pinchzoomX, 0);
								globalne.kam0Mov.transform.position = pinchzoomPotemRot * new Vector3(0, 0, -globalne.pinchzoomDist) + globalne.centerTrenutni.transform.position;
								globalne.kam0Mov.transform.rotation = pinchzoomPotemRot;
				
								// Reset so the pose is rewritten only on frames with new input.
								poPinchzoom=false;
							}
						}
					}
				}
			}
			else // če je touchAktiven false smo na PC-ju
			{
				if ( globalne.pinchzoomDist < pinchzoomMinDist)
				{
					globalne.pinchzoomDist=pinchzoomMinDist;
				}
				if ( globalne.pinchzoomDist > pinchzoomMaxDist)
				{
					globalne.pinchzoomDist=pinchzoomMaxDist;
				}
				// missimdol is true for every frame the left button is held.
				if (Input.GetMouseButton(0))
				{
					missimdol=true;
				}
				else
				{
					missimdol=false;
				}
				if (!globalne.actCamPotuje)
				{
					if (Input.mousePosition.y < globalne.ScreenYzgMeja)
					{ // samo znotraj scenskih meja na ekranu
						if (Input.mousePosition.y > globalne.ScreenYspMeja)
						{
			
							globalne.pinchzoomDist = Vector3.Distance(globalne.centerTrenutni.transform.position, globalne.kam0Mov.transform.position);
							// misma rotacija 
							if (misemulRot == true && missimdol==true)
							{
								print("misemulRot&&missimdol");
								poPinchzoom=true;
								missimOsX = Input.GetAxis("Mouse X");
								missimOsY = Input.GetAxis("Mouse Y");
								// 2.2 degrees per unit of mouse axis (11 × 0.2), summed in missimX
								// and missimY; these totals replace pinchzoomX and pinchzoomY
								// rather than adding to them.
								missimX += missimOsX*11*0.2f;
								missimY -= missimOsY*11*0.2f; // minus je, ker je rotacija drugač od premikanja
								pinchzoomX = missimX;
								pinchzoomY = missimY;
							}
							if (misemulZoom == true && missimdol==true)
							{ // misma zoom
								poPinchzoom=true;
								missimOsX = Input.GetAxis("Mouse X");
								missimOsY = Input.GetAxis("Mouse Y");
								// Zoom: horizontal mouse motion accumulates at 0.02 per axis unit,
								// and that total is added to the distance on each frame the button
								// is held, then clamped.
								missimX += missimOsX*0.02f;
								missimY -= missimOsY*0.02f;
								pinchzoomX = missimX;
								pinchzoomY = missimY;
								globalne.pinchzoomDist = globalne.pinchzoomDist + pinchzoomX;
								print("pinchzoomDist="+globalne.pinchzoomDist);
								if (globalne.pinchzoomDist<pinchzoomMinDist)
								{
									globalne.pinchzoomDist = pinchzoomMinDist;
								}
								if (globalne.pinchzoomDist>pinchzoomMaxDist)
								{
									globalne.pinchzoomDist = pinchzoomMaxDist;
								}
							}
			
							if (poPinchzoom==true)
							{
								print("poPinchzoom");
								if (globalne.pinchzoomDist <= pinchzoomMinDist)
								{
									globalne.pinchzoomDist=pinchzoomMinDist;
								}
								if (globalne.pinchzoomDist >= pinchzoomMaxDist)
								{
									globalne.pinchzoomDist=pinchzoomMaxDist;
								}
								if (globalne.prviPinch == true)
								{
									globalne.prviPinch = false;
									pinchzoomPrejRot = globalne.kam0Mov.transform.rotation;
									// Zeroing missimX and missimY too stops mouse motion summed
									// before the flight from carrying over onto the new base
									// rotation.
									missimX = missimY = pinchzoomX = pinchzoomY = 0;
								}
								else
								{
									print("ni prvipinch");
								}
								pinchzoomPotemRot = pinchzoomPrejRot * Quaternion.Euler(pinchzoomY, pinchzoomX, 0);
								globalne.kam0Mov.transform.position = pinchzoomPotemRot * new Vector3(0, 0, -globalne.pinchzoomDist) + globalne.centerTrenutni.transform.position;
								globalne.kam0Mov.transform.rotation = pinchzoomPotemRot;
								print(globalne.kam0Mov.transform.rotation+"=globalne.kam0Mov.transform.rotation,Popp zzzzzzzzzzzzzz,globalne.kam0Mov.transform.position="+globalne.kam0Mov.transform.position);
								poPinchzoom=false; // da se izvede samo enkrat
							}
						}
					}
				}
			}
		}
	}
}
