/*
 * Runs a start menu scene. Start records in the static globalne fields that this menu is showing,
 * which scene sits one level up, which scene comes next and which help text fits the chosen
 * language. Each public handler clears globalne.semVstartFile and loads one scene by name, and one
 * of them also sets globalne.aslObjektIme first.
 */
using UnityEngine; 
using UnityEngine.SceneManagement;

public class startFotos : MonoBehaviour {

	public GUISkin gSkinGumb; 

    /// <summary>
    /// English help, used when anglescina is set or when neither language flag is set.
    /// </summary>
    private string helpEngVsebina = "Thank you for your support of our work! Have a look at my site www.cellmovies.example , where you get many screenshots and other useful info!\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera.\nEXPLORE - the diver button - turns off the predefined animation path and lets you navigate yourself in the 3D virtual world. With this button there there are related the next two buttons:\nPLAY INTERACTIVE - like the play button, but distorted - this starts the animation along with your interactive exploration. Since often also the camera becomes animated and so influenced both by you and the animation, you might encounter some unexpected views.\nGUIDED TOUR - the bus button - brings you back to the starting point of the animation and turns off the explore feature.\nNEXT - play with a line next to it - loads the next chapter of the project.\nREACTION - the circular saw button - starts the enzymatic reaction if you are in front of an enzyme.\nSELECT - diagonal arrow - lets you select one of the objects that show the white halo around them. This then becomes the center of the rotation and zoom. \nPAUSE - two vertical lines - pauses the animation. You can then use the scroll bar on the bottom of the screen to slide through the animation.\nHELP - question mark letter - shows the help text. You can scroll the text if needed. \nHELP CLOSE - help buton with cross - hides the help text.\nHOME - house button - brings you to the front screen of the project.\nQUIT - diagonal cross button - immediately quits the project.\n\nMOLECULE RELATIVE SIZES: We always modeled molecules in their real relative sizes so that you can compare them and get the impression how big they are. The exception are of course the protons and electrons, which would be to small to show in real size. This rule holds through the whole project - you can look at the cell membrane thickness and then you get the impression about the sizes of the enzymes and other molecules. \n\nENZYMES were modeled from their molecular 3D x-ray models. It is not the scope of this project to show exactly their active sites and the mechanisms of their enzymatic action. So their activity is always depicted as if they acted just by changing their shape. In case of hexokinase, which performs the first step of glycolysis, this is true and also its real active site is visualized. But the action of many other enzymes is simplified.";

    private string helpChnVsebina = "感谢您对我们的工作感兴趣！看看我的网站 www.cellmovies.example 您可以在其中获得许多截图和其他有用信息！\n\n技术帮助：\n\n 玩  - 菱形箭头 - 是按下的默认按钮。它开始动画，通常还包括动画相机。\n\n下一个 - 在旁边放一行 - 加载项目的下一个章节。\n\n帮助 - 问号字母 - 显示帮助文本。如果需要，您可以滚动文字。\n\n帮助关闭 - 帮助交叉隐藏帮助文本。\n\n信息  - 图例隐藏/显示按钮 \"i\" - 隐藏或显示注释文本。\n\n家  - 房屋按钮 - 将您带到项目的前面屏幕。";

    /// <summary>
    /// Default help text, published once at the start of Start before the language choice replaces
    /// it.
    /// </summary>
    private string helpVsebina = "Thank you for your interest in our work!\nPlease have also a look at my site www.cellmovies.example , where you get many screenshots and other useful info!\n\nTechnical help:\n\nPLAY - diamond shaped arrow - is the default button to press. It starts the animation, which typically involves also the animated camera.\n\nNEXT VIEWPOINT - a curved arrow between two points - moves us to the next scene viewpoint.\n\nNEXT SCENE - play with a line next to it - loads the next chapter of the project.\n\nHELP - question mark letter - shows the help text. You can scroll the text if needed. \n\nHELP CLOSE - help buton with cross - hides the help text.\n\nINFO - legend hide/show buton \"i\" - hides or shows the annotation text.\n\nHOME - house button - brings you to the front screen of the project.";

    // Use this for initialization
    void Start () {

        // Stays true while this menu is open; each handler below sets it to false before loading
        // another scene.
        globalne.semVstartFile = true;
        
        globalne.ZgornjiLevelIme = "StartRspFts";
        // This first publish uses the default text; the assignment after the language checks
        // overwrites it.
        globalne.helpVsebTren = helpVsebina;
        // The next scene is PlantLeafStructure, the same scene the first handler loads.
        globalne.naslednjaScenaIme = "PlantLeafStructure";

        // English is assigned before the checks, so it remains when no language flag is set and is
        // chosen first if both are set.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
        }
        else
        if (globalne.kitajscina)
        {
            helpVsebina = helpChnVsebina;
        }
        globalne.helpVsebTren = helpVsebina;

    }
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{

    }

    /// <summary>
    /// Flags are written before LoadScene because the static globalne values still hold when the
    /// next scene starts.
    /// </summary>
    public void gumbPlantLeafStructureUkaz()
    {

        globalne.semVstartFile = false;
        SceneManager.LoadScene("PlantLeafStructure");
    }


    /// <summary>
    /// Same pattern for photosystemIIanimVse, which PlantLeafStrMain also names as its next scene.
    /// </summary>
    public void gumbphotosystemIIanimVseUkaz()
    {

        globalne.semVstartFile = false;
        SceneManager.LoadScene("photosystemIIanimVse");
    }

    /// <summary>
    /// Unlike the other handlers, this one also sets globalne.aslObjektIme before loading
    /// CalvCyPhases.
    /// </summary>
    public void gumbCalvCyPhasesUkaz()
    {

        globalne.semVstartFile = false;
        globalne.aslObjektIme = "objektAnim0";
        SceneManager.LoadScene("CalvCyPhases");

    }

    public void gumbcalvinCycleUkaz()
    {

        globalne.semVstartFile = false;
        SceneManager.LoadScene("calvinCycle");

    }

}
