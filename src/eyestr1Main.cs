/*
 * Runs an interactive eye-model scene. Start looks up scene objects, picks help text and a legend
 * group from the language flags in globalne, aims kmrNo fixed cameras at their matching centre
 * objects, disables them, and places the shared moving camera globalne.kam0Mov at the first view.
 * OnGUI draws a play button that steps to the next view and starts a coroutine that flies kam0Mov
 * from the old view's camera to the new one. OnGUI also swings a blend-shape weight back and forth
 * on three meshes, and shows or hides eye parts and legends according to the current view index.
 * Finally it draws an info button that toggles the legends. The static globalne.actCamPotuje stays
 * true while a flight runs, and the play button is hidden for that time.
 */
using System.Collections;
using UnityEngine;

public class eyestr1Main : MonoBehaviour
{
    /// <summary>
    /// Texture for the button that advances to the next view.
    /// </summary>
    public Texture gumbPlay;
    /// <summary>
    /// The info button shows gumbInfoClose while legends are visible and gumbInfo while they are
    /// hidden.
    /// </summary>
    public Texture gumbInfo, gumbInfoClose;
    GameObject objektAnim0EnglgO, objektAnim0ChnlgO;
    GameObject legRetinaGroupO, legCorneaGroupO;
    Transform legTr;
    /// <summary>
    /// actCamNo is the index of the current view and cycles through 0..kmrNo-1. kmrNo = 4 means
    /// only the first four entries of the name and object arrays are used.
    /// </summary>
    private int actCamNo = 0, kmrNo = 4;
    float fotanimdol;
    Behaviour sijOkrog;
    ParticleSystem ach1, glut1, glut2, glut3;
    GameObject lecaMorphObj, irisMorphObj, suspLigamentVarObj;
    SkinnedMeshRenderer lecaSmr, irisSmr, suspLigamentSmr;
    /// <summary>
    /// Blend-shape weight, kept between 0 and 100 by the bounce logic in OnGUI.
    /// </summary>
    float lecaSliderPos;
    /// <summary>
    /// Names passed to GameObject.Find in Start. Entry j of kmrIme is paired with entry j of
    /// ctrIme, so the camera at index j is aimed at centre j.
    /// </summary>
    string[] kmrIme = new string[] { "kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9", "kam10",
                                     "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"};
    string[] ctrIme = new string[] { "cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9", "cen10",
                                     "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"};
    /// <summary>
    /// Only indices 0..kmrNo-1 are filled, in Start. Every index used here must also be valid for
    /// the 20-entry name arrays.
    /// </summary>
    GameObject[] kmrObj = new GameObject[34];
    GameObject[] ctrObj = new GameObject[34];
    string LegendaKoncnica = string.Empty;
    //sence anim0
    string[] helpEngVsebina = new string[]
    {
        "The outer layer of our eye is white layer of connective tissue, called the  "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "h4", "h5", "h6", "h7"
    };
    /// <summary>
    /// Same layout as the English array, so the same view index selects matching text in either
    /// language.
    /// </summary>
    string[] helpChnVsebina = new string[]
    {
        "我们眼睛的外层是结缔组织的白色层，称为巩膜。被称为脉络膜的下一层被着色并包围着称为视网膜的眼睛的光敏层。在眼巩膜的前部变成透明角膜 - 这里光线进入眼睛。\n眼睛晶状体和睫状体将眼睛分成两个隔间。第一个位于角膜和晶状体之间。它充满了房水。眼睛的主腔（视网膜）充满玻璃体液。",
        "我们眼睛的外层是结缔组织的白色层，称为巩膜。被称为脉络膜的下一层被着色并包围着称为视网膜的眼睛的光敏层。在眼巩膜的前部变成透明角膜 - 这里光线进入眼睛。\n眼睛晶状体和睫状体将眼睛分成两个隔间。第一个位于角膜和晶状体之间。它充满了房水。眼睛的主腔（视网膜）充满玻璃体液。",
        "我们眼睛的外层是结缔组织的白色层，称为巩膜。被称为脉络膜的下一层被着色并包围着称为视网膜的眼睛的光敏层。在眼巩膜的前部变成透明角膜 - 这里光线进入眼睛。\n眼睛晶状体和睫状体将眼睛分成两个隔间。第一个位于角膜和晶状体之间。它充满了房水。眼睛的主腔（视网膜）充满玻璃体液。",
        "我们眼睛的外层是结缔组织的白色层，称为巩膜。被称为脉络膜的下一层被着色并包围着称为视网膜的眼睛的光敏层。在眼巩膜的前部变成透明角膜 - 这里光线进入眼睛。\n眼睛晶状体和睫状体将眼睛分成两个隔间。第一个位于角膜和晶状体之间。它充满了房水。眼睛的主腔（视网膜）充满玻璃体液。",
        "h4", "h5", "h6", "h7"
    };
    /// <summary>
    /// The array actually read at runtime. Start replaces it with one of the language arrays, and
    /// it is indexed by actCamNo, so it needs at least kmrNo entries.
    /// </summary>
    string[] helpVsebina = new string[]
    {
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "The outer layer of our eye is white layer of connective tissue, called the "+globalne.polKrep+"sclera"+globalne.polKrep+". The next layer, called "+globalne.polKrep+"choroid"+globalne.polKrep+@" is pigmented and encloses the photosensitive layer of the eye called the retina. At the front part of the eye sclera becomes the transparent cornea - here light enters into the eye.
The eye lens and the ciliary body divide the eye into two compartments. The first lies between the cornea and the lens. It is filled with the "+globalne.polKrep+"aqueous humor"+globalne.polKrep+".  The main cavity of the eye (with the retina) is filled with the "+globalne.polKrep+"vitreous humor"+globalne.polKrep+".",
        "h4", "h5", "h6", "h7"
    };

    string legendeGroupIme = "legende_";
    /// <summary>
    /// Whether legends are shown. The info button toggles it, and the per-view visibility block in
    /// OnGUI reads it.
    /// </summary>
    bool kazemLegendo = true;
    /// <summary>
    /// Seconds one camera flight takes at Time.timeScale 1.
    /// </summary>
    float transitionDuration = 2.5f;
    /// <summary>
    /// Far clip plane restored on the moving camera when a flight ends.
    /// </summary>
    float kameraFarClipPlane = 1000f;
    /// <summary>
    /// Turns the continuous blend-shape oscillation in OnGUI on or off.
    /// </summary>
    bool LecaNearAdapt = true;
    /// <summary>
    /// Weight units per second. The sign flips at each bound, so a full 0→100 sweep takes 100 / 30
    /// ≈ 3.3 s.
    /// </summary>
    float lecaSliderPosKorak = 30f;

    /// <summary>
    /// The object lookups must come before pokaziPravoLegendo, which toggles the two legend groups
    /// found here.
    /// </summary>
    void Start()
    {
        objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
        if (objektAnim0EnglgO == null) Debug.Log("Start(): objektAnim0Englg not found");
        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
        if (objektAnim0ChnlgO == null) Debug.Log("Start(): objektAnim0Chnlg not found");
        legRetinaGroupO = GameObject.Find("legRetinaGroup");
        if (legRetinaGroupO == null) Debug.Log("Start(): legRetinaGroup not found");
        legCorneaGroupO = GameObject.Find("legCorneaGroup");
        if (legCorneaGroupO == null) Debug.Log("Start(): legCorneaGroup not found");

        // English is the default when neither language flag is set. If both are set, the English
        // branch wins because it is tested first.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
            globalne.aslObjektIme = "objektAnim0";
            globalne.naslednjaScAnimIme = "objektAnim0"; //Ime objekta za animacijo - global se prenasa med scenami
            legendeGroupIme = "objektAnim0Englg";
        }
        else if(globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
            legendeGroupIme = "objektAnim0Chnlg";
        }
        // Activates the legend group for the chosen language. If neither flag is set, both groups
        // keep their scene state.
        pokaziPravoLegendo();
        // Stores this scene's pinch-zoom limits and speeds in the shared globalne fields.
        globalne.pinchzoomMaxDist = 20;
        globalne.pinchzoomMinDist = 1f;
        globalne.pinchSpeed = 0.77f;
        globalne.pinchRotSpeed = 0.03f;
        // Starts the shared help text at the entry for view 0, matching actCamNo = 0.
        globalne.helpVsebTren = helpVsebina[0];
        globalne.naslednjaScenaIme = "eyeNearFarAdapt";
        globalne.naslednjaScAnimIme = "objektAnim0";
    

        // For each used view, finds the centre and camera objects, turns the camera toward its
        // centre, and disables it. After this the cameras serve only as pose and field-of-view
        // markers for kam0Mov.
        for (int j = 0; j < kmrNo; j++)
        {
            ctrObj[j] = GameObject.Find(ctrIme[j]);
            if (ctrObj[j] == null)
            {
                print(j + "-ti center not found:" + ctrIme[j]);
            }
            kmrObj[j] = GameObject.Find(kmrIme[j]);
            if (kmrObj[j] == null)
            {
                print(j + "-ta kamera not found:" + kmrIme[j]);
            }
            kmrObj[j].transform.LookAt(ctrObj[j].transform);
            kmrObj[j].GetComponent<Camera>().enabled = false;
        }
        // Copies view 0's position, rotation and field of view onto the moving camera and enables
        // it, so the scene opens at the first view.
        globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
        globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
        globalne.kam0Mov.GetComponent<Camera>().enabled=true;
        globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj[0].GetComponent<Camera>().fieldOfView;
        globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);

        print(globalne.centerTrenutni+"actCam0="+actCamNo);
        // The three skinned mesh renderers are fetched once here because OnGUI writes their
        // blend-shape weights on every repaint.
        lecaMorphObj = GameObject.Find("lecaMorph");
        if (lecaMorphObj == null) Debug.Log("Start(): lecaMorph  not found");
        lecaSmr = lecaMorphObj.GetComponent<SkinnedMeshRenderer>();
        suspLigamentVarObj = GameObject.Find("suspLigamentVar");
        if (suspLigamentVarObj == null) Debug.Log("Start(): suspLigamentVar  not found");
        suspLigamentSmr = suspLigamentVarObj.GetComponent<SkinnedMeshRenderer>();
        irisMorphObj = GameObject.Find("IrisVar");
        if (irisMorphObj == null) Debug.Log("Start(): IrisVar  not found");
        irisSmr = irisMorphObj.GetComponent<SkinnedMeshRenderer>();
    }

    /// <summary>
    /// Unity may call OnGUI several times per frame, once per GUI event. Button clicks are handled
    /// in whichever event they occur, while time-based work is gated to Repaint below.
    /// </summary>
    void OnGUI()
    {
        // Hiding the play button during a flight keeps two Transition coroutines from driving
        // kam0Mov at once.
        if (!globalne.actCamPotuje)
        {
            // The button sits right-aligned at x = Screen.width − factor·(side + margin). For
            // example, width 1000, factor 1, side 80 and margin 10 give x = 910, with an 80×80
            // square at y = robNadGumbom.
            if (GUI.Button(new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
                                globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
            {
                IzbiraKamereInCentra();
            }
        }
        // Limiting this to the Repaint event advances the weight once per frame instead of once
        // per GUI event.
        if (LecaNearAdapt && Event.current.type == EventType.Repaint)
        {
            // For example, at deltaTime 0.02 and step 30, the weight grows by 0.6 per frame.
            lecaSliderPos += lecaSliderPosKorak * Time.deltaTime;
            // Clamps and reverses direction. For example, 99.8 + 0.6 = 100.4 is clamped to 100 and
            // the step becomes −30, so the weight then falls toward 0.
            if (lecaSliderPos > 100)
            {
                lecaSliderPos = 100;
                lecaSliderPosKorak *= (-1f);
            }
            if (lecaSliderPos < 0)
            {
                lecaSliderPos = 0;
                lecaSliderPosKorak *= (-1f);
            }
            // Writing the same value to blend shape 0 of all three meshes keeps their morphs in
            // step.
            lecaSmr.SetBlendShapeWeight(0, lecaSliderPos);
            suspLigamentSmr.SetBlendShapeWeight(0, lecaSliderPos);
            irisSmr.SetBlendShapeWeight(0, lecaSliderPos);
        }

            // View 0 shows every eye part, and shows both legend groups if kazemLegendo is set.
            // Renderers are switched instead of deactivating the objects, because GameObject.Find
            // does not return inactive objects and these lookups repeat on every OnGUI call.
            if (actCamNo == 0)
            {
                legRetinaGroupO.SetActive(kazemLegendo);
                GameObject.Find("ChoroidVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("arterija").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("RetinaVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("ScleraVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("vena").transform.GetComponent<Renderer>().enabled = true;

                legCorneaGroupO.SetActive(kazemLegendo);
                GameObject.Find("cornea").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("IrisVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("lecaMorph").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("suspLigamentVar").transform.GetComponent<Renderer>().enabled = true;
            }
            // View 1 hides the outer layers and their legend, leaving the front structures
            // visible.
            if (actCamNo == 1)
            {
                legRetinaGroupO.SetActive(false);
                GameObject.Find("ChoroidVar").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("arterija").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("RetinaVar").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("ScleraVar").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("vena").transform.GetComponent<Renderer>().enabled = false;

                legCorneaGroupO.SetActive(kazemLegendo);
                GameObject.Find("cornea").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("IrisVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("lecaMorph").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("suspLigamentVar").transform.GetComponent<Renderer>().enabled = true;
            }
            // Views 2 and 3 are the reverse of view 1: outer layers visible, front structures and
            // their legend hidden. actCamNo changes when the play button is clicked, so the switch
            // happens at the start of a flight, not at its end.
            if (actCamNo == 2 || actCamNo == 3)
            {
                legRetinaGroupO.SetActive(kazemLegendo);
                GameObject.Find("ChoroidVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("arterija").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("RetinaVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("ScleraVar").transform.GetComponent<Renderer>().enabled = true;
                GameObject.Find("vena").transform.GetComponent<Renderer>().enabled = true;

                legCorneaGroupO.SetActive(false);
                GameObject.Find("cornea").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("IrisVar").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("lecaMorph").transform.GetComponent<Renderer>().enabled = false;
                GameObject.Find("suspLigamentVar").transform.GetComponent<Renderer>().enabled = false;
            }
        if (kazemLegendo)
        {
            if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
                                        globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose))
            {
                // Hides both legend groups at once. The per-view block then keeps them hidden,
                // because it passes kazemLegendo or false.
                kazemLegendo = false;
                if (legRetinaGroupO)
                {
                    legRetinaGroupO.SetActive(false);
                }
                if (legCorneaGroupO)
                {
                    legCorneaGroupO.SetActive(false);
                }
            }
        }
        else
        {
            if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
                                        globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))
            {
                // Shows both groups at once. The per-view block ran earlier in this same call, so
                // the group that does not fit the current view is hidden again on the next OnGUI
                // call.
                kazemLegendo = true;
                if (legRetinaGroupO)
                {
                    legRetinaGroupO.SetActive(true);
                }
                if (legCorneaGroupO)
                {
                    legCorneaGroupO.SetActive(true);
                }
            }
        }
    } // onGUI

    void Update()
    {
    }
    /// <summary>
    /// Advances the view cyclically (0→1→2→3→0 with kmrNo 4). It updates the current centre and
    /// help text right away, then starts the flight. For example, at actCamNo 3 it wraps to 0 and
    /// flies from kmrObj[3] to kmrObj[0].
    /// </summary>
    void IzbiraKamereInCentra()
    {
        if (actCamNo == (kmrNo-1))
        {
            globalne.centerTrenutni = ctrObj[0];
            globalne.helpVsebTren = helpVsebina[0];
            print(globalne.centerTrenutni+"actCamNoZadnja="+actCamNo);
            StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[0]));
            actCamNo = 0;
        }
        else
        {
            actCamNo++;
            globalne.centerTrenutni = ctrObj[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            print(globalne.centerTrenutni+"else actCamNo="+actCamNo);
            StartCoroutine(Transition(kmrObj[actCamNo-1], kmrObj[actCamNo]));
        }
    }

    /// <summary>
    /// Moves kam0Mov from k1's pose and field of view to k2's over transitionDuration. The start
    /// values are read from k1, not from the moving camera's current pose.
    /// </summary>
    IEnumerator Transition(GameObject k1, GameObject k2)
    {
        float t = 0.0f;
        Vector3 startingPos = k1.transform.position;
        Vector3 targetPos = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot = k2.transform.rotation;
        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView = k2.GetComponent<Camera>().fieldOfView;


        // Set before the first frame of movement, so the play button disappears on the next OnGUI
        // call.
        globalne.actCamPotuje = true;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000f;

        while (t < 1.0f)
        {
            // With timeScale 1 and duration 2.5, t rises by deltaTime / 2.5, about 150 frames at
            // 60 fps. When timeScale is 0, t stays put and the loop keeps yielding until time
            // resumes.
            t += Time.deltaTime * (Time.timeScale / transitionDuration);

            // t can overshoot 1 on the last frame. Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp
            // clamp t to [0, 1], so the camera ends exactly on k2's pose.
            globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);

            // Waits one frame between interpolation steps.
            yield return 0;
        }

        // Clears the flag so the play button returns, restores the far clip plane, and sets
        // globalne.pnchZoomPrvi once the camera has arrived.
        globalne.actCamPotuje = false;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
        globalne.pnchZoomPrvi = true;
    }



    /// <summary>
    /// Activates the legend group for the selected language and deactivates the other. Missing
    /// groups are skipped, and English takes priority over Chinese.
    /// </summary>
    void pokaziPravoLegendo()
    {
        if (globalne.anglescina)
        {
            if (objektAnim0EnglgO)
            {
                objektAnim0EnglgO.SetActive(true);
            }
            if (objektAnim0ChnlgO)
            {
                objektAnim0ChnlgO.SetActive(false);
            }
        }
        else if (globalne.kitajscina)
        {
            if (objektAnim0EnglgO)
            {
                objektAnim0EnglgO.SetActive(false);
            }
            if (objektAnim0ChnlgO)
            {
                objektAnim0ChnlgO.SetActive(true);
            }
        }
    }

}
