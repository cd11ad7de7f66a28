using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loads the scenes and sets each one going; kept across scene loads.
/// </summary>
public class SceneDirector : MonoBehaviour, IStoreSceneDirector, IPrizeMachineSceneDirector
{
    private void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        BackToMainScene();
    }

    /// <summary>
    /// The store button refreshes after an offer click, since the coins may have changed.
    /// </summary>
    public void BackToMainScene()
    {
        SceneManager.LoadScene("Main");

        StoreButtonBlink storeButton = FindObjectOfType<StoreButtonBlink>();
        storeButton.Init();
        FindObjectOfType<RightOfferInMainScene>().Init(storeButton.Refresh, null);
        FindObjectOfType<SFXButton>().Init(Singleton<SoundManager>.Instance.IsSfxOn);
    }

    public void OpenStore()
    {
        SceneManager.LoadScene("Store");
        FindObjectOfType<StoreController>().Init(this);
    }

    public void OpenPrizeMachine()
    {
        SceneManager.LoadScene("PrizeMachine");
        FindObjectOfType<PrizeMachineController>().Init(this);
    }

    public void BackToStore()
    {
        OpenStore();
    }
}
