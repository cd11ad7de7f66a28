/*
 * Next and previous buttons for a ScrollNavigation set by Init. A click moves the scroll, shows
 * each button's inactive skin when the scroll sits at that end, and plays the swipe sound. The
 * arrow keys move the scroll too, without the skin refresh or sound.
 */
using UnityEngine;
using UnityEngine.Events;

public class ScrollButtons : MonoBehaviour
{
    [SerializeField]
    private GameObject nextActiveSkin;

    [SerializeField]
    private GameObject nextInactiveSkin;

    [SerializeField]
    private GameObject previousActiveSkin;

    [SerializeField]
    private GameObject previousInactiveSkin;

    private ScrollNavigation scroll;

    public void Init(ScrollNavigation scroll)
    {
        this.scroll = scroll;

        RefreshVisualButtons();
    }

    public void OnNextButtonClick()
    {
        scroll.Next();
        // Refreshed right after moving: IsLastCharacter reads the destination, which Next updates
        // at once, so the skins match the target before the slide ends.
        RefreshVisualButtons();
        Singleton<SoundManager>.Instance.PlayMenuSwipeMascot();
    }

    public void OnPreviousButtonClick()
    {
        scroll.Previous();
        RefreshVisualButtons();
        Singleton<SoundManager>.Instance.PlayMenuSwipeMascot();
    }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            scroll.Previous();
        }
        else if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            scroll.Next();
        }
    }

    private void RefreshVisualButtons()
    {
        RefreshButton(nextActiveSkin, nextInactiveSkin, scroll.IsLastCharacter());
        RefreshButton(previousActiveSkin, previousInactiveSkin, scroll.IsFirstCharacter());
    }

    private void RefreshButton(GameObject activeSkin, GameObject inactiveSkin, bool state)
    {
        if(!state)
        {
            activeSkin.SetActive(true);
            inactiveSkin.SetActive(false);
        }
        else
        {
            activeSkin.SetActive(false);
            inactiveSkin.SetActive(true);
        }
    }
}
