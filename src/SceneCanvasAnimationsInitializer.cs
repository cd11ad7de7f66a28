/*
 * Records, as the base scale, the current scale of each BaseCanvasAnimation on this object or
 * below it, and includes inactive ones only when asked.
 */
using UnityEngine;

public class SceneCanvasAnimationsInitializer : MonoBehaviour
{
    public void Init(bool includeInactive)
    {
        foreach (BaseCanvasAnimation animation in GetComponentsInChildren<BaseCanvasAnimation>(includeInactive))
        {
            animation.Init();
        }
    }
}
