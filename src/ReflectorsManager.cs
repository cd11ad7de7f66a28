/*
 * Switches the store spotlights together with the given character's two shadows. isOn starts true
 * and tracks the last state, so the on and off sounds play only on a real change and the first
 * TurnOn is silent.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Component for turning on and off spotlights in the store.
/// </summary>
public class ReflectorsManager : MonoBehaviour
{
    #region private members

    [SerializeField]
    private GameObject[] lights;

    private bool isOn = true;

    #endregion

    public void TurnOn(StoreCharacter newCharacter)
    {
        newCharacter.SetLeftShadowState(true);
        newCharacter.SetRightShadowState(true);

        if(!isOn)
        {
            Singleton<SoundManager>.Instance.PlayStoreLightsOn();
        }

        lights.ToList().ForEach(x => {
            x.SetActive(true);
        });

        isOn = true;
    }

    public void TurnOff(StoreCharacter newCharacter)
    {
        newCharacter.SetLeftShadowState(false);
        newCharacter.SetRightShadowState(false);

        lights.ToList().ForEach(x => {
            x.SetActive(false);
        });

        if(isOn)
        {
            Singleton<SoundManager>.Instance.PlayStoreLightsOff();
        }

        isOn = false;
    }
}
