using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The buttons every menu and scene shares: HELP / HELP CLOSE, HOME, NEXT SCENE and QUIT, in a
/// column at the right edge under the scenes' own top row. They read what the scene on screen
/// publishes in globalne (helpVsebTren, ZgornjiLevelIme, naslednjaScenaIme).
/// </summary>
public class gumbiSkupni : MonoBehaviour {

	public Texture gumbHelp;
	public Texture gumbHelpClose;
	public Texture gumbHome;
	public Texture gumbNaslednja;
	public Texture gumbQuit;

	// k-ti gumb v stolpcu ob desnem robu, pod vrsto gumbov scene (k = 1 je tik pod njo)
	Rect mestoGumba (int k) {
		return new Rect (Screen.width - (globalne.stranicaGumba + globalne.robobGumbu),
		                 globalne.robNadGumbom + k * (globalne.stranicaGumba + globalne.robNadGumbom),
		                 globalne.stranicaGumba, globalne.stranicaGumba);
	}

	void OnGUI () {

		if (globalne.kazemHelp) {
			// help besedilo med vrsto gumbov na vrhu in drsniki spodaj, levo od stolpca in gumba Play spodaj desno
			float vrh = globalne.robNadGumbom + globalne.stranicaGumba + globalne.robNadGumbom;
			GUI.Box (new Rect (globalne.hslAX, vrh,
			                   Screen.width - 2 * (globalne.stranicaGumba + globalne.robobGumbu) - globalne.hslAX,
			                   globalne.hslAY - globalne.robNadGumbom - vrh), globalne.helpVsebTren);
			if (GUI.Button (mestoGumba (1), gumbHelpClose)) {
				globalne.kazemHelp = false;
			}
		} else {
			if (GUI.Button (mestoGumba (1), gumbHelp)) {
				globalne.kazemHelp = true;
			}
		}

		if (GUI.Button (mestoGumba (2), gumbHome)) {
			SceneManager.LoadScene (globalne.ZgornjiLevelIme);
		}

		if (GUI.Button (mestoGumba (3), gumbNaslednja)) {
			SceneManager.LoadScene (globalne.naslednjaScenaIme);
		}

		// QUIT je le v zacetnih menijih (le njihova help besedila ga omenjajo), ne na iPadu
		if (globalne.semVstartFile && !globalne.platformIpad && GUI.Button (mestoGumba (4), gumbQuit)) {
			Application.Quit ();
		}
	}
}
