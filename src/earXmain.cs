/*
 * Drives the ear scene. Start finds the legend objects for both languages, picks the help text and
 * writes the pinch-zoom limits, help and next scene into globalne. It then collects five preset
 * camera and center pairs, aims each camera at its center and disables it. Each IMGUI frame draws
 * a PLAY button and an info button. PLAY advances to the next preset and starts a coroutine that
 * flies the shared camera globalne.kam0Mov from the current preset's pose to the next one. The
 * info button toggles the legends. The flag globalne.actCamPotuje ties the button to the running
 * flight.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class earXmain : MonoBehaviour {
  
  public Texture gumbPlay;
  public Texture gumbInfo;
  public Texture gumbInfoClose;

  private Transform legende;
  private Transform siji;
  private Transform objectHit;
  private Behaviour sij;
  private Event dogodek;

  /// <summary>
  /// Highest preset index, inclusive. Presets 0 to 4 are used, so only five of the twenty names and
  /// five of the 34 array slots are filled.
  /// </summary>
  private int kmrNo = 4;

  /// <summary>
  /// Seconds one flight takes at timeScale 1.
  /// </summary>
  private float transitionDuration = 2.5f;
  /// <summary>
  /// Far clip plane that is restored on the moving camera after each flight.
  /// </summary>
  private float kameraFarClipPlane = 1000;

  /// <summary>
  /// Index of the preset the camera last flew to. It starts at 0 and cycles 0, 1, 2, 3, 4, 0.
  /// </summary>
  private int actCamNo;

  private string[] kmrIme = new string[] {"kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9", "kam10", "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"};
  private string[] ctrIme = new string[] {"cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9", "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"};

  private GameObject[] kmrObj = new GameObject[34];
  private GameObject[] ctrObj = new GameObject[34];

  private Quaternion pinchzoomPrejRot;
  private Quaternion pinchzoomPotemRot;
  private Vector3 pinchzoomPrejPos;
  private Vector3 pinchzoomPotemPos;


  private GameObject animObj;

  /// <summary>
  /// True while a legend is shown. It decides which info texture is drawn and what a click on it
  /// does.
  /// </summary>
  private bool kazemLegendo = true;
  private GameObject legendeEngO;
  private GameObject legendeChnO;

  private string helpEngVsebina = "Eardrum, Middle, Inner Ear and the Vestibular Apparatus\n\nThe sound vibrations travel through the air and reach the skin of the eardrum membrane (tympanic membrane). On the inner side of this membrane sound is conducted as vibrations through the middle ear ossicles. The very important role here is that the change of the impedance of the sound transmition. Air sound waves alone could not bring the liquid of the inner ear into the motion strong enough for us to hear the faint sound of a possible danger approaching us from behind. The ossicles of the middle ear transform the sound pressure oscillations into the liquid oscillations using a similar method as one finds in a hydraulic machine: the eardrum has a much larger area than the oval window - the exit of the middle ear impedance-change system (stapes lying in contact with the oval window). Middle ear ossicles also protect the sensitive membranes of the inner ear from very loud sounds. There are two muscles (stapedius muscle and tensor tympani muscle) that contract with loud sound and so increase the stiffness of the middle ear ossicles complex. Middle ear ossicles consist of three small bones: malleus, which is attached to the tympanic membrane. It transmits the vibrations to incus followed by stapes, which moves the oval window membrane - the entrance to the inner ear. The \"outlet\" of the inner ear is called the round window.\n\nCochlea\n\n Cochlea consists of spiral tubes separated by membranes. Here are located the sense cells which respond to the sound vibrations (the proximal parts are more sensitive to higher frequencies, while the distal parts respond more readily to lower frequencies. Cochlea contains three tubes running in parallel: scala vestibuli, scala media and scala tympani. Scala vestibuli and scala media are separated by the vestibular membrane (also called the Reissner´s membrane), while between scala media and and scala tympani there runs the basilar membrane, which plays an important role in the frequency coding.\n\nSemicircular Canals\n\n The vestibular apparatus detects our position and acceleration in space. There are three semicircular canals filled with fluid and arranged in perpencicular planes so that they cover the three axes that determine our position in space, commonly called the x,y and z axis. When we rotate our head, the fluid in the semicircular canals opposes the rotation (because of the innertion laws) and this difference in speed excites the sensory cells in the cristae ampullaris that reside in the semicircular canals. \n On the other hand, the sense of gravity is accomplished through the macula sensory organs. On their sensitive apical sites they have small stones called the statoconia. The force of gravity pulls the statoconia down and the resulting excitation of the sensory cells in maculae informs us about the \"down\" direction.";
  private string helpChnVsebina = "鼓膜，中耳，内耳和前庭器官\n\n声音以声波方式经外耳道振动鼓膜 鼓膜内侧，这种振动又经过听小骨进行传播 声阻抗的变化在这个传播过程中起着非常重要的作用。 空气中的声波本身并不能通过使内耳液体强烈运动来让我们能听到我们身后可能存在的带有危险信号的微弱声音。 中耳的小骨将声压振荡转换为液体振荡, 这与液压机的工作原理相似：鼓膜作为中耳阻抗变化系统出口，其面积比卵圆窗大得多。 中耳小骨还能在外界突然发生巨大声响时，保护鼓膜及内耳。 镫骨肌和鼓膜张肌(鼓室肌)的作用是收缩时增加鼓膜张力。 中耳听小骨由三块听小骨组成：锤骨附着于鼓膜上，它将声波的振动经砧骨传递给镫骨，镫骨与卵圆窗相连，振动时可引起内耳液体的运动，进而刺激内耳的听觉受器。 @内耳的“出口”称为圆窗。\n\n耳蜗\n\n  耳蜗是由薄膜分开的一条螺旋形骨管。 \n耳蜗中有一些声波感受细胞，它们能对外界声波震动作出反应（近端部分对高频率声波更敏感，\n而远端部分对较低频率声波更敏感。\n耳蜗由三个空腔组成，分别是：前庭阶，蜗管和鼓阶。\n赖斯纳氏膜分隔前庭阶和蜗管，基底膜分隔蜗管和鼓阶，这在频率编码中起着重要的作用。\n\n半规管\n\n 前庭器官是人体对自身运动状态和头在空间位置的感受器。三条内部充满液体的半规管互相垂直，它们代表三维空间的三条轴，我们通常称之为x轴，y轴和z轴。当我们旋转头部时，内淋巴因惰性而向与旋转相反的方向移位（神经支配定律），这就间接地刺激了毛细胞及其基部的前庭神经末梢。\n 另一方面，人类通过囊斑感知器官感知重力。囊斑上皮层表面的结晶体称为耳石，重力使耳石下滑，由此刺激到囊斑中的感知细胞，以此来提示我们“下”这一方向。";
  private string helpVsebina = " ";



  // Use this for initialization
  void Start () {
    legendeEngO = GameObject.Find("earxEngLegende");
    if (legendeEngO == null) { Debug.Log("Start(): earxEngLegende not found"); }
    legendeChnO = GameObject.Find("earxChnLegende");
    if (legendeChnO == null) { Debug.Log("Start(): earxChnLegende not found"); }

    helpVsebina = helpEngVsebina;
    if (globalne.anglescina)
    {
      helpVsebina = helpEngVsebina;
    }
    else if (globalne.kitajscina)
    {
      helpVsebina = helpChnVsebina;
    }

    
    // vklopi PINCH ZOOM
    globalne.pinchzoomMaxDist = 100f;
    // These values are written on every load of this scene, so its zoom range replaces whatever
    // another scene set.
    globalne.pinchzoomMinDist = 9f;
    globalne.pinchSpeed = 0.5f;
    globalne.pinchRotSpeed = 0.007f;
    
    globalne.helpVsebTren = helpVsebina;

    // The NEXT target from this scene.
    globalne.naslednjaScenaIme = "uhoPolzValji";


    // zakljenitev vseh kamer, da je samo ena lahko aktivna
    for (int c = 0; c <= kmrNo; c++)
    {
      // Precondition: cen0 to cen4 and kam0 to kam4 exist in the scene. A failed lookup is only
      // logged.
      ctrObj[c] = GameObject.Find(ctrIme[c]);
      if (ctrObj[c] == null) { Debug.Log(c + "-ti center not found:" + ctrIme[c]); }
      kmrObj[c] = GameObject.Find(kmrIme[c]);
      if (kmrObj[c] == null) { Debug.Log(c + "-ta kamera not found:" + kmrIme[c]); }

      // Aiming each preset at its center makes its stored rotation the target rotation that a
      // flight interpolates to.
      kmrObj[c].transform.LookAt(ctrObj[c].transform);

      // The preset cameras only hold a pose and a field of view. Disabling them keeps them from
      // rendering.
      kmrObj[c].GetComponent<Camera>().enabled = false;
    }

    // The starting center matches preset 0, because actCamNo starts at 0.
    globalne.centerTrenutni = GameObject.Find("cen0");
    if (globalne.centerTrenutni == null) { Debug.Log("Start(): globalne.centerTrenutni not found"); }

    // Shows the active language's legend, matching kazemLegendo starting as true.
    pokaziPravoLegendo();
  }


  // Update is called once per frame
  void Update () {
    
  }


  void OnGUI () {

    // PLAY botton
    if (!globalne.actCamPotuje)
    {
      // The X position is measured from the right edge. For example, factor 2, side 60 and margin
      // 10 put the button at Screen.width - 140.
      if (GUI.Button(new Rect((Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu)), globalne.robNadGumbom,
        globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
      {
        // actCamNo is still the preset being left, because IzbiraKamereInCentra advances it
        // afterwards. Leaving preset 1 hides the tilakoidePrerez renderer; leaving any other
        // preset shows it. If the object or its renderer is absent, the checks turn this into a
        // no-op.
        if (actCamNo == 1)
        {
          animObj = GameObject.Find("tilakoidePrerez");
          if (animObj && animObj.GetComponent<Renderer>())
          {
            animObj.GetComponent<Renderer>().enabled = false;
          }
        } else
        {
          animObj = GameObject.Find("tilakoidePrerez");
          if (animObj && animObj.GetComponent<Renderer>())
          {
            animObj.GetComponent<Renderer>().enabled = true;
          }
        }

        IzbiraKamereInCentra();
      }
    }

    // The info button sits in the same row at its own factor. Its texture shows the action a click
    // will take.
    if (kazemLegendo)
    {
      if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu),
        globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose))
      {
        kazemLegendo = false;
        skrijPravoLegendo();
      }
    } else
    {
      if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu),
        globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))
      {
        kazemLegendo = true;
        pokaziPravoLegendo();
      }
    }
    
  }


  // method izbira centra in nato se kliče še method Transition, ki izračuna transition
  void IzbiraKamereInCentra()
  {
    // All three cases fly from preset actCamNo to the next one: 0 goes to 1, kmrNo goes back to 0,
    // and any other n goes to n+1. For example, actCamNo 4 flies kam4 to kam0 and sets actCamNo to
    // 0. globalne.centerTrenutni switches at once, before the flight ends.
    if (actCamNo == 0)
    {
      globalne.centerTrenutni = ctrObj[actCamNo + 1];
      StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[actCamNo + 1]));
      actCamNo++;
      if (actCamNo > kmrNo) { actCamNo = 0; }
    } else if (actCamNo == kmrNo)
    {
      globalne.centerTrenutni = ctrObj[0];
      StartCoroutine(Transition(kmrObj[kmrNo], kmrObj[0]));
      actCamNo = 0;
    } else
    {
      globalne.centerTrenutni = ctrObj[actCamNo + 1];
      StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[actCamNo + 1]));
      actCamNo++;
    }
  }


  /*
   *  method Transition
   */
  IEnumerator Transition(GameObject k1, GameObject k2)
  {
    // t grows by deltaTime times timeScale / 2.5 each frame. At 60 fps that is about 0.0067 per
    // frame, so a flight lasts about 150 frames. With timeScale 0, t does not advance and the
    // flight does not finish.
    float t = 0.0f;
    // The poses are captured once, so moving a preset during a flight does not change its path.
    Vector3 startingPos = k1.transform.position;
    Vector3 targetPos = k2.transform.position;
    Quaternion startingRot = k1.transform.rotation;
    Quaternion targetRot = k2.transform.rotation;
    float startingFView = k1.GetComponent<Camera>().fieldOfView;
    float targetFView = k2.GetComponent<Camera>().fieldOfView;
    
    // Hides PLAY in OnGUI until the loop below ends.
    globalne.actCamPotuje = true;
    globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000;

    while (t < 1.0f)
    {
      // The last step can push t past 1. Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp clamp t to
      // 1, so the camera ends exactly on the target pose.
      t += Time.deltaTime * (Time.timeScale / transitionDuration);

      globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
      globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
      globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);

      // Waits one frame before the next step.
      yield return 0;
    }
    
    globalne.actCamPotuje = false;

    globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;

    globalne.pnchZoomPrvi = true;
    
  }


  /// <summary>
  /// Shows the active language's legend and hides the other. If neither language flag is set,
  /// nothing changes. A legend that was not found is skipped.
  /// </summary>
  void pokaziPravoLegendo()
  {
    if (globalne.anglescina)
    {
      if (legendeEngO)
      {
        legendeEngO.SetActive(true);
      }
      if (legendeChnO)
      {
        legendeChnO.SetActive(false);
      }
    }
    else if (globalne.kitajscina)
    {
      if (legendeEngO)
      {
        legendeEngO.SetActive(false);
      }
      if (legendeChnO)
      {
        legendeChnO.SetActive(true);
      }
    }
  }


  /// <summary>
  /// Hides both legends in either language. If neither flag is set, nothing changes.
  /// </summary>
  void skrijPravoLegendo()
  {
    if (globalne.anglescina)
    {
      if (legendeEngO)
      {
        legendeEngO.SetActive(false);
      }
      if (legendeChnO)
      {
        legendeChnO.SetActive(false);
      }
    }
    else if (globalne.kitajscina)
    {
      if (legendeEngO)
      {
        legendeEngO.SetActive(false);
      }
      if (legendeChnO)
      {
        legendeChnO.SetActive(false);
      }
    }
  }


}
