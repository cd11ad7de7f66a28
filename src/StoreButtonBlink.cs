/*
 * Starts the store button's blink once coins reach the current mascot price while prize machine
 * characters remain locked. isBlinking prevents a restart, and nothing here stops the blink. Init
 * must run before Refresh.
 */
using UnityEngine;

public class StoreButtonBlink : MonoBehaviour
{
    [SerializeField]
    private BaseCanvasAnimation animation;

    private NextDrawInfo drawInfo;

    private bool isBlinking = false;

    public void Init()
    {
        drawInfo = new NextDrawInfo();
        Refresh();
    }

    public void Refresh()
    {
        if(drawInfo.GetCurrentMascotPrice() <= PlayerData.Instance.GetCoinsCount() && !isBlinking && !CharactersInfoDB.Instance.AreAllCharactersFromPrizeMachineUnlocked())
        {
            isBlinking = true;
            animation.Init();
            animation.StartAnimation();
        }
    }
}
