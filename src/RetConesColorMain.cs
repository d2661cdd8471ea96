/*
 * Moves one shared camera, globalne.kam0Mov, between a fixed set of placed viewpoint cameras,
 * while a legend overlay and help text follow the language chosen through globalne. Start resolves
 * scene objects by name, picks the help and legend set for the language, starts a repeating
 * hide/show timer for a photon object, turns on three particle emitters, aims each viewpoint
 * camera at its paired center and then copies viewpoint 0 onto the shared camera. OnGUI draws a
 * play button that calls IzbiraKamereInCentra, which advances the viewpoint index and starts the
 * Transition coroutine, plus an info button that toggles the legend renderers. State is shared
 * with other code through members of globalne, such as actCamPotuje, centerTrenutni and
 * helpVsebTren.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

public class RetConesColorMain : MonoBehaviour {
  /// <summary>
  /// Public so Unity serializes it; gumbPlay is drawn on the button that advances the viewpoint,
  /// gumbInfo when the legend is hidden and gumbInfoClose while it is shown.
  /// </summary>
  public Texture gumbPlay;

  public Texture gumbInfo;

  public Texture gumbInfoClose;
  /// <summary>
  /// Both legend groups are looked up in Start before pokaziPravoLegendo deactivates one of them,
  /// because GameObject.Find does not return inactive objects.
  /// </summary>
  private GameObject objektAnim0EnglgO = null;
  private GameObject objektAnim0ChnlgO = null;

  private Transform legTr;

  /// <summary>
  /// Index of the current viewpoint; it starts at 0 and IzbiraKamereInCentra keeps it within
  /// 0..kmrNo-1 by wrapping.
  /// </summary>
  private int actCamNo;
  /// <summary>
  /// Number of viewpoints in use; only the first kmrNo names and array slots are read, so raising
  /// it needs scene objects with the matching kam and cen names.
  /// </summary>
  private int kmrNo = 4;
  /// <summary>
  /// Camera name k is paired by index with center name k in ctrIme; Start aims kmrIme[k] at
  /// ctrIme[k].
  /// </summary>
  private string[] kmrIme = {"kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6",
                             "kam7", "kam8", "kam9", "kam10", "kam11", "kam12", "kam13",
                             "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"};
  private string[] ctrIme = {"cen0", "cen1", "cen2", "cen3", "cen4", "cen5",  "cen6", "cen7", "cen8", "cen9",
                             "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18",
                             "cen19"};
  /// <summary>
  /// Start fills only indices 0..kmrNo-1 of these arrays.
  /// </summary>
  private GameObject[] kmrObj = new GameObject[34];
  private GameObject[] ctrObj = new GameObject[34];

  /// <summary>
  /// Length in seconds of the animation clip, used as the repeat period of the photon hide/show
  /// timers.
  /// </summary>
  private float fotanimdol;
  private GameObject fotonbB;

  private GameObject sinapsa1Loc;
  private GameObject sinapsa2Loc;
  private GameObject sinapsa3Loc;
  private GameObject koncnaLoc;
  private Behaviour sijOkrog;

  private ParticleSystem ach1;
  private ParticleSystem glut1;
  private ParticleSystem glut2;
  private ParticleSystem glut3;
  /// <summary>
  /// The emission module is a struct, but setting enabled on the copy writes through to its
  /// particle system, so one variable can be reused for all three emitters.
  /// </summary>
  private ParticleSystem.EmissionModule emdl;

  private string LegendaKoncnica = string.Empty;

  /// <summary>
  /// Help texts indexed by viewpoint number; with kmrNo at 4 only entries 0..3 are ever selected.
  /// </summary>
  private string[] helpChnVsebina = {"锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 \n在这里的动画中，锥体的颜色与其吸收的颜色相反。显然吸收的颜色与反射的颜色相反。反射的颜色是我们看到的物体的颜色。例如，叶子是绿色的，因为叶绿素吸收红光和蓝光。",
                                     "锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 \n在这里的动画中，锥体的颜色与其吸收的颜色相反。显然吸收的颜色与反射的颜色相反。反射的颜色是我们看到的物体的颜色。例如，叶子是绿色的，因为叶绿素吸收红光和蓝光。",
                                     "锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 \n在这里的动画中，锥体的颜色与其吸收的颜色相反。显然吸收的颜色与反射的颜色相反。反射的颜色是我们看到的物体的颜色。例如，叶子是绿色的，因为叶绿素吸收红光和蓝光。",
                                     "锥体对低光照水平不是很敏感，但它们含有不同的颜料，可以让我们看到颜色。颜色的感知遵循与计算机中通常的RGB颜色方案相同的方案（事实上，该计算机方案遵循眼睛颜色感知方案）。 RGB保留红色，绿色和蓝色 - 三种主要颜色，然后将它们的强度相结合，以形成我们感知的所有颜色。等量的红色，绿色和蓝色会产生灰色 - 从黑色到白色，取决于光线强度。 \n在这里的动画中，锥体的颜色与其吸收的颜色相反。显然吸收的颜色与反射的颜色相反。反射的颜色是我们看到的物体的颜色。例如，叶子是绿色的，因为叶绿素吸收红光和蓝光。",
                                     "h4"};
  private string[] helpEngVsebina = {"Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                     "Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                     "Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                     "Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                     "h4"};

  /// <summary>
  /// Active help set; Start replaces it by reference with the English or Chinese array.
  /// </summary>
  private string[] helpVsebina = {"Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                  "Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                  "Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                  "Cones are not very sensitive to the low light levels, but they contain different pigments and allow us to see the colors. The perception of colors follows the same scheme as the usual RGB color scheme in the computer (in fact this computer scheme follows the eye color perception scheme). RGB stays for Red, Green and Blue - the three main colors which are then combined in their intensities in order to form all the colors we perceive. The equal amount of red, green and blue results in a grey tone - from black to white, depending on the light intensity. \nIn the animation here, the cones are painted in colors that are inverse to the colors they absorb. Obviously the color absorbed is inverse to the color reflected. The color reflected is the color of the object we see. For example, leaves are green, because chlorophyll absorbs red and blue light.",
                                  "h4"};

  /// <summary>
  /// Name of the legend parent searched in OnGUI; this default stays only when neither language
  /// flag is set.
  /// </summary>
  private string legendeGroupIme = "legende_";
  /// <summary>
  /// True while the legend is visible; it decides which info button texture is drawn and what a
  /// click does.
  /// </summary>
  private bool kazemLegendo = true;
  /// <summary>
  /// Seconds a camera move takes when Time.timeScale is 1.
  /// </summary>
  private float transitionDuration = 2.5f;
  /// <summary>
  /// Far clip distance restored on the shared camera once a move ends.
  /// </summary>
  private float kameraFarClipPlane = 1000;

  // Use this for initialization
  private void Start() {
    // Both legend groups must be found here, while still active, before pokaziPravoLegendo
    // switches one off.
    objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
    if (objektAnim0EnglgO == null) {
      Debug.Log("Start(): objektAnim0Englg not found");
    }

    objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
    if (objektAnim0ChnlgO == null) {
      Debug.Log("Start(): objektAnim0Chnlg not found");
    }

    // English is the fallback so helpVsebina is valid even when neither language flag is set.
    helpVsebina = helpEngVsebina;

    // The English branch also sets globalne.aslObjektIme, which the animation length lookup below
    // reads, so this branch must run first.
    if (globalne.anglescina) {
      helpVsebina = helpEngVsebina;
      globalne.aslObjektIme = "objektAnim0";
      globalne.naslednjaScAnimIme = "objektAnim0";
      legendeGroupIme = "objektAnim0Englg";
    } else if (globalne.kitajscina) {
      helpVsebina = helpChnVsebina;
      legendeGroupIme = "objektAnim0Chnlg";
    }

    // Runs after both groups are resolved, since it deactivates the group of the other language.
    pokaziPravoLegendo();

    // Pinch-zoom limits and speeds are handed to the camera input code through globalne.
    globalne.pinchzoomMaxDist = 100f;
    globalne.pinchzoomMinDist = 2.00f;
    globalne.pinchSpeed = 0.360f;
    globalne.pinchRotSpeed = 0.040f;

    // Help text starts at viewpoint 0 to match actCamNo's initial value.
    globalne.helpVsebTren = helpVsebina[0];
    globalne.naslednjaScenaIme = "eyestr1";
    globalne.naslednjaScAnimIme = "objektAnim0";

    fotonbB = GameObject.Find("fotonbB");
    if (fotonbB == null) {
      Debug.Log("fotonbB not found");
    }

    // Reads the length of the clip named by globalne.aslAnim0ime on the object named by
    // globalne.aslObjektIme; the hide/show timers below repeat with this period.
    fotanimdol = GameObject.Find(globalne.aslObjektIme).GetComponent<Animation>()[globalne.aslAnim0ime].length;
    // With a 5 second clip the photon is hidden at 2.0, 7.0, 12.0 s and shown again at 3.4, 8.4,
    // 13.4 s, so it vanishes for 1.4 s in each cycle; methods are invoked by name, so renaming
    // them breaks this silently.
    InvokeRepeating("skrijFotonbB", 2.0f, fotanimdol);
    InvokeRepeating("pokaziFotonbB", 3.4f, fotanimdol);

    sinapsa1Loc = GameObject.Find("sinapsa1Loc");
    if (sinapsa1Loc == null) {
      Debug.Log("sinapsa1Loc not found");
    }

    sinapsa2Loc = GameObject.Find("sinapsa2Loc");
    if (sinapsa2Loc == null) {
      Debug.Log("sinapsa2Loc not found");
    }

    sinapsa3Loc = GameObject.Find("sinapsa3Loc");
    if (sinapsa3Loc == null) {
      Debug.Log("sinapsa3Loc not found");
    }

    koncnaLoc = GameObject.Find("koncnaLoc");
    if (koncnaLoc == null) {
      Debug.Log("koncnaLoc not found");
    }

    // The particle system is fetched by its type name string and cast.
    glut1 = (ParticleSystem)sinapsa1Loc.GetComponent("ParticleSystem");
    if (glut1 == null) {
      Debug.Log("glut1 not found");
    }

    emdl = glut1.emission;
    // Emission is switched on for each synapse emitter right after it is fetched.
    emdl.enabled = true;

    glut2 = (ParticleSystem)sinapsa2Loc.GetComponent("ParticleSystem");
    if (glut2 == null) {
      Debug.Log("glut2 not found");
    }

    emdl = glut2.emission;
    emdl.enabled = true;

    glut3 = (ParticleSystem)sinapsa3Loc.GetComponent("ParticleSystem");
    if (glut3 == null) {
      Debug.Log("glut3 not found");
    }

    emdl = glut3.emission;
    emdl.enabled = true;

    // Each viewpoint camera is aimed at its center and then disabled; disabled cameras serve only
    // as pose and field-of-view sources for Transition.
    for (int k = 0; k < kmrNo; k++) {
      ctrObj[k] = GameObject.Find(ctrIme[k]);
      if (ctrObj[k] == null) {
        Debug.Log(k + "-ti center not found:" + ctrIme[k]);
      }

      kmrObj[k] = GameObject.Find(kmrIme[k]);
      if (kmrObj[k] == null) {
        Debug.Log(k + "-ta kamera not found:" + kmrIme[k]);
      }

      kmrObj[k].transform.LookAt(ctrObj[k].transform);
      kmrObj[k].GetComponent<Camera>().enabled = false;
    }

    // The shared camera starts on viewpoint 0's pose and field of view, matching actCamNo = 0 and
    // helpVsebTren set above.
    globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
    globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
    globalne.kam0Mov.GetComponent<Camera>().enabled = true;
    globalne.kam0Mov.GetComponent<Camera>().fieldOfView =
        kmrObj[0].GetComponent<Camera>().fieldOfView;
    globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);

    print(globalne.centerTrenutni + "actCam0=" + actCamNo);
  }
  private void OnGUI() {
    // The play button is hidden while a move runs, so a second Transition cannot start and fight
    // the first over the shared camera.
    if (!globalne.actCamPotuje) {
      // Buttons are placed from the right edge: with Screen.width 1920, factor 1, side 64 and
      // margin 10, x is 1920 - 74 = 1846.
      if (GUI.Button(
              new Rect(Screen.width -
                           globalne.gumbPlayXfaktor *
                               (globalne.stranicaGumba + globalne.robobGumbu),
                       globalne.robNadGumbom, globalne.stranicaGumba,
                       globalne.stranicaGumba),
              gumbPlay)) {
        IzbiraKamereInCentra();
      }
    }

    if (kazemLegendo) {
      if (GUI.Button(
              new Rect(Screen.width -
                           globalne.gumbInfoXfaktor *
                               (globalne.stranicaGumba + globalne.robobGumbu),
                       globalne.robNadGumbom, globalne.stranicaGumba,
                       globalne.stranicaGumba),
              gumbInfoClose)) {
        kazemLegendo = false;
        // The group is found on every click, which works only while it is active; foreach over a
        // Transform visits its direct children only, so deeper renderers are left as they are.
        legTr = GameObject.Find(legendeGroupIme).transform;
        foreach(Transform leg in legTr) {
          leg.GetComponent<Renderer>().enabled = false;
        }
      }
    } else {
      if (GUI.Button(new Rect(Screen.width -
                                  globalne.gumbInfoXfaktor *
                                      (globalne.stranicaGumba +
                                       globalne.robobGumbu),
                              globalne.robNadGumbom, globalne.stranicaGumba,
                              globalne.stranicaGumba),
                     gumbInfo)) {
        // Showing mirrors hiding: the flag flips and every direct child's renderer is switched
        // back on.
        kazemLegendo = true;
        legTr = GameObject.Find(legendeGroupIme).transform;
        foreach(Transform leg in legTr) {
          leg.GetComponent<Renderer>().enabled = true;
        }
      }
    }
  }

  // Update is called once per frame
  private void Update() {}

  // za izbiro kamere in izbiro centra:
  private void IzbiraKamereInCentra() {
    // From the last viewpoint (3 when kmrNo is 4) the cycle returns to 0, moving from camera 3 to
    // camera 0; otherwise 1 goes to 2, and so on.
    if (actCamNo == kmrNo - 1) { // 3
      globalne.centerTrenutni = ctrObj[0];
      globalne.helpVsebTren = helpVsebina[0];
      print(globalne.centerTrenutni + "actCamNoZadnja=" + actCamNo);
      // Both camera objects are read now and passed to the coroutine, so resetting actCamNo
      // afterwards does not change this move.
      StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[0]));
      actCamNo = 0;
    } else {
      // Incremented first, so the move runs from the previous slot actCamNo - 1 to the new one.
      actCamNo++;
      globalne.centerTrenutni = ctrObj[actCamNo];
      globalne.helpVsebTren = helpVsebina[actCamNo];
      print(globalne.centerTrenutni + "else actCamNo=" + actCamNo);
      StartCoroutine(Transition(kmrObj[actCamNo - 1], kmrObj[actCamNo]));
    }
  }

  /// <summary>
  /// Interpolates the shared camera's position, rotation and field of view from camera k1's values
  /// to camera k2's over about transitionDuration seconds, one step per frame; k1 and k2 themselves
  /// are never moved.
  /// </summary>
  private IEnumerator Transition(GameObject k1, GameObject k2) {
    float t = 0.0f;
    Vector3 startingPos = k1.transform.position;
    Vector3 targetPos = k2.transform.position;

    Quaternion startingRot = k1.transform.rotation;
    Quaternion targetRot = k2.transform.rotation;

    float startingFView = k1.GetComponent<Camera>().fieldOfView;
    float targetFView = k2.GetComponent<Camera>().fieldOfView;

    // Marks a move in progress so OnGUI hides the play button until it ends.
    globalne.actCamPotuje = true;
    globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000;

    while (t < 1.0f) {
      // At 60 frames per second with timeScale 1, t grows by about 0.0067 per frame and reaches 1
      // after about 150 frames; the Lerp calls clamp t, so an overshoot on the last frame lands
      // exactly on the target.
      t += Time.deltaTime * (Time.timeScale / transitionDuration);

      globalne.kam0Mov.transform.position =
          Vector3.Lerp(startingPos, targetPos, t);
      globalne.kam0Mov.transform.rotation =
          Quaternion.Lerp(startingRot, targetRot, t);
      globalne.kam0Mov.GetComponent<Camera>().fieldOfView =
          Mathf.Lerp(startingFView, targetFView, t);

      // Yields until the next frame.
      yield return 0;
    }

    // Clears the in-progress flag, restores the far clip and sets globalne.pnchZoomPrvi only once
    // the camera has arrived.
    globalne.actCamPotuje = false;
    globalne.kam0Mov.GetComponent<Camera>().farClipPlane =
        kameraFarClipPlane;
    globalne.pnchZoomPrvi = true;
  }

  /// <summary>
  /// Called only through InvokeRepeating by its name string from Start.
  /// </summary>
  private void skrijFotonbB()
  {
    fotonbB.GetComponent<Renderer>().enabled = false;
  }

  private void pokaziFotonbB()
  {
    fotonbB.GetComponent<Renderer>().enabled = true;
  }

  /// <summary>
  /// Activates the legend group of the chosen language and deactivates the other; with neither flag
  /// set both stay as they are, and a group not found in Start is skipped.
  /// </summary>
  private void pokaziPravoLegendo() {
    if (globalne.anglescina) {
      if (objektAnim0EnglgO) {
        objektAnim0EnglgO.SetActive(true);
      }
      if (objektAnim0ChnlgO) {
        objektAnim0ChnlgO.SetActive(false);
      }
    } else if (globalne.kitajscina) {
      if (objektAnim0EnglgO) {
        objektAnim0EnglgO.SetActive(false);
      }
      if (objektAnim0ChnlgO) {
        objektAnim0ChnlgO.SetActive(true);
      }
    }
  }
}
