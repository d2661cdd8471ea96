using UnityEngine;
using System.Collections;

/// <summary>
/// Unity calls Start once, then Update every frame and OnGUI for each GUI event.
/// </summary>
public class calvinCycleMain : MonoBehaviour
{
    /// <summary>
    /// Textures for the square OnGUI buttons, assigned in the Inspector.
    /// </summary>
    public Texture gumbPlay;
    public Texture gumbReakcija;
    public Texture gumbDino;
    public Texture gumbDinoClose;
    public Texture gumbRimskaEna;
    public Texture gumbRimskaDve;
    public Texture gumbRimskaTri;

    //animacija encimov
    float AnimSpeedNoter = 1f;
    /// <summary>
    /// Speed of the central "C" clip, passed as hc. AnimSpeedNoter (above) and AnimSpeedVen become
    /// the speeds of the previous and current "V" clips.
    /// </summary>
    float AnimSpeedCentr = 0.4f;
    float AnimSpeedVen = 1f;
    /// <summary>
    /// Update uses this speed for the first tenth of the central clip. Example: with AnimSpeedCentr
    /// at 0.4, that opening plays eight times slower, at 0.05.
    /// </summary>
    float AnimSpeedSlow = 0.05f;
    /// <summary>
    /// Passed as p1; TriAnimacijeSpavzami waits this many seconds after each of its three clips.
    /// </summary>
    float pavzaAnimNoter = 4f; //pavza med animacijami
    float pavzaAnimVen = 4f;
    /// <summary>
    /// Reused for several lookups. Start leaves it on the object named centri, but each
    /// MolekulePocisti call overwrites it with the result of its last search, and TestAllAnims then
    /// acts on that.
    /// </summary>
    GameObject animObj; //animiran objekt
    /// <summary>
    /// Set once the input swap (first flag) and the output swap (second flag) have happened for the
    /// current run; an2Pozeni clears both so Update repeats the swaps for the next reaction.
    /// </summary>
    bool vidljivostIPreklopljena = false;
    bool vidljivostIIPreklopljena = false;
    /// <summary>
    /// True while the central clip runs at AnimSpeedSlow; AnimSpeedPrej holds the speed to restore.
    /// </summary>
    bool AnimVPocasnemStartu = false;
    /// <summary>
    /// Set when the slow opening ends, so Update does not slow the same run a second time; each
    /// an*Pozeni method clears it.
    /// </summary>
    bool ciklusKoncan = false;

    /// <summary>
    /// Highest station index for which Update also switches the enzyme names; EncimIme has 17
    /// entries, indices 0 to 16.
    /// </summary>
    int imenEncNo = 16; //number of encyme animations

    /// <summary>
    /// Highest station index. Start loops over 0..kmrNo inclusive, so it finds 17 cameras and
    /// centers even though the name arrays hold 20.
    /// </summary>
    int kmrNo = 16;//kamera number
    /// <summary>
    /// Station currently shown or being approached. After the play button passes the last station
    /// it can briefly be kmrNo + 1.
    /// </summary>
    int actCamNo = 0;//number for actual camera position
    /// <summary>
    /// True while Transition runs. During that time OnGUI draws no buttons and Update ignores
    /// station requests.
    /// </summary>
    bool actCamPotuje = false;
    Quaternion pinchzoomPrejRot;
    Quaternion pinchzoomPotemRot;
    Vector3 pinchzoomPrejPos;
    Vector3 pinchzoomPotemPos;
    Vector4 barvaCelMem1;
    Vector4 barvaCelMemSpec;
    Vector4 barvaCelEmis;
    float kamPrejFoV;
    float missimOsX;
    float missimOsY;
    float missimX;
    float missimY;
    bool missimdol;


    /// <summary>
    /// Scene object names of the station cameras; kmrIme[i] pairs with the look-at center
    /// ctrIme[i].
    /// </summary>
    string[] kmrIme = new string[] { "kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9",
        "kam10", "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19" };
    string[] ctrIme = new string[] { "cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9",
        "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19" };

    /// <summary>
    /// Start fills indices 0..kmrNo; the higher slots stay null.
    /// </summary>
    UnityEngine.GameObject[] kmrObj = new GameObject[34];
    UnityEngine.GameObject[] ctrObj = new GameObject[34];


    /// <summary>
    /// Help text per station. Start copies entry 0 into globalne.helpVsebTren, and IzbiraEncima
    /// later copies the entry at actCamNo.
    /// </summary>
    string[] helpVsebina = new string[] {"The first phase of the Calvin cycle is the CARBOXYLATION PHASE. Here the" +
            " large enzyme compley called RUBISCO takes the leading role. Here is" +
            " also the point where carbon dioxide enters the pathway and this is" +
            " obviously called the carboxylation phase." +
            " Carbon dioxide is added to ribulose-1,5-bisphosphate, a five-carbon" +
            " sugar-phosphate, the resulting molecule has six carbon Atoms. The" +
            " six-carbon intermediate apparently has a very short life and" +
            " splits to form two 3-phosphoglycerate molecules - a three-carbon" +
            " sugar-phosphate. So the product of carbon fixation is"+
            " a 3-carbon molecule."
            ,
            "3-phosphoglycerate kinase adds a phosphate from ATP to the 3-phosphoglycerate to make"
            +" 1,3-bisphosphoglycerate.",
            "Glyceraldehyde-3-phosphate dehydrogenase removes hydrogen from NADPH and adds it to the 1,3-bisphosphoglycerate"
            +" to make glyceraldehyde-3-phosphate. Diring this process the phosphate group is also removed. The products: NADP+,"
            +" ADP, and Pi can become substrates in the light reactions of the photosynthesis."
            +" We see that the light reactions and Calvin"
            +" cycle are interdependent and one cannot run without the other."
            ,
            "Triose phosphate isomerase converts a glyceraldehyde-3-phosphate"
            +" into dihydroxyacetone-3-phosphate. The aldehyde is reorganized into a"
            + " ketone isomer, which can be combined with various other"
            + " intermediates later on."
            ,
            "Aldolase can combine a glyceraldehyde-3-phosphate and a dihydroxyacetone-3-phosphate to make"
            +" fructose-1,6-bisphosphate."
            ,
             "Fructose-1,6-bisphosphate phosphatase hydrates the substrate to remove a phosphate and produce fructose-6-phosphate."
                ,
            "Transketolase combines the fructose-6-phosphate"
            +" with another glyceraldehyde-3-phosphate in a reaction involving"
            + " 9 carbon atoms. This 9 carbon chain splits into a molecule of"
            + " erythrose-4-phosphate (a four-carbon sugar-phosphate) and a"
            + " molecule of xylulose-5-phosphate (a five-carbon sugar-phosphate)."
            ,
            "Ribulose-5-phosphate epimerase"
            +" converts xylulose-5-phosphate produced from both previous steps into"
            + " ribulose-5-phosphate. This enzyme reorganizes hydroxyl positions in space"
            + " to convert the 5-carbon sugar-phosphate isomer."
            ,
            "Ribulose-5-phosphate kinase performs the final stage in"
            +" the regeneration phase of the Calvin cycle.  We"
            +" now have a total of three ribulose-5-phosphate"
            + " molecules. These are phosphorylated with ATP from the light reactions by"
            +" ribulose-5-phosphate kinase to make the three ribulose-1,5-bisphosphates."
            ,
            "Aldolase can combine a glyceraldehyde-3-phosphate and a dihydroxyacetone-3-phosphate to make fructose-1,6-bisphosphate."
            ,"Sedoheptulose-1,7-bisphosphate phosphatase hydrates the seven-carbon sugar-phosphate and removes one of its phosphates."
            +" The product is sedoheptulose-7-phosphate."
            ,
            "Transketolase combines the fructose-6-phosphate"
            +" with another glyceraldehyde-3-phosphate in a reaction involving"
            + " 9 carbon atoms. This 9 carbon chain splits into a molecule of"
            + " erythrose-4-phosphate (a four-carbon sugar-phosphate) and a"
            + " molecule of xylulose-5-phosphate (a five-carbon sugar-phosphate)."
            ,
            "Ribulose-5-phosphate epimerase"
            +" converts xylulose-5-phosphate produced from both previous steps into"
            + " ribulose-5-phosphate. This enzyme reorganizes hydroxyl positions in space"
            + " to convert the 5-carbon sugar-phosphate isomer."
            ,
            "Ribulose-5-phosphate epimerase"
            +" converts xylulose-5-phosphate produced from both previous steps into"
            + " ribulose-5-phosphate. This enzyme reorganizes hydroxyl positions in space"
            + " to convert the 5-carbon sugar-phosphate isomer.",
            "The Calvin cycle occurs in the stroma of the chloroplast. The need for ATP "
            +"and NADPH obliges the Calvin cycle to be on the stroma side of the thylakoid membrane where these high-energy "
            +"molecules are produced by the light reactions. The Calvin cycle enzymes are dissolved in the stroma -"
            +" the cytosol of the ancient precursors of the chloroplasts. "
            +"Calvin cycle has three steps: carboxylation, reduction and regeneration phase."
            +"\n"
            +"\nCarboxylation phase is the first step in the Calvin cycle. Here carbon dioxide enters the reaction"
            +" chain (therefore the name carboxylation phase). Carbon dioxide is added to ribulose-1,5-bisphosphate,"
            +" a five-carbon sugar-phosphate, increasing the total of carbon atoms to six. The six-carbon intermediate apparently "
            +"has a very short life and splits to form two 3-phosphoglycerate molecules. "
            +"3-phosphoglycerate molecule is a three-carbon sugar-phosphate. Therefore the Calvin cycle is sometimes called "
            +"C-3 Photosynthesis. "
            +"\n"
            +"\nIn the second step, the reduction step, the 3-phosphoglycerate molecule is energized and reduced "
            +"by ATP and NADPH that come from the light reactions. "
            +"3-phosphoglycerate molecule gives rise to the glyceraldehyde-3-phosphate. "
            +"This is a three-carbon sugar-phosphate that can be used to make several carbohydrates"
            +" in other processes (e.g. sucrose and starch). "
            +"Glyceraldehyde-3-phosphate represents the carbohydrate product of photosynthesis."
            +" Here we see that the Calvin cycle product"
            +" is really the versatile glyceraldehyde-3-phosphate that can be used dynamically to "
            +"make a diverse array of carbohydrates. "
            +"\n"
            +"\nRegeneration phase is the last phase of the Calvin cycle. "
            +" Here the remaining glyceraldehyde-3-phosphate is converted into more ribulose-1,5-bisphosphate "
            +"so that the Calvin cycle can continue to run. "
            +"This requires an ATP to add the second phosphate, and several glyceraldehyde-3-phosphate molecules "
            +"to sum up to the total of five carbons found in ribulose-1,5-bisphosphate .",
            "The Calvin cycle occurs in the stroma of the chloroplast. The need for ATP "
            +"and NADPH obliges the Calvin cycle to be on the stroma side of the thylakoid membrane where these high-energy "
            +"molecules are produced by the light reactions. The Calvin cycle enzymes are dissolved in the stroma -"
            +" the cytosol of the ancient precursors of the chloroplasts. "
            +"Calvin cycle has three steps: carboxylation, reduction and regeneration phase."
            +"\n"
            +"\nCarboxylation phase is the first step in the Calvin cycle. Here carbon dioxide enters the reaction"
            +" chain (therefore the name carboxylation phase). Carbon dioxide is added to ribulose-1,5-bisphosphate,"
            +" a five-carbon sugar-phosphate, increasing the total of carbon atoms to six. The six-carbon intermediate apparently "
            +"has a very short life and splits to form two 3-phosphoglycerate molecules. "
            +"3-phosphoglycerate molecule is a three-carbon sugar-phosphate. Therefore the Calvin cycle is sometimes called "
            +"C-3 Photosynthesis. "
            +"\n"
            +"\nIn the second step, the reduction step, the 3-phosphoglycerate molecule is energized and reduced "
            +"by ATP and NADPH that come from the light reactions. "
            +"3-phosphoglycerate molecule gives rise to the glyceraldehyde-3-phosphate. "
            +"This is a three-carbon sugar-phosphate that can be used to make several carbohydrates"
            +" in other processes (e.g. sucrose and starch). "
            +"Glyceraldehyde-3-phosphate represents the carbohydrate product of photosynthesis."
            +" Here we see that the Calvin cycle product"
            +" is really the versatile glyceraldehyde-3-phosphate that can be used dynamically to "
            +"make a diverse array of carbohydrates. "
            +"\n"
            +"\nRegeneration phase is the last phase of the Calvin cycle. "
            +" Here the remaining glyceraldehyde-3-phosphate is converted into more ribulose-1,5-bisphosphate "
            +"so that the Calvin cycle can continue to run. "
            +"This requires an ATP to add the second phosphate, and several glyceraldehyde-3-phosphate molecules "
            +"to sum up to the total of five carbons found in ribulose-1,5-bisphosphate .",
            "The Calvin cycle occurs in the stroma of the chloroplast. The need for ATP "
            +"and NADPH obliges the Calvin cycle to be on the stroma side of the thylakoid membrane where these high-energy "
            +"molecules are produced by the light reactions. The Calvin cycle enzymes are dissolved in the stroma -"
            +" the cytosol of the ancient precursors of the chloroplasts. "
            +"Calvin cycle has three steps: carboxylation, reduction and regeneration phase."
            +"\n"
            +"\nCarboxylation phase is the first step in the Calvin cycle. Here carbon dioxide enters the reaction"
            +" chain (therefore the name carboxylation phase). Carbon dioxide is added to ribulose-1,5-bisphosphate,"
            +" a five-carbon sugar-phosphate, increasing the total of carbon atoms to six. The six-carbon intermediate apparently "
            +"has a very short life and splits to form two 3-phosphoglycerate molecules. "
            +"3-phosphoglycerate molecule is a three-carbon sugar-phosphate. Therefore the Calvin cycle is sometimes called "
            +"C-3 Photosynthesis. "
            +"\n"
            +"\nIn the second step, the reduction step, the 3-phosphoglycerate molecule is energized and reduced "
            +"by ATP and NADPH that come from the light reactions. "
            +"3-phosphoglycerate molecule gives rise to the glyceraldehyde-3-phosphate. "
            +"This is a three-carbon sugar-phosphate that can be used to make several carbohydrates"
            +" in other processes (e.g. sucrose and starch). "
            +"Glyceraldehyde-3-phosphate represents the carbohydrate product of photosynthesis."
            +" Here we see that the Calvin cycle product"
            +" is really the versatile glyceraldehyde-3-phosphate that can be used dynamically to "
            +"make a diverse array of carbohydrates. "
            +"\n"
            +"\nRegeneration phase is the last phase of the Calvin cycle. "
            +" Here the remaining glyceraldehyde-3-phosphate is converted into more ribulose-1,5-bisphosphate "
            +"so that the Calvin cycle can continue to run. "
            +"This requires an ATP to add the second phosphate, and several glyceraldehyde-3-phosphate molecules "
            +"to sum up to the total of five carbons found in ribulose-1,5-bisphosphate ."
            , "helpVsebina17", "helpVsebina18", "helpVsebina19", "helpVsebina20", "helpVsebina21"
        };

    /// <summary>
    /// Root names of each station's animated objects, indexed like actCamNo. The an*Pozeni methods
    /// append "C" or "V" to build scene object names, and MolekulePocisti also tries "N". Indices
    /// 14 to 16 hold phase titles rather than enzyme names.
    /// </summary>
    string[] EncimIme = new string[] {
            "rubiscoase00","Phosphoglycerate_kinase01","Glyceraldehyde_3_phosphate_dehydrogenase02","Triosephosphate_isomerase03","Fructose_bisphosphate_aldolase04",
        "Fructose_biphosphatase05","transketolase06","ribulose_phosphate_3_epimerase07","phosphoribulokinase08","Fructose_bisphosphate_aldolase09",
        "sedoheptulose_1_7_biphosphatase10","transketolase11","ribulose_phosphate_3_epimerase12","ribulose_phosphate_3_epimerase13",
        "Carboxylation phase of the Calvin cycle","Reduction phase of the Calvin cycle","Regeneration phase of the Calvin cycle"
    };

    /// <summary>
    /// Transform of the central "C" object in use. an2Pozeni and MolekulePocisti set it, and
    /// an3Pozeni reads it to hide that object's molecules.
    /// </summary>
    Transform aotr2;
    /// <summary>
    /// Molecules shown before the central clip's midpoint. Slot k mirrors column k of
    /// molekulaImeIn, so only the first molImeArDol slots are ever filled and the rest stay null.
    /// </summary>
    Transform[] molekuleIn = new Transform[33];
    Transform[] molekuleOut = new Transform[33];
    /// <summary>
    /// Column count of molekulaImeIn and molekulaImeOut. The scans in an2Pozeni read columns 0 up
    /// to this value, so it must not exceed the arrays' second dimension.
    /// </summary>
    int molImeArDol = 8;

    /// <summary>
    /// Row r lists the child object names that are input molecules at station r, padded with
    /// string.Empty. A name can appear twice in a row, as in row 4; the matching transform is then
    /// stored in both slots.
    /// </summary>
    string[,] molekulaImeIn = new string[,] {
        {"RIBULOSE_15_BIPHOSPHATE_molekula", "Ribulose15biphosphateformula","Carbon_dioxide",
            "COdva_formula",string.Empty,string.Empty,string.Empty,string.Empty},
        { "phosphoglycerateTri_molekula", "phosphoglycerateTri_formula", "ATP3",
            "ATPtekst1",string.Empty,string.Empty,string.Empty,string.Empty},
        { "bisphosphoglycerateEnaTri", "bisphosphoglycerateEnaTri_formula_ime", "NADPH2",
            "NADPHime",string.Empty,string.Empty,string.Empty,string.Empty},
        { "glyceraldehyde3phosphate_formula_ime", "glyceraldehyde_3_phosphate3", string.Empty,
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__Dihydroxyacetone_phosphate2", "polySurface1","mol_formula__glyceraldehyde_3_phosphateC",
            "mol_formula__cccp2","glyceraldehyde3phosphate_ime","mol_formula__Dihydroxyacetone_phosphate2","mol_formula__cccp1",
            "polySurface1"},
        { "mol_formula__Fructose_16bisphosphate3","mol_formula__pccccccp", "polySurface9",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__glyceraldehyde_3_phosphateD","mol_formula__cccp2","glyceraldehyde3phosphate_ime1",
            "mol_formula__fructose_6_phosphate","mol_formula__ccccccp","polySurface8",string.Empty,string.Empty},
        { "mol_formula__xylulose5phosphate1","mol_formula__cccccp","polySurface5",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__ribulose5phosphateB","mol_formula__cccccp1","polySurface7","ATP2",
            "ATPtekst1", string.Empty,string.Empty,string.Empty},
        { "mol_formula__erythrose4phosphate", "mol_formula__ccccp", "polySurface6",
            "mol_formula__Dihydroxyacetone_phosphate2","mol_formula__cccp1","polySurface1",string.Empty,string.Empty},
        { "mol_formula__sedoheptulose_1_7_biphosphate","mol_formula__polySurface312","polySurface4",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__glyceraldehyde_3_phosphateB","mol_formula__cccp2","glyceraldehyde3phosphate_ime3",
            "mol_formula__sedoheptulose7phosphate","mol_formula__polySurface313","polySurface2",string.Empty,string.Empty},
        { "mol_formula__xylulose5phosphateB","mol_formula__cccccp","polySurface5",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__ribose5phosphate", "mol_formula__cccccp3", "polySurface11",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty}
    };

    /// <summary>
    /// Output molecules in the same layout as molekulaImeIn. For example, row 1 lists
    /// bisphosphoglycerateEnaTri together with the ADP3 and NADPH2 objects and their labels.
    /// </summary>
    string[,] molekulaImeOut = new string[,] {
        {"Carboxy", "trans_formula", "phosphoglycerateTri_molekula", "phosphoglycerateTri_formula",
            string.Empty,string.Empty,string.Empty,string.Empty},
        { "bisphosphoglycerateEnaTri", "bisphosphoglycerateEnaTri_formula_ime","ADP3","ADPtekst4",
            "NADPH2","NADPHime",string.Empty,string.Empty},
        { "NADP", "NADPime","mol_formula__Phosphate4","polySurface12","glyceraldehyde3phosphate_formula_ime",
            "glyceraldehyde_3_phosphate3", string.Empty,string.Empty},
        { "mol_formula__Dihydroxyacetone_phosphate2","mol_formula__cccp1","polySurface1",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__Fructose_16bisphosphate3", "mol_formula__pccccccp", "polySurface9",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__Phosphate5","polySurface12","mol_formula__fructose_6_phosphate",
            "mol_formula__ccccccp","polySurface8",string.Empty,string.Empty,string.Empty},
        { "mol_formula__erythrose4phosphate", "mol_formula__ccccp","polySurface6","mol_formula__xylulose5phosphate1",
            "mol_formula__cccccp","polySurface5",string.Empty,string.Empty},
        { "mol_formula__ribulose5phosphateB", "mol_formula__cccccp1", "polySurface7",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "ADP2","ADPtekst4","mol_formula__RIBULOSE_15_BIPHOSPHATE_molekula","mol_formula__polySurface314",
            "polySurface10",string.Empty,string.Empty,string.Empty},
        { "mol_formula__sedoheptulose_1_7_biphosphate", "mol_formula__polySurface312", "polySurface4",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__sedoheptulose7phosphate", "mol_formula__polySurface313","polySurface2",
            "mol_formula__Phosphate3","polySurface12",string.Empty,string.Empty,string.Empty},
        { "mol_formula__xylulose5phosphateB", "mol_formula__cccccp", "polySurface5",
            "mol_formula__ribose5phosphate","mol_formula__cccccp3","polySurface11",string.Empty,string.Empty},
        { "mol_formula__ribulose5phosphateC", "mol_formula__cccccp1","polySurface7",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty},
        { "mol_formula__ribulose5phosphateA", "mol_formula__cccccp1", "polySurface7",
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty}
    };

    Animation anmdf;
    string animdfIme;
    string EncTmpIme;

    /// <summary>
    /// Seconds a camera glide takes when Time.timeScale is 1.
    /// </summary>
    float transitionDuration = 2.5f;

    /// <summary>
    /// Enzyme name of the selected station, to which the an*Pozeni methods append "C" or "V".
    /// </summary>
    string encimKorenIme;
    /// <summary>
    /// Enzyme name whose "V" object an1Pozeni and an3Pozeni treat as the previous station's clip.
    /// </summary>
    string encimKorenImePrej;
    string gObjIme;

    /// <summary>
    /// State of the central clip, which Update checks every frame; while it is null, Update skips
    /// all animation logic.
    /// </summary>
    AnimationState ans2;
    AnimationState ans1;
    AnimationState ans3;

    /// <summary>
    /// Speed saved before the slow opening, so it can be restored.
    /// </summary>
    float AnimSpeedPrej;
    /// <summary>
    /// normalizedTime of ans2, sampled each frame in Update.
    /// </summary>
    float animTrenPoz;
    float dolzinaAnim;

    /// <summary>
    /// Animation components of the previous "V", central "C" and current "V" objects, in that
    /// order.
    /// </summary>
    Animation an1;
    Animation an2;
    Animation an3;

    /// <summary>
    /// Clip name looked up on every Animation component to get its AnimationState.
    /// </summary>
    string animDefIme = "Take 001";

    /// <summary>
    /// Initialises the shared globals, finds every station camera, places the moving camera at
    /// station 0, and hides all molecules and center markers. It must run before any button press
    /// or Update request, because those index kmrObj and ctrObj.
    /// </summary>
    void Start()
    {
        // Writes the starting scene names, pinch-zoom limits and speeds, and the first help text
        // into the static globalne class.
        globalne.ZgornjiLevelIme = "startFotos";
        globalne.pinchzoomMaxDist = 50f;
        globalne.pinchzoomMinDist = 1f;
        globalne.pinchSpeed = 1f;
        globalne.pinchRotSpeed = 0.05f;
        globalne.naslednjaScenaIme = "PlantLeafStructure";
        globalne.helpVsebTren = helpVsebina[0];

        encimKorenIme = "rubiscoase00";

        // Inclusive bound: kg runs from 0 to 16, covering kmrNo + 1 stations.
        for (int kg = 0; kg <= kmrNo; kg++)
        {
            // A center or camera that cannot be found is logged with its index and name.
            ctrObj[kg] = GameObject.Find(ctrIme[kg]);//ce ni objekta v sceni izpisi v konzolo
            if (ctrObj[kg] == null)
            {
                Debug.Log("" + kg + "-ti center not found:" + ctrIme[kg]);
            }

            kmrObj[kg] = GameObject.Find(kmrIme[kg]);
            if (kmrObj[kg] == null)
            {
                Debug.Log("" + kg + "-ta kamera not found:" + kmrIme[kg]);
            }
            // Each station camera is aimed at its center once here. Transition copies the
            // resulting rotation, so every glide ends facing the center.
            kmrObj[kg].transform.LookAt(ctrObj[kg].transform);
            // Station cameras only mark poses; kam0Mov is the one that renders.
            kmrObj[kg].GetComponent<Camera>().enabled = false;
        }

        // Copying station 0's pose and field of view means the view on screen already matches
        // station 0 when the first glide starts.
        globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
        globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
        globalne.kam0Mov.GetComponent<Camera>().enabled = true;
        globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj[0].GetComponent<Camera>().fieldOfView;
        globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);

        // Also overwrites animObj, so the centri lookup that follows has to come after this call.
        MolekulePocisti();

        //skrijem center
        animObj = GameObject.Find("centri");
        // centri holds the center markers. Its own renderer and those of its direct children are
        // switched off so the markers stay invisible during play.
        if (animObj == null)
        {
            Debug.Log("Start-vidljivosti centri not found:");
        }
        if (animObj)
        {
            if (animObj.GetComponent<Renderer>())
            {
                animObj.GetComponent<Renderer>().enabled = false;
            }
            foreach (Transform aotr in animObj.transform)
            {
                if (aotr.GetComponent<Renderer>())
                {
                    aotr.GetComponent<Renderer>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Does two jobs each frame: it consumes a station request from globalne.TrenKamStev, and it
    /// sets the central clip's speed and molecule visibility from the clip's normalized time.
    /// </summary>
    void Update()
    {
        // A value of -1 means no request. The value is set back to -1 after a glide starts, so
        // each request is handled once, and requests wait while a glide is running.
        if (!actCamPotuje && globalne.TrenKamStev >= 0)
        {
            // For indices 0 to 16 the enzyme names follow the new station; for higher indices only
            // the center and camera change.
            if (globalne.TrenKamStev <= imenEncNo)
            {
                globalne.centerTrenutni = ctrObj[globalne.TrenKamStev];
                encimKorenIme = EncimIme[globalne.TrenKamStev];
                // After the play button's wrap, actCamNo can be 17, which has no EncimIme entry;
                // limiting it to 16 keeps this lookup in range.
                if (actCamNo > kmrNo) actCamNo = kmrNo;
                encimKorenImePrej = EncimIme[actCamNo];

                // kmrObj[actCamNo] is evaluated before actCamNo is overwritten on the next line,
                // so the glide runs from the old station to the new one.
                StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[globalne.TrenKamStev]));
                actCamNo = globalne.TrenKamStev;

                globalne.TrenKamStev = -1;
            }
            else
            {
                globalne.centerTrenutni = ctrObj[globalne.TrenKamStev];
                StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[globalne.TrenKamStev]));
                actCamNo = globalne.TrenKamStev;
                globalne.TrenKamStev = -1;
            }
        }



        if (ans2)
        {
            // On the first pass through the clip, normalizedTime runs from 0 at the start to 1 at
            // the end.
            animTrenPoz = ans2.normalizedTime;
            //start
            if (!AnimVPocasnemStartu && !ciklusKoncan && animTrenPoz < 0.01)
            {
                // At the start of a run, save the current speed and drop to AnimSpeedSlow.
                // ciklusKoncan stops this from firing again once the slow phase is over.
                AnimSpeedPrej = ans2.speed;
                ans2.speed = AnimSpeedSlow;
                AnimVPocasnemStartu = true;
            }

            // Once past 10% of the clip, restore the saved speed. Example: with AnimSpeedCentr at
            // 0.4, the clip plays at 0.05 from 0 to 0.1 and at 0.4 after that.
            if (AnimVPocasnemStartu && animTrenPoz > 0.1)
            {
                ans2.speed = AnimSpeedPrej;
                AnimVPocasnemStartu = false;
                ciklusKoncan = true;
            }

            //prižganje IN molekul
            if (!vidljivostIPreklopljena && animTrenPoz < 0.500f)
            {
                // First half of the clip: hide the outputs and show the inputs, once per run. The
                // null check skips slots that an2Pozeni left empty because no name matched.
                foreach (Transform aotr in molekuleOut)
                {
                    if (aotr && aotr.GetComponent<Renderer>())
                    {
                        aotr.GetComponent<Renderer>().enabled = false;
                    }
                }

                foreach (Transform aotr in molekuleIn)
                {
                    if (aotr && aotr.GetComponent<Renderer>())
                    {
                        aotr.GetComponent<Renderer>().enabled = true;
                    }
                }
                vidljivostIPreklopljena = true;
            }

            //prižganje OUT molekul
            if (!vidljivostIIPreklopljena && animTrenPoz > 0.500f)
            {
                // Second half: swap to the outputs, again once per run. A run whose first sample
                // is already past 0.5 performs only this swap.
                foreach (Transform aotr in molekuleIn)
                {
                    if (aotr && aotr.GetComponent<Renderer>())
                    {
                        aotr.GetComponent<Renderer>().enabled = false;
                    }
                }
                foreach (Transform aotr in molekuleOut)
                {
                    if (aotr && aotr.GetComponent<Renderer>())
                    {
                        aotr.GetComponent<Renderer>().enabled = true;
                    }
                }
                vidljivostIIPreklopljena = true;
            }
        }
    }



    /// <summary>
    /// Draws five square buttons along the top right. All of them are hidden while a glide runs, so
    /// actCamNo cannot change during a transition.
    /// </summary>
    void OnGUI()
    {
        GUI.skin = globalne.skinMoja1;
        if (!actCamPotuje)
        {
            // The x position counts button slots from the right edge: Screen.width minus factor
            // times (button side + gap). A larger factor puts the button further left.
            if (GUI.Button(new Rect(Screen.width - globalne.gumbReakcijaXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
                globalne.stranicaGumba, globalne.stranicaGumba), gumbReakcija))
            {
                // At station 0 the center and enzyme name are set again before playing; at other
                // stations the values already chosen by IzbiraEncima or Update are used unchanged.
                if(actCamNo==0)
                {
                    globalne.centerTrenutni = ctrObj[actCamNo];
                    encimKorenIme = EncimIme[actCamNo];
                    an2Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
                }
                else
                {
                    an2Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
                }
            }
        }
        if (!actCamPotuje)
        {
            if (GUI.Button(new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
            globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay))
            {
                // Advance one station. Trace: from 16 the value becomes 17 (kmrNo + 1), which
                // IzbiraEncima treats as the wrap back to station 0. The next press gives 18,
                // which is reset to 1, and the camera glides from station 0 to station 1.
                actCamNo++;
                if ((actCamNo > kmrNo+1))
                {
                    actCamNo = 1;
                }
                IzbiraEncima();
            }
        }

        if (!actCamPotuje)
        {
            // This button and the next two sit in slots factor+4, +3 and +2, to the left of the
            // reaction button, and jump directly to stations 4, 9 and 11.
            if (GUI.Button(new Rect(Screen.width - (globalne.gumbReakcijaXfaktor+4) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
            globalne.stranicaGumba, globalne.stranicaGumba), gumbRimskaEna))
            {
                // IzbiraEncima always starts the glide from station actCamNo - 1, here station 3,
                // whichever view was on screen before.
                actCamNo=4;
                IzbiraEncima();
            }
        }
        if (!actCamPotuje)
        {
            if (GUI.Button(new Rect(Screen.width - (globalne.gumbReakcijaXfaktor + 3) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
            globalne.stranicaGumba, globalne.stranicaGumba), gumbRimskaDve))
            {
                actCamNo=9;
                IzbiraEncima();
            }
        }
        if (!actCamPotuje)
        {
            if (GUI.Button(new Rect(Screen.width - (globalne.gumbReakcijaXfaktor + 2) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom,
            globalne.stranicaGumba, globalne.stranicaGumba), gumbRimskaTri))
            {
                actCamNo=11;
                IzbiraEncima();
            }
        }
    }

    /// <summary>
    /// Lists every clip on animObj's Animation and then plays them one after another through
    /// OneShotAnims. It acts on whatever animObj holds at that moment, and each MolekulePocisti
    /// call replaces that object.
    /// </summary>
    void TestAllAnims()
    {
        int animCnt = animObj.GetComponent<Animation>().GetClipCount();
        // Sized by the clip count; names are stored in the order the Animation enumerates its
        // states.
        string[] animlistedNames = new string[animCnt];
        int i = 0;
        print("animacija " + animObj.GetComponent<Animation>().name + " ima " + animCnt + " klipov" );
        foreach (AnimationState state in animObj.GetComponent<Animation>())
        {
            animlistedNames[i++] = state.name;
        }
        foreach (string animclipName in animlistedNames)
        {
            print("animClipIme=" + animclipName );
        }
        StartCoroutine(OneShotAnims(animlistedNames));
    }

    /// <summary>
    /// Plays each named clip once in turn, checking every frame and queuing the next clip only
    /// after the Animation has stopped playing.
    /// </summary>
    IEnumerator OneShotAnims(params string[] animation_names)
    {
        for (int i = 0; i < animation_names.Length; i++)
        {
            animObj.GetComponent<Animation>().wrapMode = WrapMode.Once;
            // With QueueMode.CompleteOthers, the clip starts only after all other playing clips
            // have finished.
            animObj.GetComponent<Animation>().PlayQueued(animation_names[i], QueueMode.CompleteOthers);
            do
            {
                yield return null;
            } while (animObj.GetComponent<Animation>().isPlaying);

        }
    }

    /// <summary>
    /// Selects station actCamNo. It points globalne.centerTrenutni and the help text at that
    /// station, sets the current and previous enzyme names, and starts a glide into the station.
    /// Callers set actCamNo first; the edge indices have their own branches.
    /// </summary>
    void IzbiraEncima() //izbor encima
    {
        // kmrNo + 1 (17) is the wrap case: station 0 is selected and the camera glides from the
        // last station, 16, back to 0. actCamNo stays 17 until the next play press or until
        // an2Pozeni sets it to 0.
        if (actCamNo == kmrNo + 1)
        {
            print("kmrnozadnja+1 actCamNo=" + actCamNo);
            globalne.centerTrenutni = ctrObj[0];
            encimKorenIme = EncimIme[0];
            globalne.helpVsebTren = helpVsebina[0];
            encimKorenImePrej = EncimIme[kmrNo];
            StartCoroutine(Transition(kmrObj[kmrNo], kmrObj[0]));
        }
        else if (actCamNo == kmrNo)
        {
            // Last station: the camera glides from 15 to 16, and 15 becomes the previous enzyme.
            print("kmrnozadnja actCamNo=" + actCamNo);
            globalne.centerTrenutni = ctrObj[actCamNo];
            encimKorenIme = EncimIme[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            encimKorenImePrej = EncimIme[actCamNo - 1];
            StartCoroutine(Transition(kmrObj[actCamNo - 1], kmrObj[actCamNo]));
        }
        else if (actCamNo == 0)
        {
            // Station 0 uses its own name as the previous enzyme. The camera glides from camera 0
            // to camera 1 while the center stays at station 0.
            globalne.centerTrenutni = ctrObj[actCamNo];
            encimKorenIme = EncimIme[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            encimKorenImePrej = EncimIme[actCamNo];
            StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[1]));
        }
        else if (actCamNo == kmrNo - 1)//predzadnji1izv
        {
            // Second-to-last station (15): unlike the general case, the previous name equals the
            // current one, so an1Pozeni and an3Pozeni would look up this enzyme's own "V" object.
            // The glide still runs from 14 to 15.
            print("predzadnja actCamNo=" + actCamNo);
            globalne.centerTrenutni = ctrObj[actCamNo];
            encimKorenIme = EncimIme[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            encimKorenImePrej = EncimIme[actCamNo];
            print("predzadnja: encimKorenImePrej encimKorenIme="+encimKorenImePrej + " " + encimKorenIme);
            StartCoroutine(Transition(kmrObj[kmrNo - 2], kmrObj[kmrNo - 1]));
        }
        else
        {
            // General case: the previous station is actCamNo - 1. Example: actCamNo 5 selects
            // Fructose_biphosphatase05 and glides from camera 4 to camera 5.
            globalne.centerTrenutni = ctrObj[actCamNo];
            encimKorenIme = EncimIme[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            encimKorenImePrej = EncimIme[actCamNo - 1];

            StartCoroutine(Transition(kmrObj[actCamNo - 1], kmrObj[actCamNo]));
        }
    }

    /// <summary>
    /// Plays the current station's central clip. At station 0 the previous name is given the "N"
    /// suffix; at other stations it is the preceding enzyme. an2Pozeni reads only the current name,
    /// so the previous name matters only to later an1Pozeni or an3Pozeni calls.
    /// </summary>
    void Kataliza()
    {
        if (actCamNo == 0)
        {
            globalne.centerTrenutni = ctrObj[actCamNo];
            encimKorenIme = EncimIme[actCamNo];
            encimKorenImePrej="rubiscoase00N";
            an2Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
        }
        else
        {
            encimKorenIme = EncimIme[actCamNo];
            encimKorenImePrej = EncimIme[actCamNo - 1];
            an2Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
        }
    }

    /// <summary>
    /// Coroutine that runs an1Pozeni, an2Pozeni and an3Pozeni in that order, p1 seconds apart. The
    /// order matters: an3Pozeni hides the molecules under the field aotr2, which an2Pozeni has just
    /// pointed at the central object. The three calls pass the class fields, so encimIme and
    /// encimImePrej are used only in the log line.
    /// </summary>
    IEnumerator TriAnimacijeSpavzami(string encimIme, string encimImePrej, float p1, float p2, float hn, float hc, float hv)
    {
        print("TriAnimacijeSpavzami,encimImeprej=" + encimImePrej + " , encimIme=" + encimIme) ;
        an1Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
        yield return new WaitForSeconds(p1);
        an2Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
        yield return new WaitForSeconds(p1);
        an3Pozeni(encimKorenIme, encimKorenImePrej, pavzaAnimNoter, pavzaAnimVen, AnimSpeedNoter, AnimSpeedCentr, AnimSpeedVen);
        yield return new WaitForSeconds(p1);
    }

    /// <summary>
    /// Glides kam0Mov from k1's position, rotation and field of view to k2's, then clears
    /// actCamPotuje. Both arguments need a Camera component.
    /// </summary>
    IEnumerator Transition(GameObject k1, GameObject k2)
    {
        // t rises from 0 to 1 or slightly beyond. The Lerp calls clamp it to that range, so the
        // last frame lands exactly on k2.
        float t = 0.0f;
        Vector3 startingPos = k1.transform.position;
        Vector3 targetPos = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot = k2.transform.rotation;

        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView = k2.GetComponent<Camera>().fieldOfView;

        actCamPotuje = true;

        // The far clip plane of the moving camera is set before the move starts.
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000;

        while (t < 1.0f)	//kamera se premika z dano hitrostjo proti cilju
        {
            // Per-frame step. Example: at 60 frames per second and timeScale 1, each frame adds
            // 1/150, so the glide takes about 150 frames, or 2.5 seconds. deltaTime already
            // includes timeScale, so at timeScale 0.5 each step is a quarter of that.
            t += Time.deltaTime * (Time.timeScale / transitionDuration);

            globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
            // Wait one frame.
            yield return 0;
        }
        actCamPotuje = false;
        // Sets the shared pnchZoomPrvi flag in globalne once the camera has arrived.
        globalne.pnchZoomPrvi = true; //po prihodu kamere naprej radieinalni pinchzoom
    }

    /// <summary>
    /// Prepares all three clips of a station (previous "V", current "C", current "V"), sets their
    /// speeds and plays the previous station's "V" clip. Afterwards the previous "V" object is
    /// visible, the central object shows only children whose name contains "ase", and the current
    /// "V" object is hidden. Because it reassigns ans2, Update begins tracking the new central
    /// clip.
    /// </summary>
    void an1Pozeni(string encimIme, string encimImePrej, float p1, float p2, float hn, float hc, float hv)
    {
        ciklusKoncan = false;
        //veno=first animation in a row
        Transform aotr1;
        // This local aotr2 hides the field of the same name, so the method leaves the field
        // unchanged.
        Transform aotr2;
        Transform aotr3;
        // Example: previous rubiscoase00 and current Phosphoglycerate_kinase01 give rubiscoase00V,
        // Phosphoglycerate_kinase01C and Phosphoglycerate_kinase01V.
        string aiName1 = encimImePrej + "V";
        string aiName2 = encimIme + "C";
        string aiName3 = encimIme + "V";
        GameObject aivo = GameObject.Find(aiName1);
        if (aivo == null)
        {
            Debug.Log("an1Pozeni:animObj not found: "  + aiName1);
        }
        GameObject aico = GameObject.Find(aiName2);
        if (aico == null)
        {
            Debug.Log("an1Pozeni:animObj not found: "  + aiName2);
        }
        GameObject aiven = GameObject.Find(aiName3);
        if (aiven == null)
        {
            Debug.Log("an1Pozeni:animObj not found: "  + aiName3);
        }
        an1 = aivo.GetComponent<Animation>();
        if (an1 == null)
        {
            Debug.Log("an1Pozeni: animacija not found:" + aiName1);
        }
        an2 = aico.GetComponent<Animation>();
        if (an2 == null)
        {
            Debug.Log("an1Pozeni: animacija not found:" + aiName2);
        }
        an3 = aiven.GetComponent<Animation>();
        if (an3 == null)
        {
            Debug.Log("an1Pozeni: animacija not found:" + aiName3);
        }
        ans1 = aivo.GetComponent<Animation>()[animDefIme];
        if (ans1 == null)
        {
            Debug.Log("an1Pozeni: AnimationState not found: "  + aiName1);
        }
        ans2 = aico.GetComponent<Animation>()[animDefIme];
        if (ans2 == null)
        {
            Debug.Log("an1Pozeni: AnimationState not found: "  + aiName2);
        }
        ans3 = aiven.GetComponent<Animation>()[animDefIme];
        if (ans3 == null)
        {
            Debug.Log("an1Pozeni: AnimationState not found: "  + aiName3);
        }
        // hn, hc and hv are the speeds of the previous "V", central "C" and current "V" clips.
        ans1.speed = hn;
        ans2.speed = hc;
        ans3.speed = hv;
        aotr1 = GameObject.Find(aiName1).transform;
        aotr2 = GameObject.Find(aiName2).transform;
        aotr3 = GameObject.Find(aiName3).transform;

        print("an1 start");
        an1.Play();
        print("an1 end");
        // First pass: turn on renderers in all three hierarchies. The later passes below override
        // what this does to the central and current "V" objects.
        if (aotr1.GetComponent<Renderer>())
        {
            aotr1.GetComponent<Renderer>().enabled = true;
        };
        foreach (Transform aotr in aotr1)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = true;
            }
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = true;
                }
            }
        }
        if (aotr2.GetComponent<Renderer>())
        {
            aotr2.GetComponent<Renderer>().enabled = true;
        };
        foreach (Transform aotr in aotr2)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = true;
            }
            // pSphere children of the central object stay hidden.
            if (aotr.name.IndexOf("pSphere") > -1)
            {
                aotr.GetComponent<Renderer>().enabled = false;
            };
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = true;
                }
            }
        }

        if (aotr3.GetComponent<Renderer>())
        {
            aotr3.GetComponent<Renderer>().enabled = true;
        }
        foreach (Transform aotr in aotr3)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = true;
            }
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = true;
                }
            }
        }

        // A second pass over the previous "V" object reaches one level deeper, down to
        // great-grandchildren.
        if (aotr1.GetComponent<Renderer>())
        {
            aotr1.GetComponent<Renderer>().enabled = true;
        }
        foreach (Transform aotr in aotr1)
        {
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = true;
                }
                foreach (Transform aot3 in aot2)
                {
                    if (aot3.GetComponent<Renderer>())
                    {
                        aot3.GetComponent<Renderer>().enabled = true;
                    }
                }
            }
        }

        // Central object: hide everything except direct children whose name contains "ase" (a
        // case-sensitive substring test). The pSphere test runs afterwards, so a name containing
        // both ends up hidden.
        if (aotr2.GetComponent<Renderer>())
        {
            aotr2.GetComponent<Renderer>().enabled = false;
        }
        foreach (Transform aotr in aotr2)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = false;
            }
            if (aotr.name.IndexOf("ase") > -1)
            {
                aotr.GetComponent<Renderer>().enabled = true;
            }
            if (aotr.name.IndexOf("pSphere") > -1)
            {
                aotr.GetComponent<Renderer>().enabled = false;
            }
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = false;
                }
            }
        }

        // The current "V" object stays hidden until an3Pozeni shows it.
        if (aotr3.GetComponent<Renderer>())
        {
            aotr3.GetComponent<Renderer>().enabled = false;
        }
        foreach (Transform aotr in aotr3)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = false;
            }
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = false;
                }
            }
        }

        an1.Play();
    }

    /// <summary>
    /// Plays the central "C" clip for encimIme and collects the station's input and output
    /// molecules for Update to toggle. Of the arguments, only encimIme and hc are read. The
    /// molecule rows are chosen by actCamNo, so actCamNo must index the same station as encimIme.
    /// </summary>
    void an2Pozeni(string encimIme, string encimImePrej, float p1, float p2, float hn, float hc, float hv)
    {
        ciklusKoncan = false;
        //veno=first animation in a row
        string aiName2 = encimIme + "C";

        // After the wrap (actCamNo 17), the station is reset to 0 and every molecule is hidden
        // again. MolekulePocisti runs before aotr2 is reassigned below, because it overwrites that
        // field.
        if (actCamNo > kmrNo)
        {
            actCamNo = 0;
            MolekulePocisti();
        }
        print("an2Pozeni:actCamNo=" + actCamNo + "  ai2=" + aiName2);
        GameObject aico = GameObject.Find(aiName2);
        if (aico == null)
        {
            Debug.Log("an2Pozeni:animObj not found: "  + aiName2);
        }
        // If the "C" object is not found, nothing plays and ans2 keeps the state of the previous
        // clip.
        if (aico)
        {
            an2 = aico.GetComponent<Animation>();
            if (an2 == null)
            {
                Debug.Log("an2Pozeni: animacija not found:" + aiName2);
            }
            ans2 = aico.GetComponent<Animation>()[animDefIme];
            if (ans2 == null)
            {
                Debug.Log("an2Pozeni: AnimationState not found: "  + aiName2);
            }
            // Update will save this speed and slow the first tenth of the clip.
            ans2.speed = hc;
            aotr2 = GameObject.Find(aiName2).transform;
            // Clearing the flags lets Update perform both molecule swaps again for this run.
            vidljivostIPreklopljena = false;
            vidljivostIIPreklopljena = false;
            // Old references are cleared, so any slot with no match at this station stays null.
            for (int kx = 0; kx < molekuleIn.Length; kx++)
            {
                molekuleIn[kx] = null;
            }
            for (int kx = 0; kx < molekuleOut.Length; kx++)
            {
                molekuleOut[kx] = null;
            }

            // Scans three levels below the "C" object. A transform with a renderer whose name
            // equals column k of this station's row is stored in slot k, and a later match for the
            // same column overwrites an earlier one.
            foreach (Transform aotr in aotr2)
            {
                if (aotr.GetComponent<Renderer>())
                {
                    for (int k = 0; k < molImeArDol; k++)
                    {
                        if (aotr.name == molekulaImeIn[actCamNo, k])
                        {
                            molekuleIn[k] = aotr;
                        }
                    }
                }
                foreach (Transform aotr1 in aotr)
                {
                    if (aotr1.GetComponent<Renderer>())
                    {
                        for (int k = 0; k < molImeArDol; k++)
                        {
                            if (aotr1.name == molekulaImeIn[actCamNo, k])
                            {
                                molekuleIn[k] = aotr1;
                            }

                        }

                    }
                    foreach (Transform aotr2 in aotr1)
                    {
                        if (aotr2.GetComponent<Renderer>())
                        {
                            for (int k = 0; k < molImeArDol; k++)
                            {
                                if (aotr2.name == molekulaImeIn[actCamNo, k]) molekuleIn[k] = aotr2;
                            }

                        }
                    }
                }
            }

            // Same scan, matched against the output names.
            foreach (Transform aotr in aotr2)
            {
                if (aotr.GetComponent<Renderer>())
                {
                    for (int k = 0; k < molImeArDol; k++)
                    {
                        if (aotr.name == molekulaImeOut[actCamNo, k])
                        {
                            molekuleOut[k] = aotr;
                        }
                    }
                }
                foreach (Transform aotr1 in aotr)
                {
                    if (aotr1.GetComponent<Renderer>())
                    {
                        for (int k = 0; k < molImeArDol; k++)
                        {
                            if (aotr1.name == molekulaImeOut[actCamNo, k])
                            {
                                molekuleOut[k] = aotr1;
                            }

                        }

                    }
                    foreach (Transform aotr2 in aotr1)
                    {
                        if (aotr2.GetComponent<Renderer>())
                        {
                            for (int k = 0; k < molImeArDol; k++)
                            {
                                if (aotr2.name == molekulaImeOut[actCamNo, k]) molekuleOut[k] = aotr2;
                            }

                        }
                    }
                }
            }
            // The clip starts only after both molecule lists are filled, so Update's first check
            // already sees them.
            an2.Play();
        }
    }

    /// <summary>
    /// Last clip of the sequence. It reassigns the same clip fields as an1Pozeni, hides the
    /// molecules of the central object held in the field aotr2 (keeping "ase" names visible and
    /// pSphere hidden), then shows and plays the current station's "V" object.
    /// </summary>
    void an3Pozeni(string encimIme, string encimImePrej, float p1, float p2, float hn, float hc, float hv)
    {
        ciklusKoncan = false;

        Transform aotr3;
        //veno=first animation in a row
        string aiName1 = encimImePrej + "V";
        string aiName2 = encimIme + "C";
        string aiName3 = encimIme + "V";
        GameObject aivo = GameObject.Find(aiName1);
        if (aivo == null)
        {
            Debug.Log("an3Pozeni:animObj not found: "  + aiName1);
        }
        GameObject aico = GameObject.Find(aiName2);
        if (aico == null)
        {
            Debug.Log("an3Pozeni:animObj not found: "  + aiName2);
        }
        GameObject aiven = GameObject.Find(aiName3);
        if (aiven == null)
        {
            Debug.Log("an3Pozeni:animObj not found: "  + aiName3);
        }
        an1 = aivo.GetComponent<Animation>();
        if (an1 == null)
        {
            Debug.Log("an3Pozeni: animacija not found:" + aiName1);
        }
        an2 = aico.GetComponent<Animation>();
        if (an2 == null)
        {
            Debug.Log("an3Pozeni: animacija not found:" + aiName2);
        }
        an3 = aiven.GetComponent<Animation>();
        if (an3 == null)
        {
            Debug.Log("an3Pozeni: animacija not found:" + aiName3);
        }
        ans1 = aivo.GetComponent<Animation>()[animDefIme];
        if (ans1 == null)
        {
            Debug.Log("an3Pozeni: AnimationState not found: "  + aiName1);
        }
        ans2 = aico.GetComponent<Animation>()[animDefIme];
        if (ans2 == null)
        {
            Debug.Log("an3Pozeni: AnimationState not found: "  + aiName2);
        }
        ans3 = aiven.GetComponent<Animation>()[animDefIme];
        if (ans3 == null)
        {
            Debug.Log("an3Pozeni: AnimationState not found: "  + aiName3);
        }
        ans1.speed = hn;
        ans2.speed = hc;
        ans3.speed = hv;
        aotr3 = GameObject.Find(aiName3).transform;
        // Reads the field aotr2, so an2Pozeni must already have run for this station to point it
        // at the right "C" object.
        foreach (Transform aotr in aotr2)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = false;
                if (aotr.name.IndexOf("ase") > -1)
                {
                    aotr.GetComponent<Renderer>().enabled = true;
                }
                if (aotr.name.IndexOf("pSphere") > -1)
                {
                    aotr.GetComponent<Renderer>().enabled = false;
                }
            }
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = false;
                    if (aot2.name.IndexOf("ase") > -1)
                    {
                        aot2.GetComponent<Renderer>().enabled = true;
                    }
                    if (aot2.name.IndexOf("pSphere") > -1)
                    {
                        aot2.GetComponent<Renderer>().enabled = false;
                    }
                }
                foreach (Transform aot3 in aot2)
                {
                    if (aot3.GetComponent<Renderer>())
                    {
                        aot3.GetComponent<Renderer>().enabled = false;
                        if (aot3.name.IndexOf("ase") > -1)
                        {
                            aot3.GetComponent<Renderer>().enabled = true;
                        }
                        if (aot3.name.IndexOf("pSphere") > -1)
                        {
                            aot3.GetComponent<Renderer>().enabled = false;
                        }
                    }
                }
            }
        }

        // Children and grandchildren of the current "V" object are shown; the root's own renderer
        // is not changed.
        foreach (Transform aotr in aotr3)
        {
            if (aotr.GetComponent<Renderer>())
            {
                aotr.GetComponent<Renderer>().enabled = true;
            }
            foreach (Transform aot2 in aotr)
            {
                if (aot2.GetComponent<Renderer>())
                {
                    aot2.GetComponent<Renderer>().enabled = true;
                }
            }
        }

        an3.Play();
    }

    /// <summary>
    /// Returns every station's objects to their idle look, three levels below each root: "C"
    /// objects keep only parts whose name contains "ase", while "V" and "N" objects are fully
    /// hidden. The roots themselves are not changed. As a side effect, animObj ends up holding the
    /// result of the last lookup and aotr2 the last object found.
    /// </summary>
    void MolekulePocisti()

    {

        foreach (string tmpime in EncimIme)
        {
            // Station names with the "C" suffix; names that find no object are skipped.
            EncTmpIme = tmpime + "C";
            animObj = GameObject.Find(EncTmpIme);
            if (animObj)
            {
                aotr2 = animObj.transform; //kateri animiran objekt je treutno animiran
                foreach (Transform aotrx in aotr2)
                {
                    if (aotrx.GetComponent<Renderer>())
                    {
                        aotrx.GetComponent<Renderer>().enabled = false;
                        // Hide first, then re-enable names containing "ase". The pSphere test
                        // comes last, so a name that contains both stays hidden.
                        if (aotrx.name.IndexOf("ase") > -1)
                        {
                            aotrx.GetComponent<Renderer>().enabled = true;
                        }
                        if (aotrx.name.IndexOf("pSphere") > -1)
                        {
                            aotrx.GetComponent<Renderer>().enabled = false;
                        }
                    }
                    foreach (Transform aot2 in aotrx)
                    {
                        if (aot2.GetComponent<Renderer>())
                        {
                            aot2.GetComponent<Renderer>().enabled = false;
                            if (aot2.name.IndexOf("ase") > -1)
                            {
                                aot2.GetComponent<Renderer>().enabled = true;
                            }
                            if (aot2.name.IndexOf("pSphere") > -1)
                            {
                                aot2.GetComponent<Renderer>().enabled = false;
                            }

                        }
                        foreach (Transform aot3 in aot2)
                        {
                            if (aot3.GetComponent<Renderer>())
                            {
                                aot3.GetComponent<Renderer>().enabled = false;
                                if (aot3.name.IndexOf("ase") > -1)
                                {
                                    aot3.GetComponent<Renderer>().enabled = true;
                                }
                                if (aot3.name.IndexOf("pSphere") > -1)
                                {
                                    aot3.GetComponent<Renderer>().enabled = false;
                                }
                            }
                        }
                    }
                }
            }

        }

        foreach (string tmpime in EncimIme)
        {
            // "V" objects: every renderer down to three levels is turned off.
            EncTmpIme = tmpime + "V";
            animObj = GameObject.Find(EncTmpIme);
            if (animObj)
            {
                aotr2 = animObj.transform; //kateri animiran objekt je treutno animiran
                foreach (Transform aotrx in aotr2)
                {
                    if (aotrx.GetComponent<Renderer>())
                    {
                        aotrx.GetComponent<Renderer>().enabled = false;
                    }
                    foreach (Transform aot2 in aotrx)
                    {
                        if (aot2.GetComponent<Renderer>())
                        {
                            aot2.GetComponent<Renderer>().enabled = false;
                        }
                        foreach (Transform aot3 in aot2)
                        {
                            if (aot3.GetComponent<Renderer>())
                            {
                                aot3.GetComponent<Renderer>().enabled = false;
                            }
                        }
                    }
                }
            }

        }

        foreach (string tmpime in EncimIme)
        {
            // "N" objects, including rubiscoase00N, which Kataliza passes as the previous name,
            // are hidden the same way.
            EncTmpIme = tmpime + "N";
            animObj = GameObject.Find(EncTmpIme);
            if (animObj)
            {
                aotr2 = animObj.transform; //kateri animiran objekt je treutno animiran
                foreach (Transform aotrx in aotr2)
                {
                    if (aotrx.GetComponent<Renderer>())
                    {
                        aotrx.GetComponent<Renderer>().enabled = false;
                    }
                    foreach (Transform aot2 in aotrx)
                    {
                        if (aot2.GetComponent<Renderer>())
                        {
                            aot2.GetComponent<Renderer>().enabled = false;
                        }
                        foreach (Transform aot3 in aot2)
                        {
                            if (aot3.GetComponent<Renderer>())
                            {
                                aot3.GetComponent<Renderer>().enabled = false;
                            }
                        }
                    }
                }
            }

        }
    }
}
