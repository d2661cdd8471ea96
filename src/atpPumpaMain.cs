/*
 * Sets up the ATP synthase scene once, in Start. Like the flagellum scene, it finds the two legend
 * objects, chooses the help text by globalne.anglescina and then globalne.kitajscina, and shows
 * only the matching legend. It then writes the parent level name, the pinch-zoom limits, the pinch
 * speed and rotation speed, the next scene name (BactFlagellum) and the chosen help text into
 * globalne. Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;


public class atpPumpaMain : MonoBehaviour {

    private GameObject objektAnim0EnglgO;
    private GameObject objektAnim0ChnlgO;
    private string LegendaKoncnica = string.Empty;
    private string helpEngVsebina="ATP syntase - called also the proton pump - uses the energy of the proton gradient across the plasma membrane to produce ATP. This reaction goes in both directions: protons can be used to produce ATP or ATP energy can be used to pump protons across the membrane. the head portion of ATP synthase is called also the F1 ATPase. It hydrolizes ATP to ADP or the other way around. It is connected to the transmembrane proton carrier. Both these units rotate like a rotor of a turbine. The stator is also a transmembrane protein complex.";
    private string helpChnVsebina = "ATP合成酶 - 也称为质子泵 - 使质子梯度的能量穿过质膜产生ATP。这个反应是双向的：质子可以用来产生ATP或ATP能量可以用来在膜上泵出质子。 ATP合酶的头部也称为F1 ATP酶。它将ATP水解成ADP或其他方式。它连接到跨膜质子载体上。这两个单元都像涡轮机的转子一样旋转。定子也是一种跨膜蛋白复合物。";
    private string helpVsebina = "ATP syntase - called also the proton pump - uses the energy of the proton gradient across the plasma membrane to produce ATP. This reaction goes in both directions: protons can be used to produce ATP or ATP energy can be used to pump protons across the membrane. the head portion of ATP synthase is called also the F1 ATPase. It hydrolizes ATP to ADP or the other way around. It is connected to the transmembrane proton carrier. Both these units rotate like a rotor of a turbine. The stator is also a transmembrane protein complex.";
    // Use this for initialization
    void Start () {
		// A missing object is only logged. The field stays null, and pokaziPravoLegendo tests it
		// before calling SetActive.
		objektAnim0EnglgO = GameObject.Find("objektAnim0Englg");
		if (objektAnim0EnglgO == null) Debug.Log("Start(): objektAnim0Englg not found");
        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg");
        if (objektAnim0ChnlgO == null) Debug.Log("Start(): objektAnim0Chnlg not found");
        // This is the fallback when neither language flag is set. In that case neither legend is
        // toggled either.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
            LegendaKoncnica = "Englg";
            // Only the anglescina branch sets aslObjektIme and naslednjaScAnimIme. With
            // kitajscina, these keep whatever values were already in globalne.
            globalne.aslObjektIme = "objektAnim0";
            globalne.naslednjaScAnimIme = "objektAnim0";
        }
        else if (globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
            LegendaKoncnica = "Chnlg";
        }
        // This must follow the Find calls, because it acts on the objects they returned.
        pokaziPravoLegendo();
        globalne.ZgornjiLevelIme = "startResp";
        globalne.pinchzoomMaxDist = 15f;
        globalne.pinchzoomMinDist = 3f;
        globalne.pinchSpeed = 0.8f;
        // Unlike the flagellum scene, this one also sets a pinch rotation speed.
        globalne.pinchRotSpeed = 0.1f;

        globalne.naslednjaScenaIme = "BactFlagellum";
        // This is assigned last, so it receives the text chosen by the language branch.
        globalne.helpVsebTren = helpVsebina;
    }
	
	// Update is called once per frame
	void Update () {
    }
    /// <summary>
    /// anglescina is checked first and wins when both flags are true. When neither is true, both
    /// legends keep their state from the scene.
    /// </summary>
    private void pokaziPravoLegendo()
    {
        if (globalne.anglescina)
        {
            if (objektAnim0EnglgO) objektAnim0EnglgO.SetActive(true);
            if (objektAnim0ChnlgO) objektAnim0ChnlgO.SetActive(false);
        }
        else if (globalne.kitajscina)
        {
            if (objektAnim0EnglgO) objektAnim0EnglgO.SetActive(false);
            if (objektAnim0ChnlgO) objektAnim0ChnlgO.SetActive(true);
        }
    }
}
