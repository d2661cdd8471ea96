/*
 * Drives a guided tour through five preset viewpoints of an animated scene, with one moving camera
 * (globalne.kam0Mov) doing all the rendering. Start picks help text and legend objects for the
 * active language, and writes navigation and pinch-zoom settings into the shared globalne state.
 * It then finds the named camera and centre objects, aims each preset camera at its centre,
 * disables them, and places the moving camera on viewpoint 0. Each press of the on-screen Play
 * button advances actCamNo cyclically and starts the Transition coroutine. That coroutine blends
 * the moving camera's position, rotation and field of view between two presets. While it runs,
 * globalne.actCamPotuje is true, which hides the button so no second transition can start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class rhodopsinMain : MonoBehaviour
{
    /// <summary>
    /// Texture drawn on the single GUI button in OnGUI; pressing it advances to the next viewpoint.
    /// </summary>
    public Texture gumbPlay;
    public Texture gumbInfo;
    public Texture gumbInfoClose;
    private GameObject objektAnim0EnglgO;
    private GameObject objektAnim0ChnlgO;
    private Transform legTr;
    /// <summary>
    /// Index of the viewpoint the moving camera currently shows or is travelling to; starts at 0
    /// and stays in the range 0 to kmrNo - 1 because IzbiraKamereInCentra wraps it.
    /// </summary>
    private int actCamNo;
    private float fotanimdol;
    private Behaviour sijOkrog;
    private ParticleSystem ach1;
    private ParticleSystem glut1;
    private ParticleSystem glut2;
    private ParticleSystem glut3;
    /// <summary>
    /// Number of viewpoints actually used. Only indexes 0 to kmrNo - 1 of the name and object
    /// arrays are read, and each index is also used into helpVsebina, so that array needs at least
    /// kmrNo entries.
    /// </summary>
    private int kmrNo = 5;
    /// <summary>
    /// Scene object names looked up by index in Start, so kmrIme[c] and ctrIme[c] form the
    /// camera/centre pair for viewpoint c.
    /// </summary>
    private string[] kmrIme = new string[20] {"kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9"
        , "kam10", "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"};
    private string[] ctrIme = new string[20] {"cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9"
        , "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"};
    /// <summary>
    /// Filled in Start for indexes below kmrNo; the remaining slots stay null.
    /// </summary>
    private GameObject[] kmrObj = new GameObject[34];
    private GameObject[] ctrObj = new GameObject[34];
    private string LegendaKoncnica = string.Empty;

    /// <summary>
    /// One help text per viewpoint, indexed by actCamNo. This array has six entries and the English
    /// one has five; with kmrNo at 5, only indexes 0 to 4 are read.
    /// </summary>
    string[] helpChnVsebina =
        {"光感受的分子机制不是微不足道的。它发生在感官细胞的膜内陷中，其中光敏色素（例如视紫红质）位于细胞膜中。视紫红质含有视黄醛的小分子，它是维生素A的衍生物。在黑暗中，视网膜被“击倒” - 我们说它是顺式。当被照亮时，它会变成其全反式形式，并且这引起大的视紫红质分子的形状向其活性形式的变化。活性视紫红质激活称为转导蛋白的G蛋白。 Transducin激活酶磷酸二酯酶。活化的磷酸二酯酶分离附着于钠通道内部位点的cGMP。在此过程中，cGMP水解成GMP。钠通道上没有cGMP会引起钠通道的关闭，从而增加膜电位。感觉细胞处于休息状态，钠通道打开，因此在-40mV时去极化。当光线进入时，膜电位增加到-70mV，从而减少甚至停止从感觉细胞终端突触释放谷氨酸盐递质。",
        "光感受的分子机制不是微不足道的。它发生在感官细胞的膜内陷中，其中光敏色素（例如视紫红质）位于细胞膜中。视紫红质含有视黄醛的小分子，它是维生素A的衍生物。在黑暗中，视网膜被“击倒” - 我们说它是顺式。当被照亮时，它会变成其全反式形式，并且这引起大的视紫红质分子的形状向其活性形式的变化。活性视紫红质激活称为转导蛋白的G蛋白。 Transducin激活酶磷酸二酯酶。活化的磷酸二酯酶分离附着于钠通道内部位点的cGMP。在此过程中，cGMP水解成GMP。钠通道上没有cGMP会引起钠通道的关闭，从而增加膜电位。感觉细胞处于休息状态，钠通道打开，因此在-40mV时去极化。当光线进入时，膜电位增加到-70mV，从而减少甚至停止从感觉细胞终端突触释放谷氨酸盐递质。",
        "光感受的分子机制不是微不足道的。它发生在感官细胞的膜内陷中，其中光敏色素（例如视紫红质）位于细胞膜中。视紫红质含有视黄醛的小分子，它是维生素A的衍生物。在黑暗中，视网膜被“击倒” - 我们说它是顺式。当被照亮时，它会变成其全反式形式，并且这引起大的视紫红质分子的形状向其活性形式的变化。活性视紫红质激活称为转导蛋白的G蛋白。 Transducin激活酶磷酸二酯酶。活化的磷酸二酯酶分离附着于钠通道内部位点的cGMP。在此过程中，cGMP水解成GMP。钠通道上没有cGMP会引起钠通道的关闭，从而增加膜电位。感觉细胞处于休息状态，钠通道打开，因此在-40mV时去极化。当光线进入时，膜电位增加到-70mV，从而减少甚至停止从感觉细胞终端突触释放谷氨酸盐递质。",
        "光感受的分子机制不是微不足道的。它发生在感官细胞的膜内陷中，其中光敏色素（例如视紫红质）位于细胞膜中。视紫红质含有视黄醛的小分子，它是维生素A的衍生物。在黑暗中，视网膜被“击倒” - 我们说它是顺式。当被照亮时，它会变成其全反式形式，并且这引起大的视紫红质分子的形状向其活性形式的变化。活性视紫红质激活称为转导蛋白的G蛋白。 Transducin激活酶磷酸二酯酶。活化的磷酸二酯酶分离附着于钠通道内部位点的cGMP。在此过程中，cGMP水解成GMP。钠通道上没有cGMP会引起钠通道的关闭，从而增加膜电位。感觉细胞处于休息状态，钠通道打开，因此在-40mV时去极化。当光线进入时，膜电位增加到-70mV，从而减少甚至停止从感觉细胞终端突触释放谷氨酸盐递质。",
        "光感受的分子机制不是微不足道的。它发生在感官细胞的膜内陷中，其中光敏色素（例如视紫红质）位于细胞膜中。视紫红质含有视黄醛的小分子，它是维生素A的衍生物。在黑暗中，视网膜被“击倒” - 我们说它是顺式。当被照亮时，它会变成其全反式形式，并且这引起大的视紫红质分子的形状向其活性形式的变化。活性视紫红质激活称为转导蛋白的G蛋白。 Transducin激活酶磷酸二酯酶。活化的磷酸二酯酶分离附着于钠通道内部位点的cGMP。在此过程中，cGMP水解成GMP。钠通道上没有cGMP会引起钠通道的关闭，从而增加膜电位。感觉细胞处于休息状态，钠通道打开，因此在-40mV时去极化。当光线进入时，膜电位增加到-70mV，从而减少甚至停止从感觉细胞终端突触释放谷氨酸盐递质。",
        "光感受的分子机制不是微不足道的。它发生在感官细胞的膜内陷中，其中光敏色素（例如视紫红质）位于细胞膜中。视紫红质含有视黄醛的小分子，它是维生素A的衍生物。在黑暗中，视网膜被“击倒” - 我们说它是顺式。当被照亮时，它会变成其全反式形式，并且这引起大的视紫红质分子的形状向其活性形式的变化。活性视紫红质激活称为转导蛋白的G蛋白。 Transducin激活酶磷酸二酯酶。活化的磷酸二酯酶分离附着于钠通道内部位点的cGMP。在此过程中，cGMP水解成GMP。钠通道上没有cGMP会引起钠通道的关闭，从而增加膜电位。感觉细胞处于休息状态，钠通道打开，因此在-40mV时去极化。当光线进入时，膜电位增加到-70mV，从而减少甚至停止从感觉细胞终端突触释放谷氨酸盐递质。"
    };
    string[] helpEngVsebina =
        {"The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse."
    };
    /// <summary>
    /// Help texts for the current language. Start replaces this reference with the English or
    /// Chinese array before anything indexes it.
    /// </summary>
    string[] helpVsebina =
        {"The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse.",
        "The molecular mechanism of light perception is not trivial. It takes place in the membrane invaginations of the sensory cell, where the light sensitive pigment (e.g. rhodopsin) is located in the cell membrane. Rhodopsin contains the small molecule of \bretinal\b which is a derivative of the vitamin A. In the dark the retinal is \"knicked\" - we say it is in its cis-form. When illuminated, it straightens to its all-trans form and this provokes the change of the shape of the big rhodopsin molecule into its active form. The active rhodopsin activates a G protein called transducin. Transducin activates the enzyme phosphodiesterase. The activated phosphodiesterase detaches cGMP that was attached to the inner site of the sodium channel. During this process the cGMP hydrolyzes into GMP. Absence of cGMP on the sodium channel provokes the closure of the sodium channel and thus the increase of the membrane potential. The sensory cell has in its resting state the sodium channels open and is therefore depolarized at -40mV. When the light comes, the membrane potential increases to -70mV, thus decreasing or even stopping the release of the glutamate transmitter from the sensory cell terminal synapse."
    };

    private string legendeGroupIme = "legende_";
    private bool kazemLegendo = true;
    /// <summary>
    /// Seconds a viewpoint change takes at Time.timeScale 1; Transition divides by it to turn frame
    /// time into progress.
    /// </summary>
    float transitionDuration = 2.5f;
    /// <summary>
    /// Far clip distance restored on the moving camera when a transition ends.
    /// </summary>
    float kameraFarClipPlane = 1000f;

    /// <summary>
    /// Runs once when the scene loads. The order matters: the language branch must pick helpVsebina
    /// before helpVsebTren is read from it, and the preset cameras must be aimed before their pose
    /// is copied to kam0Mov. globalne.kam0Mov must already be assigned here, since it is
    /// dereferenced without a check.
    /// </summary>
    void Start()
    {
        objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
        if (objektAnim0EnglgO == null) print("Start(): objektAnim0Englg not found");
        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
        if (objektAnim0ChnlgO == null) print("Start(): objektAnim0Chnlg not found");
        //help:
        helpVsebina = helpEngVsebina;
        // English takes priority if both flags are set. If neither is set, helpVsebina keeps the
        // English default and no legend group is switched.
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
            globalne.naslednjaScAnimIme = "eyestr1";
            legendeGroupIme = "objektAnim0Englg";
        }
        else if (globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
            legendeGroupIme = "objektAnim0Chnlg";
            globalne.naslednjaScAnimIme = "eyestr1";
        }
        // Runs after the flags are read so the matching legend object is shown and the other
        // hidden.
        pokaziPravoLegendo();
        // Shared flags and tuning values here are read by other scripts through globalne; this
        // method only writes them.
        globalne.animBrezAnimKamVuporabi = true;
        //pinch zoom settings
        globalne.pinchzoomMaxDist = 300f;
        globalne.pinchzoomMinDist = 5f;
        globalne.pinchSpeed = 0.77f;
        globalne.pinchRotSpeed = 0.03f;
        // Help text for viewpoint 0, matching the starting value of actCamNo.
        globalne.helpVsebTren = helpVsebina[0];
        globalne.naslednjaScenaIme = "retConesColor1";
        // Assigned after the language branch, so "objektAnim0" is the value that remains rather
        // than the one set inside the branch.
        globalne.naslednjaScAnimIme = "objektAnim0";        
        // For each viewpoint c below kmrNo, find its centre and camera by name and log a message
        // for any name that is not found.
        for (int c = 0; c < kmrNo; c++)//ctrObj
        {
            ctrObj[c] = GameObject.Find(ctrIme[c]);
            if (ctrObj[c] == null)
            {
                print(c + "-ti center not found:" + ctrIme[c]);
            }
            kmrObj[c] = GameObject.Find(kmrIme[c]);

            if (kmrObj[c] == null)
            {
                print(c + "-ta kamera not found:" + kmrIme[c]);
            }
            // Turning each preset camera toward its centre fixes the rotation that Transition
            // later interpolates toward, so a preset's stored rotation in the scene is replaced
            // here.
            kmrObj[c].transform.LookAt(ctrObj[c].transform);
            // Preset cameras only store poses and field of view; disabling them leaves kam0Mov as
            // the camera that renders.
            kmrObj[c].GetComponent<Camera>().enabled = false;
        }
        // Snap the moving camera to viewpoint 0 with no animation: copy its position, rotation and
        // field of view, then aim it at centre 0.
        globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
        globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
        globalne.kam0Mov.GetComponent<Camera>().enabled = true;
        globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj[0].GetComponent<Camera>().fieldOfView;
        globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);
        print(globalne.centerTrenutni + "actCam0=" + actCamNo);

    }

    void OnGUI()
    {
        // The button is only drawn while no transition is running. This stops a second coroutine
        // from being started that would write kam0Mov in the same frames as the first.
        if (!globalne.actCamPotuje)
        {
            // The button is square with side stranicaGumba and is placed from the right edge. For
            // example, with Screen.width 1024, gumbPlayXfaktor 1, stranicaGumba 60 and robobGumbu
            // 10, x is 1024 - 3 * 70 = 814.
            if (GUI.Button(new Rect(Screen.width - (globalne.gumbPlayXfaktor + 2) * (globalne.stranicaGumba + globalne.robobGumbu),
            globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
            {
                IzbiraKamereInCentra();
            }
        }
    }
    void Update()
    {
    }

    /// <summary>
    /// Advances to the next viewpoint and starts the camera move. It also points
    /// globalne.centerTrenutni and globalne.helpVsebTren at the new viewpoint's centre and help
    /// text, so other readers of globalne see the target before the move finishes.
    /// </summary>
    void IzbiraKamereInCentra()
    {
        // On the last viewpoint, kmrNo - 1 = 4, it wraps back to 0. The transition goes from
        // preset 4 to preset 0, and actCamNo is reset only after the coroutine has been started
        // with the old index.
        if (actCamNo == kmrNo - 1)//ce smo prisli do konca:
        {
            globalne.centerTrenutni = ctrObj[0];
            globalne.helpVsebTren = helpVsebina[0];
            print(globalne.centerTrenutni + "actCamNoZadnja=" + actCamNo);
            StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[0]));
            actCamNo = 0;
        }
        else
        {
            // Normal step, for example from 2 to 3. Here actCamNo is incremented first, so the
            // move runs from preset actCamNo - 1 to preset actCamNo.
            actCamNo++;
            globalne.centerTrenutni = ctrObj[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            print(globalne.centerTrenutni + "else actCamNo=" + actCamNo);
            // The move starts from the stored pose of the previous preset camera, not from
            // wherever kam0Mov is now. Any offset left by user zoom or rotation is dropped on the
            // first frame.
            StartCoroutine(Transition(kmrObj[actCamNo - 1], kmrObj[actCamNo]));

        }
    }
    /// <summary>
    /// Moves kam0Mov from k1's pose to k2's over about transitionDuration seconds of game time, one
    /// step per frame. Start and end values are captured up front, so the presets can move during
    /// the blend without affecting it. Both arguments need a Camera component.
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
        // Set before the first yield so OnGUI hides the Play button from the next frame until the
        // move ends.
        globalne.actCamPotuje = true;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000f;
        // Progress t goes from 0 to at least 1. For example, at 60 frames per second with
        // timeScale 1 each step is about 0.0167 / 2.5 ≈ 0.0067, so the loop runs about 150 frames.
        // If timeScale is 0, t does not grow and the loop keeps yielding.
        while (t < 1.0f)
        {
            // Multiplying deltaTime by timeScale again scales progress by timeScale squared
            // relative to real time. At timeScale 0.5, a step is a quarter of its real-time value.
            t += Time.deltaTime * (Time.timeScale / transitionDuration);

            // The last step can push t past 1. Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp clamp
            // t to the 0 to 1 range, so the final frame lands exactly on k2's pose.
            globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
            // Yielding 0 resumes the coroutine on the next frame, giving one interpolation step
            // per rendered frame.
            yield return 0;
        }
        // Re-enables the Play button, restores the far clip distance and sets
        // globalne.pnchZoomPrvi. All three happen only after the camera has reached k2's pose.
        globalne.actCamPotuje = false;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
        globalne.pnchZoomPrvi = true;
    }
    /// <summary>
    /// Shows the legend group that matches the language flag and hides the other one, with English
    /// checked first. If neither flag is set, both objects keep the active state they have in the
    /// scene. The null checks let the method run even when Start did not find one of the groups.
    /// </summary>
    private void pokaziPravoLegendo()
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
