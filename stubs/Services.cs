// Plain stand-ins for what the engine's plug-ins provide; none of them is rebuilt here.
using UnityEngine;

/// <summary>The ad service's banner: remembers only whether the banner is hidden.</summary>
public static class AdMobAndroid
{
	public static bool bannerHidden;
	public static void hideBanner(bool hide) { bannerHidden = hide; }
}

// The renderer's image effects (Standard Assets): plain scripts whose enabled MatrixModeFX switches.
public class Vignetting : MonoBehaviour { }
public class ColorCorrectionCurves : MonoBehaviour { }
public class Fisheye : MonoBehaviour { }
public class Bloom : MonoBehaviour { }
