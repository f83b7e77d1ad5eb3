/*
 * Finds a named GUITexture and resizes its pixel inset to scale with screen width against a
 * 1280-pixel reference, keeping its aspect ratio. The helpers pass intermediate ratios through
 * static fields, so they must run in the order FindAndFit calls them.
 */
using UnityEngine;
public class GUIUtils : MonoBehaviour
{
    private static float zval;
    private static float xval;
    private static float xdashval;
    private static float ydashval;
    public static float buttonwidth;
    public static float buttonheight;
    public static float pageres;
    public static float minscreen;
    public GUIUtils()
    {

    }
    private static void xfun(float buttonwidth, float buttonheight)
    {
        xval = (buttonwidth / buttonheight);
    }
    private static void xdashfun(float buttonwidth, float pageres, float minscreen)
    {
        xdashval = (buttonwidth * minscreen) / pageres;
    }
    private static void ydashfun(float minscreen, float xdashval)
    {
        ydashval = (minscreen / xdashval);
    }
    private static void zfun()
    {
        zval = (xval * ydashval);
    }
    public static GUITexture FindAndFit(string buttonName)
    {

        float pageres = 1280f;
        float minscreen = 480f;
        GUITexture button = GameObject.Find(buttonName).guiTexture;
        float buttonwidth = button.pixelInset.width;
        float buttonheight = button.pixelInset.height;
        xfun(buttonwidth, buttonheight);
        xdashfun(buttonwidth, pageres, minscreen);
        // Together these make ydashval equal 1280 / width and zval equal 1280 / height.
        ydashfun(minscreen, xdashval);
        zfun();
        // Example: a 200x100 inset on a 640-wide screen becomes 100x50 at the origin.
        button.pixelInset = new Rect(0, 0, Screen.width / ydashval, Screen.width / zval);
        return button;
    }
}
