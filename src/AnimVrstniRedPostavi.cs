/*
 * Plays the "Take 001" clips of the objects named VirusVstopiMem and VirusRepl one after the
 * other, each once at a fifth of normal speed. Start looks each object up, caches its Animation
 * and state, stops it, and plays only the first. Update starts each later clip once the one before
 * it is 99% through.
 */
using UnityEngine;

public class animVrstniRedPostavi : MonoBehaviour {

	GameObject[] gameObjekt;		//vse
	Transform[] goTransfrm;			//vse
	Animation[] goAnimacija;		//vse
	AnimationState[] goAnimState;
	string[] goIme;
	string[] animIme;
	/// <summary>
	/// Sizes the cached arrays, while Start loops over goIme, so goIme and animIme must not hold
	/// more names than this.
	/// </summary>
	int stevObjektov = 2;
	float hitrost = 0.2f;

	// Use this for initialization
	void Awake () {

		gameObjekt = new GameObject [stevObjektov];
		goTransfrm = new Transform[stevObjektov];
		goAnimacija = new Animation[stevObjektov];
		goAnimState = new AnimationState[stevObjektov];
		goIme =  new string[] {"VirusVstopiMem", "VirusRepl"};
		animIme = new string[] {"Take 001", "Take 001"};
	}

	
	void Start () {


		for (int kat = 0; kat < goIme.Length; kat++) {
			gameObjekt[kat] = GameObject.Find(goIme[kat]);
			if (gameObjekt[kat] == null){Debug.Log(goIme[kat] + " not found: ");}

			goAnimacija[kat] = gameObjekt[kat].GetComponent<Animation>();
			if (goAnimacija[kat] == null){Debug.Log("animacija not found:" + goAnimacija[kat]);}
			
			goTransfrm[kat] = GameObject.Find(goIme[kat]).transform;

			goAnimState[kat] = gameObjekt[kat].GetComponent<Animation> () [animIme[kat]];	
			if (goAnimState[kat] == null) {Debug.Log ("an1Pozeni: AnimationState not found: " + goAnimState[kat]);
			}
			goAnimState[kat].speed = hitrost;			//hitrost gibanja po animaciji

			goAnimacija[kat].wrapMode = WrapMode.Once;
			goAnimacija[kat].Stop();
		}

		goAnimacija[0].Play();
	}
	

	void Update () {
		// Starts at 1 because the first clip is played from Start; clip n waits on the state of
		// clip n-1.
		for (int kat = 1; kat < goIme.Length; kat++) {
			if(goAnimState[kat-1].normalizedTime >= 0.99) {
				goAnimacija[kat].Play();
			}
		}
	}	
}
