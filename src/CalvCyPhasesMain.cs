/*
 * Configures the Calvin cycle scene in Start by writing shared settings into globalne. These are
 * the parent level name, pinch zoom and rotation settings, the next scene name and the help text.
 * It also sets the name of the animated object, the name of its animation clip, the
 * animKamVuporabi flag and the camera anchor name. OnGUI is empty, so this script draws nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class CalvCyPhasesMain : MonoBehaviour {
    AnimationState animacija0;
    float dolzinaAnim;
    /// <summary>
    /// All parts are constant literals, so the compiler joins them into a single string. Each
    /// "\n\n" starts a new paragraph in the displayed help.
    /// </summary>
    string helpVsebina = "The Calvin cycle occurs in the stroma of the chloroplast. " +
            "The need for ATP and NADPH obliges the Calvin cycle to be on the " +
            "stroma side of the thylakoid membrane where these high-energy " +
            "molecules are produced by the light reactions. " +

            "The Calvin cycle enzymes are dissolved in the stroma - the cytosol of the ancient precursors of the chloroplasts. " +
            "Calvin cycle has three steps: carboxylation, reduction and " +
            "regeneration phase.\n\n" +

            "Carboxylation phase is the first step in the Calvin cycle. " +
            "Here carbon dioxide enters the reaction chain (therefore the name " +
            "carboxylation phase). Carbon dioxide is added to ribulose-1,5-bisphosphate, a " +
            "five-carbon sugar-phosphate, increasing the total of carbon atoms to six. The " +
            "six-carbon intermediate apparently has a very short life and splits to form two 3-" +
            "phosphoglycerate molecules. 3-phosphoglycerate molecule is a three-carbon sugar-" +
            "phosphate. Therefore the Calvin cycle is sometimes called C-3 Photosynthesis. " +
            "\n\n" +
            "In the second step, the reduction step, the 3-phosphoglycerate molecule is energized " +
            "and reduced by ATP and NADPH that come from the light reactions. 3-" +
            "phosphoglycerate molecule gives rise to the glyceraldehyde-3-phosphate. This is a " +
            "three-carbon sugar-phosphate that can be used to make several carbohydrates in " +
            "other processes (e.g. sucrose and starch). Glyceraldehyde-3-phosphate represents " +
            "the carbohydrate product of photosynthesis. Here we see that the Calvin cycle " +
            "product is really the versatile glyceraldehyde-3-phosphate that can be used " +
            "dynamically to make a diverse array of carbohydrates. " +
            "\n\n" +
            "Regeneration phase is the last phase of the Calvin cycle.  Here the remaining glyceraldehyde-3-phosphate is converted into " +
            "more ribulose-1,5-bisphosphate so that the Calvin cycle can continue to run. This " +
            "requires an ATP to add the second phosphate, and several glyceraldehyde-3-phosphate " +
            "molecules to sum up to the total of five carbons found in ribulose-1,5-bisphosphate .";
    // Use this for initialization
    void Start () {
        globalne.ZgornjiLevelIme = "startFotos";
        // pinchRotSpeed is assigned twice in Start, and the later value, 0.1f, is the one left
        // when Start returns.
        globalne.pinchRotSpeed = 0.01f;
        // Zoom distance is limited to the range 2 to 35 in this scene, with a pinch speed of 1.5.
        globalne.pinchzoomMaxDist = 35f;
        globalne.pinchzoomMinDist = 2f;
        globalne.pinchSpeed = 1.5f;
        globalne.pinchRotSpeed = 0.1f;
        // Only the name is stored. Nothing here checks that a scene called calvinCycle exists.
        globalne.naslednjaScenaIme = "calvinCycle";
        // Publishes the fixed help text. This scene has no language branch, so the English text is
        // always used.
        globalne.helpVsebTren = helpVsebina;

        // The object, clip and anchor are given as plain strings. Nothing here checks that objects
        // or a clip with these names are present.
        globalne.aslObjektIme = "objektAnim0";
        globalne.aslAnim0ime = "Take 001";
        globalne.animKamVuporabi = true;
        globalne.kameraSidroIme = "kameraSidro";
    }

    private void OnGUI()
    {

    }
}
