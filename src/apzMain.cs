using UnityEngine;

public class apzMain : MonoBehaviour {
	public Texture gumbPlay;
	
	// Use this for initialization
	void Start () {
		globalne.pinchzoomMaxDist = 444f;
        globalne.pinchzoomMinDist = 60f;
		globalne.pinchSpeed = 0.5f;
	}
	
	// Update is called once per frame
	void Update () {
	}
	

}
