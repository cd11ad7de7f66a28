/*
 * Shows exactly one of the two symbols: sfxOn for true, sfxOff for false; Init only draws the
 * starting state.
 */
using UnityEngine;

/// <summary>
/// Component for button with sfx symbol.
/// </summary>
public class SFXButton : MonoBehaviour
{
    #region private members

    [SerializeField]
    private GameObject sfxOn;

    [SerializeField]
    private GameObject sfxOff;

    #endregion

    public void Init(bool sfxState)
    {
        Refresh(sfxState);
    }

    public void Refresh(bool sfxState)
    {
        if (sfxState)
        {
            sfxOn.SetActive(true);
            sfxOff.SetActive(false);
        }
        else
        {
            sfxOn.SetActive(false);
            sfxOff.SetActive(true);
        }
    }
}
