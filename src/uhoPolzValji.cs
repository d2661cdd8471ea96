/*
 * Rocks rows of joints about their z axis, with the widest swing at a row chosen by a slider and
 * smaller swings on up to ten rows on each side, while a stapes object slides along x with the
 * same sine. Start caches the legends, cameras, centers, the stapes start position and a table of
 * joint transforms. Update advances the sine and writes the rotations. OnGUI draws the slider, an
 * info toggle and a play button that cycles camera poses through the Transition coroutine. Update
 * needs stapesTrsf and the joint transforms that Start fills in.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class uhoPolzValji : MonoBehaviour
{
    /// <summary>
    /// Icon of the button that moves the view to the next camera pose.
    /// </summary>
    public Texture gumbPlay=null;
    
    public Texture gumbInfo=null;
    public Texture gumbInfoClose=null;
    
    /// <summary>
    /// True while the legends are shown; it picks which icon the info button draws.
    /// </summary>
    private bool kazemLegendo = true;
      
    private Transform legende; 
    private Transform siji;  
    private Transform objectHit;
    
    private Behaviour sij;
    
    private Event dogodek;

    /// <summary>
    /// Number of joint rows looked up in Start. Rows are stored at indices 1 to 50, and Update
    /// never writes past this index.
    /// </summary>
    private int steviloVkValjev = 50;
    private float vkdf;
    /// <summary>
    /// Sine angle in radians, advanced on each Update call by sinusFreqAttenFaktor/aktivniVkValjNo.
    /// </summary>
    private float kotZaSinus;
    /// <summary>
    /// Index of the row with the widest swing; OnGUI overwrites it from the slider with a whole
    /// number from 6 to 46.
    /// </summary>
    private int aktivniVkValjNo = 20;
    /// <summary>
    /// How many rows on each side of the active row also swing, each with the amplitude divided by
    /// its distance.
    /// </summary>
    private int VkValjAttenNo = 10;
    /// <summary>
    /// Scales the swing: the active row turns by sin * 0.09 * aktivniVkValjNo degrees, so a higher
    /// row index gives a larger swing.
    /// </summary>
    private float VkValjAttenFaktorOsn = 0.09f;
    private float sinusFreqAttenFaktor = 1.0f;
    /// <summary>
    /// Joints per row in the naming scheme; only joints 2 to 8 of each row are found and rotated.
    /// </summary>
    private int steviloKoscic = 9;
    private string kost2Ime = "joint2";
    private GameObject kost2Ob;
    private GameObject stapesOb;
    private Transform stapesTrsf;
    private Vector3 stapesPos;
    private Vector3 stapesPos0;
    private string stapesIme = "stapesZaValje";
    private float kost2rotZ = 2.0f;    //faktor sinusa, s katerim vrteti kost2
    private float stapesAmplFaktor = 1.0f; // premikanje stapesa po x-osi
    private AnimationState vvaljAnst;
    private AnimationState vvaljStoji;
    private Transform kost2Trsf;
    private string izpis1, izpis2;
    private int actCamNo;
    /// <summary>
    /// Seconds a camera transition takes at Time.timeScale 1.
    /// </summary>
    private float transitionDuration = 2.5f;
    private string[] kmrIme = new string[] 
                              { "kam0", "kam1",  "kam2",  "kam3",  "kam4",  "kam5",  "kam6",  "kam7",  "kam8",  "kam9",  
                                "kam10","kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19"}; 
  
    private string[] ctrIme = new string[] 
                              { "cen0", "cen1",  "cen2",  "cen3",  "cen4",  "cen5",  "cen6",  "cen7",  "cen8",  "cen9", 
                               "cen10","cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19"};
   
                    
    /// <summary>
    /// Highest camera index in use: cameras and centers 0 to kmrNo, three of each, are looked up
    /// and cycled.
    /// </summary>
    private int kmrNo = 2;
    private GameObject[] kmrObj = new GameObject[34];
    private GameObject[] ctrObj = new GameObject[34];
    private GameObject animObj;
    /// <summary>
    /// Joint objects by [row, joint]. Start fills rows 1 to 50 and joints 2 to 8, leaving row 0 and
    /// columns 0 and 1 empty.
    /// </summary>
    private GameObject[,] vkObjValj = new GameObject[60, 12];
    private Transform[,] vkTrsfValj = new Transform[60, 12];
    private GameObject legendeEngO, legendeChnO;

    private string helpEngVsebina = "Coding of Frequency Information in the Inner Ear\n\n"+
                                     "It is the basilar membrane with its basilar fibers which plays the crucial role"+
                                     " in the frequency coding. The basilar fibers (20.000-30.000) which"+
                                     " project from the bony center axis of the cochlea (modiolus), are thicker in"+
                                     " the proximal area of the cochlea and thinner, as well as longer (15x) on the"+
                                     " distal part of the cochlea (called the helicotrema). So the sound waves translated"+
                                     " into vibrations of the liquid enter the cochlea through the oval window, travel as far"+
                                     " as the physical parameters allow and possibly exit the cochlea on the site of the round"+
                                     " window. With the slider on the lower part of the screen you can change the frequency of"+
                                     " the incoming sound and see how the basilar fibers respond.";
                                     
    private string helpChnVsebina = "内耳频率信息的编码\n\n它是具有基底纤维的基底膜，在频率编码中起着至关重要的作用。"+ 
                                   " 从耳蜗的骨中心轴突出的基底纤维（20.000-30.000）在耳蜗近端区域较薄并且较薄，以及耳蜗远端部分较长（15x）"+
                                   "（称为helicotrema）。所以声波转化为液体的振动通过椭圆形窗口进入耳蜗，只要物理参数允许并且可能离开圆窗口部位的耳蜗就行。"+
                                   "通过屏幕下方的滑块，您可以更改传入声音的频率并查看基底纤维如何响应。";
                                   
    private string helpVsebina = " ";
    /// <summary>
    /// Far clip plane restored on the moving camera when a transition ends.
    /// </summary>
    private float kameraFarClipPlane = 1000f;


    void Start()
    {
      legendeEngO = GameObject.Find("uhoValjEngLegende");
      if (legendeEngO == null) 
           {
            Debug.Log("Start(): uhoValjEngLegende not found");
           } 
      legendeChnO = GameObject.Find("uhoValjChnLegende");
      if (legendeChnO == null) 
           {
            Debug.Log("Start(): uhoValjChnLegende not found");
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

      // Pinch-zoom distance range and speeds for this scene, written to globalne.
      globalne.pinchzoomMaxDist = 100;
      globalne.pinchzoomMinDist = 5; 
      globalne.pinchSpeed = 0.5f;
      globalne.pinchRotSpeed = 0.01f;
      globalne.helpVsebTren = helpVsebina;

      globalne.naslednjaScenaIme = "uhoFFT";
      
       // Each camera is found by name, turned toward its center and then disabled. The disabled
       // cameras only supply start and target poses for Transition, which moves globalne.kam0Mov.
       for (int k = 0; k <= kmrNo; k++)
              {
                ctrObj[k] = GameObject.Find (ctrIme [k]);
                if (ctrObj [k] == null) 
                        {
                          Debug.Log(k+"-ti center not found:"+ctrIme[k]);
                        }
                kmrObj[k] = GameObject.Find (kmrIme [k]);
                if (kmrObj [k] == null) 
                        {
                          Debug.Log(k+"-ta kamera not found:"+kmrIme[k]);
                        }
                         
                kmrObj [k].transform.LookAt (ctrObj[k].transform);
                
                kmrObj [k].GetComponent<Camera> ().enabled = false;
              }
      globalne.centerTrenutni = GameObject.Find("cen0");
      if (globalne.centerTrenutni == null) 
           {
            Debug.Log("Start(): globalne.centerTrenutni not found");
           }
      
      // potreben je za pravilno lego (center stapesa), zato ga vedno animiramo, tudi ce je skrit
      stapesOb = GameObject.Find (stapesIme);
      if (stapesOb == null) 
             {
               Debug.Log("stapes not found: "+stapesIme);
             }  
      if (stapesOb)
         {
            stapesTrsf = GameObject.Find (stapesIme).transform;
            // The start position is kept so Update can offset the stapes from it each frame
            // instead of adding movement up.
            stapesPos0 = stapesTrsf.position;
         }        
      
      // Joint names continue from row to row as "joint" + (j + k*9): k=3, j=2 gives "joint29",
      // stored at [4, 2]. The row index is shifted by one so that row 0 stays empty.
      for (int k = 0; k < steviloVkValjev; k++)
          {
            for (int j = 2; j < steviloKoscic; j++)
                {  
                  kost2Ime = "joint" + (j+k*steviloKoscic);
                  kost2Ob = GameObject.Find (kost2Ime);
                  if (kost2Ob == null) 
                        {
                          Debug.Log("kost not found: "+kost2Ime);
                        }
                  if (kost2Ob)
                       {
                       	 vkObjValj [k+1, j] = kost2Ob;
                         vkTrsfValj [k+1, j] = GameObject.Find (kost2Ime).transform;
                       }
                }
          }
            pokaziPravoLegendo ();
    }

    /// <summary>
    /// Angle step example: with aktivniVkValjNo 20 the angle grows by 1/20 = 0.05 radians per call,
    /// so one full sine cycle takes about 126 calls, and a higher slider value gives a slower
    /// cycle. The step counts Update calls, not seconds.
    /// </summary>
    void Update()
    {
      //podane vrednosti za sinus
      kotZaSinus += sinusFreqAttenFaktor/aktivniVkValjNo;
      kost2rotZ = Mathf.Sin (kotZaSinus);
      
      // The stapes moves along x by up to stapesAmplFaktor units either way from its start
      // position, in step with the joints.
      stapesPos = new Vector3 (kost2rotZ * stapesAmplFaktor, 0, 0);
      stapesTrsf.position = stapesPos0 - stapesPos;
      
      for (int k = 2; k < steviloKoscic; k++)
          {
                    // Amplitude example: at aktivniVkValjNo 20 the joints of the active row reach
                    // 1 * 0.09 * 20 = 1.8 degrees about z.
                    vkdf = kost2rotZ * VkValjAttenFaktorOsn * aktivniVkValjNo;
                    vkTrsfValj[aktivniVkValjNo, k].localEulerAngles
                    = new Vector3 (0.0f, 0.0f, vkdf);
          }
        // Rows below the active one get the amplitude divided by their distance k, for example
        // 1.8/2 = 0.9 degrees two rows away. The nj > 0 test skips positions below row 1, which
        // happens when the active row is 10 or lower.
        for (int k = 1; k <= VkValjAttenNo; k++)
               {
                 int nj = aktivniVkValjNo - k;
                 if (nj > 0)
                   { 
                    for (int j = 2; j < steviloKoscic; j++)
                         {
                            vkdf = kost2rotZ * VkValjAttenFaktorOsn * aktivniVkValjNo/k;
                            vkTrsfValj[nj , j].localEulerAngles
                            = new Vector3 (0.0f, 0.0f, vkdf);
                         }  
                   }
               } 
        // Rows above mirror this; the nj <= steviloVkValjev test stops at row 50, which matters
        // once the active row is above 40. Rows outside the current window keep the last angle
        // written to them when the slider moves.
        for (int k = 1; k <= VkValjAttenNo; k++)
               {
                 int nj = aktivniVkValjNo + k;
                 if (nj <= steviloVkValjev)
                   { 
                    for (int j = 2; j < steviloKoscic; j++)
                         {
                            vkdf = kost2rotZ * VkValjAttenFaktorOsn * aktivniVkValjNo/k;
                            vkTrsfValj[nj , j].localEulerAngles
                            = new Vector3 (0.0f, 0.0f, vkdf);
                         }  
                   }
               }                       
    }

    void OnGUI () 
    {
      // The float result is cast to int, which truncates, so 12.9 becomes row 12; passing the int
      // back in keeps the thumb on whole rows.
      aktivniVkValjNo = (int) GUI.HorizontalSlider(new Rect(globalne.hslAX, globalne.hslAY, globalne.hslAL, globalne.stranicaGumba), 
                  aktivniVkValjNo, 6.0F, 46.0F);
      
      globalne.SliderSpodajViden = true;
      globalne.ScreenYspMeja = globalne.SliderSirina;
      

       
      // The play button is drawn only while no transition is running, so a second coroutine cannot
      // start on top of a running one.
      if (!globalne.actCamPotuje)  
         if (GUI.Button(new Rect(Screen.width-globalne.gumbPlayXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbPlay)) 
                    {
                     // actCamNo is read before IzbiraKamereInCentra advances it. Going from pose 1
                     // to pose 2 hides tilakoidePrerez and any other move shows it, when that
                     // object and its Renderer exist.
                     if (actCamNo == 1)
                        {
                          animObj = GameObject.Find ("tilakoidePrerez");
                          if (animObj && animObj.GetComponent<Renderer>())
                             {
                              animObj.GetComponent<Renderer>().enabled = false;
                             }
                        }
                     else
                        {
                          animObj = GameObject.Find ("tilakoidePrerez");
                          if (animObj && animObj.GetComponent<Renderer>())
                             {
                              animObj.GetComponent<Renderer>().enabled = true;
                             }
                        }
                       
                     IzbiraKamereInCentra();
                    }
     
     if (kazemLegendo) 
     
        {
          // Same info toggle as in the other scenes: hiding clears kazemLegendo and deactivates
          // both legends, and showing reactivates the legend for the current language.
          if (GUI.Button(new Rect(Screen.width-globalne.gumbInfoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfoClose)) 
                          {
                            kazemLegendo = false;
                            skrijPravoLegendo ();
                          }
        }
          else
          if (GUI.Button(new Rect(Screen.width-globalne.gumbInfoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbInfo))
          {
            kazemLegendo = true;
            pokaziPravoLegendo ();   
          }
        
          
    }
  
   /// <summary>
   /// Advances the camera pose in the cycle 0 to 1 to 2 and back to 0 (for kmrNo 2). It sets
   /// globalne.centerTrenutni to the target center and starts a Transition from the current pose to
   /// the next.
   /// </summary>
   private void IzbiraKamereInCentra()
     {
        if (actCamNo == 0)
           {
             globalne.centerTrenutni = ctrObj[actCamNo+1];
             StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[actCamNo+1]));
             actCamNo++;
             
             if (actCamNo>kmrNo)
                {
                  actCamNo=0;
                }   
           }
        else
             if (actCamNo == kmrNo)
                  {
                     // From the last pose the cycle returns to pose 0 and its center.
                     globalne.centerTrenutni=ctrObj[0];
                     StartCoroutine(Transition(kmrObj[kmrNo], kmrObj[0]));
                     actCamNo = 0;            
                  }         
        else
                {
                  globalne.centerTrenutni=ctrObj[actCamNo+1];
                  StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[actCamNo+1]));
                  actCamNo++;
                } 
    }  
    
    
   /// <summary>
   /// Moves globalne.kam0Mov from k1's pose to k2's over transitionDuration seconds, interpolating
   /// position, rotation and field of view with one parameter t, one step per frame. Start and
   /// target values are copied first, so they stay fixed even if k1 or k2 move during the run.
   /// </summary>
   private  IEnumerator Transition(GameObject k1, GameObject k2) {   
        float t = 0.0f;
        Vector3 startingPos = k1.transform.position;
        Vector3 targetPos = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot = k2.transform.rotation;
        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView = k2.GetComponent<Camera>().fieldOfView;
        
        // Marks the transition in globalne, so OnGUI hides the play button until it ends.
        globalne.actCamPotuje = true;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000;
        
        while (t < 1.0f)
        {
            // At timeScale 1 and 60 frames per second, t grows by about 0.0067 per frame, so the
            // loop runs roughly 150 frames; while Time.timeScale is 0, t does not advance. The
            // last step may push t past 1, and the Lerp calls clamp it, so the camera ends exactly
            // on k2's pose.
            t += Time.deltaTime * (Time.timeScale/transitionDuration);
            globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera> ().fieldOfView 
                           = Mathf.Lerp(startingFView, targetFView, t);
            yield return 0;          
            
        }
        
        // Once the move ends, the busy flag is cleared so the play button returns, and
        // globalne.pnchZoomPrvi is set for code outside this class to read.
        globalne.actCamPotuje = false;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
        globalne.pnchZoomPrvi = true;
        
        
        yield break;
    }   
     
 /// <summary>
 /// Makes the same choice as the other legend handlers but without null checks, so both legend
 /// objects must have been found in Start.
 /// </summary>
 private void pokaziPravoLegendo ()  
  {
    if (globalne.anglescina) 
             {
               legendeEngO.SetActive(true);  
               legendeChnO.SetActive(false);  
             } 
         else
             if (globalne.kitajscina)
                 {
                   legendeEngO.SetActive(false);  
                   legendeChnO.SetActive(true);    
                 }
  }
    
    
  /// <summary>
  /// Deactivates both legend objects in either language branch; nothing changes when neither flag
  /// is set.
  /// </summary>
  private void skrijPravoLegendo ()  
  {
    if (globalne.anglescina) 
             {
               legendeEngO.SetActive(false);  
               legendeChnO.SetActive(false);  
             }
         else
             if (globalne.kitajscina)
                 {
                  legendeEngO.SetActive(false);  
                  legendeChnO.SetActive(false);    
                 }
  }
     
   
}
