/*
 * Sets up a scene when it starts: it picks the help text from the language flags in globalne, then
 * writes that text into globalne's static fields. Along with it go pinch-zoom limits and speeds,
 * and the names of a scene, an object, an animation clip and a camera anchor. These values reach
 * globalne only once Start runs, so anything that reads them earlier sees the previous scene's
 * values.
 */
using UnityEngine;

public class DihVermain : MonoBehaviour {
	private string LegendaKoncnica = string.Empty;

	private string helpEngVsebina = "The respiratory chain enzymes are located on the inner membrane of the mitochondrion. This electron transport chain consists of a series of proteins. The cofactors in these proteins act like molecular wire, on which the electrons flow from strongly reducing compounds (citric acid, NADH, succinate) to highly oxidizing dioxygen. Oxidation occurs in several substeps so that the cell is not damaged by a sudden energy release. The energy released by the electron flow is used to do work creating a proton concentration gradient across the membrane. There are four large proteins associated with mitochondrial electron transport, usually called complexes I through IV. Electron transfer between these complexes is accomplished by the mobile coenzymes ubiquinone (in the lipid membrane, from Complexes I and II to Complex III) and cytochrome c (in the intermembrane space, from Complex III to Complex IV).";
	private string helpChnVsebina = "呼吸链酶位于线粒体的内膜上。这种电子传递链由一系列蛋白质组成。这些蛋白质中的辅因子像分子线一样起作用，电子从强还原化合物（柠檬酸，NADH，琥珀酸）流向高氧化性双氧。氧化在几个子步骤中发生，因此细胞不会因突然的能量释放而受损。电子流释放的能量用于在整个膜上产生质子浓度梯度。有四种与线粒体电子传递有关的大蛋白质，通常称为复合物I至IV。这些复合物之间的电子转移通过移动辅酶泛醌（在脂质膜中，从配合物I和II到复合物III）和细胞色素c（在膜间隙中，从复合物III到复合物IV）完成。";
	/// <summary>
	/// This default holds the same text as the English field, so English help still shows when
	/// neither language flag is set.
	/// </summary>
	private string helpVsebina = "The respiratory chain enzymes are located on the inner membrane of the mitochondrion. This electron transport chain consists of a series of proteins. The cofactors in these proteins act like molecular wire, on which the electrons flow from strongly reducing compounds (citric acid, NADH, succinate) to highly oxidizing dioxygen. Oxidation occurs in several substeps so that the cell is not damaged by a sudden energy release. The energy released by the electron flow is used to do work creating a proton concentration gradient across the membrane. There are four large proteins associated with mitochondrial electron transport, usually called complexes I through IV. Electron transfer between these complexes is accomplished by the mobile coenzymes ubiquinone (in the lipid membrane, from Complexes I and II to Complex III) and cytochrome c (in the intermembrane space, from Complex III to Complex IV).";

	// Use this for initialization
	void Start () {
		
		// English is checked first, so if both flags are true English wins and the Chinese branch
		// is skipped.
		if (globalne.anglescina) {
			helpVsebina = helpEngVsebina;

			LegendaKoncnica = "Englg";
		}	
		else if (globalne.kitajscina) {
			helpVsebina = helpChnVsebina;

			LegendaKoncnica = "Chnlg";
		}
		
		// Runs after the flags have been checked, so it sees the same language choice that set the
		// help text.
		pokaziPravoLegendo ();
		
		globalne.ZgornjiLevelIme = "startResp";
		
		// Zoom limits and speeds are fixed numbers for this scene, stored in shared statics rather
		// than on this component.
		globalne.pinchzoomMaxDist = 15.0f;
		
		globalne.pinchzoomMinDist = 3.0f;
		
		globalne.pinchSpeed = 0.9f;
		
		globalne.pinchRotSpeed = 0.15f;
		
		globalne.naslednjaScenaIme = "atpPumpa";
		
		globalne.aslObjektIme = "objektAnim0";
		
		globalne.aslAnim0ime = "Take 001";
		
		globalne.kameraSidroIme = "kameraSidro";
		
		// This must come after the language branch, because it copies whatever text helpVsebina
		// holds at that point.
		globalne.helpVsebTren = helpVsebina;
		
		globalne.animKamVuporabi = true;
		
	}
	
	// Update is called once per frame
	void Update () {
	}




	private void pokaziPravoLegendo () {

		if (globalne.anglescina) {

		}
		else if (globalne.kitajscina) {
		}
	}

}
