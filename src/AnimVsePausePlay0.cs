/*
 * Pause, play and back buttons that freeze or resume every Animation on active objects in the
 * scene. While animations run, only the pause button shows. Pausing records each state's time and
 * sets its speed to 0. Play and back restore the recorded times and set the speed to hitrost, so
 * that field must be set before calling nadaljujVseAnimacije. Button positions come from the
 * shared layout values in globalne.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimVsePausePlay0 : MonoBehaviour {

	public Texture gumbPlay;
	public Texture gumbPause;
	public Texture gumbBack;
	AnimationState animacija0;
	/// <summary>
	/// Time of each state at the last pause; entries are overwritten on the next pause and never
	/// removed.
	/// </summary>
	private Dictionary<AnimationState, float> casUstavitve = new Dictionary<AnimationState, float>();
	
	private bool animTece = true;
	private float hitrost = 1f;


	// Use this for initialization
	void Start () {

	}
	
	void OnGUI () {
		
		if (animTece) {
			// Sits half a button left of the play slot, while back sits one whole slot further
			// left.
			if (GUI.Button (new Rect (Screen.width - 0.5f*globalne.stranicaGumba - globalne.gumbPlayPauseBackXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), 
			                          globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPause)) {			
				hitrost = 0f;
				ustaviVseAnimacije();
			}			
		}
		if (!animTece) {
			if (GUI.Button (new Rect (Screen.width - globalne.gumbPlayPauseBackXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), 
			                          globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) {
                hitrost = 1f;
                nadaljujVseAnimacije();
			}

			if (GUI.Button (new Rect (Screen.width - (globalne.gumbPlayPauseBackXfaktor+1) * (globalne.stranicaGumba + globalne.robobGumbu), 
			                          globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbBack)) {
				// Negative speed runs every clip backward from its paused time.
				hitrost = -1f;
                nadaljujVseAnimacije();
			}

		}
	}

	private void ustaviVseAnimacije(){
		// FindObjectsOfTypeAll also returns inactive objects and assets, so the activeInHierarchy
		// check keeps this to live scene objects.
		foreach (GameObject objekt in Resources.FindObjectsOfTypeAll(typeof(GameObject))) {           
			if (objekt.activeInHierarchy)
			{
				if (objekt.GetComponent<Animation>())
				{
                    foreach (AnimationState state in objekt.GetComponent<Animation>())
                    {
                        casUstavitve[state] = state.time;
                        state.speed = 0f;
                    }
                }
			}
		}
		animTece = false;
	}

    private void nadaljujVseAnimacije()
    {
        foreach (GameObject objekt in Resources.FindObjectsOfTypeAll(typeof(GameObject)))
        {
            if (objekt.activeInHierarchy)
            {
                if (objekt.GetComponent<Animation>())
                {
                    foreach (AnimationState state in objekt.GetComponent<Animation>())
                    {
                        // States with no recorded time, such as ones that were not found at pause,
                        // keep their current time and only get the new speed.
                        if (casUstavitve.TryGetValue(state, out float cas)) state.time = cas;
                        state.speed = hitrost;
                    }
                }
            }
        }
        animTece = true;
    }
}
