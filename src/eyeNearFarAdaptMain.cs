/*
 * Drives the eye-focusing teaching scene: each IMGUI pass draws sliders that move the head and the
 * projected image along Z and set blend-shape weights on the lens, iris, ligament, eyeball layers
 * and spectacles. Two modes alternate: lens accommodation (LecaNearAdapt) or spectacles with
 * eyeball length (imamOcala). The mode decides which sliders exist and how projPosZ is derived.
 * Update compares projPosZ and the eyeball-length slider against a table of pairs to switch the
 * retina particle emission on or off. A play button steps the shared moving camera through fixed
 * viewpoints with a timed coroutine, and Start picks the language of help text and labels.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

// -------------------------------------------
//  Premikanje zornice in leče
// -------------------------------------------

public class eyeNearFarAdaptMain : MonoBehaviour
{
    /// <summary>
    /// Handle to the emission settings of retinaExctPart; writing enabled on this module switches
    /// the particle system's emission, and Update refreshes it every frame before using it.
    /// </summary>
    ParticleSystem.EmissionModule emdl;
    
    public Texture gumbPlay;
    public Texture gumbInfo;
    public Texture gumbInfoClose;
    public Texture gumbKontLecaJA;
    public Texture gumbKontLecaNE;
    /// <summary>
    /// Number of viewpoints actually used; Start and IzbiraKamereInCentra only touch indices 0 to
    /// kmrNo-1, so with 4 only kam0 to kam3 and cen0 to cen3 must exist in the scene.
    /// </summary>
    private int kmrNo = 4;
    /// <summary>
    /// Fixed viewpoint cameras found by name from kmrIme; they are disabled in Start and serve only
    /// as pose and field-of-view holders for Transition.
    /// </summary>
    GameObject[] kmrObj = new GameObject[34];
    string[] kmrIme = new string[] { "kam0", "kam1", "kam2", "kam3", "kam4", "kam5", "kam6", "kam7", "kam8", "kam9", "kam10", "kam11", "kam12", "kam13", "kam14", "kam15", "kam16", "kam17", "kam18", "kam19" };
    /// <summary>
    /// Target objects paired by index with kmrObj; each camera is turned to look at its center, and
    /// the current one is published as globalne.centerTrenutni.
    /// </summary>
    GameObject[] ctrObj = new GameObject[34];
    string[] ctrIme = new string[] { "cen0", "cen1", "cen2", "cen3", "cen4", "cen5", "cen6", "cen7", "cen8", "cen9", "cen10", "cen11", "cen12", "cen13", "cen14", "cen15", "cen16", "cen17", "cen18", "cen19" };

    /// <summary>
    /// True while the spectacles mode is on; it shows the spectacles and the eyeball-length and
    /// spectacles sliders, and is always the opposite of LecaNearAdapt after a toggle.
    /// </summary>
    bool imamOcala;

    GameObject objektAnim0EnglgO;
    GameObject objektAnim0ChnlgO;
    Transform legTr;
    Transform ocalaTr;


	/// <summary>
	/// True while the lens-accommodation mode is on; starts true, so the scene opens with the lens
	/// slider and imamOcala false.
	/// </summary>
	private bool LecaNearAdapt=true;
    
    /// <summary>
    /// Index of the viewpoint the moving camera is at or heading to, 0 to kmrNo-1; also selects the
    /// help text entry.
    /// </summary>
    int actCamNo;
    float fotanimdol;
    Behaviour sijOkrog;

    ParticleSystem ach1;
    ParticleSystem glut1;
    ParticleSystem glut2;
    ParticleSystem glut3;

    /// <summary>
    /// Eyeball-length slider value, -100 to 100; its sign picks which blend shape is weighted, and
    /// Update matches it against its table.
    /// </summary>
    float morphSliderPos;
    /// <summary>
    /// Spectacles-strength slider value, -100 to 100; shifts projPosZ the opposite way to the lens
    /// slider.
    /// </summary>
    float ocalaSliderPos;
    /// <summary>
    /// Lens slider value, 0 to 100; used directly as blend-shape weight and to push projPosZ
    /// forward.
    /// </summary>
    float lecaSliderPos;
    /// <summary>
    /// Z position given to the head object, set by the first slider; the base from which projPosZ
    /// is offset.
    /// </summary>
    float glavaSliderPosZ;
    /// <summary>
    /// Z position of the projection object, derived each GUI pass from glavaSliderPosZ plus the
    /// lens or spectacles offset; Update reads it to decide emission.
    /// </summary>
    float projPosZ;
    /// <summary>
    /// Gates the head slider and projection placement in OnGUI; it starts true and this class does
    /// not change it.
    /// </summary>
    bool premikamObjektInProjekcijo = true;
    ParticleSystem retinaExctPart;

    int morphSmer;
    string LegendaKoncnica = string.Empty;

    GameObject lecaMorphObj;
    GameObject irisMorphObj;
    GameObject RetinaVarObj;
    GameObject ScleraVarObj;
    GameObject suspLigamentVarObj;
    GameObject ChoroidVarObj;
    GameObject ocalaMorphObj;
    GameObject glavaObj;
    GameObject retinaExctObj;
    GameObject projekcijaObj;

    SkinnedMeshRenderer lecaSmr;
    SkinnedMeshRenderer irisSmr;
    SkinnedMeshRenderer RetinaSmr;
    SkinnedMeshRenderer ScleraSmr;
    SkinnedMeshRenderer suspLigamentSmr;
    SkinnedMeshRenderer ChoroidSmr;
    SkinnedMeshRenderer ocalaSmr;

    /// <summary>
    /// Text of the optional on-screen coordinate readouts; izpis1 shows projPosZ and izpis2 the
    /// eyeball-length slider.
    /// </summary>
    string izpis1;
    string izpis2;
    string izpis3;
    /// <summary>
    /// When true, OnGUI prints the readouts in labels placed ky pixels above the bottom of the
    /// screen.
    /// </summary>
    bool izpisujemKoordinate = false;
    int ky = 50;
   
    /// <summary>
    /// English help texts indexed by viewpoint number; IzbiraKamereInCentra reads entries 0 to
    /// kmrNo-1, so the array must hold at least kmrNo entries.
    /// </summary>
    private string[] helpEngVsebina = {"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens).\nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens)." 
    ,"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens). \nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens).",

	"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens).\nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens).",

	"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens).\nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens).",
	"h4"
        };
	/// <summary>
	/// Chinese help texts with the same indexing as the English array, chosen in Start when the
	/// Chinese flag is set.
	/// </summary>
	private string[] helpChnVsebina = {
		"人眼中的物体成像遵循与照相机中相同的物理定律。眼睛中有虹膜，与相机物镜上的虹膜相对应 - 较高的光圈可以让更多的光线进入眼睛，较低的光圈可以减少较少的光线，但可以提供更大的景深。眼睛中至关重要的光学设备是与镜头相对应的镜头。通过改变镜头曲率（=镜头焦距）来完成与我们的眼睛锐利对焦，相比之下，通过将镜头朝向或远离光敏表面（在眼睛的情况下称为视网膜）进行对焦来实现对焦。需要指出的是，眼睛中约三分之二的光学屈光力不是由晶状体本身提供的，而是由角膜的前表面提供的。因此，眼睛的晶状体仅占整个屈光力的三分之一，从而将图像聚焦在视网膜上。\n视网膜上的图像是上下颠倒的，左右也是相反的。正是在大脑中，我们确定了正确的方向对我们周围的世界的看法。\n人们可以轻松地将视线调整到靠近物体，如阅读小文字。他们的镜头是一个强大的弹性胶囊，充满了粘稠而透明的液体。悬韧带 将镜片固定到位并将其拉向周边  这些韧带连接到可以收缩的 睫状肌，因此在镜片上施加较小的张力。因此，由于透镜获得球体形状的自然物理趋势，透镜变得更加球形。所以我们专注于近距离的物体。\n当我们长大后，镜片的弹性变小，我们无法再聚焦于近处物体 - 视网膜后面形成清晰的图像。我们需要眼镜来纠正这一点。眼镜或隐形眼镜可增强眼内镜片的屈光力，并将清晰的图像带回视网膜。\n在此模拟中，您可以使用右侧滑块更改镜片的强度（屈光度）。镜头上的同心圆是为了更容易看到镜片曲率而绘制的。\n由于眼球太短，因此出现远视（远视）。将中间滑块向左推，以便看到眼睛的这种变形。我们用凸透镜校正它（向右推滑块以获得凸透镜）。" 
		+
		"\n近视（近视）是因为眼球太长而发生的。将中间滑块向右推，以便看到近视眼的形状。我们用凹透镜校正它（将右侧滑块向右推以获得凹透镜）。",
		
		"人眼中的物体成像遵循与照相机中相同的物理定律。眼睛中有虹膜，与相机物镜上的虹膜相对应 - 较高的光圈可以让更多的光线进入眼睛，较低的光圈可以减少较少的光线，但可以提供更大的景深。眼睛中至关重要的光学设备是与镜头相对应的镜头。通过改变镜头曲率（=镜头焦距）来完成与我们的眼睛锐利对焦，相比之下，通过将镜头朝向或远离光敏表面（在眼睛的情况下称为视网膜）进行对焦来实现对焦。需要指出的是，眼睛中约三分之二的光学屈光力不是由晶状体本身提供的，而是由角膜的前表面提供的。因此，眼睛的晶状体仅占整个屈光力的三分之一，从而将图像聚焦在视网膜上。\n视网膜上的图像是上下颠倒的，左右也是相反的。正是在大脑中，我们确定了正确的方向对我们周围的世界的看法。\n人们可以轻松地将视线调整到靠近物体，如阅读小文字。他们的镜头是一个强大的弹性胶囊，充满了粘稠而透明的液体。 悬韧带 将镜片固定到位并将其拉向周边这些韧带连接到可以收缩的 睫状肌，因此在镜片上施加较小的张力。因此，由于透镜获得球体形状的自然物理趋势，透镜变得更加球形。所以我们专注于近距离的物体。\n当我们长大后，镜片的弹性变小，我们无法再聚焦于近处物体 - 视网膜后面形成清晰的图像。我们需要眼镜来纠正这一点。眼镜或隐形眼镜可增强眼内镜片的屈光力，并将清晰的图像带回视网膜。\n在此模拟中，您可以使用右侧滑块更改镜片的强度（屈光度）。镜头上的同心圆是为了更容易看到镜片曲率而绘制的。\n由于眼球太短，因此出现远视（远视）。将中间滑块向左推，以便看到眼睛的这种变形。我们用凸透镜校正它（向右推滑块以获得凸透镜）。 \n近视（近视）是因为眼球太长而发生的。将中间滑块向右推，以便看到近视眼的形状。我们用凹透镜校正它（将右侧滑块向右推以获得凹透镜）。",

		"人眼中的物体成像遵循与照相机中相同的物理定律。眼睛中有虹膜，与相机物镜上的虹膜相对应 - 较高的光圈可以让更多的光线进入眼睛，较低的光圈可以减少较少的光线，但可以提供更大的景深。眼睛中至关重要的光学设备是与镜头相对应的镜头。通过改变镜头曲率（=镜头焦距）来完成与我们的眼睛锐利对焦，相比之下，通过将镜头朝向或远离光敏表面（在眼睛的情况下称为视网膜）进行对焦来实现对焦。需要指出的是，眼睛中约三分之二的光学屈光力不是由晶状体本身提供的，而是由角膜的前表面提供的。因此，眼睛的晶状体仅占整个屈光力的三分之一，从而将图像聚焦在视网膜上。\n视网膜上的图像是上下颠倒的，左右也是相反的。正是在大脑中，我们确定了正确的方向对我们周围的世界的看法。\n人们可以轻松地将视线调整到靠近物体，如阅读小文字。他们的镜头是一个强大的弹性胶囊，充满了粘稠而透明的液体。悬韧带  将镜片固定到位并将其拉向周边这些韧带连接到可以收缩的 睫状肌，因此在镜片上施加较小的张力。因此，由于透镜获得球体形状的自然物理趋势，透镜变得更加球形。所以我们专注于近距离的物体。\n当我们长大后，镜片的弹性变小，我们无法再聚焦于近处物体 - 视网膜后面形成清晰的图像。我们需要眼镜来纠正这一点。眼镜或隐形眼镜可增强眼内镜片的屈光力，并将清晰的图像带回视网膜。\n在此模拟中，您可以使用右侧滑块更改镜片的强度（屈光度）。镜头上的同心圆是为了更容易看到镜片曲率而绘制的。\n由于眼球太短，因此出现远视（远视）。将中间滑块向左推，以便看到眼睛的这种变形。我们用凸透镜校正它（向右推滑块以获得凸透镜）。",

		"人眼中的物体成像遵循与照相机中相同的物理定律。眼睛中有虹膜，与相机物镜上的虹膜相对应 - 较高的光圈可以让更多的光线进入眼睛，较低的光圈可以减少较少的光线，但可以提供更大的景深。眼睛中至关重要的光学设备是与镜头相对应的镜头。通过改变镜头曲率（=镜头焦距）来完成与我们的眼睛锐利对焦，相比之下，通过将镜头朝向或远离光敏表面（在眼睛的情况下称为视网膜）进行对焦来实现对焦。需要指出的是，眼睛中约三分之二的光学屈光力不是由晶状体本身提供的，而是由角膜的前表面提供的。因此，眼睛的晶状体仅占整个屈光力的三分之一，从而将图像聚焦在视网膜上。\n视网膜上的图像是上下颠倒的，左右也是相反的。正是在大脑中，我们确定了正确的方向对我们周围的世界的看法。\n人们可以轻松地将视线调整到靠近物体，如阅读小文字。他们的镜头是一个强大的弹性胶囊，充满了粘稠而透明的液体。 悬韧带 将镜片固定到位并将其拉向周边。这些韧带连接到可以收缩的 睫状肌，因此在镜片上施加较小的张力。因此，由于透镜获得球体形状的自然物理趋势，透镜变得更加球形。所以我们专注于近距离的物体。\n当我们长大后，镜片的弹性变小，我们无法再聚焦于近处物体 - 视网膜后面形成清晰的图像。我们需要眼镜来纠正这一点。眼镜或隐形眼镜可增强眼内镜片的屈光力，并将清晰的图像带回视网膜。\n在此模拟中，您可以使用右侧滑块更改镜片的强度（屈光度）。镜头上的同心圆是为了更容易看到镜片曲率而绘制的。\n由于眼球太短，因此出现远视（远视）。将中间滑块向左推，以便看到眼睛的这种变形。我们用凸透镜校正它（向右推滑块以获得凸透镜）。",
		"h4"
		};
	
	
    /// <summary>
    /// Active help array; Start replaces it by reference with the English or Chinese array, so this
    /// initial copy only remains if Start is skipped.
    /// </summary>
    private string[] helpVsebina = {"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens).\nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens)." 
    ,"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens). \nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens).",

	"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens).\nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens).",

	"The object image formation in the human eye follows the same laws of physics as in the photographic camera. There is iris in the eye, which corresponds to the iris in the camera objective - higher aperture lets more light into the eye, lower aperture lets less light, but allows for more depth of field. The crucial optical device in the eye is the lens, which corresponds to the camera lens. Focusing sharp in our eye is done by changing the lens curvature (=lens focal distance) in contrast to the photocamera where the focusing is done by moving the lens toward or away from the light sensitive surface, which is called retina in case of the eye. It is very important to mention that about two thirds of the optical refractive power in the eye is not provided by the lens itself, but by anterior surface of the cornea. So the lens of the eye contributes to only one third of the whole refractive power that focuses the image on the retina.\nThe image on the retina is projected upside down, left and right is also reversed. It is in the brain that we set the perception of the world around us in the right direction.\nYoung people can easily adjust their sight to near objects like reading small text letters. They have the lens in the form of a strong elastic capsule filled with viscous but transparent fluid. The \bsuspensory ligaments\b hold the lens in place and pull it toward the periphery. These ligaments connect to the \bciliary muscle\b which can contract thus applying less tension on the lens. Thus the lens becomes more spherical because of the natural physical tendency of the lens to obtain the shape of the sphere. So we focus on close objects.\nWhen we grow older, the lens becomes less elastic and we cannot focus on close objects any more - the sharp image forms behind our retina. We need spectacles to correct this. The spectacles or contact lenses enhance the refractive power of the eye lens and bring the sharp image back on the retina.\nIn the simulation here you can change the strength of the lens (diopter) with the slider on the right. The concentric circles on the lens are drawn just to see easier the lens curvature.\nFarsightedness (Hyperopia) occurs because the eyeball is too short. Push the middle slider to the left in order to see such a deformation of the eye. We correct it with the convex lens (push the right slider to the left to get the convex lens).\nNearsightedness (Myopia) occurs because the eyeball is too long. Push the middle slider to the right in order to see the shape of the eye with myopia. We correct it with the concave lens (push the right slider to the right to get the concave lens).",
	"h4"
        }; 
    
    /// <summary>
    /// Name of the scene object whose direct children are the labels; Start overwrites it per
    /// language, and the info button looks it up by this name each time it is pressed.
    /// </summary>
    private string legendeGroupIme="legende_";

    /// <summary>
    /// Whether labels are currently shown; decides which of the two info buttons is drawn.
    /// </summary>
    private bool kazemLegendo = true;

    /// <summary>
    /// Seconds a camera move lasts at time scale 1; Transition divides elapsed time by this, so 2.5
    /// gives about 2.5 s.
    /// </summary>
    private float transitionDuration =2.5f;
    /// <summary>
    /// Far clip distance restored on the moving camera when a transition ends.
    /// </summary>
    private float kameraFarClipPlane =1000f;


    /// <summary>
    /// Tolerance on the eyeball-length slider when Update matches it against its table; 4.7 slider
    /// units, under half the closest spacing of the table, so no slider value is near two pairs.
    /// </summary>
    float lim1 = 4.7f;
    /// <summary>
    /// Tolerance on projPosZ when Update matches it against its table; 0.01 scene units.
    /// </summary>
    float lim2 = 0.01f;


    /// <summary>
    /// Looks up every scene object the class uses, sets language, zoom limits and help text in
    /// shared globals, hides spectacles and emission, and puts the moving camera at viewpoint 0; it
    /// must run before OnGUI and Update dereference these fields.
    /// </summary>
    void Start()
    {
        // Both label groups are found before pokaziPravoLegendo deactivates one of them, because
        // GameObject.Find returns null for inactive objects and a later lookup of the hidden group
        // would fail.
        objektAnim0EnglgO = GameObject.Find("objektAnim0Englg"); if ((objektAnim0EnglgO == null)) Debug.Log("Start(): objektAnim0Englg not found");
        objektAnim0ChnlgO = GameObject.Find("objektAnim0Chnlg"); if ((objektAnim0ChnlgO == null)) Debug.Log("Start(): objektAnim0Chnlg not found");

        // English is the default; when neither language flag is set, legendeGroupIme keeps its
        // field value.
        helpVsebina = helpEngVsebina;
        if (globalne.anglescina)
        {
            helpVsebina = helpEngVsebina;
            globalne.aslObjektIme = "objektAnim0";
			globalne.naslednjaScAnimIme = "objektAnim0";
            legendeGroupIme="objektAnim0Englg";
        }
        else if (globalne.kitajscina)
        {

            helpVsebina = helpChnVsebina;
            legendeGroupIme="objektAnim0Chnlg";
        }
		// Activates only the label group of the chosen language, so the name in legendeGroupIme
		// refers to an active object that the info button can find later.
		pokaziPravoLegendo();

        // Pinch-zoom limits and speeds for this scene, stored in shared globals read by other
        // components.
        globalne.pinchzoomMaxDist = 20.0f;
		globalne.pinchzoomMinDist = 1.7f;
        globalne.pinchSpeed = 0.77f;
		globalne.pinchRotSpeed = 0.03f;

		// Help text for viewpoint 0, matching the initial actCamNo of 0.
		globalne.helpVsebTren = helpVsebina [0];
		globalne.naslednjaScenaIme = "retina1";
		globalne.naslednjaScAnimIme = "objektAnim0";

		// Both shape sliders start at 0, so no blend shape of the lens or eyeball is weighted at
		// first.
		morphSliderPos = 0.0f;
		lecaSliderPos = 0.0f;

		// Emission of the retina particle system is turned off here; Update decides from the
		// slider state when it comes on.
		retinaExctObj = GameObject.Find ("retinaEctKrogla"); if ((retinaExctObj == null))  Debug.Log("achO1 not found");    
		retinaExctPart = retinaExctObj.GetComponent<ParticleSystem> (); if ((retinaExctPart == null))  Debug.Log("retinaExctPart not found");
        emdl =retinaExctPart.emission;
        emdl.enabled =false;


		glavaObj = GameObject.Find ("glava"); if ((glavaObj == null)) Debug.Log ("Start(): glava_  not found");
		projekcijaObj = GameObject.Find ("projekcija"); if ((projekcijaObj == null)) Debug.Log ("Start(): projekcija  not found");



		// Each deforming part is found by name and its SkinnedMeshRenderer kept, because the
		// sliders change shapes only through SetBlendShapeWeight on these renderers.
		ocalaMorphObj = GameObject.Find("ocala0"); if ((ocalaMorphObj == null)) Debug.Log("Start(): ocala0  not found");
		ocalaSmr=ocalaMorphObj.GetComponent<SkinnedMeshRenderer>(  );

		lecaMorphObj = GameObject.Find("lecaMorph"); if ((lecaMorphObj == null)) Debug.Log("Start(): lecaMorph  not found");
		lecaSmr=lecaMorphObj.GetComponent<SkinnedMeshRenderer>(  );

		RetinaVarObj = GameObject.Find("RetinaVar"); if ((RetinaVarObj == null)) Debug.Log("Start(): RetinaVar  not found");
		RetinaSmr=RetinaVarObj.GetComponent<SkinnedMeshRenderer>(  );

		ChoroidVarObj = GameObject.Find("ChoroidVar"); if ((ChoroidVarObj == null)) Debug.Log("Start(): ChoroidVar  not found");
		ChoroidSmr=ChoroidVarObj.GetComponent<SkinnedMeshRenderer>(  );

		ScleraVarObj = GameObject.Find("ScleraVar"); if ((ScleraVarObj == null)) Debug.Log("Start(): ScleraVar  not found");
		ScleraSmr=ScleraVarObj.GetComponent<SkinnedMeshRenderer>(  );

		suspLigamentVarObj = GameObject.Find("suspLigamentVar"); if ((suspLigamentVarObj == null)) Debug.Log("Start(): suspLigamentVar  not found");
		suspLigamentSmr=suspLigamentVarObj.GetComponent<SkinnedMeshRenderer>(  );

		irisMorphObj = GameObject.Find("IrisVar"); if ((irisMorphObj == null)) Debug.Log("Start(): IrisVar  not found");
		irisSmr=irisMorphObj.GetComponent<SkinnedMeshRenderer>(  );

		// The spectacles start hidden by disabling the renderer of each direct child of ocala_;
		// the spectacles button re-enables the same children.
		ocalaTr = GameObject.Find ("ocala_").transform; if ((ocalaTr == null)) Debug.Log ("Start(): ocala_  not found");
		foreach (Transform t in ocalaTr) {t.GetComponent<Renderer>().enabled = false;}



        // For each used viewpoint, the camera is found with its center, turned to look at that
        // center and disabled, so its transform and field of view are stored data only.
        for (int i = 0; i < kmrNo; i++)
		{ 
            ctrObj [i] = GameObject.Find (ctrIme [i]); if ((ctrObj [i] == null))  Debug.Log(i + "-ti center not found:" + ctrIme [i]);	
			kmrObj [i] = GameObject.Find (kmrIme [i]); if ((kmrObj [i] == null))  Debug.Log(i + "-ta kamera not found:" + kmrIme [i]);
            // Turning each camera toward its center here means every pose later copied by
            // Transition already faces its target.
            kmrObj [i].transform.LookAt(ctrObj [i].transform);
			kmrObj [i].GetComponent<Camera> ().enabled = false;
		} 
        // The shared moving camera takes the pose and field of view of viewpoint 0 and is the only
        // enabled camera among these.
        globalne.kam0Mov.transform.position = kmrObj [0].transform.position;
        globalne.kam0Mov.transform.rotation = kmrObj [0].transform.rotation;
        globalne.kam0Mov.GetComponent<Camera>().enabled = true;
        globalne.kam0Mov.GetComponent<Camera>().fieldOfView = kmrObj [0].GetComponent<Camera>().fieldOfView;
        globalne.kam0Mov.transform.LookAt(ctrObj [0].transform);
        print(globalne.centerTrenutni + "actCam0=" + actCamNo);
	}


	/// <summary>
	/// Called by Unity possibly several times per frame, once per GUI event; each call redraws
	/// sliders and buttons, reads their new values and applies them at once to transforms and blend
	/// shapes, so the scene follows the sliders without using Update.
	/// </summary>
	void OnGUI()
	{
        // Shared skin applied before any control so all sliders and buttons use the same look.
        GUI.skin = globalne.skinMoja1;

        if (premikamObjektInProjekcijo == true)
        {
			if (imamOcala == true) {
                // In spectacles mode the head slider takes 0.30 of the slider area to leave room
                // for two more sliders; its left end is 0.13 and right end -0.2, so dragging right
                // lowers Z.
                glavaSliderPosZ = GUI.HorizontalSlider(new Rect(globalne.hslAX, globalne.hslAY, 0.30f * globalne.hslAL, globalne.stranicaGumba), glavaSliderPosZ, 0.13f, -0.2f);
			} 
			else if (LecaNearAdapt == true) {
                // In lens mode the head slider takes half of the slider area, and the lens slider
                // fills the rest to its right.
                glavaSliderPosZ = GUI.HorizontalSlider(new Rect(globalne.hslAX, globalne.hslAY, 0.50f * globalne.hslAL, globalne.stranicaGumba), glavaSliderPosZ, 0.13f, -0.2f);
			} 
            // Tells other components that a bottom slider bar is showing and how tall it is.
            globalne.SliderSpodajViden = true;
            globalne.ScreenYspMeja = globalne.SliderSirina;
            glavaObj.transform.position = new Vector3(glavaObj.transform.position.x, glavaObj.transform.position.y, glavaSliderPosZ);
			// Places the projection with the projPosZ of the previous pass; the mode blocks below
			// recompute it and place it again in the same pass.
			projekcijaObj.transform.position = new Vector3(projekcijaObj.transform.position.x,projekcijaObj.transform.position.y,projPosZ);
            if (izpisujemKoordinate == true)
			{
				izpis1 = "prZ=" + projPosZ.ToString("0.0000");
				GUI.Label(new Rect(5.0f,  Screen.height - ky,  90.0f, 50.0f), izpis1);
			}			
		}

        if (LecaNearAdapt == true)
        {
			// Lens slider from 0 to 100, drawn to the right of the half-width head slider.
			lecaSliderPos = GUI.HorizontalSlider(new Rect(globalne.hslAX+5*globalne.robobGumbu+0.50f*globalne.hslAL, globalne.hslAY, 0.44f*globalne.hslAL, globalne.stranicaGumba), lecaSliderPos, 0.0f, 100.0f);
            globalne.SliderSpodajViden = true;
            globalne.ScreenYspMeja = globalne.SliderSirina;
            // One slider value drives blend shape 0 on lens, suspensory ligament and iris
            // together, so these three meshes must share that shape index.
            lecaSmr.SetBlendShapeWeight(0, lecaSliderPos);
            suspLigamentSmr.SetBlendShapeWeight(0, lecaSliderPos);
            irisSmr.SetBlendShapeWeight(0, lecaSliderPos);
            // The image moves forward with lens strength: with the head at 0 and the lens at 50,
            // projPosZ = 0 + 0.0012 × 50 = 0.06.
            projPosZ = glavaSliderPosZ + 0.00120f * lecaSliderPos;
            projekcijaObj.transform.position = new Vector3(projekcijaObj.transform.position.x, projekcijaObj.transform.position.y, projPosZ);
        }
        
		if (imamOcala == true) {
			// Spectacles slider from -100 to 100; this and the following offset run only in
			// spectacles mode, so projPosZ there ignores the lens slider.
			ocalaSliderPos = GUI.HorizontalSlider(new Rect(globalne.hslAX+10*globalne.robobGumbu+0.60f*globalne.hslAL, globalne.hslAY, 0.30f*globalne.hslAL, globalne.stranicaGumba), ocalaSliderPos, -100.0f, 100.0f);
			// Opposite sign to the lens offset: with the head at 0 and spectacles at 50, projPosZ
			// = -0.06; at -50 it is +0.06.
			projPosZ = glavaSliderPosZ - 0.00120f * ocalaSliderPos;
			projekcijaObj.transform.position = new Vector3(projekcijaObj.transform.position.x,projekcijaObj.transform.position.y,projPosZ);
			// Eyeball-length slider from -100 to 100, placed between the head slider and the
			// spectacles slider.
			morphSliderPos = GUI.HorizontalSlider(new Rect(globalne.hslAX+5*globalne.robobGumbu+0.30f*globalne.hslAL, globalne.hslAY, 0.30f*globalne.hslAL, globalne.stranicaGumba), morphSliderPos, -100.0f, 100.0f);
			
			if (izpisujemKoordinate == true)
			{
				izpis2 = "morphSl=" + morphSliderPos.ToString("0.0000");
				GUI.Label(new Rect(100.0f,  Screen.height - ky,  120.0f, 50.0f), izpis2);
			}

			// Zero and positive values weight shape 0 of retina, choroid and sclera with the value
			// itself; at 40 each gets weight 40 on shape 0, and the negative side's shapes go to 0.
			if (morphSliderPos >= 0.0f) {morphSmer=0;
				RetinaSmr.SetBlendShapeWeight(morphSmer, morphSliderPos );
				ChoroidSmr.SetBlendShapeWeight(morphSmer, morphSliderPos );
				ScleraSmr.SetBlendShapeWeight(morphSmer, morphSliderPos );
				RetinaSmr.SetBlendShapeWeight(1, 0);
				ChoroidSmr.SetBlendShapeWeight(2, 0);
				ScleraSmr.SetBlendShapeWeight(1, 0);
			}
			// Negative values use the magnitude as weight on another shape: at -40 retina and
			// sclera get 40 on shape 1, while the choroid gets 40 on shape 2 through morphSmer+1;
			// shape 0 of each goes to 0.
			if (morphSliderPos <  0.0f) {morphSmer=1;
				RetinaSmr.SetBlendShapeWeight(morphSmer, -morphSliderPos );
				ChoroidSmr.SetBlendShapeWeight(morphSmer+1, -morphSliderPos );
				ScleraSmr.SetBlendShapeWeight(morphSmer, -morphSliderPos );
				RetinaSmr.SetBlendShapeWeight(0, 0);
				ChoroidSmr.SetBlendShapeWeight(0, 0);
				ScleraSmr.SetBlendShapeWeight(0, 0);
			}

			// The spectacles mesh follows the same sign split: shape 0 for values from 0 up, shape
			// 1 with the magnitude for negative values, the other shape at 0.
			if (ocalaSliderPos >= 0.0f) {morphSmer=0;
				ocalaSmr.SetBlendShapeWeight(morphSmer,  ocalaSliderPos);
				ocalaSmr.SetBlendShapeWeight(1, 0);
			}

			if (ocalaSliderPos <  0.0f) {morphSmer=1;
				ocalaSmr.SetBlendShapeWeight(morphSmer, -ocalaSliderPos );
				ocalaSmr.SetBlendShapeWeight(0, 0);
			}
		}
			// The play button is not drawn while a camera transition runs, so a new move cannot
			// start from here until Transition clears actCamPotuje.
			if ((globalne.actCamPotuje == false) &&GUI.Button ( new Rect(Screen.width - globalne.gumbPlayXfaktor * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba,globalne.stranicaGumba), gumbPlay))
			{
				IzbiraKamereInCentra();
			}
        // Mode toggle button; it is drawn in both modes, but only one of the two textures at a
        // time depending on imamOcala.
        if (imamOcala == true)
        {
 
			if (GUI.Button(new Rect(Screen.width - (globalne.gumbPlayXfaktor + 4) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbKontLecaJA))
			{   imamOcala = false;
				LecaNearAdapt = true;
				foreach (Transform t in ocalaTr) {t.GetComponent<Renderer>().enabled = false;}
			} 
        }
        else
        {
          
			if (GUI.Button(new Rect(Screen.width - (globalne.gumbPlayXfaktor + 4) * (globalne.stranicaGumba + globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba, globalne.stranicaGumba), gumbKontLecaNE))
			{   imamOcala = true;
				LecaNearAdapt = false;
				foreach (Transform t in ocalaTr) {t.GetComponent<Renderer>().enabled = true;}
			} 
        }

		// Info button toggles the labels: it hides or shows the renderer of each direct child of
		// the language label group, found again by name on every press.
		if ( kazemLegendo==true) {
			if (GUI.Button(new Rect(Screen.width-globalne.gumbInfoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba,globalne.stranicaGumba),gumbInfoClose))
			{	kazemLegendo=false;
                // GameObject.Find only finds active objects, so this relies on pokaziPravoLegendo
                // having left the group named in legendeGroupIme active.
                legTr = GameObject.Find (legendeGroupIme).transform; 
				foreach (Transform t in legTr) {t.GetComponent<Renderer>().enabled = false;}
			} 
		}
		else{ if (GUI.Button(new Rect(Screen.width-globalne.gumbInfoXfaktor*(globalne.stranicaGumba+globalne.robobGumbu), globalne.robNadGumbom, globalne.stranicaGumba,globalne.stranicaGumba),gumbInfo))
			{	kazemLegendo=true;
                legTr = GameObject.Find (legendeGroupIme).transform; 
				foreach (Transform t in legTr) {t.GetComponent<Renderer>().enabled = true;}
			}
		}
	}

    /// <summary>
    /// Each frame turns the retina particle emission on or off by comparing projPosZ and
    /// morphSliderPos with a fixed table of 21 pairs, one for each step of about 10 on the
    /// eyeball-length slider from -100 to 100.
    /// </summary>
    void Update()
	{

		// Fresh copy of the emission module so the enabled writes below go to the current particle
		// system.
		emdl = retinaExctPart.emission;
        // Two branches give hysteresis: while emission is off only the turn-on tests run, and
        // while it is on only the turn-off tests run, so the state holds until a test in the
        // active branch fires.
        if (retinaExctPart.emission.enabled == false)
        {
            // A pair turns emission on when projPosZ is within lim2 of its Z and the slider is
            // within lim1 of its value; with the slider at 0 and projPosZ at -0.0832 + 0.005, the
            // line for slider 0 fires.
            if (Mathf.Abs(projPosZ - 0.045f) < lim2 && Mathf.Abs(morphSliderPos + 100f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ - 0.0217f) < lim2 && Mathf.Abs(morphSliderPos + 90.6f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ - 0.0072f) < lim2 && Mathf.Abs(morphSliderPos + 80.5f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.0041f) < lim2 && Mathf.Abs(morphSliderPos + 70.6f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.0165f) < lim2 && Mathf.Abs(morphSliderPos + 60.56f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.031f) < lim2 && Mathf.Abs(morphSliderPos + 50.54f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.0331f) < lim2 && Mathf.Abs(morphSliderPos + 40.6f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.045f) < lim2 && Mathf.Abs(morphSliderPos + 30.3f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.0577f) < lim2 && Mathf.Abs(morphSliderPos + 20.6f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.0696f) < lim2 && Mathf.Abs(morphSliderPos + 10.3f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.0832f) < lim2 && Mathf.Abs(morphSliderPos) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.1019f) < lim2 && Mathf.Abs(morphSliderPos - 10.29f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.1188f) < lim2 && Mathf.Abs(morphSliderPos - 20f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.1375f) < lim2 && Mathf.Abs(morphSliderPos - 30.3f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.1536f) < lim2 && Mathf.Abs(morphSliderPos - 40f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.1740f) < lim2 && Mathf.Abs(morphSliderPos - 50.4f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.1893f) < lim2 && Mathf.Abs(morphSliderPos - 60.2f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.2067f) < lim2 && Mathf.Abs(morphSliderPos - 70.0f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.2254f) < lim2 && Mathf.Abs(morphSliderPos - 80.0f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.2395f) < lim2 && Mathf.Abs(morphSliderPos - 90.0f) < lim1) emdl.enabled = true;
            if (Mathf.Abs(projPosZ + 0.2593f) < lim2 && Mathf.Abs(morphSliderPos - 100.0f) < lim1) emdl.enabled = true;
        }
        else
        {
            // Turn-off rule: any pair whose slider value is within lim1 but whose Z is lim2 or
            // more away disables emission.
            if (Mathf.Abs(projPosZ - 0.045f) >=  lim2 && Mathf.Abs(morphSliderPos + 100f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ - 0.0217f) >= lim2 && Mathf.Abs(morphSliderPos + 90.6f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ - 0.0072f) >= lim2 && Mathf.Abs(morphSliderPos + 80.5f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.0041f) >= lim2 && Mathf.Abs(morphSliderPos + 70.6f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.0165f) >= lim2 && Mathf.Abs(morphSliderPos + 60.56f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.031f) >=  lim2 && Mathf.Abs(morphSliderPos + 50.54f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.0331f) >= lim2 && Mathf.Abs(morphSliderPos + 40.6f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.045f) >=  lim2 && Mathf.Abs(morphSliderPos + 30.3f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.0577f) >= lim2 && Mathf.Abs(morphSliderPos + 20.6f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.0696f) >= lim2 && Mathf.Abs(morphSliderPos + 10.3f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.0832f) >= lim2 && Mathf.Abs(morphSliderPos) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.1019f) >= lim2 && Mathf.Abs(morphSliderPos - 10.29f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.1188f) >= lim2 && Mathf.Abs(morphSliderPos - 20f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.1375f) >= lim2 && Mathf.Abs(morphSliderPos - 30.3f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.1536f) >= lim2 && Mathf.Abs(morphSliderPos - 40f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.1740f) >= lim2 && Mathf.Abs(morphSliderPos - 50.4f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.1893f) >= lim2 && Mathf.Abs(morphSliderPos - 60.2f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.2067f) >= lim2 && Mathf.Abs(morphSliderPos - 70.0f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.2254f) >= lim2 && Mathf.Abs(morphSliderPos - 80.0f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.2395f) >= lim2 && Mathf.Abs(morphSliderPos - 90.0f) < lim1) emdl.enabled = false;
            if (Mathf.Abs(projPosZ + 0.2593f) >= lim2 && Mathf.Abs(morphSliderPos - 100.0f) < lim1) emdl.enabled = false;
        }

    }


    /// <summary>
    /// Moves to the next viewpoint in a cycle 0, 1, …, kmrNo-1, 0, updating the published center
    /// and help text before starting the camera move.
    /// </summary>
    void IzbiraKamereInCentra()
    {
        // iz k0 v k1
        if (actCamNo == kmrNo - 1)
        {
            // From the last viewpoint (3 when kmrNo is 4) the move goes from camera 3 to camera 0,
            // and actCamNo is reset only after the coroutine has been started with the old index.
            globalne.centerTrenutni = ctrObj[0];
            globalne.helpVsebTren = helpVsebina[0];
            print(globalne.centerTrenutni + "actCamNoZadnja=" + actCamNo);
            StartCoroutine(Transition(kmrObj[actCamNo], kmrObj[0]));
            actCamNo = 0;
        }
        else
        {
            // Otherwise the index is increased first, so the move runs from camera actCamNo-1 to
            // the new actCamNo; from 1 it becomes 2 with a move from kam1 to kam2.
            actCamNo = actCamNo + 1;
            globalne.centerTrenutni = ctrObj[actCamNo];
            globalne.helpVsebTren = helpVsebina[actCamNo];
            print(globalne.centerTrenutni + "else actCamNo=" + actCamNo);
            StartCoroutine(Transition(kmrObj[actCamNo - 1], kmrObj[actCamNo]));
        }//else    
    }//IzbiraKamereInCentra


    /// <summary>
    /// Interpolates the shared moving camera's position, rotation and field of view from the stored
    /// pose of k1 to that of k2 over transitionDuration. The start is k1's stored pose, not where
    /// the moving camera currently is.
    /// </summary>
    IEnumerator Transition(GameObject k1, GameObject k2)
    {

        float t = 0.0f;
        Vector3 startingPos = k1.transform.position;
        Vector3 targetPos = k2.transform.position;
        Quaternion startingRot = k1.transform.rotation;
        Quaternion targetRot = k2.transform.rotation;


        // The field of view is blended too, so viewpoints with different zoom change smoothly.
        float startingFView = k1.GetComponent<Camera>().fieldOfView;
        float targetFView = k2.GetComponent<Camera>().fieldOfView;

        // Flag read by OnGUI to hide the play button during the move.
        globalne.actCamPotuje = true;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = 1000.0f;
        while (t < 1.0f)
        {
            // Progress scales with time scale; at time scale 1 and 60 fps, t rises by about 0.0067
            // per frame and reaches 1 after about 150 frames. The last step may push t past 1, and
            // the Lerp calls clamp it to 1, so the camera ends exactly at k2.
            t += Time.deltaTime * (Time.timeScale / transitionDuration);

            globalne.kam0Mov.transform.position = Vector3.Lerp(startingPos, targetPos, t);
            globalne.kam0Mov.transform.rotation = Quaternion.Lerp(startingRot, targetRot, t);
            globalne.kam0Mov.GetComponent<Camera>().fieldOfView = Mathf.Lerp(startingFView, targetFView, t);

            // Yielding waits one frame between steps of the loop.
            yield return 0;
        }
        // After the loop the flag is cleared so the play button returns, the far clip is restored,
        // and globalne.pnchZoomPrvi is set true.
        globalne.actCamPotuje = false;
        globalne.kam0Mov.GetComponent<Camera>().farClipPlane = kameraFarClipPlane;
		globalne.pnchZoomPrvi = true;

    }//Transition

/// <summary>
/// Activates the label group of the selected language and deactivates the other, checking each for
/// null; when neither language flag is set, both keep their scene state.
/// </summary>
private void pokaziPravoLegendo()
	{	
        // English is checked first, so if both language flags are set the English labels win,
        // matching the order used for help text in Start.
        if (globalne.anglescina)
        {
            if (objektAnim0EnglgO)
            {
                objektAnim0EnglgO.SetActive(true);
            }
            if (objektAnim0ChnlgO)
            {
                objektAnim0ChnlgO.SetActive(false);
            }
        }
        else if (globalne.kitajscina)
        {
            // With Chinese selected the English group is hidden and the Chinese group shown, so
            // the info button finds the group named objektAnim0Chnlg.
            if (objektAnim0EnglgO)
            {
                objektAnim0EnglgO.SetActive(false);
            }
            if (objektAnim0ChnlgO)
            {
                objektAnim0ChnlgO.SetActive(true);
            }
        }
    }

}//eyeNearFarAdaptMain
