using UnityEngine;

public class animSliderPlayTest : MonoBehaviour
{    
	GameObject premikajociObjekt; 

	string aObjektIme="animTest";
	string anim0ime="stozecVrti";
	float timeFrameDelta=.05f; // čas pred robnim pogojem konca timeFrame

	float hSliderValue; // drsnik pove pozicijo v sekundah
	float dolzinaAnim; // cel čas animacije v sekundah
	float animTrenPoz; // trenutna pozicija v času animacije v sekundah
	bool animTece; // play/pause bool, če je false lahko pomikamo slider; če je true ga animacija pomika
	bool konectimeline; // rabimo, da ugotovimo konec timeline, da se izogneļ infiniteloop pri naslednjem ifu	

	AnimationState animacija0; // zgornja en stavek definira objekt drseče animacije, ki jo kasneje kličemo in pomikamo
	
	void Start ()
    {
		premikajociObjekt = GameObject.Find(aObjektIme);
        if (premikajociObjekt == null)
        {
			Debug.Log("Start(): premikajociObjekt "+aObjektIme+" not found");
        } // iskanje zgornjega objekta pri srh: https://docs.unity3d.com/ScriptReference/GameObject.Find.html

		animacija0 = premikajociObjekt.GetComponent<Animation>()[anim0ime]; // z anim0ime določimo animacijo medtem, ko je <Animation> klic Unity ukaza, ki klic premikajoci objekt preko id		
		if (animacija0 == null)
        {
        	Debug.Log("Start(): animacija "+anim0ime+" not found");
        }
		animacija0.speed = 1; // začetna hitrost animacije = 1
		animacija0.time = 0; // ura animacije na zacetek
		dolzinaAnim = animacija0.length; // določimo dolžino animacije za slider v sekundah
	} // dejanski zagon animacije nadaljujemo z realtime sliderjem v OnGUI() funckiji
	
	void Update()
	{
		animTrenPoz=animacija0.time; // trenutna pozicija v času animacije
		
		if (dolzinaAnim-animTrenPoz<timeFrameDelta) // če je razlika med dolžino animacije in trenutno pozicijo manjša od timeFrameDelta, da...
		{
			konectimeline=true;
		}
	} // konec Update()

	void OnGUI ()
	{ // @funkcija:: GUI.HorizontalSlider
		hSliderValue=GUI.HorizontalSlider(new Rect(80,25,500,40), animTrenPoz, 0, dolzinaAnim);
		if (animTece==true) { // ko je animacija že v teku imamo samo en gumb pause v kateri je kar animTrenPoz
			if (GUI.Button(new Rect(1,10,60,20),"pause")) {
				premikajociObjekt.GetComponent<Animation>().Stop(anim0ime);
				animTece=false; 
			}
			if (konectimeline==true && animTrenPoz==0) { // ko se animacija konča in kliknejo na front-end pause
				animTece=false; konectimeline=false; // da tole ne teče naprej, ker se fizično namesto samo pasivno postavi na začetek timeline-a
			}
		}
		if (animTece==false) {
			animacija0.time=hSliderValue; // drsanje v času, še pred pritiskom na play gumb, da se lahko določi točno mesto v animaciji preden se front-end odzove pritisku play gumba
			animacija0.speed=1; // speed = 1 je prvi lock-in
			premikajociObjekt.GetComponent<Animation>().Play(anim0ime);
			if (GUI.Button(new Rect(1,10,60,20),"play")) { // prikažemo samo gumb play, ko animacija ne teče
				animTece=true;
				animacija0.speed=1; // začetna normalna hitrost
				animacija0.time=animTrenPoz; // da se zažene z obstoječega mesta na drsniku animacija
				premikajociObjekt.GetComponent<Animation>().Play(anim0ime); // play animacijo znova sproži
			}
		}

	} // OnGUI() konec
} // animSliderPlayTest() class end
