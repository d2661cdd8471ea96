/*
 * Steps a shared moving camera around a loop of fixed viewpoints and hides scene parts as it goes.
 * Start picks the help text and legend for the chosen language, writes scene settings into the
 * static globalne fields, and finds each viewpoint camera and its center by name. Each Play press
 * in OnGUI calls IzbiraKamereInCentra, which advances actCamNo and starts the Transition coroutine
 * that blends globalne.kam0Mov to the next viewpoint. While globalne.actCamPotuje is true the
 * button is gone and Update waits. After the move, Update hides the parts for the new viewpoint,
 * or shows them all again at viewpoint 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlantLeafStrMain : MonoBehaviour {

    public Texture gumbPlay; 
    private GameObject objektAnim0EnglgO;
    private GameObject objektAnim0ChnlgO;
    private float kamPrejFoV;
    /// <summary>
    /// Current viewpoint index, from 0 to kmrNo; it changes only in IzbiraKamereInCentra and also
    /// picks the skritiObj flag that Update checks.
    /// </summary>
    private int actCamNo;
    private GameObject animObj;
    /// <summary>
    /// Highest viewpoint index in use, so the four pairs kam0/cen0 to kam3/cen3 are loaded and the
    /// loop wraps from 3 back to 0; array slots above it stay unfilled.
    /// </summary>
    private int kmrNo = 3;
    private string LegendaKoncnica = string.Empty;

    private string helpEngVsebina = "A plant leaf leaf is composed of many layers that lie between two layers of tough skin cells (called the epidermis). The epidermis also secretes a waxy substance called the cuticle. Among the epidermal cells are pairs of sausage-shaped guard cells. Each pair of guard cells forms a pore (called stoma; the plural is stomata). Gases enter and exit the leaf through the stomata. Most photosynthesis occurs in elongated cells called the palisade mesophyll. Gas exchange occurs in the air spaces between the oddly-shaped cells of the spongy mesophyll. Veins support the leaf and are filled with vessels that transport food, water, and minerals to the plant.";

    private string helpChnVsebina = "植物叶片叶由许多层组成，位于两层坚韧的皮肤细胞（称为表皮）之间。表皮还分泌称为角质层的蜡状物质。表皮细胞中有一对香肠形的保卫细胞。每对保卫细胞形成一个孔（称为造口;复数是气孔）。气体通过气孔进入和退出叶片。大多数光合作用发生在称为栅栏叶肉的细长细胞中。气体交换发生在海绵状叶肉的奇形细胞之间的空隙中。静脉支撑叶片，并充满运输食物，水和矿物质的工具。";

    private string helpVsebina = "A plant leaf leaf is composed of many layers that lie between two layers of tough skin cells (called the epidermis). The epidermis also secretes a waxy substance called the cuticle. Among the epidermal cells are pairs of sausage-shaped guard cells. Each pair of guard cells forms a pore (called stoma; the plural is stomata). Gases enter and exit the leaf through the stomata. Most photosynthesis occurs in elongated cells called the palisade mesophyll. Gas exchange occurs in the air spaces between the oddly-shaped cells of the spongy mesophyll. Veins support the leaf and are filled with vessels that transport food, water, and minerals to the plant.";

    private string[] kmrIme = {"kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9", "kam10",
        "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"
    };

    private string[] ctrIme = {"cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9", "cen10",
        "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"
    };

    private GameObject[] kmrObj = new GameObject[34];
    private GameObject[] ctrObj = new GameObject[34];
    /// <summary>
    /// One flag per viewpoint, set once Update has run that viewpoint's hide step, so the Find
    /// calls and renderer changes happen once per arrival and not every frame.
    /// </summary>
    private bool[] skritiObj = new bool[34];
    /// <summary>
    /// Seconds per move at time scale 1: at 60 fps t grows by about 0.0067 per frame and reaches 1
    /// after about 150 frames.
    /// </summary>
    private float transitionDuration = 2.5f;
    private float kameraFarClipPlane = 1000f;

    // Use this for initialization
    void Start () {

        objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
        if (objektAnim0EnglgO == null) Debug.Log("Start(): objektAnim0Englg not found");

        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
        if (objektAnim0ChnlgO == null) Debug.Log("Start(): objektAnim0Chnlg not found");

        // English is the fallback when neither language flag is set; only the English branch also
        // writes the two object names into globalne.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
            LegendaKoncnica = "Englg";
            globalne.aslObjektIme = "objektAnim0";
            globalne.naslednjaScAnimIme = "objektAnim0";
        }
        else
        if (globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
            LegendaKoncnica = "Chnlg";
        }

        pokaziPravoLegendo();

        // The static globalne fields keep these values across scene loads: the up-level scene,
        // pinch zoom limits and speeds, the help text and the next scene.
        globalne.ZgornjiLevelIme = "startFotos";
        globalne.pinchzoomMaxDist = 15; globalne.pinchzoomMinDist = 0.1f;
        globalne.pinchSpeed = 0.8f; globalne.pinchRotSpeed = 0.5f;
        globalne.helpVsebTren = helpVsebina;
        globalne.naslednjaScenaIme = "photosystemIIanimVse";

        // For i from 0 to kmrNo inclusive, each camera is aimed at its center and disabled,
        // because Transition only reads their pose and field of view and moves globalne.kam0Mov
        // instead.
        for (int i = 0; i <= kmrNo; i++)
        {
            ctrObj[i] = GameObject.Find(ctrIme[i]);
            if (ctrObj[i] == null) Debug.Log("" + i + "-ti center not found:" + ctrIme[i]);

            kmrObj[i] = GameObject.Find(kmrIme[i]);
            if (kmrObj[i] == null) Debug.Log("" + i + "-ta kamera not found:" + kmrIme[i]);

            kmrObj[i].transform.LookAt(ctrObj[i].transform);
            kmrObj[i].GetComponent<Camera>().enabled = false;
        }


        // Starts at cen0 to match actCamNo 0.
        globalne.centerTrenutni = GameObject.Find("cen0");
        if (globalne.centerTrenutni==null) Debug.Log("Start(): globalne.centerTrenutni not found");
      
    }

    // Update is called once per frame
    void Update () {
        // Transition raises actCamPotuje before actCamNo is increased, so this test holds back the
        // new viewpoint's step until the camera has arrived.
        if (!globalne.actCamPotuje && !skritiObj[actCamNo])
        {
            switch (actCamNo)
            {
                // Cases 1 to 3 turn off the renderer of the matching skrij object and of its
                // direct children, not deeper ones; earlier groups stay off, so at viewpoint 3 all
                // three are hidden.
                case 1:
                    animObj = GameObject.Find("skrij1");
                    if (animObj)
                    {
                        if (animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = false;

                        foreach (Transform child in animObj.transform)
                        {
                            if (child.GetComponent<Renderer>()) child.GetComponent<Renderer>().enabled = false;
                        }
                    }
                    skritiObj[actCamNo] = true;
                    break;
                case 2:
                    animObj = GameObject.Find("skrij2");
                    if (animObj)
                    {
                        if (animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = false;

                        foreach (Transform child in animObj.transform)
                        {
                            if (child.GetComponent<Renderer>()) child.GetComponent<Renderer>().enabled = false;
                        }
                    }
                    skritiObj[actCamNo] = true;
                    break;
                case 3:
                    animObj = GameObject.Find("skrij3");
                    if (animObj)
                    {
                        if (animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = false;

                        foreach (Transform child in animObj.transform)
                        {
                            if (child.GetComponent<Renderer>()) child.GetComponent<Renderer>().enabled = false;
                        }
                    }
                    skritiObj[actCamNo] = true;
                    break;
                case 0:
                    animObj = GameObject.Find("skrij3");
                    if (animObj)
                    {
                        if (animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = true;

                        foreach (Transform child in animObj.transform)
                        {
                            if (child.GetComponent<Renderer>()) child.GetComponent<Renderer>().enabled = true;
                        }
                    }

                    animObj = GameObject.Find("skrij2");
                    if (animObj)
                    {
                        if (animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = true;

                        foreach (Transform child in animObj.transform)
                        {
                            if (child.GetComponent<Renderer>()) child.GetComponent<Renderer>().enabled = true;
                        }
                    }

                    animObj = GameObject.Find("skrij1");
                    if (animObj)
                    {
                        if (animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = true;

                        foreach (Transform child in animObj.transform)
                        {
                            if (child.GetComponent<Renderer>()) child.GetComponent<Renderer>().enabled = true;
                        }
                    }

                    // Clearing every flag lets the next lap hide the groups again; since
                    // skritiObj[0] is cleared too, this case repeats every frame while viewpoint 0
                    // is current.
                    for (int i= 0; i <= kmrNo; i++) { skritiObj[i] = false; }
                    break;
            }
        }
    }

    /// <summary>
    /// The square Play button of side stranicaGumba is inset from the right and bottom edges by
    /// gumbPlayXfaktor * (stranicaGumba + 3 * robobGumbu); for example side 60, margin 5 and factor
    /// 1 give x = Screen.width - 75. It is not drawn during a move, so a second Transition cannot
    /// start.
    /// </summary>
    void OnGUI()
    {
        // Prikaz gumba Play
        if (!globalne.actCamPotuje && GUI.Button(new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + 3 * globalne.robobGumbu), Screen.height - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + 3 * globalne.robobGumbu), globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
        {
            print("OnGUI,actCamNo=" + actCamNo);

            // actCamNo still holds the viewpoint being left, so tilakoidePrerez is hidden only on
            // the move from 1 to 2 and shown on every other move; its children are not touched.
            if (actCamNo == 1)
            {
                animObj = GameObject.Find("tilakoidePrerez");
                if (animObj && animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = false;
            }
            else
            {
                animObj = GameObject.Find("tilakoidePrerez");
                if (animObj && animObj.GetComponent<Renderer>()) animObj.GetComponent<Renderer>().enabled = true;
            }

            IzbiraKamereInCentra();
        }
    }

    /// <summary>
    /// Sets the next center, starts the move and advances actCamNo, wrapping after kmrNo: with
    /// kmrNo 3, presses go 0 to 1, 1 to 2, 2 to 3 and 3 to 0.
    /// </summary>
    void IzbiraKamereInCentra()
    {
        if (actCamNo == 0)
        {
            globalne.centerTrenutni = ctrObj[actCamNo + 1];
            StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[actCamNo + 1]));
            actCamNo++;
            if (actCamNo > kmrNo) actCamNo = 0;
        }
        else
        if (actCamNo == kmrNo)
        {
            globalne.centerTrenutni = ctrObj[0];
            StartCoroutine(Transition(kmrObj[kmrNo], kmrObj[0]));
            actCamNo = 0;
        }
        else
        {
            globalne.centerTrenutni = ctrObj[actCamNo + 1];
            StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[actCamNo + 1]));
            actCamNo++;
        }

    }

    /// <summary>
    /// Moves globalne.kam0Mov, not k1 or k2, from k1's position, rotation and field of view to
    /// k2's, reading both poses once at the start; actCamPotuje is raised before the first yield,
    /// so it is already true when StartCoroutine returns.
    /// </summary>
    IEnumerator Transition(GameObject k1, GameObject k2)
    {
        float t = 0f;
        Vector3 startingPos = k1.transform.position;
        Vector3 targetPos = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot = k2.transform.rotation;

        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView = k2.GetComponent<Camera>().fieldOfView;

        globalne.actCamPotuje = true;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;

        while (t < 1f)
        {
            // The last step can push t past 1, but Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp
            // clamp t, so the camera lands exactly on k2's pose.
            t += Time.deltaTime * (Time.timeScale / transitionDuration);

            globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
            yield return 0;
        }
        // Lowering the flag brings back the Play button and lets Update run the new viewpoint's
        // step; pnchZoomPrvi is raised after every finished move.
        globalne.actCamPotuje = false;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;

        globalne.pnchZoomPrvi = true;

        yield break;
    }


    /// <summary>
    /// Activates the legend for the chosen language and deactivates the other, skipping any that
    /// Start could not find; with neither flag set nothing changes, and English wins if both are
    /// set.
    /// </summary>
    void pokaziPravoLegendo()
    {
        if (globalne.anglescina)
        {
            if (objektAnim0EnglgO) objektAnim0EnglgO.SetActive(true);
            if (objektAnim0ChnlgO) objektAnim0ChnlgO.SetActive(false);
        }
        else
        if (globalne.kitajscina)
        {
            if (objektAnim0EnglgO) objektAnim0EnglgO.SetActive(false);
            if (objektAnim0ChnlgO) objektAnim0ChnlgO.SetActive(true);
        }

    }


}// end of class
