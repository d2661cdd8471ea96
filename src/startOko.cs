/*
 * Sets up the project's start screen and loads the chapter scenes. Start marks globalne as being
 * in the start file and picks the parent level name from the project flags. It also puts the help
 * text for the active language into globalne.helpVsebTren, adding a QUIT line to the English text
 * when the platform is not iPad. Each public method clears the start-file flag, records "startOko"
 * as the parent level and loads one named scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class startOko : MonoBehaviour {

    public GUISkin gSkinGumb;
    /// <summary>
    /// English help text; Start may extend it with a QUIT line before it is chosen. The Chinese
    /// text below never gets that line.
    /// </summary>
    string helpEngVsebina = "Thank you for your interest in our work!\nPlease have also a look at my site www.animsite.example , where you get many screenshots and other useful info!\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera.\n\nNEXT VIEWPOINT - a curved arrow between two points - moves us to the next scene viewpoint.\n\nNEXT SCENE - play with a line next to it - loads the next chapter of the project.\n\nHELP - question mark letter - shows the help text. You can scroll the text if needed. \n\nHELP CLOSE - help buton with cross - hides the help text.\n\nINFO - legend hide/show buton \"i\" - hides or shows the annotation text.\n\nHOME - house button - brings you to the front screen of the project.";
    string helpChnVsebina = "感谢您对我们的工作感兴趣！看看我的网站 www.animsite.example 您可以在其中获得许多截图和其他有用信息！\n\n技术帮助：\n\n 玩  - 菱形箭头 - 是按下的默认按钮。它开始动画，通常还包括动画相机。\n\n下一个 - 在旁边放一行 - 加载项目的下一个章节。\n\n帮助 - 问号字母 - 显示帮助文本。如果需要，您可以滚动文字。\n\n帮助关闭 - 帮助交叉隐藏帮助文本。\n\n信息  - 图例隐藏/显示按钮 \"i\" - 隐藏或显示注释文本。\n\n家  - 房屋按钮 - 将您带到项目的前面屏幕。";
    string helpVsebina = "Thank you for your interest in our work! Have a look at my site www.animsite.example , where you get many screenshots and other useful info!\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera.\n\nNEXT VIEWPOINT - a curved arrow between two points - moves us to the next scene viewpoint.\n\nNEXT SCENE - play with a line next to it - loads the next chapter of the project.\n\nHELP - question mark letter - shows the help text. You can scroll the text if needed. \n\nHELP CLOSE - help buton with cross - hides the help text.\n\nINFO - legend hide/show buton \"i\" - hides or shows the annotation text.\n\nHOME - house button - brings you to the front screen of the project.";
    // Use this for initialization
    void Start () {
        // Other scripts read this flag through globalne; each scene-loading method clears it
        // before leaving.
        globalne.semVstartFile = true;
        // Either project flag makes "senseOrgansStart" the parent level; otherwise this screen is
        // its own parent.
        if (globalne.projektSenMmotSkupaj || globalne.projektSenseOrgans)
        {
            globalne.ZgornjiLevelIme = "senseOrgansStart";
        }
        else
        {
            globalne.ZgornjiLevelIme = "startOko";
        }
        // Must run before helpEngVsebina is copied into helpVsebina, because that copy holds the
        // string as it is at the moment of the copy.
        if(!globalne.platformIpad)
        { helpEngVsebina += "\n\nQUIT - diagonal cross button - immediately quits the project."; }
        globalne.helpVsebTren = helpVsebina;
        globalne.naslednjaScenaIme = "eyestr1";
        // English is the default when neither language flag is set. English wins if both flags are
        // set.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
        }
        else if(globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
        }
        // Overwrites the value written earlier in this method, so the text chosen here is the one
        // that stays.
        globalne.helpVsebTren = helpVsebina;
    }          
	
	void Update () {
	
	}
    void OnGUI()
    {
        
    }
    /// <summary>
    /// Each of these methods sets the flag and parent level before calling LoadScene, so the loaded
    /// scene can read them from globalne.
    /// </summary>
    public void gumbeyestr1Ukaz()
    {
        globalne.semVstartFile = false;
        globalne.ZgornjiLevelIme = "startOko";
        SceneManager.LoadScene("eyestr1");
    }
    public void gumbeyeNearFarAdaptUkaz()
    {
        globalne.semVstartFile = false;
        globalne.ZgornjiLevelIme = "startOko";
        SceneManager.LoadScene("eyeNearFarAdapt");
    }
    public void gumbretina1Ukaz()
    {
        globalne.semVstartFile = false;
        globalne.ZgornjiLevelIme = "startOko";
        SceneManager.LoadScene("retina1");
    }
    public void gumbeyeRodConePrimAnatUkaz()
    {
        globalne.semVstartFile = false;
        globalne.ZgornjiLevelIme = "startOko";
        SceneManager.LoadScene("eyeRodConePrimAnat");
    }
    public void gumbrhodopsinUkaz()
    {
        globalne.semVstartFile = false;
        globalne.ZgornjiLevelIme = "startOko";
        SceneManager.LoadScene("rhodopsin");
    }
    public void gumbretConesColor1Ukaz()
    {
        globalne.semVstartFile = false;
        globalne.ZgornjiLevelIme = "startOko";
        SceneManager.LoadScene("retConesColor1");
    }
}
