/*
 * Runs a scene in which a slider peels away parts of a 3D model and legends are shown in the
 * chosen language. Start reads the language flags in globalne to pick the help text, writes the
 * zoom limits, the help text and the next scene name into globalne, aims kam0Mov at cen0 and shows
 * the legend. Each OnGUI call remembers the name of the object under the mouse and loads scene
 * "uhoV2" after a hit on "legMemIII". It also toggles the legends with the info button and turns
 * the rounded slider value into a fixed set of renderer states. The legend methods rely on
 * legendeEngO and legendeChnO being found in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class membrIV : MonoBehaviour
{
    /// <summary>
    /// Icon drawn on the info button while the legends are hidden; pressing it shows them again.
    /// </summary>
    public Texture gumbInfo=null;
    /// <summary>
    /// Icon drawn on the same button while the legends are shown; pressing it hides them.
    /// </summary>
    public Texture gumbInfoClose=null;
  
    /// <summary>
    /// True while the legends are shown. It picks which icon the info button draws and gates the
    /// raycast and the legMemIII scene jump. It also decides whether OnGUI switches the legend
    /// label renderers for the slider step.
    /// </summary>
    private bool kazemLegendo = true;
    
      
    private Transform legende; 
    private Transform siji;  
    private Transform objectHit;
    
    private Behaviour sij;
    
    /// <summary>
    /// Holds Event.current only after the stored hit name is legMemIII, so the mouse check reads
    /// the event being handled in that OnGUI call.
    /// </summary>
    private Event dogodek;

    /// <summary>
    /// Name of the last object the mouse ray hit. It stays set across OnGUI calls until another hit
    /// replaces it, so the scene-jump check acts on the most recent hit even in a call where the
    /// ray hits nothing.
    /// </summary>
    private string izbraniObj = string.Empty;

    /// <summary>
    /// Upper bound of the slider: MorfValue runs from 0 to 6, while OnGUI has branches only for the
    /// rounded steps 0 to 5.
    /// </summary>
    private int steviloObjektovPolza = 6;

    private bool actCamPotuje;

    private float hSliderValue;
    
    private Touch pinchzoomTouch;
    private Quaternion pinchzoomRot;
    private Vector3 pinchzoomPos;
    
    private float missimOsX, missimOsY, missimX, missimY;
    private bool missimdol;

    private GameObject cen0, kam0Mov;
    private GameObject legendeEngO, legendeChnO;
    
    /// <summary>
    /// Raw slider position kept between OnGUI calls, because GUI.HorizontalSlider computes the new
    /// value from the one passed in.
    /// </summary>
    private float MorfValue;
    private int i;
    /// <summary>
    /// MorfValue rounded to the nearest integer; it picks which renderer branch runs in OnGUI.
    /// </summary>
    private int obn;

    /// <summary>
    /// English help text; Start copies it or the Chinese text into helpVsebina and then into
    /// globalne.helpVsebTren.
    /// </summary>
    private string helpEngVsebina = "Organ of Corti\n\n" +
                                    "Here the vibrations of the basilar fibers are translated into"+
                                    " the nerve activity. The actually sensory receptors are"+
                                    " called the hair cells because they have cilia at their "+
                                    "terminal ends. When they bump into the tectorial membrane, "+
                                    "the sensory cells get excited and the nervous excitation is"+
                                    " transmitted to the nerve endings of the cochlea nerves"+
                                    " (auditory nerve fibers), which innervate the sensory hair cells.";
                                    
    private string helpChnVsebina = "科蒂的器官\n\n在这里，基底纤维的振动被转化为神经活动。实际的感觉受体被称为毛细胞，因为它们的末端有纤毛。"+ 
                                   " 当它们撞击到覆膜上时，感觉细胞被激发，并且神经激发被传递到支配感觉毛细胞的耳蜗神经"+
                                   "（听觉神经纤维）的神经末梢。";
                                   
    /// <summary>
    /// Help text for the current language, filled in Start. It is English unless
    /// globalne.anglescina is false and globalne.kitajscina is true.
    /// </summary>
    private string helpVsebina = " ";
    
    /// <summary>
    /// Runs once before the first OnGUI. The legend objects, kam0Mov and cen0 are found here
    /// because the legend methods and the LookAt below need them.
    /// </summary>
    void Start()
    {
      legendeEngO = GameObject.Find("legendeEng_");
      if (legendeEngO == null) 
           {
            Debug.Log("Start(): legendeEng_ not found");
           } 
      legendeChnO = GameObject.Find("legendeChn_");
      if (legendeChnO == null) 
           {
            Debug.Log("Start(): legendeChn_ not found");
           }
      
      // English is set first, so help text exists even when neither language flag is true.
      helpVsebina=helpEngVsebina;  
      if (globalne.anglescina) 
                 {           
                   helpVsebina = helpEngVsebina;
                 }
              else
                 if (globalne.kitajscina)
                    {
                      helpVsebina = helpChnVsebina;
                    }

      // Pinch-zoom distance range and speeds for this scene are written to globalne, followed by
      // the help text for the current language.
      globalne.pinchzoomMaxDist = 40;
      globalne.pinchzoomMinDist = 2;
      globalne.pinchSpeed = 0.8f;
      globalne.pinchRotSpeed = 0.01f;
      globalne.helpVsebTren = helpVsebina;

      // Stores "kanali" in globalne.naslednjaScenaIme for code outside this class to read.
      globalne.naslednjaScenaIme = "kanali";
      
      kam0Mov = GameObject.Find("kam0Mov");
      if (kam0Mov == null) 
           {
            Debug.Log("Start(): kam0Mov not found");
           }
      // The same object "cen0" is looked up twice: once into globalne.centerTrenutni for shared
      // use and once into the local cen0 for the LookAt below.
      globalne.centerTrenutni = GameObject.Find("cen0");
      if (globalne.centerTrenutni == null) 
           {
            Debug.Log("Start(): globalne.centerTrenutni not found");
           }
      cen0 = GameObject.Find("cen0");
      if (cen0 == null) 
           {
            Debug.Log("Start(): cen0 not found");
           }
      
      // Turns kam0Mov to face cen0 so the scene opens aimed at that center; this needs both
      // objects to have been found.
      kam0Mov.transform.LookAt (cen0.transform);


          if (kam0Mov != null)
             {
               kam0Mov.GetComponent<Camera>().enabled = true;
             }
      
      
      // Shows the legend for the current language, matching the initial true value of
      // kazemLegendo.
      pokaziPravoLegendo ();
    }
    
    /// <summary>
    /// Unity calls this once per GUI event, several times a frame, so the raycast, buttons, slider
    /// and renderer updates below run on every layout, repaint and input event.
    /// </summary>
    void OnGUI ()
      {
      
      // The ray starts from the Camera on this script's own GameObject and passes through the
      // mouse position, so this component must sit on an object that has a Camera.
      Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
      RaycastHit hit;
      
      if (kazemLegendo) 
        {
          // A hit is recorded only for mouse events and only while actCamPotuje is false; other
          // events leave izbraniObj unchanged.
          if (!actCamPotuje && Event.current.isMouse && Physics.Raycast(ray, out hit))
             {
              objectHit = hit.transform;
              izbraniObj = objectHit.name;
             
             }
         switch (izbraniObj) 
                {
                  // The stored name alone is not enough: the scene loads only when the event now
                  // being handled is also a mouse event.
                  case "legMemIII" :   dogodek = Event.current;
                                      if (dogodek.isMouse) 
                                         {
                                          SceneManager.LoadScene("uhoV2");
                                         }
                                      break;
               
                default: break;
                }
        
        // Example of the button rectangle: with Screen.width 1920, gumbInfoXfaktor 1,
        // stranicaGumba 64 and robobGumbu 10, the square button sits at x = 1920 - 1*(64+10) =
        // 1846 and y = robNadGumbom, 64 by 64 pixels.
        if (GUI.Button(new Rect(Screen.width-globalne.gumbInfoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose)) 
                          {
                            // Once the flag is cleared, the next OnGUI draws the gumbInfo icon and
                            // stops switching the legend label renderers.
                            kazemLegendo = false;
                            skrijPravoLegendo ();
                          }
        }
          else
          if (GUI.Button(new Rect(Screen.width-globalne.gumbInfoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))
          {
            // The flag is set before the legend is activated, so the next slider pass restores the
            // label renderers for the current step.
            kazemLegendo = true;
            pokaziPravoLegendo ();   
          }
          
        // The slider spans 0 to steviloObjektovPolza inside the rectangle given by the hsl values
        // in globalne, and its height equals the button side.
        MorfValue = GUI.HorizontalSlider(new Rect(globalne.hslAX, globalne.hslAY, globalne.hslAL, globalne.stranicaGumba), 
                    MorfValue, 0.0F, (steviloObjektovPolza)); 
        // Marks in globalne that the bottom slider is on screen and sets ScreenYspMeja from
        // SliderSirina.
        globalne.SliderSpodajViden = true;
        globalne.ScreenYspMeja = globalne.SliderSirina;
                    
       // Rounding example: MorfValue 2.4 gives step 2 and 2.6 gives step 3. Mathf.Round sends a
       // value ending in .5 to the even integer, so 2.5 gives 2 and 3.5 gives 4. Values from 5.5
       // up round to 6, which matches no branch, so the renderers keep the states set by the last
       // step that did match.
       obn = (int) Mathf.Round (MorfValue);

        // Step 0 shows every part. Each higher step hides one more part in the order
        // bevelPolygon1, memTectExtr, modiolus, memBasilar, ZivciSkin, and step 5 hides them all.
        // Every step sets each renderer explicitly, so moving the slider back brings parts back.
        if (obn==0)
          {
            GameObject.Find("bevelPolygon1").GetComponent<Renderer>().enabled = true; 
            GameObject.Find("memTectExtr").GetComponent<Renderer>().enabled = true;
            GameObject.Find("modiolus").GetComponent<Renderer>().enabled = true;
            GameObject.Find("memBasilar").GetComponent<Renderer>().enabled = true;
            GameObject.Find("ZivciSkin").GetComponent<Renderer>().enabled = true;
              
              // Label renderers are switched only while kazemLegendo is true; at step 0 all six
              // labels are shown.
              if (kazemLegendo) 
                {  
                  GameObject.Find("cortiZunLeg").GetComponent<Renderer>().enabled = true;
                  GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                  GameObject.Find("modiolusLeg").GetComponent<Renderer>().enabled = true;
                  GameObject.Find("basFiberLeg").GetComponent<Renderer>().enabled = true;
                  GameObject.Find("rodsLeg").GetComponent<Renderer>().enabled = true;
                  GameObject.Find("nerveLeg").GetComponent<Renderer>().enabled = true;
                }
          }
        if (obn==1)
          {
            GameObject.Find("bevelPolygon1").GetComponent<Renderer>().enabled = false; 
            GameObject.Find("memTectExtr").GetComponent<Renderer>().enabled = true;
            GameObject.Find("modiolus").GetComponent<Renderer>().enabled = true;
            GameObject.Find("memBasilar").GetComponent<Renderer>().enabled = true;
            GameObject.Find("ZivciSkin").GetComponent<Renderer>().enabled = true;    
            if (kazemLegendo) 
              {
                // At step 1 cortiZunLeg is hidden together with bevelPolygon1.
                GameObject.Find("cortiZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("modiolusLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("basFiberLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("rodsLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("nerveLeg").GetComponent<Renderer>().enabled = true;
              }
          }  
        if (obn==2)
          {
            GameObject.Find("bevelPolygon1").GetComponent<Renderer>().enabled = false;
            GameObject.Find("memTectExtr").GetComponent<Renderer>().enabled = false;
            GameObject.Find("modiolus").GetComponent<Renderer>().enabled = true;
            GameObject.Find("memBasilar").GetComponent<Renderer>().enabled = true;
            GameObject.Find("ZivciSkin").GetComponent<Renderer>().enabled = true;  
            if (kazemLegendo) 
              {                
                GameObject.Find("cortiZunLeg").GetComponent<Renderer>().enabled = false;
                // Step 2 also hides tectMemLeg, together with memTectExtr.
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("modiolusLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("basFiberLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("rodsLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("nerveLeg").GetComponent<Renderer>().enabled = true;
              }
          }  
        if (obn==3)
          {
            GameObject.Find("bevelPolygon1").GetComponent<Renderer>().enabled = false; 
            GameObject.Find("memTectExtr").GetComponent<Renderer>().enabled = false;
            GameObject.Find("modiolus").GetComponent<Renderer>().enabled = false;
            GameObject.Find("memBasilar").GetComponent<Renderer>().enabled = true;
            GameObject.Find("ZivciSkin").GetComponent<Renderer>().enabled = true;  
            if (kazemLegendo) 
              {           
                GameObject.Find("cortiZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = false;
                // Step 3 adds modiolusLeg, together with modiolus.
                GameObject.Find("modiolusLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("basFiberLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("rodsLeg").GetComponent<Renderer>().enabled = true;
                GameObject.Find("nerveLeg").GetComponent<Renderer>().enabled = true;
              }
          }  
        if (obn==4)
          {
            GameObject.Find("bevelPolygon1").GetComponent<Renderer>().enabled = false;
            GameObject.Find("memTectExtr").GetComponent<Renderer>().enabled = false;
            GameObject.Find("modiolus").GetComponent<Renderer>().enabled = false;
            GameObject.Find("memBasilar").GetComponent<Renderer>().enabled = false;
            GameObject.Find("ZivciSkin").GetComponent<Renderer>().enabled = true;  
            if (kazemLegendo) 
              {                
                GameObject.Find("cortiZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("modiolusLeg").GetComponent<Renderer>().enabled = false;
                // Step 4 hides basFiberLeg and rodsLeg together with memBasilar, leaving only
                // nerveLeg visible.
                GameObject.Find("basFiberLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("rodsLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("nerveLeg").GetComponent<Renderer>().enabled = true;
              }
          }
         if (obn==5)
          {
            GameObject.Find("bevelPolygon1").GetComponent<Renderer>().enabled = false; 
            GameObject.Find("memTectExtr").GetComponent<Renderer>().enabled = false;
            GameObject.Find("modiolus").GetComponent<Renderer>().enabled = false;
            GameObject.Find("memBasilar").GetComponent<Renderer>().enabled = false;
            // Step 5 hides every model part and every label.
            GameObject.Find("ZivciSkin").GetComponent<Renderer>().enabled = false;    
            if (kazemLegendo) 
              {                
                GameObject.Find("cortiZunLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("tectMemLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("modiolusLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("basFiberLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("rodsLeg").GetComponent<Renderer>().enabled = false;
                GameObject.Find("nerveLeg").GetComponent<Renderer>().enabled = false;
              }
          }
      }


    void Update()
    {
    }
    
  /// <summary>
  /// Activates the legend object for the current language and deactivates the other one; if neither
  /// flag is set, nothing changes. The if tests use Unity's object truth check, so a legend that
  /// Start did not find is skipped.
  /// </summary>
  private void pokaziPravoLegendo ()  
  {
    if (globalne.anglescina) 
             {
                   if (legendeEngO) 
                         {
                          legendeEngO.SetActive(true);  
                         }
                   if (legendeChnO) 
                         {
                          legendeChnO.SetActive(false);  
                         }  
             } 
         else
             if (globalne.kitajscina)
                 {
                   if (legendeEngO) 
                         {
                          legendeEngO.SetActive(false);  
                         }
                   if (legendeChnO) 
                         {
                          legendeChnO.SetActive(true);  
                         }   
                 }
  }
    
    
  /// <summary>
  /// Deactivates both legend objects; the two language branches do the same thing, and with neither
  /// flag set nothing is touched.
  /// </summary>
  private void skrijPravoLegendo ()  
  {
    if (globalne.anglescina) 
             {
                   if (legendeEngO) 
                         {
                          legendeEngO.SetActive(false);  
                         }
                   if (legendeChnO) 
                         {
                          legendeChnO.SetActive(false);  
                         }  
             }
         else
             if (globalne.kitajscina)
                 {
                   if (legendeEngO) 
                         {
                          legendeEngO.SetActive(false);  
                         }
                   if (legendeChnO) 
                         {
                          legendeChnO.SetActive(false);  
                         }   
                 }
  }
    
    
}
