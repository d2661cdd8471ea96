/*
 * When its scene starts, the class stores this screen's own name, a status string and a help text
 * chosen by the language flags into globalne's static fields. OnGUI only sets GUI.skin from the
 * Inspector field. Every public button method sets globalne.semVstartFile to false and then loads
 * one hard-coded scene, so the flag is true only from Start until a button is pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class startVirSamoHIV : MonoBehaviour {

	public GUISkin gSkinGumb;

	private string helpEngVsebina = "Thank you for your interest in our work!\nPlease have also a look at my site www.cellmotion.example , where you get many screenshots and other useful info!" +
		"\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera." +
		"\n\nNEXT VIEWPOINT - a curved arrow between two points - moves us to the next scene viewpoint." +
		"\n\nNEXT SCENE - play with a line next to it - loads the next chapter of the project." +
		"\n\nHELP - question mark letter - shows the help text. You can scroll the text if needed. " +
		"\n\nHELP CLOSE - help buton with cross - hides the help text." +
		"\n\nINFO - legend hide/show buton \"i\" - hides or shows the annotation text." +
		"\n\nHOME - house button - brings you to the front screen of the project.";

	/// <summary>
	/// Chinese help text, picked only when the English flag is false and the Chinese flag is true.
	/// </summary>
	private string helpChnVsebina = "感谢您对我们的工作感兴趣！看看我的网站 www.cellmotion.example 您可以在其中获得许多截图和其他有用信息！" +
		"\n\n技术帮助：\n\n 玩  - 菱形箭头 - 是按下的默认按钮。它开始动画，通常还包括动画相机。" +
		"\n\n下一个 - 在旁边放一行 - 加载项目的下一个章节。" +
		"\n\n帮助 - 问号字母 - 显示帮助文本。如果需要，您可以滚动文字。" +
		"\n\n帮助关闭 - 帮助交叉隐藏帮助文本。" +
		"\n\n信息  - 图例隐藏/显示按钮 \"i\" - 隐藏或显示注释文本。" +
		"\n\n家  - 房屋按钮 - 将您带到项目的前面屏幕。";
	
	/// <summary>
	/// Default help text, which stays selected in every case except Chinese.
	/// </summary>
	private string helpVsebina = "Thank you for your interest in our work! Have a look at my site www.cellmotion.example , where you get many screenshots and other useful info!" +
		"\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera." +
		"\n\nCENTER SELECT - diagonal arrow buton - displays three white spherical clouds, where you can choose the new center of rotation and zoom. So tap on a cloud to set center there." +
		"\n\nHELP - question mark letter - shows the help text. You can scroll the text if needed. " +
		"\n\nHELP CLOSE - help buton with cross - hides the help text." +
		"\n\nINFO - legend hide/show buton \"i\" - hides or shows the annotation text." +
		"\n\nHOME - house button - brings you to the front screen of the project.";

	// Use this for initialization
	void Start () {
		
		// This is set true on entry, and each button method sets it false before loading another
		// scene.
		globalne.semVstartFile = true;

		// This field and naslednjaScenaIme are both given this screen's own name.
		globalne.ZgornjiLevelIme = "startVirSamoHIV";

		globalne.helpVsebTren = helpVsebina;
		globalne.naslednjaScenaIme = "startVirSamoHIV";

		globalne.currentStartingItemMonitorString = "v startVirSamoHIV";

		// With this copy in place, the English branch writes helpVsebina back to itself, so
		// English users see the default text.
		helpEngVsebina = helpVsebina;
		// English is checked before Chinese, so the default text is kept when both flags are true
		// or when both are false.
		if ( globalne.anglescina ) {
			helpVsebina = helpEngVsebina;
		}
		else if ( globalne.kitajscina ) {
			helpVsebina = helpChnVsebina;
		}
		// This is the value left in globalne.helpVsebTren after Start, because it overwrites the
		// earlier write.
		globalne.helpVsebTren = helpVsebina;


	}

	// Update is called once per frame
	void Update () {
	}

	void OnGUI () {

		GUI.skin = gSkinGumb;

		if ( !globalne.kazemHelp ) {
		}


	}



	// gumbi ========================

	public void gumbZikaIUkaz() {
		// The flag is cleared first, then the load is requested. LoadScene by name requires the
		// scene in the build settings and switches on the next frame.
		globalne.semVstartFile = false;
		SceneManager.LoadScene ("ZikaI");
	}

	public void gumbEbolaIUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ("EbolaI");
	}
	
	public void gumbHivIUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ("HIVI");
	}
	
	public void gumbInfluenzaIUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ("InfluenzaI");
	}

	public void gumbMorbIUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ( "StealthMorbilivirus");
	}

	public void gumbMorbIVUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ( "StealthMorbGame");
	}
	
	public void gumbMorbIIUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ( "MorbilivirusI");
	}
	
	public void gumbMorbIIIUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ( "morbilivirusRepl");
	}
	
	public void gumbAdenoUkaz() {
		globalne.semVstartFile = false;
		SceneManager.LoadScene ( "AdenovirusI");
	}
	
	public void gumbBactfUkaz() {
		// This button follows the same pattern as the others: clear the flag, then load one named
		// scene.
		globalne.semVstartFile = false;
		SceneManager.LoadScene ( "BacteriophageI");
	}


}
