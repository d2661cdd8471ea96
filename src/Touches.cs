using UnityEngine;

public class Touches : MonoBehaviour {
	public Transform projectile;
	public float speed;
	public float minDist = 2f;
	public float maxDist = 5f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
