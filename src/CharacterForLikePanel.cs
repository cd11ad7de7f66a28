/*
 * Panel for the character granted by liking a page. A click opens an app link, and falls back to a
 * web link if the app has not paused within one second. The character is unlocked on the next
 * resume after the click. Reward unlocks the character named by GetCharacterForLike, plays the
 * unlock sound and refreshes the scroll given to Init, so Init must run before any click.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class CharacterForLikePanel : MonoBehaviour
{
    [SerializeField]
    private BaseCanvasAnimation animation;

    private RefreshableScroll scroll;

    private Coroutine fbCoroutine;

    private bool leftApp = false;

    private bool wasClicked = false;

    public void Init(RefreshableScroll scroll)
    {
        this.scroll = scroll;
    }

    public void OnLikeButtonClick()
    {
        wasClicked = true;
        LikeFacebook();
    }

    public void Show()
    {
        gameObject.SetActive(true);
        animation.Restart(true);
        animation.StartAnimation();
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    private void LikeFacebook()
    {
        // Stopping an earlier attempt keeps a single one-second check running, so two quick clicks
        // cannot leave two coroutines resetting and reading leftApp.
        if (fbCoroutine != null)
        {
            StopCoroutine(fbCoroutine);
        }
        
        fbCoroutine = StartCoroutine(OpenFacebookPage());
    }

    private void Reward()
    {
        PlayerData.Instance.Unlock(CharactersInfoDB.Instance.GetCharacterForLike());
        Singleton<SoundManager>.Instance.PlayMascotUnlocked();
        // Refresh re-sends the current selection, so the store re-checks the now unlocked
        // character and swaps its panels.
        scroll.Refresh();
    }

    private IEnumerator OpenFacebookPage()
    {
        // Cleared first so only a pause that follows this link counts.
        leftApp = false;
        Application.OpenURL("fb://page/000000000000000");
        yield return new WaitForSeconds(1.0f);

        if (leftApp)
        {
            leftApp = false;
        }
        else
        {
            Application.OpenURL("https://www.facebook.com/examplegamepage");
        }

        fbCoroutine = null;
    }

    /// <summary>
    /// Any pause or resume sets leftApp. With the false argument the reward is given once for each
    /// click.
    /// </summary>
    private void OnApplicationPause(bool isPaused)
    {
        leftApp = true;

        if (!isPaused)
        {
            if(wasClicked)
            {
                wasClicked = false;
                Reward();
            }
        }
    }
}
