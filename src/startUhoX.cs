/*
 * Runs the start menu of the ear chapter. On load it writes to the shared globalne state that the
 * menu is showing, which scene is the parent level, which scene comes next, and the help text in
 * the chosen language. Each public handler clears the menu flag, names this menu as the level to
 * return to, and loads one chapter scene by name. The handlers take no arguments, so they can be
 * wired straight to UI button events.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class startUhoX : MonoBehaviour
{
  /// <summary>
  /// Help bodies for each language. Start copies one of them into helpVsebina according to the
  /// language flags.
  /// </summary>
  private string helpEngVsebina = "Thank you for your interest in our work! Have a look at my site www.anatomyviewer.example , where you get many screenshots and other useful info!\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera.\n\nNEXT - play with a line next to it - loads the next chapter of the project.\n\nHELP - question mark letter - shows the help text. You can scroll the text if needed. \n\nHELP CLOSE - help buton with cross - hides the help text.\n\nINFO - legend hide/show buton \"i\" - hides or shows the annotation text.\n\nHOME - house button - brings you to the front screen of the project.";
  private string helpChnVsebina = "感谢您对我们的工作感兴趣！看看我的网站 www.anatomyviewer.example 您可以在其中获得许多截图和其他有用信息！\n\n技术帮助：\n\n 玩  - 菱形箭头 - 是按下的默认按钮。它开始动画，通常还包括动画相机。\n\n下一个 - 在旁边放一行 - 加载项目的下一个章节。\n\n帮助 - 问号字母 - 显示帮助文本。如果需要，您可以滚动文字。\n\n帮助关闭 - 帮助交叉隐藏帮助文本。\n\n信息  - 图例隐藏/显示按钮 \"i\" - 隐藏或显示注释文本。\n\n家  - 房屋按钮 - 将您带到项目的前面屏幕。";
  
  private string helpVsebina = " ";

  /// <summary>
  /// The quit explanations are appended only when globalne.platformIpad is false.
  /// </summary>
  private string quitExplEngTxt = "\n\nQUIT - diagonal cross button - immediately quits the project.";
  private string quitExplChnTxt = "\n\n放弃 - 对角交叉按钮 - 立即退出该项目。";


  // 在编辑器中指定。为了改变GUI样式
  public GUISkin gSkinGumb;


  void Start ()
  {
    // Marks the menu as active. Every handler below clears this flag before it loads a chapter.
    globalne.semVstartFile = true;

    // English is the fallback: if neither language flag is set, helpVsebina stays English.
    helpVsebina = helpEngVsebina;
    if (globalne.anglescina)
    {
      helpVsebina = helpEngVsebina;
    } else if (globalne.kitajscina)
    {
      helpVsebina = helpChnVsebina;
    }

    

    // When either project flag is set, the parent level is senseOrgansStart; otherwise this menu
    // is its own parent.
    if (globalne.projektSenMmotSkupaj || globalne.projektSenseOrgans)
    {
      globalne.ZgornjiLevelIme = "senseOrgansStart";
    } else
    {
      globalne.ZgornjiLevelIme = "startUhoX";
    }

    // Each quit line is appended to the body of its language.
    if (!globalne.platformIpad)
    {
      if (globalne.kitajscina)
      {
        helpChnVsebina += quitExplChnTxt;
      }
      if (globalne.anglescina)
      {
        helpEngVsebina += quitExplEngTxt;
      }
    }

    globalne.helpVsebTren = helpVsebina;


    // Scene name that the NEXT button uses from this menu.
    globalne.naslednjaScenaIme = "earX";


    // nastavitev za ponovni obisk te scene
    helpVsebina = helpEngVsebina;
    // This second pass repeats the language choice, now with the quit line. The help text stored in
    // globalne when Start ends is therefore the body of the language with its quit line.
    if (globalne.anglescina)
    {
      helpVsebina = helpEngVsebina;
    }
    else if (globalne.kitajscina)
    {
      helpVsebina = helpChnVsebina;
    }

    globalne.helpVsebTren = helpVsebina;

  }


  // Update is called once per frame
  void Update ()
  {
  }


  void OnGUI () {
    
  }


  /*
   * gumb PLAY klicemu naslednjo sceno
   */
  public void gumbearXUkaz()
  {
    // Each handler sets both globals before the scene switch, so globalne already holds the return
    // target when the chapter loads.
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    // LoadScene looks the scene up by name. The name must match a scene added to the build.
    SceneManager.LoadScene("earX");
  }

  public void gumbuhoPolzValjiUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("uhoPolzValji");
  }

  public void gumbuhoFFTUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("uhoFFT");
  }

  public void gumbuhoV2Ukaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("uhoV2");
  }

  public void gumbmembrIUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("membrI");
  }

  public void gumbmembrIIUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("membrII");
  }

  public void gumbmembrIIIUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("membrIII");
  }

  public void gumbmembrIVUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("membrIV");
  }
  
  public void gumbkanaliUkaz()
  {
    globalne.semVstartFile = false;
    globalne.ZgornjiLevelIme = "startUhoX";

    SceneManager.LoadScene("kanali");
  }

}
