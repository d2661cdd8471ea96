/*
 * Runs a guided camera tour through ten preset viewpoints of a cell model. At each stop it
 * switches which organelle models and language-specific labels are drawn, and it publishes the
 * matching help text. Start finds the label groups, cameras and centre markers by scene name,
 * picks English or Chinese from the shared globalne flags, and parks the single moving camera
 * globalne.kam0Mov on the first preset. Each Play press advances actCamNo and starts Transition,
 * which moves that camera between two presets. Half way through, it applies the target view's rows
 * of skritiObjekti and vidniObjekti by toggling Renderer.enabled, so every group stays active and
 * can still be found by name.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// All tour state lives on this one component. After each step, the shared values that describe the
/// tour are left in static globalne fields: the current centre, the current help text, the
/// travelling flag and the pinch-zoom settings.
/// </summary>
public class animCellIImain : MonoBehaviour {

	/// <summary>
	/// Texture drawn on the Play button in OnGUI. It is public so Unity serializes it and it is
	/// assigned in the Inspector.
	/// </summary>
	public Texture gumbPlay;
	public Texture gumbInfo;
	public Texture gumbInfoClose;
	/// <summary>
	/// English label groups, one per organelle model group, each named after its model group plus
	/// "Englg". They are looked up in Start while all labels are still active, then switched on or
	/// off as a whole set by pokaziPravoLegendo.
	/// </summary>
	private GameObject celmemPrerezEnglgO;
	private GameObject nuclousEnglgO;
	private GameObject nmemNotrEnglgO;
	private GameObject mikrotEnglgO;
	private GameObject centrosomaEnglgO;
	private GameObject mitohZunEnglgO;
	private GameObject nmemZunEnglgO;
	private GameObject nucleusEnglgO;
	private GameObject mitohNotrEnglgO;
	private GameObject lizosEnglgO;
	private GameObject ERREnglgO;
	private GameObject GolgCEnglgO;
	private GameObject intermFilEnglgO;
	private GameObject peroxEnglgO;
	private GameObject nPoreEnglgO;
	private GameObject ribosomiEnglgO;
	private GameObject microfilEnglgO;
	private GameObject ERSEnglgO;
	/// <summary>
	/// Chinese counterparts of the English label groups: the same eighteen organelles, named with
	/// the "Chnlg" suffix, found in Start and switched as a set by pokaziPravoLegendo.
	/// </summary>
	private GameObject celmemPrerezChnlgO;
	private GameObject nuclousChnlgO;
	private GameObject nmemNotrChnlgO;
	private GameObject mikrotChnlgO;
	private GameObject centrosomaChnlgO;
	private GameObject mitohZunChnlgO;
	private GameObject nmemZunChnlgO;
	private GameObject nucleusChnlgO;
	private GameObject mitohNotrChnlgO;
	private GameObject lizosChnlgO;
	private GameObject ERRChnlgO;
	private GameObject GolgCChnlgO;
	private GameObject intermFilChnlgO;
	private GameObject peroxChnlgO;
	private GameObject nPoreChnlgO;
	private GameObject ribosomiChnlgO;
	private GameObject microfilChnlgO;
	private GameObject ERSChnlgO;
	/// <summary>
	/// Scratch names reused by the visibility loops. Each holds only the most recently built model
	/// or label group name and carries no meaning between calls.
	/// </summary>
	string objektiGroupIme;
	string legendeGroupIme;
	/// <summary>
	/// Scratch transform for the group currently being toggled. It is overwritten on every lookup
	/// in the show, hide and label-toggle loops.
	/// </summary>
	Transform legTr;
	Transform ocalaTr;
	/// <summary>
	/// Index of the view the tour is heading to or resting at, always in 0 to kmrNo-1. It picks the
	/// row of vidniObjekti and skritiObjekti, the help text and the threshold entries used during a
	/// transition, and it is advanced before the coroutine reads it.
	/// </summary>
	int actCamNo = 0;
	Vector3 glavaPos;
	Vector3 projekcijaPos;
	float fotanimdol;
	Behaviour sijOkrog;
	ParticleSystem ach1, glut1, glut2, glut3;
	string izpis1, izpis2, izpis3;

	/// <summary>
	/// Once-per-transition latches. The show latch is set when the target view's objects have been
	/// shown, and the next one when they have been hidden. Both are cleared at the start of every
	/// Transition so each step fires exactly once per move.
	/// </summary>
	bool vizPrehodAktKamOK=false;
	bool vizPrehodPrejKamOK=false;
	
	// Stevilo generalnih kamer, ki jih v grupo vklucimo:
	private int kmrNo = 10;
	/// <summary>
	/// Scene names of the preset cameras; camera i is paired with centre i in ctrIme. Only the
	/// first kmrNo names (ten) are ever looked up, so the later entries are never searched for.
	/// </summary>
	private string[] kmrIme = { "kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9", "kam10", "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17","kam18","kam19"};
	/// <summary>
	/// Scene names of the centre markers each preset camera is turned towards in Start. The entry
	/// with the current index is also stored in globalne.centerTrenutni at each step.
	/// </summary>
	private string[] ctrIme = { "cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9", "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"};
    /// <summary>
    /// Filled in Start for indices 0 to kmrNo-1; the other slots stay null. Raising kmrNo needs
    /// matching growth elsewhere: it must not exceed the 20 names, the 14 rows of the visibility
    /// tables and threshold arrays, or the number of help texts, which is currently 10.
    /// </summary>
    private GameObject[] kmrObj = new GameObject[34];
    private GameObject[] ctrObj = new GameObject[34];
	/// <summary>
	/// Per-view fraction of transition progress t (0 to 1) after which the target view's visible
	/// models and labels are switched on. The value 0.5 means half way, about 1.25 s into a 2.5 s
	/// move at a time scale of 1. The array is indexed by actCamNo.
	/// </summary>
	private float[] casVkljucitvePrikaza={0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f};
	/// <summary>
	/// Per-view fraction of progress after which the target view's hidden list is applied. Like the
	/// show threshold, it must stay clearly below 1, because the loop checks t only while t is
	/// still under 1.
	/// </summary>
	private float[] casVkljucitveSkritja={0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f};
	/// <summary>
	/// Suffix appended to a model group name to form its label group name. For example, "ERR" +
	/// "Englg" gives "ERREnglg", one of the names looked up in Start. Start sets it from the
	/// language flags.
	/// </summary>
	private string LegendaKoncnica = string.Empty;

	/// <summary>
	/// English help text per view, indexed by view number. Entries 2 and 3 are the same text, as
	/// are entries 4 and 5, so those consecutive views share an explanation. There must be at least
	/// kmrNo entries, since IzbiraKamereInCentra indexes the array with actCamNo.
	/// </summary>
	private string[] helpEngVsebina = {"We see the transection of an animal cell here (with the cylindrical membrane protrusions called microvili). In the following scenes we shall dive into the structure of the animal cell. The organelles are often shown in partial transection.\n\nThe structures found in animal cells, but not in plant cells:\n- centrosome with centrioles\n- lyzosome\n\nThe structures found in plant cells, but not in animal cells:\n- Plastids (e.g. chloroplasts)\n- Cell wall \n- Vacuole\n- Plasmodesmata\n",
"Mitochondria (singular: mitochondrion) are the energy power plants in the cell. They convert the  chemical energy found in food molecules into the high energy molecules ATP which function like “energy batteries” bringing packages of needed energy all around the cell in order to be used in the reactions requiring energy in order to proceed. \n\nMitochondria are enclosed by two membranes. The outer one is smooth and more permeable while the inner membrane bears enzymes responsible for the energy conversion in the mitochondrion. The inner membrane has increased area that make it more efficient. Therefore it possesses convolutions - invaginations towards interior called cristae.",
"In the nucleus the genetic material (genes) is stored in the form of the DNA molecule. But not all genes are stored in nucleus. Some also reside in mitochondria and chloroplasts. Nucleus is surrounded by a double membrane. There is optically denser structure inside the nucleus, called nucleolus. Nuclear envelope is double membrane surrounding the nucleus. It is continuous with the endoplasmic reticulum and contains nuclear pores. Nucleolus is a prominent structure easily seen also with the optical microscope inside the nucleus. Here the ribosomal RNA is synthesized (this type of RNA is found in ribosomes. Ribosomes are involved in protein synthesis. They associate with mRNA and use its recipe for protein structure to form the protein from the amino acids which are delivered to the ribosomes on the tRNA molecules. Ribosomes can be free- they float in the cytosol or bound - they are attached to the rough ER.",
"In the nucleus the genetic material (genes) is stored in the form of the DNA molecule. But not all genes are stored in nucleus. Some also reside in mitochondria and chloroplasts. Nucleus is surrounded by a double membrane. There is optically denser structure inside the nucleus, called nucleolus. Nuclear envelope is double membrane surrounding the nucleus. It is continuous with the endoplasmic reticulum and contains nuclear pores. Nucleolus is a prominent structure easily seen also with the optical microscope inside the nucleus. Here the ribosomal RNA is synthesized (this type of RNA is found in ribosomes. Ribosomes are involved in protein synthesis. They associate with mRNA and use its recipe for protein structure to form the protein from the amino acids which are delivered to the ribosomes on the tRNA molecules. Ribosomes can be free- they float in the cytosol or bound - they are attached to the rough ER.",
"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.",
"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.",
"Golgi complex (GA) is a membraneous structure composed of several flattened cisterns that further process the proteins synthesized by the ER (delivered in vesicles to the GA) and delivers its products (again in vesicles) to the surface of the cell where they are secreted out of the cell. GA has a distinct polarity - like a factory where raw materials enter at one site (the cis site of GA) and the finished products appear at the factory’s outlet (the trans site of GA). There are several flattened sacks in between where the intermediate products are synthesized. These molecules are packed into the vesicles and transported to the next Golgi cistern. GA also produces its own substances like many polysaccharides.",
"Lyzosome is a membraneous vesicle which contains enzymes for digestion of macromolecules. These enzymes work best in the acidic environment and therefore the interior of lyzosomes is acidic. Lyzosomes originate from the Golgi apparatus. \n\n Peroxisome (its name derived from hydrogen peroxide)  is a metabolic organelle bound by a single membrane. Peroxisomes transport hydrogen from various substrates to water molecules thus forming hydrogen peroxide. Peroxisomes break long fat acids into smaller molecules that can then be brought into mitochondria. In liver peroxisomes detoxify alcohol by transferring hydrogen from alcohol to oxygen. Finally they also contain enzymes that convert hydrogen peroxide to water.\n\n",
"Microtubules are composed of the protein tubulin (which consists of two subunits). They are hollow tubes of 25nm outer and 15nm inner diameter; 200nm - 15000nm long. Microtubules mechanically support and shape the cell, serve as guidance rods for the transport of vesicles in the cell and are the crucial elements of the mitotic spindle during the cell division process. \n\n In the middle we see the centrosome that has the shape of two orthogonally arranged cylinders called centrioles. It serves as the organizing centre for the microtubules and the regulator of the cell clcle (including the cell division).",
"Cytoskeleton mechanically supports the cell and makes a stable framework for the action of the motor proteins. The cytoskeleton is composed of three types of structures:  microtubules, microfilaments and intermediate filaments. \n\nIntermediate filaments are 8-12nm thick and so lie in between the diameter of thick microtubules and thin actin microfilaments. Like actin filaments they are specialized to bear tensions in the cell. They are of several types, including the keratins. They persist also after the death of the cell, like nails, hair etc. Intermediate filaments form the shape of the cell and hold organelles in their places (e.g. nucleus). Also axons of nerve cells are strengthened by the intermediate filaments.\n\nMicrofilaments (actin filaments) are solid rods of 7nm diameter. They are composed of two intertwined strands of actin, which is a globular protein. Double chains of actin twist into the actin filament. Actin filaments resist the tension forces in the cell in contrast to microtubules which resist the pressure forces. In muscle cells actin filaments are together with the thicker myosin filaments the main component of the muscle contraction mechanism. Actin filaments also play crucial role in the ameboid movement of the cell."
		};
	/// <summary>
	/// Chinese help texts in the same order and count as the English array, so the same view index
	/// selects the matching explanation in either language.
	/// </summary>
	private string[] helpChnVsebina = {"我们在这里看到了动物细胞的横切（带有称为microvili的圆柱形膜突起）。在下面的场景中，我们将深入动物细胞的结构。这些细胞器通常在部分横切中显示。\n \n在动物细胞中发现的结构，但在植物细胞中没有发现：具有中心粒 \n-lyzosome \n的中心体 \n在植物细胞中发现的结构，但在动物细胞中没有发现：\n-质体（例如叶绿体）\n-细胞壁 \n-液泡 \n-正簇状纤维瘤 \n", 
"线粒体（单数：线粒体）是细胞内的能量发电厂。它们将食物分子中发现的化学能转化为高能量分子ATP，其功能类似于“能量电池”，将所需能量的包装带到电池周围，以便用于需要能量的反应以便继续进行。 \n \n线粒体被两个膜包围。外层是光滑的，更具透气性，而内层含有负责线粒体内能量转化的酶。内膜增加了面积，使其更有效率。因此它拥有卷积 - 向内部称为嵴的内陷。",
"在细胞核中，遗传物质（基因）以DNA分子的形式储存。但并非所有的基因都储存在细胞核中。一些还存在于线粒体和叶绿体中。核被双层膜包围。核内有光学更致密的结构，称为核仁。核膜是核周围的双层膜。它与内质网连续并含有核孔。核仁是一种突出的结构，在核内的光学显微镜也很容易看到。这里合成了核糖体RNA（这种类型的RNA在核糖体中被发现，核糖体参与蛋白质合成，它们与mRNA结合，并利用它的蛋白质结构配方，从氨基酸中形成蛋白质， tRNA分子核糖体可以是游离的 - 它们漂浮在细胞质中或结合 - 它们附着在粗糙的ER上。",
"在细胞核中，遗传物质（基因）以DNA分子的形式储存。但并非所有的基因都储存在细胞核中。一些还存在于线粒体和叶绿体中。核被双层膜包围。核内有光学更致密的结构，称为核仁。核膜是核周围的双层膜。它与内质网连续并含有核孔。核仁是一种突出的结构，在核内的光学显微镜也很容易看到。这里合成了核糖体RNA（这种类型的RNA在核糖体中被发现，核糖体参与蛋白质合成，它们与mRNA结合，并利用它的蛋白质结构配方，从氨基酸中形成蛋白质， tRNA分子核糖体可以是游离的 - 它们漂浮在细胞质中或结合 - 它们附着在粗糙的ER上。",
"内质网（ER）由膜迷路 - 相互连接的小管和麻袋组成。核信封与ER持续有关。 ER参与膜的合成，代谢和蛋白质合成。蛋白质合成发生在所谓的粗糙ER中，因为它的膜被在蛋白质合成中起关键作用的核糖体覆盖。在粗糙的ER膜中合成蛋白质以及分泌蛋白质，将其装入运输膜囊泡并运送到细胞的其他部分用于进一步合成或脱离细胞（胞吐作用）以产生细胞释放的分泌物质。光滑的ER不断连接到粗糙的ER，但它缺乏核糖体。光滑的ER参与脂质的合成和药物的解毒。它还储存钙离子 - 重要的肌肉细胞。",
"内质网（ER）由膜迷路 - 相互连接的小管和麻袋组成。核信封与ER持续有关。 ER参与膜的合成，代谢和蛋白质合成。蛋白质合成发生在所谓的粗糙ER中，因为它的膜被在蛋白质合成中起关键作用的核糖体覆盖。在粗糙的ER膜中合成蛋白质以及分泌蛋白质，将其装入运输膜囊泡并运送到细胞的其他部分用于进一步合成或脱离细胞（胞吐作用）以产生细胞释放的分泌物质。光滑的ER不断连接到粗糙的ER，但它缺乏核糖体。光滑的ER参与脂质的合成和药物的解毒。它还储存钙离子 - 重要的肌肉细胞。",
"高尔基复合体（GA）是由几个扁平水箱组成的膜结构，其进一步处理由ER合成的蛋白质（以囊泡形式递送至GA）并将其产物（再次以囊泡形式）递送至其分泌细胞的表面走出牢房。 GA具有明显的极性 - 就像原材料在一个地点（GA的顺式地点）进入的工厂，成品出现在工厂的出口（GA的跨地点）。在中间产品合成的地方有几个扁平的麻袋。这些分子被装入囊泡并运送到下一个高尔基池。 GA也生产自己的物质，如许多多糖。",
"溶酶体是一种膜状囊泡，含有消化大分子的酶。这些酶在酸性环境中效果最好，因此溶酶体内部呈酸性。溶酶体起\u200B\u200B源于高尔基体。 \n \n过氧化物酶体（它的名称来源于过氧化氢）是由单一膜结合的代谢细胞器。过氧化物酶将氢从各种底物转移到水分子，从而形成过氧化氢。过氧化物酶将长脂肪酸分解成更小的分子，然后将其带入线粒体。在肝脏中，过氧化物酶通过将氢气从酒精转移到氧气来解毒酒精。最后它们还含有将过氧化氢转化成水的酶。\n \n",
"微管由蛋白质微管蛋白（其由两个亚基组成）组成。它们是外部25nm和内径15nm的中空管; 200nm  -  15000nm长。微管机械地支撑和塑造细胞，作为细胞中囊泡运输的引导棒，并且是细胞分裂过程中有丝分裂纺锤体的关键元件。 \n \n在中间我们看到中心体具有两个正交排列的称为中心粒的圆柱体。它作为微管和细胞周期调控因子（包括细胞分裂）的组织中心。",
"细胞骨架机械地支持细胞并为运动蛋白的作用建立稳定的框架。细胞骨架由三种结构组成：微管，微丝和中间丝。\n\n中间细丝的厚度为8-12nm，位于厚微管的直径和细肌动蛋白微丝之间。像肌动蛋白丝一样，它们专门用来承受细胞内的紧张。它们有几种类型，包括角蛋白。它们在细胞死亡后也会持续存在，例如指甲，毛发等。中间细丝形成细胞的形状并在其位置（例如细胞核）中保持细胞器。中间细丝也加强了神经细胞的轴突。\n\n微丝（肌动蛋白丝）是7nm直径的固体棒。它们由两个交织的肌动蛋白链组成，这是一个球状蛋白质。肌动蛋白双链扭曲成肌动蛋白丝。与抵抗压力的微管相反，肌动蛋白细丝抵抗细胞内的张力。在肌细胞中，肌动蛋白丝与更厚的肌球蛋白丝一起是肌肉收缩机制的主要组成部分。肌动蛋白丝在细胞的变形运动中也起着至关重要的作用。"
		};

	/// <summary>
	/// Refers to whichever language array Start chose, not a copy of it. All help lookups go
	/// through this field, so changing the language means reassigning it.
	/// </summary>
	private string[] helpVsebina;
	/// <summary>
	/// Whether labels are drawn. gumbInfoUkaz flips it, and narediVidneNoveObjekte reads it before
	/// showing labels. Hiding labels in skrijPrejsnjeObjekte ignores it, since turning off an
	/// already hidden label changes nothing.
	/// </summary>
	private bool kazemLegendo=true;

	/// <summary>
	/// Length of one camera move in seconds. It is the divisor when t is advanced in Transition, so
	/// doubling it halves the camera speed and delays both visibility switches equally.
	/// </summary>
	private float transitionDuration = 2.5f;
	// stevilo vseh vidnih oziroma skritih objektov v izbranem pogledu:
	private int vidniObjektiArDol = 31;
	/// <summary>
	/// Number of columns walked in each row of the two visibility tables, for both the show and the
	/// hide lists. It must not exceed the 31 columns each row is declared with, or the
	/// two-dimensional index goes out of range.
	/// </summary>
	private int skritiObjektiArDol = 31;
	/// <summary>
	/// Row r lists the model groups made visible on arriving at view r; empty strings are skipped.
	/// Each organelle keeps the same column in every row, for example column 0 for celmemPrerez and
	/// column 4 for GolgC, so the rows line up with skritiObjekti even though lookups go by name.
	/// Row 9 shows only centrosoma, intermFil, microfil and mikrot. Rows 10 to 13 go unused while
	/// kmrNo is 10.
	/// </summary>
	private string[,] vidniObjekti = 
		{ { "celmemPrerez", "centrosoma", "ERR", "ERS", "GolgC", "intermFil", "lizos", "microfil", "mikrot", "mitohNotr", "mitohZun", "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", "centrosoma", "ERR", "ERS", "GolgC", "intermFil", "lizos", "microfil", "mikrot", "mitohNotr", "mitohZun", "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", "ERR", "ERS", "GolgC", "intermFil", "lizos", "microfil", "mikrot", "mitohNotr", "mitohZun", "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", "ERR", "ERS", string.Empty, "intermFil", "lizos", "microfil", "mikrot", string.Empty, string.Empty, "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", "ERR", "ERS", string.Empty, "intermFil", "lizos", "microfil", "mikrot", string.Empty, string.Empty, "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", string.Empty, "ERS", string.Empty, "intermFil", "lizos", "microfil", "mikrot", string.Empty, string.Empty, "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", "ERR", "ERS", "GolgC", "intermFil", "lizos", "microfil", "mikrot", string.Empty, string.Empty, "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, "ERR", "ERS", "GolgC", "intermFil", "lizos", "microfil", string.Empty, string.Empty, string.Empty, "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", "ERR", "ERS", "GolgC", "intermFil", "lizos", "microfil", "mikrot", "mitohNotr", "mitohZun", "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, "centrosoma", string.Empty, string.Empty, string.Empty, "intermFil", string.Empty, "microfil", "mikrot", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty} };
		
	/// <summary>
	/// Row r lists the model groups hidden, together with their labels, on arriving at view r. For
	/// example, view 3 hides celmemPrerez, GolgC, mitohNotr and mitohZun, the same columns that row
	/// 3 of vidniObjekti leaves blank. Returning to view 0 hides nothing here, while row 0 of
	/// vidniObjekti lists all eighteen groups again.
	/// </summary>
	private string[,] skritiObjekti = 
		{ { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, string.Empty, string.Empty, "GolgC", string.Empty, string.Empty, string.Empty, string.Empty, "mitohNotr", "mitohZun", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, string.Empty, string.Empty, "GolgC", string.Empty, string.Empty, string.Empty, string.Empty, "mitohNotr", "mitohZun", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, "ERR", string.Empty, "GolgC", string.Empty, string.Empty, string.Empty, string.Empty, "mitohNotr", "mitohZun", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "mitohNotr", "mitohZun", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", "centrosoma", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, "mikrot", "mitohNotr", "mitohZun", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ "celmemPrerez", string.Empty, "ERR", "ERS", "GolgC", string.Empty, "lizos", string.Empty, string.Empty, "mitohNotr", "mitohZun", "nmemNotr", "nmemZun", "nPore", "nucleus", "nuclous", "perox", "ribosomi", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty},
	{ string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty} };



	/// <summary>
	/// The order here matters. Both label sets must be looked up before pokaziPravoLegendo
	/// deactivates one of them, because GameObject.Find returns only active objects. Likewise, the
	/// presets must be found before the moving camera copies preset 0.
	/// </summary>
	void Start () {

		// Each label group is found by its exact scene name. A miss is only logged;
		// pokaziPravoLegendo then skips that null field instead of failing.
		celmemPrerezEnglgO = GameObject.Find ("celmemPrerezEnglg");
		if (celmemPrerezEnglgO == null) 
		{
			Debug.Log ("Start(): celmemPrerezEnglg not found");
		}
		nuclousEnglgO = GameObject.Find ("nuclousEnglg");
		if (nuclousEnglgO == null) 
		{
			Debug.Log ("Start(): nuclousEnglg not found");
		}
		nmemNotrEnglgO = GameObject.Find ("nmemNotrEnglg");
		if (nmemNotrEnglgO == null) 
		{
			Debug.Log ("Start(): nmemNotrEnglg not found");
		}
		mikrotEnglgO = GameObject.Find ("mikrotEnglg");
		if (mikrotEnglgO == null) 
		{
			Debug.Log ("Start(): mikrotEnglg not found");
		}
		centrosomaEnglgO = GameObject.Find ("centrosomaEnglg");
		if (centrosomaEnglgO == null) 
		{
			Debug.Log ("Start(): centrosomaEnglg not found");
		}
		mitohZunEnglgO = GameObject.Find ("mitohZunEnglg");
		if (mitohZunEnglgO == null) 
		{
			Debug.Log ("Start(): mitohZunEnglg not found");
		}
		nmemZunEnglgO = GameObject.Find ("nmemZunEnglg");
		if (nmemZunEnglgO == null) 
		{
			Debug.Log ("Start(): nmemZunEnglg not found");
		}
		nucleusEnglgO = GameObject.Find ("nucleusEnglg");
		if (nucleusEnglgO == null) 
		{
			Debug.Log ("Start(): nucleusEnglg not found");
		}
		mitohNotrEnglgO = GameObject.Find ("mitohNotrEnglg");
		if (mitohNotrEnglgO == null) 
		{
			Debug.Log ("Start(): mitohNotrEnglg not found");
		}
		lizosEnglgO = GameObject.Find ("lizosEnglg");
		if (lizosEnglgO == null) 
		{
			Debug.Log ("Start(): lizosEnglg not found");
		}
		ERREnglgO = GameObject.Find ("ERREnglg");
		if (ERREnglgO == null) 
		{
			Debug.Log ("Start(): ERREnglg not found");
		}
		GolgCEnglgO = GameObject.Find ("GolgCEnglg");
		if (GolgCEnglgO == null) 
		{
			Debug.Log ("Start(): GolgCEnglg not found");
		}
		intermFilEnglgO = GameObject.Find ("intermFilEnglg");
		if (intermFilEnglgO == null) 
		{
			Debug.Log ("Start(): intermFilEnglg not found");
		}
		peroxEnglgO = GameObject.Find ("peroxEnglg");
		if (peroxEnglgO == null) 
		{
			Debug.Log ("Start(): peroxEnglg not found");
		}
		nPoreEnglgO = GameObject.Find ("nPoreEnglg");
		if (nPoreEnglgO == null) 
		{
			Debug.Log ("Start(): nPoreEnglg not found");
		}
		ribosomiEnglgO = GameObject.Find ("ribosomiEnglg");
		if (ribosomiEnglgO == null) 
		{
			Debug.Log ("Start(): ribosomiEnglg not found");
		}
		microfilEnglgO = GameObject.Find ("microfilEnglg");
		if (microfilEnglgO == null) 
		{
			Debug.Log ("Start(): microfilEnglg not found");
		}
		ERSEnglgO = GameObject.Find ("ERSEnglg");
		if (ERSEnglgO == null) 
		{
			Debug.Log ("Start(): ERSEnglg not found");
		}
		
		// The Chinese lookups run in the same pass as the English ones, before either set is
		// deactivated. Otherwise the set switched off first could not be found again by name.
		celmemPrerezChnlgO = GameObject.Find ("celmemPrerezChnlg");
		if (celmemPrerezChnlgO == null) 
		{
			Debug.Log ("Start(): celmemPrerezChnlg not found");
		}
		nuclousChnlgO = GameObject.Find ("nuclousChnlg");
		if (nuclousChnlgO == null) 
		{
			Debug.Log ("Start(): nuclousChnlg not found");
		}
		nmemNotrChnlgO = GameObject.Find ("nmemNotrChnlg");
		if (nmemNotrChnlgO == null) 
		{
			Debug.Log ("Start(): nmemNotrChnlg not found");
		}
		mikrotChnlgO = GameObject.Find ("mikrotChnlg");
		if (mikrotChnlgO == null) 
		{
			Debug.Log ("Start(): mikrotChnlg not found");
		}
		centrosomaChnlgO = GameObject.Find ("centrosomaChnlg");
		if (centrosomaChnlgO == null) 
		{
			Debug.Log ("Start(): centrosomaChnlg not found");
		}
		mitohZunChnlgO = GameObject.Find ("mitohZunChnlg");
		if (mitohZunChnlgO == null) 
		{
			Debug.Log ("Start(): mitohZunChnlg not found");
		}
		nmemZunChnlgO = GameObject.Find ("nmemZunChnlg");
		if (nmemZunChnlgO == null) 
		{
			Debug.Log ("Start(): nmemZunChnlg not found");
		}
		nucleusChnlgO = GameObject.Find ("nucleusChnlg");
		if (nucleusChnlgO == null) 
		{
			Debug.Log ("Start(): nucleusChnlg not found");
		}
		mitohNotrChnlgO = GameObject.Find ("mitohNotrChnlg");
		if (mitohNotrChnlgO == null) 
		{
			Debug.Log ("Start(): mitohNotrChnlg not found");
		}
		lizosChnlgO = GameObject.Find ("lizosChnlg");
		if (lizosChnlgO == null) 
		{
			Debug.Log ("Start(): lizosChnlg not found");
		}
		ERRChnlgO = GameObject.Find ("ERRChnlg");
		if (ERRChnlgO == null) 
		{
			Debug.Log ("Start(): ERRChnlg not found");
		}
		GolgCChnlgO = GameObject.Find ("GolgCChnlg");
		if (GolgCChnlgO == null) 
		{
			Debug.Log ("Start(): GolgCChnlg not found");
		}
		intermFilChnlgO = GameObject.Find ("intermFilChnlg");
		if (intermFilChnlgO == null) 
		{
			Debug.Log ("Start(): intermFilChnlg not found");
		}
		peroxChnlgO = GameObject.Find ("peroxChnlg");
		if (peroxChnlgO == null) 
		{
			Debug.Log ("Start(): peroxChnlg not found");
		}
		nPoreChnlgO = GameObject.Find ("nPoreChnlg");
		if (nPoreChnlgO == null) 
		{
			Debug.Log ("Start(): nPoreChnlg not found");
		}
		ribosomiChnlgO = GameObject.Find ("ribosomiChnlg");
		if (ribosomiChnlgO == null) 
		{
			Debug.Log ("Start(): ribosomiChnlg not found");
		}
		microfilChnlgO = GameObject.Find ("microfilChnlg");
		if (microfilChnlgO == null) 
		{
			Debug.Log ("Start(): microfilChnlg not found");
		}
		ERSChnlgO = GameObject.Find ("ERSChnlg");
		if (ERSChnlgO == null) 
		{
			Debug.Log ("Start(): ERSChnlg not found");
		}

		// help depending on the selected language
		helpVsebina = helpEngVsebina;
		// English wins when both flags are set, because it is tested first. When neither flag is
		// set, helpVsebina keeps the English texts assigned just above and no label suffix is
		// chosen.
		if (globalne.anglescina) {
			helpVsebina = helpEngVsebina;
			LegendaKoncnica = "Englg";
		} else if (globalne.kitajscina) {
			// The Chinese branch points the help texts at the Chinese array and uses the "Chnlg"
			// suffix, so every later label name built from a model name resolves to a Chinese
			// label group.
			helpVsebina = helpChnVsebina;
			LegendaKoncnica = "Chnlg";
		}

		// Runs only after all thirty-six label lookups above, so the language set it switches off
		// has already been captured in fields.
		pokaziPravoLegendo();

		// Both branches store the same level name, so the bundle flag makes no difference to where
		// the Back button leads from this scene.
		if (globalne.projektBioanimBundle) {
			globalne.ZgornjiLevelIme = "startCellTour"; // za GUI Back
		} else {
			globalne.ZgornjiLevelIme = "startCellTour"; // za GUI Back
		}
		
		// pinch zoom parameters:
		globalne.pinchzoomMaxDist = 900f;
		// Pinch-zoom settings are written into globalne for this scene. The min and max give an
		// allowed zoom distance range of 20 to 900, and the two speeds scale zoom and rotation
		// input.
		globalne.pinchzoomMinDist = 20f;
		globalne.pinchSpeed = 0.77f;
		globalne.pinchRotSpeed = 0.001f;
		
		// Help text at startup:
		globalne.helpVsebTren = helpVsebina [0];
		
		// ime sc. in animacije, ki je v kosu sledi po trenutni sceni
		globalne.naslednjaScenaIme = "plantCellII";
		// Stores the names of the scene and animation that follow this one. Here they are only
		// recorded in globalne, not loaded.
		globalne.naslednjaScAnimIme = "objektAnim0";

		// Prepares each of the kmrNo presets. Every preset camera and centre must exist in the
		// scene, because the lines after each log message use them directly.
		for (int cs = 0; cs < kmrNo; cs++) {

			ctrObj[cs] = GameObject.Find (ctrIme [cs]);
			if(ctrObj[cs]==null) {
				Debug.Log(cs+"-ti center not found:"+ctrIme[cs]);
			}
			kmrObj[cs] = GameObject.Find (kmrIme [cs]); // Izberemo iz knjiznice potrebno kamero, ki gleda v center
			if(kmrObj[cs]==null) {
				Debug.Log(cs+"-ta kamera not found:"+kmrIme[cs]);
			}

			// Turning each preset camera towards its centre here fixes the rotation that
			// Transition later reads as its start or target orientation.
			kmrObj[cs].transform.LookAt(ctrObj[cs].transform);
			// Preset cameras never render. They only store poses and lens settings, while
			// globalne.kam0Mov is the one camera that moves and draws the tour.
			kmrObj[cs].GetComponent<Camera>().enabled=false;	// ostale vse neaktivne
		
		}
		// The moving camera copies preset 0's position, rotation and field of view, so the scene
		// opens exactly at the first view and the first Transition starts from a matching pose.
		globalne.kam0Mov.transform.position=kmrObj[0].transform.position;
		globalne.kam0Mov.transform.rotation=kmrObj[0].transform.rotation;
		globalne.kam0Mov.GetComponent<Camera>().enabled=true;
		globalne.kam0Mov.GetComponent<Camera>().fieldOfView=kmrObj[0].GetComponent<Camera>().fieldOfView;
		// Aims the moving camera at centre 0. This matches the rotation just copied, because
		// preset 0 was turned to the same centre in the loop above.
		globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);
		print(globalne.centerTrenutni+"actCam0="+actCamNo);

		// Applies view 0 at startup, with actCamNo still 0: all eighteen groups in row 0 of
		// vidniObjekti are shown, and row 0 of skritiObjekti is empty, so the hide call that
		// follows changes nothing.
		narediVidneNoveObjekte ();
		skrijPrejsnjeObjekte ();
	}

	/// <summary>
	/// IMGUI calls OnGUI several times per frame, but GUI.Button returns true only during the click
	/// event. Each press therefore starts one step.
	/// </summary>
	void OnGUI () {

		// The shared skin from globalne styles the button, so its look is consistent with the
		// other GUI drawn with the same skin.
		GUI.skin=globalne.skinMoja1;

		// Play
		if (!globalne.actCamPotuje && GUI.Button(new Rect(Screen.width-globalne.gumbPlayXfaktor*(globalne.stranicaGumba+3*globalne.robobGumbu), Screen.height-globalne.gumbPlayXfaktor*(globalne.stranicaGumba+3*globalne.robobGumbu), globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) {

			// The button is drawn only while no move runs, so no second coroutine can start and
			// change actCamNo mid-move. It sits gumbPlayXfaktor*(stranicaGumba+3*robobGumbu) in
			// from the bottom-right corner. For example, with factor 1, side 64 and margin 10 on a
			// 1280x720 screen, 1280-94 gives x 1186 and 720-94 gives y 626.
			IzbiraKamereInCentra ();
		}

	}
	
	/// <summary>
	/// Nothing runs per frame here. All motion comes from the Transition coroutine, which advances
	/// once per frame through its yield.
	/// </summary>
	void Update () {

	}

	/// <summary>
	/// Advances the tour by one view, wrapping from the last preset back to the first. It also
	/// publishes the new centre and help text in globalne and starts the camera move from the
	/// current preset to the next one.
	/// </summary>
	void IzbiraKamereInCentra() {		
		
		// pojdi na naslednjo kamero in center:
		if (actCamNo == kmrNo-1) {

			// The last view (index 9 with kmrNo 10) wraps to view 0, so presses cycle 0, 1, ...,
			// 9, 0 indefinitely.
			globalne.centerTrenutni=ctrObj[0]; // Izberemo center
			globalne.helpVsebTren=helpVsebina[0]; // Info help text
			print(globalne.centerTrenutni+"actCamNoZadnja="+actCamNo);
			// StartCoroutine runs Transition at once up to its first yield. At that point t is
			// still 0 and no threshold has passed, so no rows are applied yet.
			StartCoroutine (Transition (kmrObj[actCamNo], kmrObj[0]));
			// Resetting after StartCoroutine is still in time. When the half-way checks run on
			// later frames, actCamNo already reads 0, so row 0 of both tables is applied to the
			// move from kam9 to kam0.
			actCamNo=0;			

		} else {		// transition med kamerami
			
			// Incrementing before the move means the coroutine reads the target index. For
			// example, a press at view 2 sets actCamNo to 3, moves kam2 to kam3, and applies row 3
			// of both tables half way.
			actCamNo++;
			globalne.centerTrenutni=ctrObj[actCamNo]; // Izberemo center
			globalne.helpVsebTren=helpVsebina[actCamNo]; // Info help text
			print(globalne.centerTrenutni+"else actCamNo="+actCamNo);
			// The previous index always names the preset being left, because this branch runs only
			// when actCamNo was below kmrNo-1.
			StartCoroutine (Transition (kmrObj[actCamNo-1], kmrObj[actCamNo]));			
			
		}
		
	}

	/// <summary>
	/// Moves the shared camera from preset k1's stored pose and lens to k2's, switching object
	/// visibility part way through. It starts from k1's recorded pose, not from the moving camera's
	/// current one, so any pinch-zoom offset is dropped on the first frame.
	/// </summary>
	IEnumerator Transition(GameObject k1, GameObject k2) {
		
		float t = 0f;
		// Start and target values are captured once. Later changes to the preset objects during
		// the move do not alter the path.
		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;
		float startingFView = k1.GetComponent<Camera>().fieldOfView;
		float targetFView = k2.GetComponent<Camera>().fieldOfView;
		// The target's clip planes are saved now but applied only after arrival, because a very
		// large far plane is used during the move.
		float k2farClipPlane=k2.GetComponent<Camera>().farClipPlane;
		// The near plane is set only once the move ends. Until then the moving camera keeps
		// whatever near plane the previous view left it with.
		float k2nearClipPlane=k2.GetComponent<Camera>().nearClipPlane;

		// kontrola, da kamera ne sprozi eventualnega pinch-zooma med washeanjem
		globalne.actCamPotuje = true;

		// Zaradi dvojnosti nearclip & zoom v isto smer, kar povzroci ducanje pod 
		// ciljno kamero med zoomom, zacasno na zacetek premika kamere povecam vidljivost:
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane=100000f;

		// Zaradi velikih sprememb v kameri in nenadnih delitev mesem preklopimo  vidljivost celic proti koncu premakanja kamere.
		vizPrehodAktKamOK = false;
		// Both latches are cleared per move, so the hide and the show below each run exactly once.
		// Without this reset, a second move would skip its visibility change.
		vizPrehodPrejKamOK = false;
		
		// Each pass checks the thresholds against t before advancing it, so the checks only ever
		// see values below 1. A threshold at or above the last such value would never fire, and
		// the previous view's visibility would remain.
		while (t<1f) {

			// With both thresholds at 0.5, the hide and show fire in the same frame, hide first. A
			// name listed in both rows of one view would therefore end up visible.
			if ( (!vizPrehodPrejKamOK) && (t > casVkljucitveSkritja[actCamNo] ) ) {
				
				skrijPrejsnjeObjekte(); // del casa preko prehoda="casVkljucitveSkritja" se teksti ne prikazejo ob premikanju
				vizPrehodPrejKamOK=true;
				
			}
			
			// Showing waits until about half way, so models and labels of the new view do not
			// appear while the camera is still close to the old one.
			if ( (!vizPrehodAktKamOK) && (t > casVkljucitvePrikaza[actCamNo]) ) {
				
				narediVidneNoveObjekte(); // del casa preko prehoda="casVkljucitvePrikaza" se teksti ne prikazejo ob premikanju
				vizPrehodAktKamOK=true;
				
			}


			// At 60 fps with a time scale of 1, each frame adds about 0.0167/2.5 = 0.0067, so t
			// reaches 1 after roughly 150 frames, or 2.5 seconds. The final step may push t
			// slightly past 1.
			t += Time.deltaTime * (Time.timeScale/transitionDuration);
			// Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp all clamp t to 0..1. An overshoot on
			// the last frame therefore lands the camera exactly on k2's position, rotation and
			// field of view.
			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
			// Yielding zero resumes the coroutine on the next frame, giving one interpolation step
			// per rendered frame.
			yield return 0;

			
		}

		// The travelling flag is cleared only after the pose has reached t = 1, so the Play button
		// reappears only once the camera has arrived.
		globalne.actCamPotuje = false;

		// Najprej kamera gre, ko inkorektno vidi, nato mu omogocimo videnje s ciljno kameramo (lahko je potrebno izklopiti tudi nearclipplane)
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane=k2farClipPlane;
		// The target preset's clip planes are restored now that the camera sits at k2's pose,
		// replacing the enlarged far plane used during the move.
		globalne.kam0Mov.GetComponent<Camera>().nearClipPlane=k2nearClipPlane;

		// Ob dosegu novega centra javimo, da je to prvi dotik:
		globalne.pnchZoomPrvi=true; 
	}

	/// <summary>
	/// Shows the model groups listed in vidniObjekti for actCamNo, and their labels when
	/// kazemLegendo is set. It enables renderers on each group and on three levels of descendants
	/// below it; deeper renderers keep whatever state they had. Every non-empty name must be an
	/// active scene object, or GameObject.Find yields nothing to take a transform from.
	/// </summary>
	void narediVidneNoveObjekte() {
		
		// 1. Pojasni s prozorni objekti: prikazi vse objektei, ki so pod "vidniObjekti"
		for (int cs=0; cs<vidniObjektiArDol; cs++) {
			// Empty cells pad each row to 31 columns and are skipped, so a view can list any
			// subset of groups in their fixed columns.
			if (vidniObjekti [actCamNo, cs].Length > 0) {
				objektiGroupIme = vidniObjekti [actCamNo, cs];
				// Groups are found by name on every call instead of being cached. This works
				// because visibility only flips renderers and never deactivates the groups.
				legTr = GameObject.Find (objektiGroupIme).transform;				
				if (legTr.GetComponent<Renderer> ()) {
					legTr.GetComponent<Renderer> ().enabled = true;
				}
				// Nested loops reach children, grandchildren and great-grandchildren. A renderer
				// four or more levels below the group is never switched by this method.
				foreach (Transform child in legTr) {
					if (child.GetComponent<Renderer> ()) {
						child.GetComponent<Renderer> ().enabled = true;
					}
					foreach (Transform child1 in child) {
						if (child1.GetComponent<Renderer> ()) {
							child1.GetComponent<Renderer> ().enabled = true;
						}
						foreach (Transform child2 in child1) {
							if (child2.GetComponent<Renderer> ()) {
								child2.GetComponent<Renderer> ().enabled = true;
							}
						}
					}
				}
			}
		}
		// 2. Pojasni nanovo prizigane objekte: prikazi vse objektei, ki so pod "vidniObjekti"
		if (kazemLegendo) {
			// Labels are shown only when kazemLegendo is true. Otherwise they stay as they were,
			// which after skrijPrejsnjeObjekte or gumbInfoUkaz means hidden.
			for (int cs=0; cs<vidniObjektiArDol; cs++) {
				if (vidniObjekti [actCamNo, cs].Length > 0) {
					// The label name is the model name plus the language suffix, so "nPore"
					// becomes "nPoreEnglg" or "nPoreChnlg". Only the chosen language's set is
					// still active and findable.
					objektiGroupIme = vidniObjekti [actCamNo, cs] + LegendaKoncnica;
					legTr = GameObject.Find (objektiGroupIme).transform;				
					if (legTr.GetComponent<Renderer> ()) {
						legTr.GetComponent<Renderer> ().enabled = true;
					}
					foreach (Transform child in legTr) {
						if (child.GetComponent<Renderer> ()) {
							child.GetComponent<Renderer> ().enabled = true;
						}
						foreach (Transform child1 in child) {
							if (child1.GetComponent<Renderer> ()) {
								child1.GetComponent<Renderer> ().enabled = true;
							}
							foreach (Transform child2 in child1) {
								if (child2.GetComponent<Renderer> ()) {
									child2.GetComponent<Renderer> ().enabled = true;
								}
							}
						}
					}
				}
			}
			
		}
	}

	/// <summary>
	/// Hides the groups in skritiObjekti for actCamNo, which is the row of the view being arrived
	/// at. Labels go first, then models, to the same depth of three child levels as the show pass.
	/// Each non-empty name and its suffixed label must exist as active objects.
	/// </summary>
	void skrijPrejsnjeObjekte() {

		// 1. Pojasni nanovo prizigane objekte: skrij vse objektei, ki so pod "skritiObjekti"
		for (int cs = 0; cs < skritiObjektiArDol; cs++) {
			// Labels are hidden whatever kazemLegendo says, so a hidden model never keeps a
			// visible label when labels are on.
			if (skritiObjekti [actCamNo, cs].Length > 0) {
				// The suffix is appended here, so this first pass works on the label groups.
				objektiGroupIme = skritiObjekti [actCamNo, cs] + LegendaKoncnica;
				legTr = GameObject.Find (objektiGroupIme).transform;
				if (legTr.GetComponent<Renderer> ()) {
					legTr.GetComponent<Renderer> ().enabled = false;
				}
				foreach (Transform child in legTr) {
					if (child.GetComponent<Renderer> ()) {
						child.GetComponent<Renderer> ().enabled = false;
					}
					foreach (Transform child1 in child) {
						if (child1.GetComponent<Renderer> ()) {
							child1.GetComponent<Renderer> ().enabled = false;
						}
						foreach (Transform child2 in child1) {
							if (child2.GetComponent<Renderer> ()) {
								child2.GetComponent<Renderer> ().enabled = false;
							}
						}
					}
				}
			}
		}

		// 2. Pojasni s prozorni objekti: skrij vse objektei, ki so pod "skritiObjekti"
		for (int cs = 0; cs < skritiObjektiArDol; cs++) {
			// The second pass uses the bare names, turning off the model groups themselves after
			// their labels.
			if (skritiObjekti [actCamNo, cs].Length > 0) {
				objektiGroupIme = skritiObjekti [actCamNo, cs];
				// The group is only hidden through its renderers and stays active, so a later
				// vidniObjekti row can find it by the same name and show it again.
				legTr = GameObject.Find (objektiGroupIme).transform;
				if (legTr.GetComponent<Renderer> ()) {
					legTr.GetComponent<Renderer> ().enabled = false;
				}
				foreach (Transform child in legTr) {
					if (child.GetComponent<Renderer> ()) {
						child.GetComponent<Renderer> ().enabled = false;
					}
					foreach (Transform child1 in child) {
						if (child1.GetComponent<Renderer> ()) {
							child1.GetComponent<Renderer> ().enabled = false;
						}
						foreach (Transform child2 in child1) {
							if (child2.GetComponent<Renderer> ()) {
								child2.GetComponent<Renderer> ().enabled = false;
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Turns off the root renderer of every active object found. Each object is visited on its own,
	/// so descendants are covered without walking the hierarchy.
	/// </summary>
	void skrijVseObjekte() {
		// Resources.FindObjectsOfTypeAll also returns inactive objects, which is why each result
		// is filtered below before its renderer is touched.
		object[] rootGameObjects = Resources.FindObjectsOfTypeAll (typeof(GameObject));

		foreach (object igo in rootGameObjects) {
			// Only objects active in the hierarchy are changed; inactive ones, such as the
			// deactivated language's labels, are left as they are.
			if (((GameObject)igo).activeInHierarchy) {
				GameObject go = (GameObject)igo;
				if (go.transform.GetComponent<Renderer> ()) {
					go.transform.GetComponent<Renderer> ().enabled = false;
				}
			}
		}

	}

	/// <summary>
	/// Flips kazemLegendo and applies it straight away to the labels of the current view's
	/// vidniObjekti row. Labels of later views follow the flag through narediVidneNoveObjekte as
	/// the tour moves on. It is public and so can be called from outside this component.
	/// </summary>
	public void gumbInfoUkaz()
	{		
		// Turning labels off touches only renderers, three levels deep below each label group,
		// matching the depth of the show and hide passes.
		if (kazemLegendo) {
			kazemLegendo=false;
			for (int kamNo = 0; kamNo < kmrNo; kamNo++) {
				for (int cs=0; cs<vidniObjektiArDol; cs++) {
					if (vidniObjekti [actCamNo, cs].Length > 0) {
						// Label names come from the current row plus the language suffix, so only
						// labels of groups visible in this view are switched.
						legendeGroupIme = vidniObjekti [actCamNo, cs] + LegendaKoncnica;
						legTr = GameObject.Find (legendeGroupIme).transform;
						if (legTr.GetComponent<Renderer> ()) {
							legTr.GetComponent<Renderer> ().enabled = false;
						}
						foreach (Transform child1 in legTr) {
							if (child1.GetComponent<Renderer> ()) {
								child1.GetComponent<Renderer> ().enabled = false;
							}
							foreach (Transform child2 in child1) {
								if (child2.GetComponent<Renderer> ()) {
									child2.GetComponent<Renderer> ().enabled = false;
								}
								foreach (Transform child3 in child2) {
									if (child3.GetComponent<Renderer> ()) {
										child3.GetComponent<Renderer> ().enabled = false;
									}
								}
							}
						}
					}
				}
			}
		} else {
			// Turning labels back on enables only the labels of groups listed as visible in the
			// current view. Labels of groups hidden in this view stay off.
			kazemLegendo=true;
			for (int kamNo = 0; kamNo < kmrNo; kamNo++) {
				for (int cs=0; cs<vidniObjektiArDol; cs++) {
					if (vidniObjekti [actCamNo, cs].Length > 0) {
						legendeGroupIme = vidniObjekti [actCamNo, cs] + LegendaKoncnica;
						legTr = GameObject.Find (legendeGroupIme).transform;
						if (legTr.GetComponent<Renderer> ()) {
							legTr.GetComponent<Renderer> ().enabled = true;
						}
						foreach (Transform child1 in legTr) {
							if (child1.GetComponent<Renderer> ()) {
								child1.GetComponent<Renderer> ().enabled = true;
							}
							foreach (Transform child2 in child1) {
								if (child2.GetComponent<Renderer> ()) {
									child2.GetComponent<Renderer> ().enabled = true;
								}
								foreach (Transform child3 in child2) {
									if (child3.GetComponent<Renderer> ()) {
										child3.GetComponent<Renderer> ().enabled = true;
									}
								}
							}
						}
					}
				}
			}			
		}
	}

	/// <summary>
	/// Switches the chosen language's label set on with SetActive and the other set off. A
	/// deactivated set can no longer be found by GameObject.Find, which is fine because all later
	/// lookups use the chosen suffix. With neither language flag set, nothing changes.
	/// </summary>
	void pokaziPravoLegendo() {
		if (globalne.anglescina) {
			// UnityEngine.Object converts to false when null or destroyed, so a label not found in
			// Start is skipped here instead of throwing.
			if (celmemPrerezEnglgO) {
				celmemPrerezEnglgO.SetActive (true);
			}
			if (nuclousEnglgO) {
				nuclousEnglgO.SetActive (true);
			}
			if (nmemNotrEnglgO) {
				nmemNotrEnglgO.SetActive (true);
			}
			if (mikrotEnglgO) {
				mikrotEnglgO.SetActive (true);
			}
			if (centrosomaEnglgO) {
				centrosomaEnglgO.SetActive (true);
			}
			if (mitohZunEnglgO) {
				mitohZunEnglgO.SetActive (true);
			}
			if (nmemZunEnglgO) {
				nmemZunEnglgO.SetActive (true);
			}
			if (nucleusEnglgO) {
				nucleusEnglgO.SetActive (true);
			}
			if (mitohNotrEnglgO) {
				mitohNotrEnglgO.SetActive (true);
			}
			if (lizosEnglgO) {
				lizosEnglgO.SetActive (true);
			}
			if (ERREnglgO) {
				ERREnglgO.SetActive (true);
			}
			if (GolgCEnglgO) {
				GolgCEnglgO.SetActive (true);
			}
			if (intermFilEnglgO) {
				intermFilEnglgO.SetActive (true);
			}
			if (peroxEnglgO) {
				peroxEnglgO.SetActive (true);
			}
			if (nPoreEnglgO) {
				nPoreEnglgO.SetActive (true);
			}
			if (ribosomiEnglgO) {
				ribosomiEnglgO.SetActive (true);
			}
			if (microfilEnglgO) {
				microfilEnglgO.SetActive (true);
			}
			if (ERSEnglgO) {
				ERSEnglgO.SetActive (true);
			}
			
			// The Chinese set is deactivated as a whole, removing every Chinese label from
			// rendering and from name lookups for the rest of the scene.
			if (celmemPrerezChnlgO) {
				celmemPrerezChnlgO.SetActive (false);
			}
			if (nuclousChnlgO) {
				nuclousChnlgO.SetActive (false);
			}
			if (nmemNotrChnlgO) {
				nmemNotrChnlgO.SetActive (false);
			}
			if (mikrotChnlgO) {
				mikrotChnlgO.SetActive (false);
			}
			if (centrosomaChnlgO) {
				centrosomaChnlgO.SetActive (false);
			}
			if (mitohZunChnlgO) {
				mitohZunChnlgO.SetActive (false);
			}
			if (nmemZunChnlgO) {
				nmemZunChnlgO.SetActive (false);
			}
			if (nucleusChnlgO) {
				nucleusChnlgO.SetActive (false);
			}
			if (mitohNotrChnlgO) {
				mitohNotrChnlgO.SetActive (false);
			}
			if (lizosChnlgO) {
				lizosChnlgO.SetActive (false);
			}
			if (ERRChnlgO) {
				ERRChnlgO.SetActive (false);
			}
			if (GolgCChnlgO) {
				GolgCChnlgO.SetActive (false);
			}
			if (intermFilChnlgO) {
				intermFilChnlgO.SetActive (false);
			}
			if (peroxChnlgO) {
				peroxChnlgO.SetActive (false);
			}
			if (nPoreChnlgO) {
				nPoreChnlgO.SetActive (false);
			}
			if (ribosomiChnlgO) {
				ribosomiChnlgO.SetActive (false);
			}
			if (microfilChnlgO) {
				microfilChnlgO.SetActive (false);
			}
			if (ERSChnlgO) {
				ERSChnlgO.SetActive (false);
			}
			
		} else if (globalne.kitajscina) {
			
			// Mirror of the English branch: the Chinese labels are activated first, matching the
			// "Chnlg" suffix chosen in Start.
			if (celmemPrerezChnlgO) {
				celmemPrerezChnlgO.SetActive (true);
			}
			if (nuclousChnlgO) {
				nuclousChnlgO.SetActive (true);
			}
			if (nmemNotrChnlgO) {
				nmemNotrChnlgO.SetActive (true);
			}
			if (mikrotChnlgO) {
				mikrotChnlgO.SetActive (true);
			}
			if (centrosomaChnlgO) {
				centrosomaChnlgO.SetActive (true);
			}
			if (mitohZunChnlgO) {
				mitohZunChnlgO.SetActive (true);
			}
			if (nmemZunChnlgO) {
				nmemZunChnlgO.SetActive (true);
			}
			if (nucleusChnlgO) {
				nucleusChnlgO.SetActive (true);
			}
			if (mitohNotrChnlgO) {
				mitohNotrChnlgO.SetActive (true);
			}
			if (lizosChnlgO) {
				lizosChnlgO.SetActive (true);
			}
			if (ERRChnlgO) {
				ERRChnlgO.SetActive (true);
			}
			if (GolgCChnlgO) {
				GolgCChnlgO.SetActive (true);
			}
			if (intermFilChnlgO) {
				intermFilChnlgO.SetActive (true);
			}
			if (peroxChnlgO) {
				peroxChnlgO.SetActive (true);
			}
			if (nPoreChnlgO) {
				nPoreChnlgO.SetActive (true);
			}
			if (ribosomiChnlgO) {
				ribosomiChnlgO.SetActive (true);
			}
			if (microfilChnlgO) {
				microfilChnlgO.SetActive (true);
			}
			if (ERSChnlgO) {
				ERSChnlgO.SetActive (true);
			}
			
			// The English set is deactivated, so only Chinese label groups remain findable by the
			// suffixed names built in the visibility methods.
			if (celmemPrerezEnglgO) {
				celmemPrerezEnglgO.SetActive (false);
			}
			if (nuclousEnglgO) {
				nuclousEnglgO.SetActive (false);
			}
			if (nmemNotrEnglgO) {
				nmemNotrEnglgO.SetActive (false);
			}
			if (mikrotEnglgO) {
				mikrotEnglgO.SetActive (false);
			}
			if (centrosomaEnglgO) {
				centrosomaEnglgO.SetActive (false);
			}
			if (mitohZunEnglgO) {
				mitohZunEnglgO.SetActive (false);
			}
			if (nmemZunEnglgO) {
				nmemZunEnglgO.SetActive (false);
			}
			if (nucleusEnglgO) {
				nucleusEnglgO.SetActive (false);
			}
			if (mitohNotrEnglgO) {
				mitohNotrEnglgO.SetActive (false);
			}
			if (lizosEnglgO) {
				lizosEnglgO.SetActive (false);
			}
			if (ERREnglgO) {
				ERREnglgO.SetActive (false);
			}
			if (GolgCEnglgO) {
				GolgCEnglgO.SetActive (false);
			}
			if (intermFilEnglgO) {
				intermFilEnglgO.SetActive (false);
			}
			if (peroxEnglgO) {
				peroxEnglgO.SetActive (false);
			}
			if (nPoreEnglgO) {
				nPoreEnglgO.SetActive (false);
			}
			if (ribosomiEnglgO) {
				ribosomiEnglgO.SetActive (false);
			}
			if (microfilEnglgO) {
				microfilEnglgO.SetActive (false);
			}
			if (ERSEnglgO) {
				ERSEnglgO.SetActive (false);
			}
		}
	}
}
