/*
 * Picks the help text and legend for the language flagged in globalne, and writes this scene's
 * camera, zoom and navigation settings into shared globalne fields. Start does all the work once:
 * it finds the two legend objects, chooses the text and suffix, activates the matching legend
 * through pokaziPravoLegendo, then sets the globalne values. Update does nothing.
 */
using UnityEngine;

public class photosystemIImain : MonoBehaviour {
	private AnimationState animacija0;
	private float dolzinaAnim;
	private GameObject klorLegendaEnglgO;
	private GameObject klorLegendaChnlgO;

	/// <summary>
	/// Stays empty when neither globalne.anglescina nor globalne.kitajscina is set, because Start
	/// assigns it only in those two branches.
	/// </summary>
	private string LegendaKoncnica = string.Empty;	// v starttu se doda Chn ali Englg, tako da kot scena izpise tako samo verzijo enega jezika

	// help tekst in title je vnaprej v struin zah zap1
	private string helpEngVsebina = "The light in the plant leaf cell is absorbed by antenna pigments - first at high-energy stage (short-wavelenths). Carotenoid excitation is at the higher energy blue-green wavelengths. The energy absorbed by the carotenoid is transferred to a further antenna pigment - chlorophyll b which has an absorption peak in the somewhat lower energy yellow wavelengths. The energy absorbed by chlorophyll b is then transferred to chlorophyll a, having an absorption peak in the yet lower energy red wavelengths. Finally the energy is transferred to the reaction center chlorophyll a molecule, P680, that absorbs at 680 nanometers - a deep red color. \n\nSo there are membrane proteins that bind to chlorophylls and carotenoids to form a light-harvesting complex. The major light-harvesting antenna complex II (LHCII) absorbs energy most efficiently at 680 nm, other wavelengths release heat through the antenna transfers, but contribute to that broad action spectrum of wavelengths that can drive photosynthesis. \n\nIn the photochemical reaction center there is a special pair of chlorophyll molecules that gets excited by the the resonance of the antenna complex chlorophylls. The excited electron is then transferred from this special chlorophyll pair to the quinone molecule.";	// prirejen za levo kamero
	private string helpChnVsebina = "植物叶细胞中的光被天线色素吸收 - 首先在高能阶段（短波）。类胡萝卜素激发处于较高能量的蓝绿色波长。由类胡萝卜素吸收的能量转移到另一种天线色素 - 叶绿素b，其在能量较低的黄色波长处具有吸收峰。叶绿素b吸收的能量转移到叶绿素a，在能量较低的红色波长处有一个吸收峰。最后，能量转移到反应中心叶绿素a分子P680上，吸收在680纳米 - 深红色。 \n\n所以有膜蛋白与叶绿素和类胡萝卜素结合形成捕光复合物。主要的集光天线复合体II（LHCII）在680纳米处最有效地吸收能量，其他波长通过天线传输释放热量，但是可以促成可以驱动光合作用的广泛的波长作用光谱。 \n\n在光化学反应中心，有一对特殊的叶绿素分子被天线复合叶绿素的共振激发。激发的电子然后从这个特殊的叶绿素对转移到醌分子上。";	// prirejen za levo kamero
	/// <summary>
	/// Starts as the English text, so when neither language flag is set, globalne.helpVsebTren
	/// still receives English.
	/// </summary>
	private string helpVsebina = "The light in the plant leaf cell is absorbed by antenna pigments - first at high-energy stage (short-wavelenths). Carotenoid excitation is at the higher energy blue-green wavelengths. The energy absorbed by the carotenoid is transferred to a further antenna pigment - chlorophyll b which has an absorption peak in the somewhat lower energy yellow wavelengths. The energy absorbed by chlorophyll b is then transferred to chlorophyll a, having an absorption peak in the yet lower energy red wavelengths. Finally the energy is transferred to the reaction center chlorophyll a molecule, P680, that absorbs at 680 nanometers - a deep red color. \n\nSo there are membrane proteins that bind to chlorophylls and carotenoids to form a light-harvesting complex. The major light-harvesting antenna complex II (LHCII) absorbs energy most efficiently at 680 nm, other wavelengths release heat through the antenna transfers, but contribute to that broad action spectrum of wavelengths that can drive photosynthesis. \n\nIn the photochemical reaction center there is a special pair of chlorophyll molecules that gets excited by the the resonance of the antenna complex chlorophylls. The excited electron is then transferred from this special chlorophyll pair to the quinone molecule.";

	/// <summary>
	/// Finds the legend objects by name. GameObject.Find returns only active objects, so a legend
	/// that is inactive when the scene starts is not found; that reference stays null, and
	/// pokaziPravoLegendo then skips it.
	/// </summary>
	void Start () {
		klorLegendaEnglgO = GameObject.Find ("klorLegendaEnglg");
		if (klorLegendaEnglgO == null) {
			Debug.Log ("Start(): klorLegendaEnglg not found");
		}
		klorLegendaChnlgO = GameObject.Find ("klorLegendaChnlg");
		if (klorLegendaChnlgO == null) {
			Debug.Log ("Start(): klorLegendaChnlg not found");
		}
		// prilagodi vsebino (podatke za helpVsebTren) glede na izbrani jezik.
		if (globalne.anglescina) {
			helpVsebina = this.helpEngVsebina;
			LegendaKoncnica = "Englg";
		} else if (globalne.kitajscina) {
			helpVsebina = this.helpChnVsebina;
			LegendaKoncnica = "Chnlg";
		}
		// Must run after the two Find calls above, because it reads the references they fill.
		pokaziPravoLegendo ();

		// pinchZoomCenterSelect Manager 
		globalne.ZgornjiLevelIme = "startFotos";
		// Zoom distance limits for this scene are 1.3 to 15, with pinch speed 1.8 and rotation
		// speed 0.05.
		globalne.pinchzoomMaxDist = 15;
		globalne.pinchzoomMinDist = 1.3f;
		globalne.pinchSpeed = 1.8f;
		globalne.naslednjaScenaIme = "CalvCyPhases";
		globalne.pinchRotSpeed = 0.05f;
		//  info za helpMsg
		globalne.helpVsebTren = helpVsebina;
		// za animirane kamere
		globalne.aslAnim0ime = "Take 001";	                  // ena animacija:
		globalne.animKamVuporabi = true;
		globalne.kameraSidroIme = "kameraSidro";				// fiksni center kamere
	}
	
	/// <summary>
	/// Empty, so nothing in this script changes after Start.
	/// </summary>
	void Update () {
	}

	/// <summary>
	/// Activates the legend for the flagged language and deactivates the other. With neither flag
	/// set, both keep their current state. Each reference is tested before use, so a legend missing
	/// at Start is skipped, not dereferenced.
	/// </summary>
	void pokaziPravoLegendo() {
		if (globalne.anglescina) {
			if (klorLegendaEnglgO) {
				klorLegendaEnglgO.SetActive (true);
			}
			if (klorLegendaChnlgO) {
				klorLegendaChnlgO.SetActive (false);
			}
		} else if (globalne.kitajscina){
			if (klorLegendaEnglgO) {
				klorLegendaEnglgO.SetActive (false);
			}
			if (klorLegendaChnlgO) {
				klorLegendaChnlgO.SetActive (true);
			}
		}
	}
}					// script
