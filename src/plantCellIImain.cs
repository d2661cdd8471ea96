/*
 * Runs a guided camera tour through a plant-cell model. A single moving camera, globalne.kam0Mov,
 * flies between fourteen authored camera poses, one per stop, and each pose is aimed at its own
 * center object. For every stop, the rows of vidniObjekti and skritiObjekti name the scene objects
 * and matching legend objects whose renderers are switched on or off. helpVsebina supplies the
 * help text that is placed in globalne.helpVsebTren. Start resolves objects by name, picks the
 * legend language, sets shared values and shows stop 0. Each Play press in OnGUI advances actCamNo
 * and starts the Transition coroutine, which swaps visibility partway through the flight while
 * sharing state through static fields on globalne.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Unity calls Start and OnGUI only while this component sits on an active GameObject in the scene.
/// All fields below are per instance; anything other scenes or scripts see goes through globalne.
/// </summary>
public class plantCellIImain : MonoBehaviour {
	/// <summary>
	/// Texture drawn on the Play button in OnGUI. Nothing in this class assigns it, so it has to be
	/// set on the component.
	/// </summary>
	public Texture gumbPlay;		
	public Texture gumbInfo;
	public Texture gumbInfoClose;
	//--------------------------------  legende	
	GameObject vacoulEnglgO;
	/// <summary>
	/// References to the per-organelle legend objects: one set whose names end in Englg and one
	/// whose names end in Chnlg. Start fills them with GameObject.Find. pokaziPravoLegendo
	/// activates one set and deactivates the other. A field stays null when the scene has no object
	/// of that name, and every use below tests for that before calling SetActive.
	/// </summary>
	GameObject CelmemPetPrerPiknjeEnglgO;
	GameObject klornotrEnglgO;
	GameObject jedroEnglgO;
	GameObject mitohzunEnglgO;
	GameObject golgiEnglgO;
	GameObject intermfEnglgO;
	GameObject mitohnotrEnglgO;
	GameObject ERSEnglgO;
	GameObject microfilEnglgO;
	GameObject ERREnglgO;
	GameObject celstPetPrerezEnglgO;
	GameObject CelstPetVseEnglgO;
	GameObject klorzunEnglgO;
	GameObject mikrotEnglgO;
	GameObject nuclPorEnglgO;
	GameObject jedmemnotrEnglgO;
	GameObject jedmemzunEnglgO;
	GameObject peroxEnglgO;
	GameObject nucleoEnglgO;
	GameObject tilakoidEnglgO;
	GameObject ribosChnlgO;
	GameObject vacoulChnlgO;
	GameObject CelmemPetPrerPiknjeChnlgO;
	GameObject klornotrChnlgO;
	GameObject jedroChnlgO;
	GameObject mitohzunChnlgO;
	GameObject golgiChnlgO;
	GameObject mitohnotrChnlgO;
	GameObject ERSChnlgO;
	GameObject microfilChnlgO;
	GameObject ERRChnlgO;
	GameObject celstPetPrerezChnlgO;
	GameObject CelstPetVseChnlgO;
	GameObject klorzunChnlgO;
	GameObject mikrotChnlgO;
	GameObject nuclPorChnlgO;
	GameObject jedmemnotrChnlgO;
	GameObject jedmemzunChnlgO;
	GameObject nucleoChnlgO;
	GameObject peroxChnlgO;
	GameObject intermfChnlgO;
	GameObject tilakoidChnlgO;
	GameObject ribosEnglgO;
	//----------------------------------

	string objektiGroupIme;
	/// <summary>
	/// Scratch variables reused by the visibility loops: the name being looked up and the Transform
	/// found for it. They are overwritten on each lookup and carry nothing from one call to the
	/// next.
	/// </summary>
	string legendeGroupIme;
	Transform legTr;
	Transform ocalaTr;
	/// <summary>
	/// Index of the stop the tour is at, from 0 to kmrNo-1. It selects the row of vidniObjekti and
	/// skritiObjekti, the helpVsebina entry and the threshold entries. It starts at the default 0
	/// and only IzbiraKamereInCentra changes it.
	/// </summary>
	int actCamNo;
	/// <summary>
	/// Number of stops in use. vidniObjekti, skritiObjekti, helpVsebina and both threshold arrays
	/// each hold exactly 14 entries, so raising this value needs a new entry in each of them. The
	/// name arrays hold 20 entries and the object arrays 34, so only their first 14 slots are
	/// filled.
	/// </summary>
	int kmrNo = 14; // stevilo kamer
	/// <summary>
	/// Scene names of the pose cameras, indexed like actCamNo. Start looks up kmrIme[i] into
	/// kmrObj[i] for each i below kmrNo.
	/// </summary>
	string[] kmrIme = new string[]{"kam0","kam1","kam2","kam3","kam4","kam5","kam6","kam7","kam8","kam9","kam10","kam11","kam12","kam13","kam14","kam15","kam16","kam17","kam18","kam19"};
	/// <summary>
	/// Names of the center objects. The pose camera kmrIme[i] is aimed at ctrIme[i], and the same
	/// center becomes globalne.centerTrenutni when stop i is reached.
	/// </summary>
	string[] ctrIme = new string[]{"cen0","cen1","cen2","cen3","cen4","cen5","cen6","cen7","cen8","cen9","cen10","cen11","cen12","cen13","cen14","cen15","cen16","cen17","cen18","cen19"};
	GameObject[] kmrObj = new GameObject[34];
	GameObject[] ctrObj = new GameObject[34];

	Vector3 glavaPos;//premika scena da je glava na izhodiscu
	Vector3 projekcijaPos;//premika scena da je projekcija na pravem mestu

	float fotanimdol;
	Behaviour sijOkrog;
	ParticleSystem ach1;
	ParticleSystem glut1;
	ParticleSystem glut2;
	ParticleSystem glut3;
	string izpis1;
	string izpis2;
	string izpis3;
	/// <summary>
	/// Per-flight flags that let the hide step and the show step each run once, even though
	/// Transition checks the thresholds on every frame. Transition clears both flags before its
	/// loop starts.
	/// </summary>
	bool vizPrehodAktKamOK;
	bool vizPrehodPrejKamOK;
	/// <summary>
	/// Fractions of a flight, from 0 to 1, after which the destination stop's objects are shown
	/// (Prikaza) or the listed objects are hidden (Skritja). Both are indexed by the destination
	/// stop. With transitionDuration 2.5 and normal time scale, 0.5 falls about 1.25 seconds into
	/// the flight.
	/// </summary>
	float[] casVkljucitvePrikaza = new float[]{0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f};
	float[] casVkljucitveSkritja = new float[]{0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f,0.5f};

	/// <summary>
	/// Suffix that turns an object name into its legend's name; for example "vacoul" + "Englg"
	/// gives "vacoulEnglg". Start sets it to match the language whose legends pokaziPravoLegendo
	/// leaves active. The match matters because GameObject.Find does not return inactive objects.
	/// If neither language flag is set, it stays empty and the legend passes look up the bare
	/// object names again.
	/// </summary>
	string LegendaKoncnica=string.Empty;

	/// <summary>
	/// English help texts, one per stop in actCamNo order. Entries 6 and 7 repeat the nucleus text,
	/// and entries 9 to 11 repeat the endoplasmic reticulum text, so neighbouring stops share a
	/// description. Its 14 entries must stay in step with kmrNo.
	/// </summary>
	string[] helpEngVsebina = new string[]{   //vklj prazno 
		"We see the cell walls of five plant cells here. In the following scenes we shall “dive” into the structure of the plant cell. The organelles will be often shown in partial transection.\n\n"+
		"The structures found in plant cells, but not in animal cells:\n"+
		"- Plastids (e.g. chloroplasts)\n"+
		"- Cell wall \n"+
		"- Vacuole\n"+
		"- Plasmodesmata\n\n"+
		"The structures found in animal cells, but not in plant cells:\n"+
		"- centrosome with centrioles\n"+
		"- lyzosome\n",
		"We see the transection of a plant cell here. \n\n"+

		"The structures found in plant cells, but not in animal cells:\n"+
		"- Plastids (e.g. chloroplasts)\n"+
		"- Cell wall \n"+
		"- Vacuole\n"+
		"- Plasmodesmata\n\n"+

		"The structures found in animal cells, but not in plant cells:\n"+
		"- centrosome with centrioles\n"+
		"- lyzosome\n",

		"The vacuole of the plant cell has many functions. It is a storage place for the reserves of organic products like proteins in seeds. Vacuole also stores inorganic ions like potassium or sodium. Vacuoles contain pigments that paint the flowers in beautiful colors and can also contain poisons that make some plants inedible. By their pressure vacuoles help the plant to stand upright. On the other hand when the plant has not enough water to build sufficient osmotic pressure in the vacuoles, they get soft and the plant falls down.", 

		"Cell wall does not occur in animal cells. Cell wall is much thicker than the cell membrane. It is 0.1 to several micrometers thick. It is composed of polysaccharides and proteins, the main component are the cellulose fibers (cellulose is a polysaccharide). The mechanical composition of the cell wall resembles the fiberglass or steel reinforced concrete - strong thin fibres embedded into the solid matrix. The young plant cell first forms the primary cell wall which is more flexible. When the cell matures, many cellulose fibers get imbedded into the cell wall making it stronger and more rigid.\n\n"+
		"Thick and relatively impermeable cell wall makes the interchange of substances between the cells difficult. Plasmodesmata (singular: plasmodesma) overcome this problem. They provide direct connection of the cytoplasm between adjacent cells. So the cytoplasm of many cells works together as a “large pool” of cellular fluid. Plasmodesmata are freely open to water and small molecules, even certain proteins and RNA. Fibers of cytoskeleton provide “rails” for the transport of other large molecules.",

		"Chloroplasts belong to the family of the plant cell organelles called plastids. Chloroplasts contain the green pigment chlorophyll that is involved in the photosynthesis - production of organic substance (sugar) from carbon dioxide and water using the energy of the sun. The chloroplasts are enclosed by two membranes with a very narrow space between them. In the inside of the chloroplast are the tylakoids - flattened interconnected membraneous sacs. Tylakoids are stacked like pancakes - this stack is called the ganum (plural: grana). The fluid outside the tylakoids is called stroma. The first phase of photosynthesis (called the light phase) takes place on the tylakoid membrane while the second phase (called the dark phase) occurs in stroma.",

		"Mitochondria (singular: mitochondrion) are the energy power plants in the cell. They convert the  chemical energy found in food molecules into the high energy molecules ATP which function like “energy batteries” bringing packages of needed energy all around the cell in order to be used in the reactions requiring energy in order to proceed. Mitochondria are enclosed by two membranes. The outer one is smooth and more permeable while the inner membrane bears enzymes responsible for the energy conversion in the mitochondrion. The inner membrane has increased area that make it more efficient. Therefore it possesses convolutions - invaginations towards interior called cristae.", 

		"In the nucleus the genetic material (genes) is stored in the form of the DNA molecule. But not all genes are stored in nucleus. Some also reside in mitochondria and chloroplasts. Nucleus is surrounded by a double membrane. There is optically denser structure inside the nucleus, called nucleolus. Nuclear envelope is double membrane surrounding the nucleus. It is continuous with the endoplasmic reticulum and contains nuclear pores. Nucleolus is a prominent structure easily seen also with the optical microscope inside the nucleus. Here the ribosomal RNA is synthesized (this type of RNA is found in ribosomes. Ribosomes are involved in protein synthesis. They associate with mRNA and use its recipe for protein structure to form the protein from the amino acids which are delivered to the ribosomes on the tRNA molecules. Ribosomes can be free- they float in the cytosol or bound - they are attached to the rough ER.", 
		"In the nucleus the genetic material (genes) is stored in the form of the DNA molecule. But not all genes are stored in nucleus. Some also reside in mitochondria and chloroplasts. Nucleus is surrounded by a double membrane. There is optically denser structure inside the nucleus, called nucleolus. Nuclear envelope is double membrane surrounding the nucleus. It is continuous with the endoplasmic reticulum and contains nuclear pores. Nucleolus is a prominent structure easily seen also with the optical microscope inside the nucleus. Here the ribosomal RNA is synthesized (this type of RNA is found in ribosomes. Ribosomes are involved in protein synthesis. They associate with mRNA and use its recipe for protein structure to form the protein from the amino acids which are delivered to the ribosomes on the tRNA molecules. Ribosomes can be free- they float in the cytosol or bound - they are attached to the rough ER.",

		"Cytoskeleton mechanically supports the cell and makes a stable framework for the action of the motor proteins. The cytoskeleton is composed of three types of structures:  microtubules, microfilaments and intermediate filaments.\n\n"+
		"Intermediate filaments are 8-12nm thick and so lie in between the diameter of thick microtubules and thin actin microfilaments. Like actin filaments they are specialized to bear tensions in the cell. They are of several types, including the keratins. They persist also after the death of the cell, like nails, hair etc. Intermediate filaments form the shape of the cell and hold organelles in their places (e.g. nucleus). Also axons of nerve cells are strengthened by the intermediate filaments.\n\n"+
		"Microfilaments (actin filaments) are solid rods of 7nm diameter. They are composed of two intertwined strands of actin, which is a globular protein. Double chains of actin twist into the actin filament. Actin filaments resist the tension forces in the cell in contrast to microtubules which resist the pressure forces. In muscle cells actin filaments are together with the thicker myosin filaments the main component of the muscle contraction mechanism. Actin filaments also play crucial role in the ameboid movement of the cell.\n\n"+
		"Microtubules are composed of the protein tubulin (which consists of two subunits). They are hollow tubes of 25nm outer and 15nm inner diameter; 200nm - 15000nm long. Microtubules mechanically support and shape the cell, serve as guidance rods for the transport of vesicles in the cell and are the crucial elements of the mitotic spindle during the cell division process. ",

		"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.", 

		"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.",
		"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.", 

		"Golgi complex (GA) is a membraneous structure composed of several flattened cisterns that further process the proteins synthesized by the ER (delivered in vesicles to the GA) and delivers its products (again in vesicles) to the surface of the cell where they are secreted out of the cell. GA has a distinct polarity - like a factory where raw materials enter at one site (the cis site of GA) and the finished products appear at the factory’s outlet (the trans site of GA). There are several flattened sacks in between where the intermediate products are synthesized. These molecules are packed into the vesicles and transported to the next Golgi cistern. GA also produces its own substances like many polysaccharides.", 

		"Peroxisome (its name derived from hydrogen peroxide)  is a metabolic organelle bound by a single membrane. Peroxisomes transport hydrogen from various substrates to water molecules thus forming hydrogen peroxide. Peroxisomes break long fat acids into smaller molecules that can then be brought into mitochondria. In liver peroxisomes detoxify alcohol by transferring hydrogen from alcohol to oxygen. Finally they also contain enzymes that convert hydrogen peroxide to water." 
	};
	
	/// <summary>
	/// Chinese help texts in the same 14-entry order as helpEngVsebina, so index i describes the
	/// same stop in both arrays.
	/// </summary>
	string[] helpChnVsebina = new string[]{   //vklj prazno 
		"我们在这里看到了植物细胞的横切。 \n"+
		 " \n"+
		 "在植物细胞中发现的结构，但在动物细胞中没有：\n"+
		 "-质体（如叶绿体）\n"+
		 "-细胞壁\n"+
		 "-液泡\n"+
		 "-质粒瘤\n"+
		 " \n"+
		 "在动物细胞中发现的结构，植物细胞：具有中心粒\n"+
		 "-溶瘤体\n"+
		 "的中心体",

		"我们在这里看到了植物细胞的横切。 \n"+
		 " \n"+
		 "在植物细胞中发现的结构，但在动物细胞中没有：\n"+
		 "-质体（如叶绿体）\n"+
		 "-细胞壁\n"+
		 "-液泡\n"+
		 "-质粒瘤\n"+
		 " \n"+
		 "在动物细胞中发现的结构，植物细胞：具有中心粒\n"+
		 "-溶瘤体\n"+
		 "的中心体",

		"植物细胞的液泡具有许多功能。它是种子中有机产物如蛋白质储藏的储藏地。 Vacuole还储存无机离子如钾或钠。液泡包含颜料，以鲜艳的颜色为花朵涂上颜料，还可能含有使某些植物不能食用的毒素。通过它们的压力空泡帮助植物直立。另一方面，当植物没有足够的水在液泡中建立足够的渗透压时，它们变软并且植物掉落。", 

		"细胞壁不会在动物细胞中发生。细胞壁比细胞膜厚得多。它是0.1到几微米厚。它由多糖和蛋白质组成，主要成分是纤维素纤维（纤维素是多糖类）。细胞壁的机械组成类似于玻璃纤维或钢筋混凝土 - 强固的细纤维嵌入固体基质中。年轻的植物细胞首先形成更加灵活的原代细胞壁。当细胞成熟时，许多纤维素纤维嵌入细胞壁，使其变得更坚硬和更坚硬。\n"+
		 " \n"+
		 "较厚且相对不渗透的细胞壁使得细胞之间的物质交换困难。 Plasmodesmata（单数：plasmodesma）克服了这个问题。它们提供相邻细胞之间的细胞质的直接连接。所以许多细胞的细胞质一起作为细胞液的“大池”一起工作。 Plasmodesmata可以自由开放水和小分子，甚至某些蛋白质和RNA。细胞骨架的纤维为其他大分子的运输提供“轨道”。",

		"叶绿体属于称为质体的植物细胞器的家族。叶绿体含有参与光合作用的绿色色素叶绿素 - 利用太阳能从二氧化碳和水中产生有机物质（糖）。叶绿体由两片膜包围，它们之间的空间非常狭窄。在叶绿体的内部是类囊体 - 扁平的相互连接的囊膜囊。 Tylakoids像煎饼一样堆叠 - 这个堆栈被称为ganum（复数：grana）。类囊体外的液体称为基质。光合作用的第一阶段（称为光相）发生在类囊体膜上，而第二阶段（称为暗相）发生在基质上。",

		"线粒体（单数：线粒体）是细胞内的能量发电厂。它们将食物分子中发现的化学能转化为高能量分子ATP，其功能类似于“能量电池”，将所需能量的包装带到电池周围，以便用于需要能量的反应以便继续进行。线粒体被两个膜包围。外层是光滑的，更具透气性，而内层含有负责线粒体内能量转化的酶。内膜增加了面积，使其更有效率。因此它拥有卷积 - 向内部称为嵴的内陷。", 

		"在细胞核中，遗传物质（基因）以DNA分子的形式储存。但并非所有的基因都储存在细胞核中。一些还存在于线粒体和叶绿体中。核被双层膜包围。核内有光学更致密的结构，称为核仁。核膜是核周围的双层膜。它与内质网连续并含有核孔。核仁是一种突出的结构，在核内的光学显微镜也很容易看到。这里合成了核糖体RNA（这种类型的RNA被发现在核糖体中），核糖体参与蛋白质合成，它们与mRNA结合，并利用它的蛋白质结构配方，从氨基酸中形成蛋白质， tRNA分子核糖体可以是游离的 - 它们漂浮在细胞质中或结合 - 它们附着在粗糙的ER上。", 

		"在细胞核中，遗传物质（基因）以DNA分子的形式储存。但并非所有的基因都储存在细胞核中。一些还存在于线粒体和叶绿体中。核被双层膜包围。核内有光学更致密的结构，称为核仁。核膜是核周围的双层膜。它与内质网连续并含有核孔。核仁是一种突出的结构，在核内的光学显微镜也很容易看到。这里合成了核糖体RNA（这种类型的RNA被发现在核糖体中），核糖体参与蛋白质合成，它们与mRNA结合，并利用它的蛋白质结构配方，从氨基酸中形成蛋白质， tRNA分子核糖体可以是游离的 - 它们漂浮在细胞质中或结合 - 它们附着在粗糙的ER上。",

		"细胞骨架机械地支持细胞并为运动蛋白的作用建立稳定的框架。细胞骨架由三种结构组成：微管，微丝和中间丝。\n\n"+
		 "中间细丝的厚度为8-12nm，位于厚微管的直径和细肌动蛋白微丝之间。像肌动蛋白丝一样，它们专门用来承受细胞内的紧张。它们有几种类型，包括角蛋白。它们在细胞死亡后也会持续存在，例如指甲，毛发等。中间细丝形成细胞的形状并在其位置（例如细胞核）中保持细胞器。中间细丝也加强了神经细胞的轴突。\n\n"+
		 "微丝（肌动蛋白丝）是7nm直径的固体棒。它们由两个交织的肌动蛋白链组成，这是一个球状蛋白质。肌动蛋白双链扭曲成肌动蛋白丝。与抵抗压力的微管相反，肌动蛋白细丝抵抗细胞内的张力。在肌细胞中，肌动蛋白丝与更厚的肌球蛋白丝一起是肌肉收缩机制的主要组成部分。肌动蛋白丝在细胞的变形运动中也起着至关重要的作用。\n\n"+
		 "微管由蛋白质微管蛋白（其由两个亚基组成）组成。它们是外部25nm和内径15nm的中空管; 200nm  -  15000nm长。微管机械地支持和塑造细胞，作为细胞中囊泡运输的引导棒，并且是细胞分裂过程中有丝分裂纺锤体的关键元件。", 

		"内质网（ER）由膜迷路 - 相互连接的小管和麻袋组成。核信封与ER持续有关。 ER参与膜的合成，代谢和蛋白质合成。蛋白质合成发生在所谓的粗糙ER中，因为它的膜被在蛋白质合成中起关键作用的核糖体覆盖。在粗糙的ER膜中合成蛋白质以及分泌蛋白质，将其装入运输膜囊泡并运送到细胞的其他部分用于进一步合成或脱离细胞（胞吐作用）以产生细胞释放的分泌物质。光滑的ER不断连接到粗糙的ER，但它缺乏核糖体。光滑的ER参与脂质的合成和药物的解毒。它还储存钙离子 - 重要的肌肉细胞。", 

		"内质网（ER）由膜迷路 - 相互连接的小管和麻袋组成。核信封与ER持续有关。 ER参与膜的合成，代谢和蛋白质合成。蛋白质合成发生在所谓的粗糙ER中，因为它的膜被在蛋白质合成中起关键作用的核糖体覆盖。在粗糙的ER膜中合成蛋白质以及分泌蛋白质，将其装入运输膜囊泡并运送到细胞的其他部分用于进一步合成或脱离细胞（胞吐作用）以产生细胞释放的分泌物质。光滑的ER不断连接到粗糙的ER，但它缺乏核糖体。光滑的ER参与脂质的合成和药物的解毒。它还储存钙离子 - 重要的肌肉细胞。",
		"内质网（ER）由膜迷路 - 相互连接的小管和麻袋组成。核信封与ER持续有关。 ER参与膜的合成，代谢和蛋白质合成。蛋白质合成发生在所谓的粗糙ER中，因为它的膜被在蛋白质合成中起关键作用的核糖体覆盖。在粗糙的ER膜中合成蛋白质以及分泌蛋白质，将其装入运输膜囊泡并运送到细胞的其他部分用于进一步合成或脱离细胞（胞吐作用）以产生细胞释放的分泌物质。光滑的ER不断连接到粗糙的ER，但它缺乏核糖体。光滑的ER参与脂质的合成和药物的解毒。它还储存钙离子 - 重要的肌肉细胞。", 

		"高尔基复合体（GA）是由几个扁平水箱组成的膜结构，其进一步处理由ER合成的蛋白质（以囊泡形式递送至GA）并将其产物（再次以囊泡形式）递送至其分泌细胞的表面走出牢房。 GA具有明显的极性 - 就像原材料在一个地点（GA的顺式地点）进入的工厂，成品出现在工厂的出口（GA的跨地点）。在中间产品合成的地方有几个扁平的麻袋。这些分子被装入囊泡并运送到下一个高尔基池。 GA也生产自己的物质，如许多多糖。", 

		"过氧化物酶体（来自过氧化氢的名称）是由单个膜结合的代谢细胞器。过氧化物酶将氢从各种底物转移到水分子，从而形成过氧化氢。过氧化物酶将长脂肪酸分解成更小的分子，然后将其带入线粒体。在肝脏中，过氧化物酶通过将氢气从酒精转移到氧气来解毒酒精。最后它们还含有将过氧化氢转化为水的酶。" 
	};
	
	/// <summary>
	/// Help texts in use. Start replaces this reference with helpEngVsebina or helpChnVsebina, so
	/// this literal only matters before Start runs. Start assigns the English array unconditionally
	/// before testing the language flags, which makes English the fallback.
	/// </summary>
	string[] helpVsebina = new string[]{
		"We see the cell walls of five plant cells here. In the following scenes we shall “dive” into the structure of the plant cell. The organelles will be often shown in partial transection.\n\n"+
		"The structures found in plant cells, but not in animal cells:\n"+
		"- Plastids (e.g. chloroplasts)\n"+
		"- Cell wall \n"+
		"- Vacuole\n"+
		"- Plasmodesmata\n\n"+
		"The structures found in animal cells, but not in plant cells:\n"+
		"- centrosome with centrioles\n"+
		"- lyzosome\n",
		"We see the transection of a plant cell here. \n\n"+

		"The structures found in plant cells, but not in animal cells:\n"+
		"- Plastids (e.g. chloroplasts)\n"+
		"- Cell wall \n"+
		"- Vacuole\n"+
		"- Plasmodesmata\n\n"+

		"The structures found in animal cells, but not in plant cells:\n"+
		"- centrosome with centrioles\n"+
		"- lyzosome\n",

		"The vacuole of the plant cell has many functions. It is a storage place for the reserves of organic products like proteins in seeds. Vacuole also stores inorganic ions like potassium or sodium. Vacuoles contain pigments that paint the flowers in beautiful colors and can also contain poisons that make some plants inedible. By their pressure vacuoles help the plant to stand upright. On the other hand when the plant has not enough water to build sufficient osmotic pressure in the vacuoles, they get soft and the plant falls down.", 

		"Cell wall does not occur in animal cells. Cell wall is much thicker than the cell membrane. It is 0.1 to several micrometers thick. It is composed of polysaccharides and proteins, the main component are the cellulose fibers (cellulose is a polysaccharide). The mechanical composition of the cell wall resembles the fiberglass or steel reinforced concrete - strong thin fibres embedded into the solid matrix. The young plant cell first forms the primary cell wall which is more flexible. When the cell matures, many cellulose fibers get imbedded into the cell wall making it stronger and more rigid.\n\n"+
		"Thick and relatively impermeable cell wall makes the interchange of substances between the cells difficult. Plasmodesmata (singular: plasmodesma) overcome this problem. They provide direct connection of the cytoplasm between adjacent cells. So the cytoplasm of many cells works together as a “large pool” of cellular fluid. Plasmodesmata are freely open to water and small molecules, even certain proteins and RNA. Fibers of cytoskeleton provide “rails” for the transport of other large molecules.",

		"Chloroplasts belong to the family of the plant cell organelles called plastids. Chloroplasts contain the green pigment chlorophyll that is involved in the photosynthesis - production of organic substance (sugar) from carbon dioxide and water using the energy of the sun. The chloroplasts are enclosed by two membranes with a very narrow space between them. In the inside of the chloroplast are the tylakoids - flattened interconnected membraneous sacs. Tylakoids are stacked like pancakes - this stack is called the ganum (plural: grana). The fluid outside the tylakoids is called stroma. The first phase of photosynthesis (called the light phase) takes place on the tylakoid membrane while the second phase (called the dark phase) occurs in stroma.",

		"Mitochondria (singular: mitochondrion) are the energy power plants in the cell. They convert the  chemical energy found in food molecules into the high energy molecules ATP which function like “energy batteries” bringing packages of needed energy all around the cell in order to be used in the reactions requiring energy in order to proceed. Mitochondria are enclosed by two membranes. The outer one is smooth and more permeable while the inner membrane bears enzymes responsible for the energy conversion in the mitochondrion. The inner membrane has increased area that make it more efficient. Therefore it possesses convolutions - invaginations towards interior called cristae.", 

		"In the nucleus the genetic material (genes) is stored in the form of the DNA molecule. But not all genes are stored in nucleus. Some also reside in mitochondria and chloroplasts. Nucleus is surrounded by a double membrane. There is optically denser structure inside the nucleus, called nucleolus. Nuclear envelope is double membrane surrounding the nucleus. It is continuous with the endoplasmic reticulum and contains nuclear pores. Nucleolus is a prominent structure easily seen also with the optical microscope inside the nucleus. Here the ribosomal RNA is synthesized (this type of RNA is found in ribosomes. Ribosomes are involved in protein synthesis. They associate with mRNA and use its recipe for protein structure to form the protein from the amino acids which are delivered to the ribosomes on the tRNA molecules. Ribosomes can be free- they float in the cytosol or bound - they are attached to the rough ER.", 
		"In the nucleus the genetic material (genes) is stored in the form of the DNA molecule. But not all genes are stored in nucleus. Some also reside in mitochondria and chloroplasts. Nucleus is surrounded by a double membrane. There is optically denser structure inside the nucleus, called nucleolus. Nuclear envelope is double membrane surrounding the nucleus. It is continuous with the endoplasmic reticulum and contains nuclear pores. Nucleolus is a prominent structure easily seen also with the optical microscope inside the nucleus. Here the ribosomal RNA is synthesized (this type of RNA is found in ribosomes. Ribosomes are involved in protein synthesis. They associate with mRNA and use its recipe for protein structure to form the protein from the amino acids which are delivered to the ribosomes on the tRNA molecules. Ribosomes can be free- they float in the cytosol or bound - they are attached to the rough ER.",

		"Cytoskeleton mechanically supports the cell and makes a stable framework for the action of the motor proteins. The cytoskeleton is composed of three types of structures:  microtubules, microfilaments and intermediate filaments.\n\n"+
		"Intermediate filaments are 8-12nm thick and so lie in between the diameter of thick microtubules and thin actin microfilaments. Like actin filaments they are specialized to bear tensions in the cell. They are of several types, including the keratins. They persist also after the death of the cell, like nails, hair etc. Intermediate filaments form the shape of the cell and hold organelles in their places (e.g. nucleus). Also axons of nerve cells are strengthened by the intermediate filaments.\n\n"+
		"Microfilaments (actin filaments) are solid rods of 7nm diameter. They are composed of two intertwined strands of actin, which is a globular protein. Double chains of actin twist into the actin filament. Actin filaments resist the tension forces in the cell in contrast to microtubules which resist the pressure forces. In muscle cells actin filaments are together with the thicker myosin filaments the main component of the muscle contraction mechanism. Actin filaments also play crucial role in the ameboid movement of the cell.\n\n"+
		"Microtubules are composed of the protein tubulin (which consists of two subunits). They are hollow tubes of 25nm outer and 15nm inner diameter; 200nm - 15000nm long. Microtubules mechanically support and shape the cell, serve as guidance rods for the transport of vesicles in the cell and are the crucial elements of the mitotic spindle during the cell division process. ",

		"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.", 

		"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.",
		"Endoplasmic reticulum (ER) is composed of membrane labyrinths -  interconnected tubules and sacks. The nuclear envelope has a continuous connection into the ER. ER is involved in the synthesis of membranes, metabolism and protein synthesis. Protein synthesis occurs in the so called rough ER because its membranes are covered by ribosomes which play a crucial role in the protein synthesis. In the rough ER membrane proteins are synthesized as well as secretory proteins which are packed into the transport membrane vesicles and shipped to other parts of the cell for further synthesis or out of the cell (exocytosis) to produce the secretory substance emitted by the cell.  Smooth ER is continuously connected to the rough ER but it lacks ribosomes. Smooth ER is involved in the synthesis of lipids and detoxification of drugs. It also stores calcium ions -important in muscle cells.", 

		"Golgi complex (GA) is a membraneous structure composed of several flattened cisterns that further process the proteins synthesized by the ER (delivered in vesicles to the GA) and delivers its products (again in vesicles) to the surface of the cell where they are secreted out of the cell. GA has a distinct polarity - like a factory where raw materials enter at one site (the cis site of GA) and the finished products appear at the factory’s outlet (the trans site of GA). There are several flattened sacks in between where the intermediate products are synthesized. These molecules are packed into the vesicles and transported to the next Golgi cistern. GA also produces its own substances like many polysaccharides.", 

		"Peroxisome (its name derived from hydrogen peroxide)  is a metabolic organelle bound by a single membrane. Peroxisomes transport hydrogen from various substrates to water molecules thus forming hydrogen peroxide. Peroxisomes break long fat acids into smaller molecules that can then be brought into mitochondria. In liver peroxisomes detoxify alcohol by transferring hydrogen from alcohol to oxygen. Finally they also contain enzymes that convert hydrogen peroxide to water." 
	};

	/// <summary>
	/// Objects to show at each stop: the row is the stop index and the column is an object slot. A
	/// column names the same object in every row and in skritiObjekti, and empty strings mark slots
	/// to skip. C# rectangular arrays force all 14 rows to 31 columns, the count held by
	/// vidniObjektiArDol and skritiObjektiArDol. Row 0 lists the whole model including CelstPetVse,
	/// while row 2, for example, shows only vacoul.
	/// </summary>
	string[,] vidniObjekti = new string[,]{   //vklj prazno 
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"","","vacoul","","","","","","","","","","","","","","","","","","","","","","","","","","","",""},
		{"","celstPetPrerez","","","","","CelmemPetPrerPiknje","","","","","","","","","","","","","","","","","","","","","","","",""},
		{"","","","klornotr","klorzun","tilakoid","","","","","","","","","","","","","","","","","","","","","","","","",""},
		{"","","","","","","","mitohnotr","mitohzun","","","","","","","","","","","","","","","","","","","","","",""},
		{"","","","","","","","","","","nucleo","nuclPor","","","jedmemnotr","jedmemzun","jedro","","","","","","","","","","","","","",""},
		{"","","","","","","","","","","nucleo","nuclPor","","","jedmemnotr","jedmemzun","jedro","","ERR","ERS","","","ribos","","","","","","","",""},
		{"","celstPetPrerez","","","","","CelmemPetPrerPiknje","","","","","","microfil","mikrot","","","","intermf","","","","","","","","","","","","",""},
		{"","","","","","","","","","","nucleo","nuclPor","","","jedmemnotr","jedmemzun","jedro","","ERR","ERS","","","ribos","","","","","","","",""},
		{"","","","","","","","","","","","","","","","","","","ERR","","","","ribos","","","","","","","",""},
		{"","","","","","","","","","","","","","","","","","","","ERS","","","","","","","","","","",""},
		{"","","","","","","","","","","","","","","","","","","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""}
	};

	/// <summary>
	/// Objects to hide on arrival at each stop, laid out like vidniObjekti. Row 0 is entirely
	/// empty, so reaching stop 0 only shows objects. Row 2 hides every listed object except vacoul,
	/// which leaves the vacuole alone together with row 2 of vidniObjekti. Rows 1 and 13 hide only
	/// CelstPetVse.
	/// </summary>
	string[,] skritiObjekti = new string[,]{   //vklj prazno 
		{"","","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""},
		{"CelstPetVse","","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""},
		{"CelstPetVse","celstPetPrerez","","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","","vacoul","klornotr","klorzun","tilakoid","","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","","","","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","","","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","","","microfil","mikrot","","","","intermf","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","","","microfil","mikrot","","","","intermf","","","","perox","","","golgi","","","","","",""},
		{"CelstPetVse","","vacoul","klornotr","klorzun","tilakoid","","mitohnotr","mitohzun","","nucleo","nuclPor","","","jedmemnotr","jedmemzun","jedro","","ERR","ERS","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","","","microfil","mikrot","","","","intermf","","","","perox","","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","","ERS","","perox","","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","ERR","","","perox","ribos","","golgi","","","","","",""},
		{"CelstPetVse","celstPetPrerez","vacoul","klornotr","klorzun","tilakoid","CelmemPetPrerPiknje","mitohnotr","mitohzun","","nucleo","nuclPor","microfil","mikrot","jedmemnotr","jedmemzun","jedro","intermf","","","","","","","","","","","","",""},
		{"CelstPetVse","","","","","","","","","","","","","","","","","","","","","","","","","","","","","",""}
	};

	/// <summary>
	/// Whether legends follow their objects. narediVidneNoveObjekte enables legend renderers only
	/// while this is true, and gumbInfoUkaz flips it.
	/// </summary>
	bool kazemLegendo=true;

	// Use this for initialization
	void Start () {
		//---------------------------------  legende
		vacoulEnglgO = GameObject.Find ("vacoulEnglg");
		// Start resolves every legend object by name before pokaziPravoLegendo runs. The order
		// matters: once a legend has been deactivated, GameObject.Find can no longer return it. A
		// missing name only logs a message and leaves the field null.
		if (vacoulEnglgO == null) {
			Debug.Log("Start(): vacoulEnglg not found");				
		}

		CelmemPetPrerPiknjeEnglgO = GameObject.Find ("CelmemPetPrerPiknjeEnglg");
		if (CelmemPetPrerPiknjeEnglgO == null) {
			Debug.Log("Start(): CelmemPetPrerPiknjeEnglg not found");				
		}

		klornotrEnglgO = GameObject.Find ("klornotrEnglg");
		if (klornotrEnglgO == null) {
			Debug.Log("Start(): klornotrEnglg not found");				
		}

		jedroEnglgO = GameObject.Find ("jedroEnglg");
		if (jedroEnglgO == null) {
			Debug.Log("Start(): jedroEnglg not found");				
		}

		mitohzunEnglgO = GameObject.Find ("mitohzunEnglg");
		if (mitohzunEnglgO == null) {
			Debug.Log("Start(): mitohzunEnglg not found");				
		}

		golgiEnglgO = GameObject.Find ("golgiEnglg");
		if (golgiEnglgO == null) {
			Debug.Log("Start(): golgiEnglg not found");				
		}

		intermfEnglgO = GameObject.Find ("intermfEnglg");
		if (intermfEnglgO == null) {
			Debug.Log("Start(): intermfEnglg not found");				
		}

		mitohnotrEnglgO = GameObject.Find ("mitohnotrEnglg");
		if (mitohnotrEnglgO == null) {
			Debug.Log("Start(): mitohnotrEnglg not found");				
		}

		ERSEnglgO = GameObject.Find ("ERSEnglg");
		if (ERSEnglgO == null) {
			Debug.Log("Start(): ERSEnglg not found");				
		}

		microfilEnglgO = GameObject.Find ("microfilEnglg");
		if (microfilEnglgO == null) {
			Debug.Log("Start(): microfilEnglg not found");				
		}

		ERREnglgO = GameObject.Find ("ERREnglg");
		if (ERREnglgO == null) {
			Debug.Log("Start(): ERREnglg not found");				
		}

		celstPetPrerezEnglgO = GameObject.Find ("celstPetPrerezEnglg");
		if (celstPetPrerezEnglgO == null) {
			Debug.Log("Start(): celstPetPrerezEnglg not found");				
		}

		CelstPetVseEnglgO = GameObject.Find ("CelstPetVseEnglg");
		if (CelstPetVseEnglgO == null) {
			Debug.Log("Start(): CelstPetVseEnglg not found");				
		}

		klorzunEnglgO = GameObject.Find ("klorzunEnglg");
		if (klorzunEnglgO == null) {
			Debug.Log("Start(): klorzunEnglg not found");				
		}

		mikrotEnglgO = GameObject.Find ("mikrotEnglg");
		if (mikrotEnglgO == null) {
			Debug.Log("Start(): mikrotEnglg not found");				
		}

		nuclPorEnglgO = GameObject.Find ("nuclPorEnglg");
		if (nuclPorEnglgO == null) {
			Debug.Log("Start(): nuclPorEnglg not found");				
		}

		jedmemnotrEnglgO = GameObject.Find ("jedmemnotrEnglg");
		if (jedmemnotrEnglgO == null) {
			Debug.Log("Start(): jedmemnotrEnglg not found");				
		}

		jedmemzunEnglgO = GameObject.Find ("jedmemzunEnglg");
		if (jedmemzunEnglgO == null) {
			Debug.Log("Start(): jedmemzunEnglg not found");				
		}

		peroxEnglgO = GameObject.Find ("peroxEnglg");
		if (peroxEnglgO == null) {
			Debug.Log("Start(): peroxEnglg not found");				
		}

		nucleoEnglgO = GameObject.Find ("nucleoEnglg");
		if (nucleoEnglgO == null) {
			Debug.Log("Start(): nucleoEnglg not found");				
		}

		tilakoidEnglgO = GameObject.Find ("tilakoidEnglg");
		if (tilakoidEnglgO == null) {
			Debug.Log("Start(): tilakoidEnglg not found");				
		}

		ribosChnlgO = GameObject.Find ("ribosChnlg");
		if (ribosChnlgO == null) {
			Debug.Log("Start(): ribosChnlg not found");				
		}
		// chinese legends

		vacoulChnlgO = GameObject.Find ("vacoulChnlg");
		if (vacoulChnlgO == null) {
			Debug.Log("Start(): vacoulChnlg not found");				
		}

		CelmemPetPrerPiknjeChnlgO = GameObject.Find ("CelmemPetPrerPiknjeChnlg");
		if (CelmemPetPrerPiknjeChnlgO == null) {
			Debug.Log("Start(): CelmemPetPrerPiknjeChnlg not found");				
		}

		klornotrChnlgO = GameObject.Find ("klornotrChnlg");
		if (klornotrChnlgO == null) {
			Debug.Log("Start(): klornotrChnlg not found");				
		}

		jedroChnlgO = GameObject.Find ("jedroChnlg");
		if (jedroChnlgO == null) {
			Debug.Log("Start(): jedroChnlg not found");				
		}

		mitohzunChnlgO = GameObject.Find ("mitohzunChnlg");
		if (mitohzunChnlgO == null) {
			Debug.Log("Start(): mitohzunChnlg not found");				
		}

		golgiChnlgO = GameObject.Find ("golgiChnlg");
		if (golgiChnlgO == null) {
			Debug.Log("Start(): golgiChnlg not found");				
		}

		mitohnotrChnlgO = GameObject.Find ("mitohnotrChnlg");
		if (mitohnotrChnlgO == null) {
			Debug.Log("Start(): mitohnotrChnlg not found");				
		}

		ERSChnlgO = GameObject.Find ("ERSChnlg");
		if (ERSChnlgO == null) {
			Debug.Log("Start(): ERSChnlg not found");				
		}

		microfilChnlgO = GameObject.Find ("microfilChnlg");
		if (microfilChnlgO == null) {
			Debug.Log("Start(): microfilChnlg not found");				
		}

		ERRChnlgO = GameObject.Find ("ERRChnlg");
		if (ERRChnlgO == null) {
			Debug.Log("Start(): ERRChnlg not found");				
		}

		celstPetPrerezChnlgO = GameObject.Find ("celstPetPrerezChnlg");
		if (celstPetPrerezChnlgO == null) {
			Debug.Log("Start(): celstPetPrerezChnlg not found");				
		}

		CelstPetVseChnlgO = GameObject.Find ("CelstPetVseChnlg");
		if (CelstPetVseChnlgO == null) {
			Debug.Log("Start(): CelstPetVseChnlg not found");				
		}

		klorzunChnlgO = GameObject.Find ("klorzunChnlg");
		if (klorzunChnlgO == null) {
			Debug.Log("Start(): klorzunChnlg not found");				
		}

		mikrotChnlgO = GameObject.Find ("mikrotChnlg");
		if (mikrotChnlgO == null) {
			Debug.Log("Start(): mikrotChnlg not found");				
		}

		nuclPorChnlgO = GameObject.Find ("nuclPorChnlg");
		if (nuclPorChnlgO == null) {
			Debug.Log("Start(): nuclPorChnlg not found");				
		}

		jedmemnotrChnlgO = GameObject.Find ("jedmemnotrChnlg");
		if (jedmemnotrChnlgO == null) {
			Debug.Log("Start(): jedmemnotrChnlg not found");				
		}

		jedmemzunChnlgO = GameObject.Find ("jedmemzunChnlg");
		if (jedmemzunChnlgO == null) {
			Debug.Log("Start(): jedmemzunChnlg not found");				
		}

		nucleoChnlgO = GameObject.Find ("nucleoChnlg");
		if (nucleoChnlgO == null) {
			Debug.Log("Start(): nucleoChnlg not found");				
		}

		peroxChnlgO = GameObject.Find ("peroxChnlg");
		if (peroxChnlgO == null) {
			Debug.Log("Start(): peroxChnlg not found");				
		}

		intermfChnlgO = GameObject.Find ("intermfChnlg");
		if (intermfChnlgO == null) {
			Debug.Log("Start(): intermfChnlg not found");				
		}

		tilakoidChnlgO = GameObject.Find ("tilakoidChnlg");
		if (tilakoidChnlgO == null) {
			Debug.Log("Start(): tilakoidChnlg not found");				
		}

		ribosChnlgO = GameObject.Find ("ribosChnlg");
		if (ribosChnlgO == null) {
			Debug.Log("Start(): ribosChnlg not found");				
		}
		ribosEnglgO = GameObject.Find ("ribosEnglg");
		if (ribosEnglgO == null) {
			Debug.Log("Start(): ribosEnglg not found");				
		}
		//----------------------------------- legende

		helpVsebina= helpEngVsebina;
		// The language flags on globalne choose both the help array and the legend suffix. English
		// is tested first, so if both flags are set the English set wins.
		if (globalne.anglescina) { //-------legendeu
			helpVsebina= helpEngVsebina;
			LegendaKoncnica="Englg";
		}else if (globalne.kitajscina) {//chn-------legendeu
			helpVsebina= helpChnVsebina;
			LegendaKoncnica="Chnlg";
		}

		// Activates the chosen language's legends and deactivates the other set. This call must
		// follow the suffix choice above and come before the first narediVidneNoveObjekte call,
		// whose legend lookups need the chosen legends to be active.
		pokaziPravoLegendo();

		
		// Both branches store the same level name, so projektBioanimBundle does not change the
		// outcome here.
		if (globalne.projektBioanimBundle) {
			globalne.ZgornjiLevelIme = "startCellTour";
		}else {
			globalne.ZgornjiLevelIme = "startCellTour";				
		}

		//======================================= globals
		globalne.pinchzoomMaxDist = 900.0f;
		// Pinch-zoom limits and speeds for this scene are written to globalne. The shared help
		// text starts at stop 0's entry so it matches the first view.
		globalne.pinchzoomMinDist = 20.0f;
		globalne.pinchSpeed = 0.77f;
		globalne.pinchRotSpeed = 0.001f;
		globalne.helpVsebTren = helpVsebina[0];
		//-------------------------

		globalne.naslednjaScenaIme = "prokaryCellII";
		// Names of the following scene and its animation are stored on globalne; this class does
		// not load them itself.
		globalne.naslednjaScAnimIme = "objektAnim0";
		// For each stop i below kmrNo, the pose camera kmrObj[i] is found and aimed at its center
		// ctrObj[i] with LookAt. Its Camera is then disabled, so only globalne.kam0Mov renders.
		// From then on, the authored cameras only store the position, rotation, field of view and
		// clip planes that Transition copies.
		for (int i =0; i<kmrNo; i++) {
			ctrObj[i] = GameObject.Find (ctrIme[i]);
			if (ctrObj[i] == null) {
				Debug.Log(i+"-ti center not found:" + ctrIme[i]);				
			}
			kmrObj[i] = GameObject.Find (kmrIme[i]);
			if (kmrObj[i] == null) {
				Debug.Log(i+"-ta kamera not found:" + kmrIme[i]);				
			}
			kmrObj[i].transform.LookAt(ctrObj[i].transform);//nastavi se rotacija kamer
			kmrObj[i].GetComponent<Camera>().enabled=false;//izlcp kamere
		}
		// The moving camera starts on stop 0's pose and field of view. The LookAt below aims it at
		// ctrObj[0] from that same position, which gives the rotation kmrObj[0] received in the
		// loop above.
		globalne.kam0Mov.transform.position = kmrObj[0].transform.position;
		globalne.kam0Mov.transform.rotation = kmrObj[0].transform.rotation;
		globalne.kam0Mov.GetComponent<Camera>().enabled=true;
		globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj[0].GetComponent<Camera>().fieldOfView;
		globalne.kam0Mov.transform.LookAt(ctrObj[0].transform);//nastavi se kam0 gleda proti centru

		print (globalne.centerTrenutni +"actCam0="+actCamNo);

		// Stop 0 is shown before anything is hidden. Row 0 of skritiObjekti is empty, so the hide
		// pass changes nothing here, and every object in row 0 of vidniObjekti ends up rendered
		// along with its legend while kazemLegendo is true.
		narediVidneNoveObjekte();
		skrijPrejsnjeObjekte();
	}
	
	/// <summary>
	/// Draws the Play button only while no flight is running. The &amp;&amp; short-circuits, so
	/// during a transition the button is neither drawn nor clickable, and a second coroutine cannot
	/// start on top of the first. GUI.Button returns true in the event pass where it is clicked.
	/// </summary>
	void OnGUI () {
		GUI.skin=globalne.skinMoja1;
		// Left and top are the screen size minus gumbPlayXfaktor times the button side plus three
		// margins. For example, side 80, margin 10 and factor 1 give left = Screen.width - 110 and
		// top = Screen.height - 110. That leaves 30 pixels between the 80-pixel button and the
		// right and bottom edges.
		if (!globalne.actCamPotuje && GUI.Button (new Rect (Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + 3 * globalne.robobGumbu),//left
		                                                    Screen.height - globalne.gumbPlayXfaktor * (globalne.stranicaGumba +3 * globalne.robobGumbu), //top
		                                                    globalne.stranicaGumba, 
		                                                    globalne.stranicaGumba), 
		                                           gumbPlay)) {
			IzbiraKamereInCentra();
		}
	}
	// Update is called once per frame
	void Update () {

	}
	/// <summary>
	/// Advances to the next stop, updates the shared center and help text, and starts the flight
	/// from the old pose camera to the new one. From the last stop (kmrNo-1, which is 13) it wraps
	/// back to 0. For example, at stop 13 it flies from kmrObj[13] to kmrObj[0]; at stop 4 it sets
	/// actCamNo to 5 and flies from kmrObj[4] to kmrObj[5].
	/// </summary>
	void IzbiraKamereInCentra(){
		if (actCamNo == kmrNo-1) {
			globalne.centerTrenutni = ctrObj[0];
			globalne.helpVsebTren = helpVsebina[0];
			print (globalne.centerTrenutni +"actCamNoZadnja="+actCamNo);
			// In the wrap case, actCamNo is reset only after StartCoroutine. StartCoroutine runs
			// Transition at once up to its first yield, but at that point t is 0 and no threshold
			// has been passed. So every visibility change in this flight still reads actCamNo as
			// 0.
			StartCoroutine(Transition(kmrObj[actCamNo],kmrObj[0]));
			actCamNo=0;
		}else{
			// Incremented before the flight starts, so Transition's threshold arrays and
			// visibility rows are indexed by the destination stop.
			actCamNo++;
			globalne.centerTrenutni = ctrObj[actCamNo];
			globalne.helpVsebTren = helpVsebina[actCamNo];
			print (globalne.centerTrenutni +"else actCamNo="+actCamNo);
			StartCoroutine(Transition(kmrObj[actCamNo-1],kmrObj[actCamNo]));
		}

	}
	/// <summary>
	/// Flies globalne.kam0Mov from k1's pose to k2's over transitionDuration seconds of scaled
	/// time, interpolating position, rotation and field of view together. Once progress passes the
	/// destination's thresholds, it hides that stop's skritiObjekti row and shows its vidniObjekti
	/// row. While it runs, globalne.actCamPotuje is true, which keeps OnGUI from drawing the Play
	/// button.
	/// </summary>
	IEnumerator Transition(GameObject k1, GameObject k2) {
		float t = 0.0f;
		//----------------------- zacetna konc vrednost pozicije rotacije  zorenja
		Vector3 startingPos = k1.transform.position;
		Vector3 targetPos = k2.transform.position;
		Quaternion startingRot = k1.transform.rotation;
		Quaternion targetRot = k2.transform.rotation;
		float startingFView = k1.GetComponent<Camera>().fieldOfView;
		float targetFView = k2.GetComponent<Camera>().fieldOfView;
		// k2's clip planes are read now but applied only after arrival. During the flight the far
		// plane is widened instead.
		float k2farClipPlane = k2.GetComponent<Camera>().farClipPlane;
		float k2nearClipPlane = k2.GetComponent<Camera>().nearClipPlane;
		globalne.actCamPotuje = true;
		// A far plane of 100000 keeps distant geometry drawn while the camera moves between stops.
		// The near plane keeps its current value until the end.
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 100000.0f;
		vizPrehodAktKamOK=false;
		vizPrehodPrejKamOK=false;
		while (t < 1.0f) {
			//------------------ kam0 sledi k1
			if(!vizPrehodPrejKamOK && t > casVkljucitveSkritja[actCamNo]){
				skrijPrejsnjeObjekte();
				vizPrehodPrejKamOK=true;
			}
			if(!vizPrehodAktKamOK && t > casVkljucitvePrikaza[actCamNo]){
				narediVidneNoveObjekte();
				vizPrehodAktKamOK=true;
			}

			// Progress grows by the frame time divided by the duration, scaled by Time.timeScale.
			// At 60 frames per second and scale 1, each step is about 0.0167 / 2.5 ≈ 0.0067, so
			// the flight takes about 150 frames. Time.deltaTime is already scaled, so timeScale
			// counts twice: at 0.5 the flight takes about four times as long. At timeScale 0, t
			// stops growing and the loop keeps yielding.
			t += Time.deltaTime * (Time.timeScale / transitionDuration);
			// The last step usually pushes t past 1. Vector3.Lerp, Quaternion.Lerp and Mathf.Lerp
			// clamp t to the range 0 to 1, so the camera lands exactly on k2's position, rotation
			// and field of view.
			globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
			globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
			globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);
			// Yielding 0 waits one frame before the next step.
			yield return 0;
		}
		// After arrival the Play button can show again. k2's clip planes replace the widened far
		// plane, so the moving camera ends with the destination camera's full settings.
		// pnchZoomPrvi is then raised on globalne.
		globalne.actCamPotuje = false;
		globalne.kam0Mov.GetComponent<Camera>().farClipPlane = k2farClipPlane;
		globalne.kam0Mov.GetComponent<Camera>().nearClipPlane = k2nearClipPlane;
		globalne.pnchZoomPrvi=true;
	}

	/// <summary>
	/// Flight length in seconds at time scale 1. Transition divides by it, so it must not be 0.
	/// </summary>
	private float transitionDuration = 2.5f;
	/// <summary>
	/// Number of columns scanned in each row of vidniObjekti and skritiObjekti. Both arrays have 31
	/// columns, so a larger value would index past the end of a row.
	/// </summary>
	int vidniObjektiArDol = 31;
	int skritiObjektiArDol = 31;
	/// <summary>
	/// Shows the destination stop. For each non-empty name in row actCamNo of vidniObjekti, it
	/// finds the object and enables the Renderer on it and on its descendants up to three levels
	/// down; deeper descendants keep their state. A second pass does the same for each name plus
	/// LegendaKoncnica, but only while kazemLegendo is true. Only Renderer.enabled changes and the
	/// objects stay active, so later GameObject.Find calls still locate them.
	/// </summary>
	void narediVidneNoveObjekte(){
		for (int i=0; i<vidniObjektiArDol; i++) {//vse dol-1(ktr so prazno)
			// Empty cells are placeholders that keep the columns aligned across rows; the Length
			// test skips them.
			if (vidniObjekti [actCamNo, i].Length > 0) {
				objektiGroupIme =vidniObjekti [actCamNo, i];	
				// GameObject.Find returns null for a name that is absent or whose object is
				// inactive, and reading .transform on that null throws. So every non-empty cell
				// must name an active scene object.
				legTr = GameObject.Find (objektiGroupIme).transform;  
				
				// Unity's implicit bool on a component is false when GetComponent finds none.
				// Group objects without their own Renderer are skipped this way, while their
				// children are still visited.
				if (legTr.GetComponent<Renderer> ()) {
					legTr.GetComponent<Renderer> ().enabled = true;
				}			
				// Iterating a Transform yields its direct children, so the three nested loops
				// reach children, grandchildren and great-grandchildren.
				foreach (Transform child in legTr) {//child is your child transform
					if (child.GetComponent<Renderer> ()) {
						child.GetComponent<Renderer> ().enabled = true;
					}			
					foreach (Transform child1 in child) {//child is your child transform
						if (child1.GetComponent<Renderer> ()) {
							child1.GetComponent<Renderer> ().enabled = true;
						}			
						foreach (Transform child2 in child1) {//child is your child transform
							if (child2.GetComponent<Renderer> ()) {
								child2.GetComponent<Renderer> ().enabled = true;
							}			
						}
					}
				}
				
				
			}
		}
		
		// Legends are shown only while kazemLegendo is true, so after gumbInfoUkaz turns legends
		// off, later flights bring in objects without their labels.
		if (kazemLegendo) {
			for (int i=0; i<vidniObjektiArDol; i++) {//vse dol-1(ktr so prazno)
				if (vidniObjekti [actCamNo, i].Length > 0) {
					// A legend object is named after its object plus the language suffix; for
					// example "golgi" + "Chnlg" gives "golgiChnlg" when Chinese is selected. That
					// name must resolve to an active object, which is why the suffix has to match
					// the language left active by pokaziPravoLegendo.
					objektiGroupIme =vidniObjekti [actCamNo, i] + LegendaKoncnica;
					legTr = GameObject.Find (objektiGroupIme).transform;  
					
					if (legTr.GetComponent<Renderer> ()) {
						legTr.GetComponent<Renderer> ().enabled = true;
					}			
					foreach (Transform child in legTr) {//child is your child transform
						if (child.GetComponent<Renderer> ()) {
							child.GetComponent<Renderer> ().enabled = true;
						}			
						foreach (Transform child1 in child) {//child is your child transform
							if (child1.GetComponent<Renderer> ()) {
								child1.GetComponent<Renderer> ().enabled = true;
							}			
							foreach (Transform child2 in child1) {//child is your child transform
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
	/// Hides what row actCamNo of skritiObjekti lists. It first hides each legend (the name plus
	/// LegendaKoncnica), then each object, disabling Renderers down to three levels below each
	/// found object in both cases. Legends are hidden whatever kazemLegendo says. As in the show
	/// pass, every non-empty name and its suffixed legend name must resolve to an active object.
	/// </summary>
	void skrijPrejsnjeObjekte(){
		for (int i=0; i<skritiObjektiArDol; i++) {//vse dol-1(ktr so prazno)
			if (skritiObjekti [actCamNo, i].Length > 0) {
				// With an empty LegendaKoncnica this lookup finds the bare object, so the second
				// pass below repeats the same objects.
				objektiGroupIme =skritiObjekti [actCamNo, i] + LegendaKoncnica;
				legTr = GameObject.Find (objektiGroupIme).transform;  
				
				if (legTr.GetComponent<Renderer> ()) {
					legTr.GetComponent<Renderer> ().enabled = false;
				}			
				foreach (Transform child in legTr) {//child is your child transform
					if (child.GetComponent<Renderer> ()) {
						child.GetComponent<Renderer> ().enabled = false;
					}			
					foreach (Transform child1 in child) {//child is your child transform
						if (child1.GetComponent<Renderer> ()) {
							child1.GetComponent<Renderer> ().enabled = false;
						}			
						foreach (Transform child2 in child1) {//child is your child transform
							if (child2.GetComponent<Renderer> ()) {
								child2.GetComponent<Renderer> ().enabled = false;
							}			
						}
					}
				}
			}
		}
		
		// Second pass for the objects themselves, using the same three-level descent as the legend
		// pass above.
		for (int i=0; i<skritiObjektiArDol; i++) {//vse dol-1(ktr so prazno)
			if (skritiObjekti [actCamNo, i].Length > 0) {
				objektiGroupIme =skritiObjekti [actCamNo, i];
				legTr = GameObject.Find (objektiGroupIme).transform;  
				
				if (legTr.GetComponent<Renderer> ()) {
					legTr.GetComponent<Renderer> ().enabled = false;
				}			
				foreach (Transform child in legTr) {//child is your child transform
					if (child.GetComponent<Renderer> ()) {
						child.GetComponent<Renderer> ().enabled = false;
					}			
					foreach (Transform child1 in child) {//child is your child transform
						if (child1.GetComponent<Renderer> ()) {
							child1.GetComponent<Renderer> ().enabled = false;
						}			
						foreach (Transform child2 in child1) {//child is your child transform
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
	/// Disables the Renderer of every GameObject that is active in the hierarchy, in one flat loop.
	/// </summary>
	void skrijVseObjekte () {
		// Resources.FindObjectsOfTypeAll also returns inactive objects and loaded assets. Child
		// objects are listed separately, so no hierarchy walk is needed to reach them.
		object[] rootGameObjects = Resources.FindObjectsOfTypeAll(typeof(GameObject));
		foreach (var root in rootGameObjects) {
			// The activeInHierarchy test skips every object that is inactive itself or sits under
			// an inactive parent; only the objects that pass have their own Renderer disabled.
			if (((GameObject)root).activeInHierarchy) {
				GameObject c = (GameObject)root;
				if (c.transform.GetComponent<Renderer> ()) {
					c.transform.GetComponent<Renderer> ().enabled = false;
				}
			}
		}
	}

	/// <summary>
	/// Toggles kazemLegendo and applies the new state at once. Turning legends off disables the
	/// Renderers of the legends in row actCamNo; turning them on enables them, with the same
	/// three-level descent as narediVidneNoveObjekte. Only the current stop's legends change
	/// immediately. On later flights, narediVidneNoveObjekte checks kazemLegendo for the
	/// destination's legends, while skrijPrejsnjeObjekte hides legends either way.
	/// </summary>
	public void gumbInfoUkaz (){
		if (kazemLegendo) {
			kazemLegendo = false;
			for (int camNo=0; camNo<kmrNo; camNo++) {
				for (int i=0; i<vidniObjektiArDol; i++) {//vse dol-1(ktr so prazno)
					// Legend names are built as in narediVidneNoveObjekte, and the same rule
					// holds: each one must resolve to an active object, or reading .transform on
					// the null result throws.
					if (vidniObjekti [actCamNo, i].Length > 0) {
						legendeGroupIme = vidniObjekti [actCamNo, i] + LegendaKoncnica;
						legTr = GameObject.Find (legendeGroupIme).transform;  
						if (legTr.GetComponent<Renderer> ()) {
							legTr.GetComponent<Renderer> ().enabled = false;
						}			
						foreach (Transform child in legTr) {//child is your child transform
							if (child.GetComponent<Renderer> ()) {
								child.GetComponent<Renderer> ().enabled = false;
							}			
							foreach (Transform child1 in child) {//child is your child transform
								if (child1.GetComponent<Renderer> ()) {
									child1.GetComponent<Renderer> ().enabled = false;
								}			
								foreach (Transform child2 in child1) {//child is your child transform
									if (child2.GetComponent<Renderer> ()) {
										child2.GetComponent<Renderer> ().enabled = false;
									}			
								}
							}
						}
					}
				}
			}
			
		} else {
			// Turning legends back on only re-enables renderers. It does not activate legend
			// objects that pokaziPravoLegendo deactivated for the other language.
			kazemLegendo = true;
			for (int camNo=0; camNo<kmrNo; camNo++) {
				for (int i=0; i<vidniObjektiArDol; i++) {//vse dol-1(ktr so prazno)
					if (vidniObjekti [actCamNo, i].Length > 0) {
						legendeGroupIme = vidniObjekti [actCamNo, i] + LegendaKoncnica;
						legTr = GameObject.Find (legendeGroupIme).transform;  
						if (legTr.GetComponent<Renderer> ()) {
							legTr.GetComponent<Renderer> ().enabled = true;
						}			
						foreach (Transform child in legTr) {//child is your child transform
							if (child.GetComponent<Renderer> ()) {
								child.GetComponent<Renderer> ().enabled = true;
							}			
							foreach (Transform child1 in child) {//child is your child transform
								if (child1.GetComponent<Renderer> ()) {
									child1.GetComponent<Renderer> ().enabled = true;
								}			
								foreach (Transform child2 in child1) {//child is your child transform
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
	}
	/// <summary>
	/// Activates every legend object of the selected language and deactivates the other language's
	/// set with SetActive. Fields left null by Start are skipped through Unity's implicit bool.
	/// Deactivated legends cannot be found again with GameObject.Find, so the visibility passes
	/// only work with the active language's suffix. If neither language flag is set, nothing
	/// changes here.
	/// </summary>
	void pokaziPravoLegendo(){
		if (globalne.anglescina) {//-------legendeu
			if (vacoulEnglgO) {
				vacoulEnglgO.SetActive (true);
			}
			
			if (CelmemPetPrerPiknjeEnglgO) {
				CelmemPetPrerPiknjeEnglgO.SetActive (true);
			}
			
			if (klornotrEnglgO) {
				klornotrEnglgO.SetActive (true);
			}
			
			if (jedroEnglgO) {
				jedroEnglgO.SetActive (true);
			}
		   
			if (mitohzunEnglgO) {
				mitohzunEnglgO.SetActive (true);
			}
			
			if (golgiEnglgO) {
				golgiEnglgO.SetActive (true);
			}
			
			if (intermfEnglgO) {
				intermfEnglgO.SetActive (true);
			}
			
			if (mitohnotrEnglgO) {
				mitohnotrEnglgO.SetActive (true);
			}
			
			if (ERSEnglgO) {
				ERSEnglgO.SetActive (true);
			}
			
			if (microfilEnglgO) {
				microfilEnglgO.SetActive (true);
			}
			
			if (ERREnglgO) {
				ERREnglgO.SetActive (true);
			}
			
			if (celstPetPrerezEnglgO) {
				celstPetPrerezEnglgO.SetActive (true);
			}
			
			if (CelstPetVseEnglgO) {
				CelstPetVseEnglgO.SetActive (true);
			}
			
			if (klorzunEnglgO) {
				klorzunEnglgO.SetActive (true);
			}
			
			if (mikrotEnglgO) {
				mikrotEnglgO.SetActive (true);
			}
			
			if (nuclPorEnglgO) {
				nuclPorEnglgO.SetActive (true);
			}
			
			if (jedmemnotrEnglgO) {
				jedmemnotrEnglgO.SetActive (true);
			}
			
			if (jedmemzunEnglgO) {
				jedmemzunEnglgO.SetActive (true);
			}
			
			if (peroxEnglgO) {
				peroxEnglgO.SetActive (true);
			}
			
			if (nucleoEnglgO) {
				nucleoEnglgO.SetActive (true);
			}
			
			if (tilakoidEnglgO) {
				tilakoidEnglgO.SetActive (true);
			}
			
			if (ribosChnlgO) {
				ribosChnlgO.SetActive (false);
			}
			
			// chn
			if (vacoulChnlgO) {
				vacoulChnlgO.SetActive (false);
			}
			
			if (CelmemPetPrerPiknjeChnlgO) {
				CelmemPetPrerPiknjeChnlgO.SetActive (false);
			}
			
			if (klornotrChnlgO) {
				klornotrChnlgO.SetActive (false);
			}
			
			if (jedroChnlgO) {
				jedroChnlgO.SetActive (false);
			}
			
			if (mitohzunChnlgO) {
				mitohzunChnlgO.SetActive (false);
			}
			
			if (golgiChnlgO) {
				golgiChnlgO.SetActive (false);
			}
			
			if (mitohnotrChnlgO) {
				mitohnotrChnlgO.SetActive (false);
			}
			
			if (ERSChnlgO) {
				ERSChnlgO.SetActive (false);
			}
			
			if (microfilChnlgO) {
				microfilChnlgO.SetActive (false);
			}
			
			if (ERRChnlgO) {
				ERRChnlgO.SetActive (false);
			}
			
			if (celstPetPrerezChnlgO) {
				celstPetPrerezChnlgO.SetActive (false);
			}
			
			if (CelstPetVseChnlgO) {
				CelstPetVseChnlgO.SetActive (false);
			}
			
			if (klorzunChnlgO) {
				klorzunChnlgO.SetActive (false);
			}
			
			if (mikrotChnlgO) {
				mikrotChnlgO.SetActive (false);
			}
			
			if (nuclPorChnlgO) {
				nuclPorChnlgO.SetActive (false);
			}
			
			if (jedmemnotrChnlgO) {
				jedmemnotrChnlgO.SetActive (false);
			}
			
			if (jedmemzunChnlgO) {
				jedmemzunChnlgO.SetActive (false);
			}
			
			if (nucleoChnlgO) {
				nucleoChnlgO.SetActive (false);
			}
			
			if (peroxChnlgO) {
				peroxChnlgO.SetActive (false);
			}
			
			if (intermfChnlgO) {
				intermfChnlgO.SetActive (false);
			}
			
			if (tilakoidChnlgO) {
				tilakoidChnlgO.SetActive (false);
			}
			
			if (ribosChnlgO) {
				ribosChnlgO.SetActive (false);
			}
			
			// The English branch finishes by activating the English ribosome legend, after the
			// Chinese one has been switched off above.
			if (ribosEnglgO) {
				ribosEnglgO.SetActive (true);
			}
			
			//---------------------------------
		} else if (globalne.kitajscina) {//-------legendeu
			// In the Chinese branch the ribosome pair is set first. The remaining Chinese legends
			// are then activated and the English ones deactivated.
			if (ribosChnlgO) {
				ribosChnlgO.SetActive (true);
			}
			
			if (ribosEnglgO) {
				ribosEnglgO.SetActive (false);
			}
			
			
			if (ribosChnlgO) {
				ribosChnlgO.SetActive (true);
			}
			
			if (vacoulChnlgO) {
				vacoulChnlgO.SetActive (true);
			}
			
			if (CelmemPetPrerPiknjeChnlgO) {
				CelmemPetPrerPiknjeChnlgO.SetActive (true);
			}
			
			if (klornotrChnlgO) {
				klornotrChnlgO.SetActive (true);
			}
			
			if (jedroChnlgO) {
				jedroChnlgO.SetActive (true);
			}
			
			if (mitohzunChnlgO) {
				mitohzunChnlgO.SetActive (true);
			}
			
			if (golgiChnlgO) {
				golgiChnlgO.SetActive (true);
			}
			
			if (mitohnotrChnlgO) {
				mitohnotrChnlgO.SetActive (true);
			}
			
			if (ERSChnlgO) {
				ERSChnlgO.SetActive (true);
			}
			
			if (microfilChnlgO) {
				microfilChnlgO.SetActive (true);
			}
			
			if (ERRChnlgO) {
				ERRChnlgO.SetActive (true);
			}
			
			if (celstPetPrerezChnlgO) {
				celstPetPrerezChnlgO.SetActive (true);
			}
			
			if (CelstPetVseChnlgO) {
				CelstPetVseChnlgO.SetActive (true);
			}
			
			if (klorzunChnlgO) {
				klorzunChnlgO.SetActive (true);
			}
			
			if (mikrotChnlgO) {
				mikrotChnlgO.SetActive (true);
			}
			
			if (nuclPorChnlgO) {
				nuclPorChnlgO.SetActive (true);
			}
			
			if (jedmemnotrChnlgO) {
				jedmemnotrChnlgO.SetActive (true);
			}
			
			if (jedmemzunChnlgO) {
				jedmemzunChnlgO.SetActive (true);
			}
			
			if (nucleoChnlgO) {
				nucleoChnlgO.SetActive (true);
			}
			
			if (peroxChnlgO) {
				peroxChnlgO.SetActive (true);
			}
			
			if (intermfChnlgO) {
				intermfChnlgO.SetActive (true);
			}
			
			if (tilakoidChnlgO) {
				tilakoidChnlgO.SetActive (true);
			}
			
			// Eng
			if (vacoulEnglgO) {
				// English legends are deactivated after the Chinese ones are activated. Each call
				// touches a different object, so the order of the two groups does not affect the
				// result.
				vacoulEnglgO.SetActive (false);
			}
			
			if (CelmemPetPrerPiknjeEnglgO) {
				CelmemPetPrerPiknjeEnglgO.SetActive (false);
			}
			
			if (klornotrEnglgO) {
				klornotrEnglgO.SetActive (false);
			}
			
			if (jedroEnglgO) {
				jedroEnglgO.SetActive (false);
			}
			
			if (mitohzunEnglgO) {
				mitohzunEnglgO.SetActive (false);
			}
			
			if (golgiEnglgO) {
				golgiEnglgO.SetActive (false);
			}
			
			if (intermfEnglgO) {
				intermfEnglgO.SetActive (false);
			}
			
			if (mitohnotrEnglgO) {
				mitohnotrEnglgO.SetActive (false);
			}
			
			if (ERSEnglgO) {
				ERSEnglgO.SetActive (false);
			}
			
			if (microfilEnglgO) {
				microfilEnglgO.SetActive (false);
			}
			
			if (ERREnglgO) {
				ERREnglgO.SetActive (false);
			}
			
			if (celstPetPrerezEnglgO) {
				celstPetPrerezEnglgO.SetActive (false);
			}
			
			if (CelstPetVseEnglgO) {
				CelstPetVseEnglgO.SetActive (false);
			}
			
			if (klorzunEnglgO) {
				klorzunEnglgO.SetActive (false);
			}
			
			if (mikrotEnglgO) {
				mikrotEnglgO.SetActive (false);
			}
			
			if (nuclPorEnglgO) {
				nuclPorEnglgO.SetActive (false);
			}
			
			if (jedmemnotrEnglgO) {
				jedmemnotrEnglgO.SetActive (false);
			}
			
			if (jedmemzunEnglgO) {
				jedmemzunEnglgO.SetActive (false);
			}
			
			if (peroxEnglgO) {
				peroxEnglgO.SetActive (false);
			}
			
			if (nucleoEnglgO) {
				nucleoEnglgO.SetActive (false);
			}
			
			if (tilakoidEnglgO) {
				tilakoidEnglgO.SetActive (false);
			}
			
			//---------------------------------
		}
		
	}



}
