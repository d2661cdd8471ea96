/*
 * Sets up the bacterial flagellum scene once, in Start. It looks up two legend objects by name and
 * picks the help text according to globalne.anglescina, then globalne.kitajscina. It shows the
 * matching legend and hides the other. Finally it writes the parent level name, the pinch-zoom
 * limits and speed, the next scene name and the chosen help text into static fields on globalne.
 * Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class BactFlagMain : MonoBehaviour {

    private GameObject objektAnim0EnglgO;
    private GameObject objektAnim0ChnlgO;
    private string LegendaKoncnica = string.Empty;
    private string helpEngVsebina = "Bacterial flagellum is in many ways similar to the ATPase that uses ATP to pump the protons. Here energy is used to rotate the bacterial cillium thus helping the bacteria to move around.";
    private string helpChnVsebina = "细菌鞭毛在许多方面类似于使用ATP来泵吸质子的ATP酶。在这里，能量被用来旋转细菌的细胞，从而帮助细菌移动。";
    private string helpVsebina = "Bacterial flagellum is in many ways similar to the ATPase that uses ATP to pump the protons. Here energy is used to rotate the bacterial cillium thus helping the bacteria to move around.";
    // Use this for initialization
    void Start () {
		// GameObject.Find returns null when no active object has that name. The field then stays
		// null and pokaziPravoLegendo skips it.
		objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
		if (objektAnim0EnglgO == null) Debug.Log("Start(): objektAnim0Englg not found");
        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
        if (objektAnim0ChnlgO == null) Debug.Log("Start(): objektAnim0Chnlg not found");
        // If neither language flag is set, the English text stays selected and no legend is
        // toggled.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
            LegendaKoncnica = "Englg";
            globalne.aslObjektIme = "objektAnim0";
            globalne.naslednjaScAnimIme = "objektAnim0";
        }
        else if (globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
            LegendaKoncnica = "Chnlg";
        }
        // This must come after both Find calls, because it toggles the objects they returned.
        pokaziPravoLegendo();
        globalne.ZgornjiLevelIme = "startResp";
        globalne.pinchzoomMaxDist = 15f;
        globalne.pinchzoomMinDist = 3f;
        globalne.pinchSpeed = 0.8f;

        globalne.naslednjaScenaIme = "acMain";
        // This must come after the language branch, or the text that was just chosen would not be
        // the one published.
        globalne.helpVsebTren = helpVsebina;
    }
	
	// Update is called once per frame
	void Update () {
    }
    /// <summary>
    /// anglescina is tested first, so it wins when both flags are set. The `if (obj)` checks use
    /// Unity's bool conversion, which is false for a null or destroyed object.
    /// </summary>
    private void pokaziPravoLegendo()
    {
        if (globalne.anglescina)
        {
            if (objektAnim0EnglgO)  objektAnim0EnglgO.SetActive(true);
            if (objektAnim0ChnlgO)  objektAnim0ChnlgO.SetActive(false);
        }
        else if (globalne.kitajscina)
        {
            if (objektAnim0EnglgO)  objektAnim0EnglgO.SetActive(false);
            if (objektAnim0ChnlgO)  objektAnim0ChnlgO.SetActive(true);
        }
    }
}
