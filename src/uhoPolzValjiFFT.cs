/*
 * Drives an ear model scene in Unity: sound from the microphone or from a generated tone is
 * analysed about fifteen times a second, and its spectrum bends rows of joints that stand for
 * basilar fibres, while the stapes object is shaken along x during playback. Start looks up
 * cameras, centres, the stapes and the joint transforms by name, and builds band and the tone clip
 * before scheduling check, which writes into vkTrsfValj and band. OnGUI holds the buttons. Record,
 * stop, replay and the three tone buttons set zacetekPlay and konecPlay, and Update reads them to
 * decide how long the stapes moves. The camera button cycles three viewpoints by lerping one
 * shared camera in the Transition coroutine, and globalne flags tell other code that a move is
 * under way.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class uhoPolzValjiFFT : MonoBehaviour {


	public GUISkin gSkinGumb;
	public Texture gumbPlay,gumbRec,gumbStop,gumbReplay,gumbInfo,gumbInfoClose,
		gumb50Hz,gumb500Hz,gumb10KHz;

	/// <summary>
	/// Streaming tone clip whose samples come from OnAudioRead; the tone buttons assign it again
	/// because recording replaces the source's clip.
	/// </summary>
	AudioClip mojSin1Klip;
	bool  mojZvocniPosnetekJeNarejen = false;

	/// <summary>
	/// Times in seconds from Time.time; Update moves the stapes only while the time since konecPlay
	/// is below dolzinaPlay.
	/// </summary>
	float zacetekPlay, konecPlay, dolzinaPlay;

	Transform legende;
	Transform siji;
	Transform objectHit;
	Behaviour sij;

	Event dogodek;


	int kmrNo = 2;
	bool kazemLegendo = true;


	float vkdf;
	/// <summary>
	/// Number of joint rows looked up in Start; check also uses it as the top row when mapping
	/// bands to rows.
	/// </summary>
	int steviloVkValjev = 50;
	/// <summary>
	/// Divides the per-frame phase step in Update: 100 / 20 gives 5 degrees per frame.
	/// </summary>
	int aktivniVkValjNo = 20;

	float sinusFreqAttenFaktor = 100f;
	float kotZaSinus;


	/// <summary>
	/// Joints per row in the naming scheme; only joints 2 to 8 of each row are looked up and
	/// rotated.
	/// </summary>
	int steviloKoscic = 9;
	string kost2Ime = "joint2";
	GameObject kost2Ob;
	GameObject stapesOb;
	Transform stapesTrsf;
	Vector3 stapesPos;
	Vector3 stapesPos0;
	AnimationState vvaljAnst; 
	AnimationState vvaljStoji; 
	Transform kost2Trsf;
	float kost2rotZ = 2;
	float stapesAmplFaktor = 1f;
	string stapesIme = "stapesZaValje";


	string[] kmrIme={"kam0","kam1","kam2","kam3","kam4",
					"kam5","kam6","kam7","kam8","kam9",
					"kam10","kam11","kam12","kam13","kam14",
					"kam15","kam16","kam17","kam18","kam19"
	};

	string[] ctrIme={"cen0","cen1","cen2","cen3","cen4",
					 "cen5","cen6","cen7","cen8","cen9",
					 "cen10","cen11","cen12","cen13","cen14",
					 "cen15","cen16","cen17","cen18","cen19"
					};

	/// <summary>
	/// Only indices 0 to kmrNo are filled and read.
	/// </summary>
	GameObject[] kmrObj = new GameObject[34];
	GameObject[] ctrObj = new GameObject[34];

	/// <summary>
	/// Row 0 stays empty; Start fills rows 1 to 50, columns 2 to 8.
	/// </summary>
	GameObject[,] vkObjValj = new GameObject[60,12];
	Transform[,] vkTrsfValj = new Transform[60, 12];


	string izpis1,izpis2;

	int actCamNo;

	string helpEngVsebina =
		"Code Your Own Voice Frequency Information in the Inner Ear\n" +
		"\n" +
		"Here you can try yourself how the ear codes the frequencies. Press the RECORD button (the one with the red dot) and record your sound through the device microphone. After pressing the STOP button (which appears on the place of the record button when the recording is active),the sound is played and the basilar fibers are accordingly displaced. You can replay your recording by pressing the REPLAY button (on the left). Note that for the sake of clearer picture the basilar fibers just move upwards and do not vibrate, as it happens in reality. Alternatively, you can press one of the three buttons producing 50Hz, 500Hz and 10kHz sound frequencies.\n" +
		"\n" +
		"It is the basilar membrane with its basilar fibers which plays the crucial role in the frequency coding. The basilar fibers (20.000-30.000) which project from the bony center axis of the cochlea (modiolus), are thicker in the proximal area of the cochlea and thinner, as well as longer (15x) on the distal part of the cochlea (called the helicotrema). So the sound waves translated into vibrations of the liquid enter the cochlea through the oval window, travel as far as the physical parameters allow and possibly exit the cochlea on the site of the round window.";


	string helpChnVsebina = "在内耳编码自己的语音频率信息\n" +
		"\n" +
		"在这里，您可以尝试一下耳朵如何编码频率。 按记录按钮（带有红点的那个）并通过设备麦克风录制声音。 按下停止按钮（当记录处于活动状态时出现在记录按钮的位置上）后，播放声音并相应地移位基底纤维。 您可以通过按重播按钮（在左侧）重播您的录音。 请注意，为了更清晰的画面，基底纤维只是向上移动，不会像现实中发生的那样振动。 或者，您可以按三个按钮之一产生50Hz，500Hz和10kHz的声音频率。\n" +
		"\n" +
		"它是具有基底纤维的基底膜，在频率编码中起着至关重要的作用。 从耳蜗的骨中心轴突出的基底纤维（20.000-30.000）在耳蜗近端区域较薄并且较薄，以及耳蜗远端部分较长（15x）（称为helicotrema）。所以声波转化为液体的振动通过椭圆形窗口进入耳蜗，只要物理参数允许并且可能离开圆窗口部位的耳蜗就行。";

	string helpVsebina = " ";


	/// <summary>
	/// Spectrum length passed to GetSpectrumData; Start requires a power of two, and its error
	/// message gives 64 to 8192 as the allowed range.
	/// </summary>
	int numOfSamples = 8192;
	int sampleRate;

	float[] freqData;
	/// <summary>
	/// Peak magnitude per octave-wide group of spectrum bins; its length is log2(numOfSamples)+1,
	/// which is 14 for 8192.
	/// </summary>
	float[] band;

	bool micConnected = false;
	int minFreq, maxFreq;
	/// <summary>
	/// Sample index of the generated tone; OnAudioRead advances it and OnAudioSetPosition resets
	/// it.
	/// </summary>
	int position;


	float mojSinFrekv = 440f;

	/// <summary>
	/// Seconds a camera move takes at time scale 1.
	/// </summary>
	float transitionDuration = 2.5f;
	float kameraFarClipPlane = 1000f;
	GameObject animObj;
	GameObject legendeEngO;
	GameObject legendeChnO;



	private AudioSource goAudioSource; 

	void Start () {
		legendeEngO = GameObject.Find("uhoValjEngLegende");
		if (legendeEngO == null) {
			Debug.Log ("Start(): uhoValjEngLegende not found");
		}

		legendeChnO = GameObject.Find("uhoValjChnLegende");
		if (legendeChnO == null) {
			Debug.Log ("Start(): uhoValjChnLegende not found");
		}

		// English is the default and stays when neither language flag is set.
		helpVsebina = helpEngVsebina;
		if (globalne.anglescina) {
			helpVsebina = helpEngVsebina;
		}
		else if (globalne.kitajscina) {
			helpVsebina = helpChnVsebina;
		}


		globalne.pinchzoomMaxDist = 100f;
		globalne.pinchzoomMinDist = 5f;
		globalne.pinchSpeed = 0.5f;
		globalne.pinchRotSpeed = 0.01f;

		globalne.helpVsebTren = helpVsebina;
		globalne.naslednjaScenaIme = "uhoV2";

		// Runs to kmrNo inclusive, so three camera and centre pairs; each camera is aimed at its
		// centre and disabled, serving as a pose and field-of-view target for Transition.
		for (int i=0; i<=kmrNo; i++) {
			ctrObj [i] = GameObject.Find (ctrIme [i]);

			if (ctrObj [i] == null) {
				Debug.Log (""+i+"-ti center not found:"+ctrIme[i]);
			}
			kmrObj [i] = GameObject.Find (kmrIme [i]);

			if (kmrObj [i] == null) {
				Debug.Log (""+i+"-ta kamera not found:"+kmrIme[i]);
			}
			kmrObj [i].transform.LookAt (ctrObj [i].transform);
			kmrObj[i].GetComponent<Camera>().enabled = false;
		}
		globalne.centerTrenutni = GameObject.Find ("cen0");
		if (globalne.centerTrenutni == null) {
			Debug.Log ("Start(): globalne.centerTrenutni not found");
		}


		stapesOb = GameObject.Find (stapesIme);
		if (stapesOb == null) {
			Debug.Log ("stapes not found: " + stapesIme);
		}
		if (stapesOb) {
			stapesTrsf = GameObject.Find (stapesIme).transform;
			stapesPos0 = stapesTrsf.position;
		}


		for (int vka = 0; vka < steviloVkValjev; vka++) {
			for (int i = 2; i < steviloKoscic; i++) {
				// Joints are numbered nine per row, so row vka, joint i is "joint"+(i+9*vka): row
				// 0 joint 2 is joint2 and row 1 joint 2 is joint11. Each is stored one row up, at
				// vka+1.
				kost2Ime = "joint"+(i+vka*steviloKoscic);

				kost2Ob = GameObject.Find (kost2Ime);
				if (kost2Ob == null) {
					Debug.Log ("kost not found: " + kost2Ime);
				}
				if (kost2Ob) {
					vkObjValj [vka+1, i] = kost2Ob;
					vkTrsfValj [vka+1, i] = GameObject.Find (kost2Ime).transform;
				}
			}
		}



		freqData = new float[numOfSamples];

		int n = freqData.Length;

		if (Microphone.devices.Length <= 0) {
			Debug.LogWarning ("Microphone not connected!");
		} else {//at least one microphone present
			micConnected = true;
			// Null means the default device; maxFreq becomes the recording sample rate in OnGUI.
			Microphone.GetDeviceCaps (null, out minFreq, out maxFreq);
			//If the device reports no frequency range, record at 44100
			if (minFreq == 0 && maxFreq == 0) {
				maxFreq = 44100;
			}
			//Get the attached AudioSource component
			goAudioSource = GetComponent<AudioSource>();
		}

		// n & (n-1) is zero only for powers of two, e.g. 8192 & 8191 = 0. Returning here skips
		// band, the check schedule and the tone clip.
		if ((n & (n - 1)) != 0) {
			Debug.LogError("freqData length " + n + " is not a power of 2!!! Min: 64, Max: 8192.");
			return;
		}


		// Counts halvings until n drops to 0: 8192 takes 13, so band gets 14 entries, the last one
		// serving band[i+1] in check.
		int x = 0;
		for (int i1 = 0; i1 < freqData.Length; i1++) {
			n /= 2;
			if (n <= 0) {
				break;
			}
			x++;
		}

		band = new float[x + 1];
		for (int i1 = 0; i1 < band.Length; i1++) {
			band [i1] = 0f;
		}

		// check runs about 15 times a second, starting at once.
		InvokeRepeating("check", 0f, 1.0F/15.0F);


		// One second of mono audio at 44100 Hz, streamed: Unity asks OnAudioRead for samples while
		// playing and calls OnAudioSetPosition on seeks and loops.
		mojSin1Klip = AudioClip.Create("MySinoid", 44100, 1, 44100, true, OnAudioRead, OnAudioSetPosition);
		sampleRate =  mojSin1Klip.frequency;
		GetComponent<AudioSource>().clip = mojSin1Klip;

		pokaziPravoLegendo ();
	}

	void Update () {

		// At 5 degrees per frame a full swing takes 72 frames, and the angle resets to 0 once it
		// passes 360.
		kotZaSinus += sinusFreqAttenFaktor / aktivniVkValjNo;
		if (kotZaSinus > 360f)
			kotZaSinus = 0f;

		kost2rotZ = Mathf.Sin (kotZaSinus * Mathf.Deg2Rad);
		stapesPos = new Vector3 (kost2rotZ * stapesAmplFaktor, 0f, 0f);

		// While the source is idle, konecPlay follows the clock, so during a recording, when
		// nothing plays, dolzinaPlay grows to the recording's length.
		if (GetComponent<AudioSource> ().isPlaying == false) {
			konecPlay = Time.time;
			dolzinaPlay = konecPlay - zacetekPlay;
		}

		if (GetComponent<AudioSource>().isPlaying) {

			// The stapes shakes only while the time since the last idle frame is under
			// dolzinaPlay; after a 3 s recording it moves for about 3 s of playback.
			if (Time.time - konecPlay < dolzinaPlay) {//play sound and move the stapes
				stapesTrsf.position = stapesPos0 - stapesPos;
			}



		}


	}//Update konec



	void OnGUI () {

		GUI.skin = gSkinGumb;

		// Hidden while globalne.actCamPotuje is true, so a second move cannot start
		// mid-transition.
		if (globalne.actCamPotuje == false && GUI.Button(new  Rect(Screen.width - globalne.gumbPlayXfaktor *
			(globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom , globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
		{
			// actCamNo 1 means the move goes to camera 2, where the tilakoidePrerez renderer is
			// turned off; every other move turns it back on.
			if (actCamNo == 1) {
				animObj = GameObject.Find ("tilakoidePrerez");
				if (animObj && animObj.GetComponent<Renderer> ()) {
					animObj.GetComponent<Renderer>().enabled = false;
				}

			} else {
				animObj = GameObject.Find ("tilakoidePrerez");
				if (animObj && animObj.GetComponent<Renderer> ()) {
					animObj.GetComponent<Renderer>().enabled = true;
				}
			}
			IzbiraKamereInCentra ();
		}

		// Info and close share one slot; the flag picks the icon and whether the legend is shown.
		if (kazemLegendo) {
			if (GUI.Button (new Rect (Screen.width - (globalne.gumbInfoXfaktor-3) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose)) {

				kazemLegendo = false;
				skrijPravoLegendo ();

			}
		} else {//if (kazemLegendo) {
			if (GUI.Button (new Rect (Screen.width - (globalne.gumbInfoXfaktor-3) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))  {
				kazemLegendo = true;
				pokaziPravoLegendo ();
			}
		}//else{if (kazemLegendo) {

		// Buttons are laid out from gumbInfoXfaktor in slots: replay +2, record/stop +1, 50 Hz 0,
		// 500 Hz −1, 10 kHz −2, info/close −3.
		if (micConnected)
		{
			if(!Microphone.IsRecording(null))
			{
				if(GUI.Button(new  Rect(Screen.width - (globalne.gumbInfoXfaktor+1) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbRec))
				{
					mojZvocniPosnetekJeNarejen = false;
					// Records in a loop into a 20-second buffer at maxFreq; the clip replaces the
					// tone clip on the same AudioSource.
					goAudioSource.clip = Microphone.Start (null, true, 20, maxFreq);
					zacetekPlay = Time.time; 
				}
			}
			else//Recording is in progress
			{
				if(GUI.Button(new  Rect(Screen.width - (globalne.gumbInfoXfaktor+1) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbStop))
				{
					mojZvocniPosnetekJeNarejen = true;
					konecPlay = Time.time;
					// The recording length becomes dolzinaPlay before playback starts.
					dolzinaPlay = konecPlay - zacetekPlay; 
					Microphone.End (null);
					goAudioSource.Play();
				}
			}
		}
		else // No microphone
		{
			GUI.contentColor = Color.red;
			GUI.Label(new Rect(Screen.width / 2 - 100,Screen.height/2 -25, 200, 50), "Microphone not connected!");
		}

		// Replay appears only after a recording has been stopped.
		if (mojZvocniPosnetekJeNarejen)
			if(GUI.Button(new  Rect(Screen.width - (globalne.gumbInfoXfaktor+2) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbReplay))
			{
				konecPlay = Time.time;

				goAudioSource.Play();

			}
		// Each tone button sets the frequency read by OnAudioRead, puts the tone clip back and
		// restarts playback.
		if(GUI.Button(new  Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumb50Hz))
		{
			mojSinFrekv = 50;
			GetComponent<AudioSource>().clip = mojSin1Klip;
			zacetekPlay = Time.time;
			GetComponent<AudioSource>().Play();

		}
		if(GUI.Button(new  Rect(Screen.width - (globalne.gumbInfoXfaktor-1) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumb500Hz))
		{
			mojSinFrekv = 500;
			zacetekPlay = Time.time;
			GetComponent<AudioSource>().clip = mojSin1Klip;
			GetComponent<AudioSource>().Play();

		}
		if(GUI.Button(new  Rect(Screen.width - (globalne.gumbInfoXfaktor-2)* (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumb10KHz))
		{
			mojSinFrekv = 10000;
			zacetekPlay = Time.time;
			GetComponent<AudioSource>().clip = mojSin1Klip;
			GetComponent<AudioSource>().Play();

		}




	}


	/// <summary>
	/// Cycles camera 0 → 1 → 2 → 0, stores the matching centre in globalne.centerTrenutni and
	/// starts the move from the current camera's pose to the next.
	/// </summary>
	void IzbiraKamereInCentra()
	{
		if (actCamNo == 0) {
			globalne.centerTrenutni = ctrObj [actCamNo + 1];
			StartCoroutine (Transition (kmrObj [actCamNo], kmrObj [actCamNo + 1]));

			actCamNo++;
			if (actCamNo > kmrNo) {
				actCamNo = 0;
			}

		}
		else if (actCamNo == kmrNo) {

			globalne.centerTrenutni = ctrObj [0];
			StartCoroutine (Transition (kmrObj [kmrNo], kmrObj [0]));
			actCamNo = 0;
		}
		else {
			globalne.centerTrenutni = ctrObj [actCamNo + 1];
			StartCoroutine (Transition (kmrObj [actCamNo], kmrObj [actCamNo + 1]));
			actCamNo++;
		}
	}



	/// <summary>
	/// Moves globalne.kam0Mov from k1's position, rotation and field of view to k2's.
	/// </summary>
	IEnumerator Transition(GameObject k1, GameObject k2) 
	{
		float t = 0.0f;
		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;

		float startingFView = k1.GetComponent<Camera> ().fieldOfView;
		float targetFView = k2.GetComponent<Camera> ().fieldOfView;

		globalne.actCamPotuje = true;

		globalne.kam0Mov.GetComponent<Camera> ().farClipPlane = kameraFarClipPlane;

		while (t < 1.0f) 
		{
			// t rises by deltaTime·timeScale/2.5 each frame, so at time scale 1 the move lasts
			// about 2.5 s; the Lerp calls clamp t, so an overshoot past 1 lands exactly on k2.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);

			globalne.kam0Mov.transform.position = Vector3.Lerp (startingPos, targetPos, t);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp (startingRot, targetRot, t);

			globalne.kam0Mov.GetComponent<Camera> ().fieldOfView = Mathf.Lerp (startingFView, targetFView, t);

			yield return 0;
		}

		globalne.actCamPotuje = false;
		globalne.kam0Mov.GetComponent<Camera> ().farClipPlane = kameraFarClipPlane;

		globalne.pnchZoomPrvi = true;
	}


	/// <summary>
	/// Reads the source's spectrum, keeps the peak of each octave-wide group of bins and sets the z
	/// rotation of three joint rows per band.
	/// </summary>
	void check()
	{
		if (goAudioSource == null) {
			goAudioSource = GetComponent<AudioSource>();
		}
		goAudioSource.GetSpectrumData(freqData, 0, FFTWindow.Hamming);

		int i = 0;
		int vkValjNo = 0;
		int lvl = 2;
		float val = -320f;

		float kd2, kd1, kdf;

		int lr = 0;
		// Unity names microphone clips "Microphone"; recorded sound uses a gain of −50 instead of
		// −320, so a bin peak of 0.1 bends joints by −5° instead of −32°.
		if (GetComponent<AudioSource> ().clip.name == "Microphone") {
			val = -50f;
		}
		band [0] = 0;
		// Bands switch at i1 = lvl−2 with lvl doubling from 2, i.e. at bins 0, 2, 6, 14, 30 and so
		// on up to 4094, so i runs from 1 to 12.
		for (int i1 = 0; i1 < freqData.Length - 3; i1++)
		{
			float f = freqData [i1];
			float f2 = band [i];

			band [i] = f > f2 ? f : f2;

			if (i1 > lvl - 3) { 
				i++;
				lvl *= 2;
				// With lr at 0 the row is 51 − 3i: band 1 writes rows 48, 47 and 46, and band 12
				// writes rows 15, 14 and 13, so lower frequencies drive higher row numbers.
				vkValjNo = steviloVkValjev - (lr + 3 * i - 1);
				if (vkValjNo < 0)
					vkValjNo = 0;
				
				#region valji
				 
				// band[i] is read before it is zeroed below, so it still holds its peak from the
				// previous call, while band[i−1] holds this call's peak; kd1 and kdf average with
				// the neighbours so adjacent rows differ gradually.
				kd2 = val * band [i];
				kd1 = val * 0.5f * (band [i - 1] + band [i]);
				for (int k = 2; k < steviloKoscic; k++) {
					vkTrsfValj [vkValjNo, k].localEulerAngles = new Vector3 (0.0F, 0.0F, kd1);
				}

				vkValjNo -= 1;
				for (int k = 2; k < steviloKoscic; k++) {
					vkTrsfValj [vkValjNo, k].localEulerAngles = new Vector3 (0.0F, 0.0F, kd2);
				}
				vkValjNo -= 1;
				kdf = val * 0.5f * (band [i + 1] + band [i]);
				for (int k = 2; k < steviloKoscic; k++) {
					vkTrsfValj [vkValjNo, k].localEulerAngles = new Vector3 (0.0F, 0.0F, kdf);
				}
				 
				// Zeroed so the band collects a fresh peak over its bins in this pass.
				band [i] = 0;
				#endregion valji
			}//if (i1=lvl-3) {...
		}//for (int i1=0;

	}//check()


	/// <summary>
	/// Fills a square wave of amplitude 0.01, the sign of a sine at mojSinFrekv. At 500 Hz and
	/// 44100 Hz one period is 88.2 samples; Mathf.Sign gives +1 at 0, so sample 0 is +0.01.
	/// </summary>
	void OnAudioRead(float[] data)
	{
		for (int i = 0; i < data.Length; ++i)
		{
			data[i] = 0.01f*Mathf.Sign(Mathf.Sin(2 * Mathf.PI * mojSinFrekv * position / sampleRate));
			++position;
		}
	}

	void OnAudioSetPosition(int newPosition)
	{
		position = newPosition;
	}

	/// <summary>
	/// Shows the legend for the active language and hides the other; when neither flag is set,
	/// nothing changes.
	/// </summary>
	void pokaziPravoLegendo()
	{
		if (globalne.anglescina) {
			
			if (legendeEngO) {
				legendeEngO.SetActive (true);
			}
			if (legendeChnO) {
				legendeChnO.SetActive (false);
			}
		} 

		else if (globalne.kitajscina) {
			
			if (legendeEngO) {
				legendeEngO.SetActive (false);
			}
			if (legendeChnO) {
				legendeChnO.SetActive (true);
			}
		}

	}


	/// <summary>
	/// Hides both legends; the branches differ only in which flag they check, so nothing happens
	/// when neither flag is set.
	/// </summary>
	void skrijPravoLegendo()
	{

		if (globalne.anglescina) {
			
			if (legendeEngO) {
				legendeEngO.SetActive (false);
			}
			if (legendeChnO) {
				legendeChnO.SetActive (false);
			}
		} 

		else if (globalne.kitajscina) {
			
			if (legendeEngO) {
				legendeEngO.SetActive (false);
			}
			if (legendeChnO) {
				legendeChnO.SetActive (false);
			}
		}
	}








}
