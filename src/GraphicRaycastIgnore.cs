/*
 * Decides UI raycast hits from the attached Image alone: alpha mode accepts alpha above 0.01,
 * otherwise filled mode accepts fillAmount above 0.1, and with neither flag set nothing is hit.
 */
using UnityEngine;
using UnityEngine.UI;

public class GraphicRaycastIgnore : MonoBehaviour, ICanvasRaycastFilter {

    public bool bThresholdAlpha;
    public bool bFilledImage;

    public bool IsRaycastLocationValid()
    {
        if (bThresholdAlpha)
        {
            return GetComponent<Image>() != null && GetComponent<Image>().color.a > 0.01;
        }
        if (bFilledImage)
        {
            return GetComponent<Image>() != null && GetComponent<Image>().fillAmount > 0.1;
        }
        return false;
    }

    /// <summary>
    /// The screen point and camera are ignored, so the whole rect passes or fails together.
    /// </summary>
    public bool IsRaycastLocationValid(Vector2 screenPoint, Camera eventCamera)
    {
        return IsRaycastLocationValid();
    }
}
