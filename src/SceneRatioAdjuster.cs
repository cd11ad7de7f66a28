using UnityEngine;
using UnityEngine.UI;

public class SceneRatioAdjuster : MonoBehaviour
{
    [SerializeField]
    private CanvasScaler canvasScaler;

    /// <summary>
    /// A screen wider than the reference resolution fits its height, a narrower one its width.
    /// </summary>
    public void Init()
    {
        float screenRatio = (float)Screen.width / Screen.height;
        float referenceRatio = canvasScaler.referenceResolution.x / canvasScaler.referenceResolution.y;
        canvasScaler.matchWidthOrHeight = screenRatio > referenceRatio ? 1.0f : 0.0f;
    }
}
