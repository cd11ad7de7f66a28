/*
 * Shows the prize machine's next draw button and progress bar at the price from NextDrawInfo. Once
 * the caller reports all characters unlocked, it hides both and shows allCharactersUnlockedSkin
 * instead. Init creates drawInfo, so it must run before Refresh. Refresh re-reads the price on
 * each call, letting the bar follow coin changes.
 */
using UnityEngine;

public class StoreNextDrawController : MonoBehaviour
{
    [SerializeField]
    private NextDrawProgressbar progressbar;

    [SerializeField]
    private NextDrawButton button;

    [SerializeField]
    private GameObject allCharactersUnlockedSkin;

    [SerializeField]
    private BaseCanvasAnimation animation;

    private NextDrawInfo drawInfo;

    public void Init(System.Action onPrizeMachineButtonClick, bool areAllCharactersUnlocked)
    {
        animation.StartAnimation();

        drawInfo = new NextDrawInfo();

        if (!areAllCharactersUnlocked)
        {
            int currentMascotPrice = drawInfo.GetCurrentMascotPrice();
            button.Init(currentMascotPrice, onPrizeMachineButtonClick);
            progressbar.Init(currentMascotPrice);
        }
        else
        {
            BlockNextDraw();
        }
    }

    public void Refresh(bool areAllCharactersUnlocked)
    {
        if (!areAllCharactersUnlocked)
        {
            int currentMascotPrice = drawInfo.GetCurrentMascotPrice();
            button.Refresh(currentMascotPrice);
            progressbar.Refresh(currentMascotPrice);
        }
        else
        {
            BlockNextDraw();
        }
    }

    private void BlockNextDraw()
    {
        button.Hide();
        progressbar.Hide();
        allCharactersUnlockedSkin.SetActive(true);
    }
}
