/*
 * Drives a cochlea scene in which a slider peels away model layers one by one, a language-specific
 * set of legends can be shown or hidden, and clicking a certain legend object loads the next
 * scene. Start finds scene objects by name, picks the help text from the language flags in
 * globalne, and writes zoom limits, help text and the next scene name into globalne for other code
 * to read. It also aims the camera at the centre object. OnGUI then runs on every GUI event: it
 * raycasts on mouse events to note the clicked object, draws the info toggle button and the
 * slider, and sets renderer visibility from the rounded slider value. The kazemLegendo flag is
 * shared by the button, the legend helpers and the layer code, so legend labels are only updated
 * and clicked while legends are shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//
// membrIII.cs : 
// -morfing s sliderjem
//

public class membrIII : MonoBehaviour
{

    /// <summary>
    /// Texture drawn on the toggle button while legends are hidden; clicking it shows them again.
    /// </summary>
    public Texture gumbInfo;
    /// <summary>
    /// Texture drawn on the same button while legends are shown; clicking it hides them.
    /// </summary>
    public Texture gumbInfoClose;

    /// <summary>
    /// Starts true, so Start shows the legend group at once; it also decides whether OnGUI reacts
    /// to legend clicks and updates the legend label renderers.
    /// </summary>
    private bool kazemLegendo = true;

    /// <summary>
    /// While true, mouse raycasts in OnGUI do not change the selected object.
    /// </summary>
    private bool actCamPotuje = false;
    private Transform  legende;
    private Transform siji;
    private Transform objectHit;
    private Behaviour sij;
    private Event dogodek;

    /// <summary>
    /// Name of the last object hit by a mouse-event raycast. It persists across events, so once it
    /// holds "legMemIV" the next mouse event loads the scene.
    /// </summary>
    private string izbraniObj = string.Empty;

    private float hSliderValue = 0.0f;

    /// <summary>
    /// Slider position, kept between 0 and steviloObjektovPolza by GUI.HorizontalSlider.
    /// </summary>
    private float MorfValue = 0.0f;

    private int i = 0;

    /// <summary>
    /// Rounded slider position that selects one of the layer stages 0 to 6 in OnGUI.
    /// </summary>
    private int obn = 0;

    /// <summary>
    /// Upper end of the slider range, matching the top stage block 6. If it were 7, rounding could
    /// give 7, which matches no block, so the renderers would keep the state of the last stage that
    /// matched.
    /// </summary>
    private int steviloObjektovPolza = 6;

    // 2FingerZoom
    private Touch pinchzoomTouch;
    private Quaternion pinchzoomRot;
    private Vector3 pinchzoomPos;

    private float missimOsX;
    private float missimOsY;
    private float missimX;
    private float missimY;
    private bool missimdol = false;

    private GameObject cen0;
    private GameObject kam0Mov;
    private GameObject legendeEngO;
    private GameObject legendeChnO;

    // Opis v angleščini
    private string helpEngVsebina =
        "\n\nCochlea\n\n Cochlea consists of spiral tubes separated by membranes. Here are located the sense cells " +
        "which respond to the sound vibrations (the proximal parts are more sensitive to higher frequencies, while the distal parts respond more readily to lower frequencies. Cochlea contains three tubes running in parallel: scala vestibuli, scala media and scala tympani. Scala vestibuli and scala media are separated by the vestibular membrane (also called the Reissner´s membrane), while between scala media and and scala tympani there runs the basilar membrane, which plays an important role in the frequency coding.\n\n" +

        "\n\nOrgan of Corti\n\n" +

        "Here the vibrations of the basilar fibers are translated into the nerve activity. The actually sensory receptors are called " +
        "the hair cells because they have cilia at their terminal ends. When they bump into the tectorial membrane, the sensory cells get " +
        "excited and the nervous excitation is transmitted to the nerve endings of the cochlea nerves (auditory nerve fibers), " +
        "which innervate the sensory hair cells.";

    // Opis v kitajščini
    private string helpChnVsebina =
        "\n\n耳蜗\n\n 耳蜗由被膜隔开的螺旋管组成。 这里定位了响应声音振动的感应单元（近端部分对较高频率更敏感，" +
        "而远端部分更容易响应较低频率。 耳蜗包含三个平行运行的管：scala vestibuli，scala media和scala tympani。 " +
        "Scala vestibuli和Scala媒体被前庭膜（也称为Reissner膜）分隔，而Scala媒体和Scala鼓室之间则运行基底膜，后者在频率编码中起着重要作用。\n\n" +

        "\n\n科蒂的器官\n\n" +

        "在这里，基底纤维的振动被转化为神经活动。 实际的感觉受体被称为毛细胞，因为它们的末端有纤毛。 当它们撞击到覆膜上时，" +
        "感觉细胞被激发，并且神经激发被传递到支配感觉毛细胞的耳蜗神经（听觉神经纤维）的神经末梢。";

    /// <summary>
    /// Chosen in Start and published to globalne.helpVsebTren.
    /// </summary>
    private string helpVsebina = " ";




    void Start()
    {

        // Lookups use exact object names. A missing object is only logged, and the legend helpers
        // check for null before using it.
        legendeEngO = GameObject.Find("legendeEng_");
        if (legendeEngO == null) Debug.Log("Start(): legendeEng_ not found");

        legendeChnO = GameObject.Find("legendeChn_");
        if (legendeChnO == null) Debug.Log("Start(): legendeChn_ not found");

        // English is assigned first so it stays as the fallback when neither language flag is set.
        // Because anglescina is tested first, English also wins if both flags are true.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
        }
        else if (globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
        }

        // Shared settings for code elsewhere that handles pinch zoom and help. The next scene name
        // matches the scene this script itself loads on a legend click.
        globalne.pinchzoomMaxDist = 40f;
        globalne.pinchzoomMinDist = 2f;
        globalne.pinchSpeed = 0.8f;
        globalne.pinchRotSpeed = 0.03f;
        globalne.helpVsebTren = helpVsebina;
        globalne.naslednjaScenaIme = "membrIV";
        
        kam0Mov = GameObject.Find("kam0Mov");
        if (kam0Mov == null) Debug.Log("Start(): kam0Mov not found");
        // The shared centre and the local cen0 field are both looked up from the same "cen0"
        // object.
        globalne.centerTrenutni = GameObject.Find("cen0");
        if (globalne.centerTrenutni == null) Debug.Log("Start(): globalne.centerTrenutni not found");

        cen0 = GameObject.Find("cen0");
        if (cen0 == null) Debug.Log("Start(): cen0 not found");
        // The camera is turned to face the centre only when both objects were found.
        if (kam0Mov != null && cen0 != null) kam0Mov.transform.LookAt(cen0.transform);

        // Assumes kam0Mov carries a Camera component; GetComponent would return null otherwise.
        if (kam0Mov != null) kam0Mov.GetComponent<Camera>().enabled = true;

        // Since kazemLegendo starts true, the legend group that matches the current language is
        // switched on straight away.
        pokaziPravoLegendo();
    } //Start()



    void OnGUI()
    {

        // The ray uses the Camera on this script's own GameObject and goes through the current
        // mouse position.
        Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
        RaycastHit hit;

        if (kazemLegendo)
        {
            // Raycasts only on mouse events. A miss leaves izbraniObj unchanged, so the previous
            // selection still applies.
            if (!actCamPotuje && Event.current.isMouse && Physics.Raycast(ray, out hit))
            {
                objectHit = hit.transform;
                izbraniObj = objectHit.name;
            }
            // Only "legMemIV" has a case. The same mouse event that selects it also passes the
            // isMouse check below, so the scene loads in the same OnGUI call.
            switch (izbraniObj)
            {
                case "legMemIV":

                    dogodek = Event.current;
                    if (dogodek.isMouse)
                    {
                        SceneManager.LoadScene("membrIV");
                    }
                    break;
            }

            // The square button is right-aligned. For example, with width 1920, factor 1, side 64
            // and margin 10, x = 1920 − 74 = 1846.
            if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu),
                globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose))
            {
                // The flag is cleared before the groups are hidden, so the else branch draws the
                // show button from the next event on.
                kazemLegendo = false;
                skrijPravoLegendo();
            }
        }
        else
        {
            // Uses the same rectangle as the close button, so the icon appears to swap in place.
            if (GUI.Button(new Rect(Screen.width - globalne.gumbInfoXfaktor * (globalne.stranicaGumba + globalne.robobGumbu),
                globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))
            {
                kazemLegendo = true;
                pokaziPravoLegendo();
            }
        }

        // The slider's height reuses the button side length; its range is 0 to 6 with the current
        // count.
        MorfValue = GUI.HorizontalSlider(new Rect(globalne.hslAX, globalne.hslAY, globalne.hslAL, globalne.stranicaGumba), MorfValue,
            0.0f, (float)(steviloObjektovPolza));

        // Tells shared code that a bottom slider is on screen and that the lower screen limit
        // equals the slider width.
        globalne.SliderSpodajViden = true;
        globalne.ScreenYspMeja = globalne.SliderSirina;

        // Unity's Mathf.Round sends halves to the even integer. So 1.4 gives 1, 2.5 gives 2 and
        // 3.5 gives 4, and each stage takes about one slider unit.
        obn = (int)(Mathf.Round(MorfValue));
        // Stage 0 shows every layer. Each later stage hides one more, in a fixed order: outer
        // cochlea, scala vestibuli, scala media, outer and middle scala tympani, then the nerves.
        // Senzile stays visible at every stage, and the matching legend labels are hidden step by
        // step.
        if (obn == 0)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = true;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            // While legends are hidden, the label renderers keep their last state. They catch up
            // on the first GUI event after the legends are shown again.
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        }
        // Stage 1 drops only the outer cochlea mesh and its label.
        if (obn == 1)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = true;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        }
        // Stage 2 also drops the scala vestibuli mesh and label.
        if (obn == 2)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = true;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        }
        // Stage 3 also drops the scala media mesh and the label tested on this line.
        if (obn == 3)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = true;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = true;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        }
        // Stage 4 also drops the outer scala tympani part and one more label.
        if (obn == 4)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = true;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        }
        // Stage 5 also drops the middle scala tympani part and the tectorial label.
        if (obn == 5)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = false;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = true;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        }
        // Stage 6 leaves only the Senzile mesh and the hair cell label visible.
        if (obn == 6)
        {
            GameObject.Find("uho_cochlea4").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaVestMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Skin_scalaMediaMesh").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympOkrog").GetComponent<Renderer>().enabled = false;
            GameObject.Find("uho_scalaTympSred").GetComponent<Renderer>().enabled = false;
            GameObject.Find("zivci").GetComponent<Renderer>().enabled = false;
            GameObject.Find("Senzile").GetComponent<Renderer>().enabled = true;
            if (kazemLegendo)
            {
                GameObject.Find("cochlesZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaVestLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaTympLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("scalaMediaLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("audNerveLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("hairCellsLeg").GetComponent<Renderer>().enabled = true;
            }
        } 
    } //OnGUI()

    /// <summary>
    /// Empty; all per-frame work happens in OnGUI.
    /// </summary>
    void Update()
    {
    }


    /// <summary>
    /// Activates the legend group for the current language and deactivates the other one. If
    /// neither flag is set, nothing changes. Unity's bool conversion skips objects that are missing
    /// or destroyed.
    /// </summary>
    private void pokaziPravoLegendo()
    {
        if (globalne.anglescina)
        {
            if (legendeEngO) legendeEngO.SetActive(true);
            if (legendeChnO) legendeChnO.SetActive(false);
        }
        else if (globalne.kitajscina)
        {
            if (legendeEngO) legendeEngO.SetActive(false);
            if (legendeChnO) legendeChnO.SetActive(true);
        }
    }

    /// <summary>
    /// Both branches deactivate both groups. If neither language flag is set, this does nothing, so
    /// the legends would stay active.
    /// </summary>
    private void skrijPravoLegendo()
    {
        if (globalne.anglescina)
        {
            if (legendeEngO) legendeEngO.SetActive(false);
            if (legendeChnO) legendeChnO.SetActive(false);
        }
        else if (globalne.kitajscina)
        {
            if (legendeEngO) legendeEngO.SetActive(false);
            if (legendeChnO) legendeChnO.SetActive(false);
        }
    }

}//CLASS
