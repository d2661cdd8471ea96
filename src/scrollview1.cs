/*
 * Declares one private float field and empty Start, Update, Awake and OnGUI methods.
 */
using UnityEngine;

public class scrollview1 : MonoBehaviour {
	private float hscrollbarValue;

	void Start () {
	}
	
	void Update () {
	}

	void Awake() {
	}

	void OnGUI() {
	}
}									//script
