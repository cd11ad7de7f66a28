/*
 * One character view in the store scroll. Init stores the type, sets up the skin model, loops its
 * idle1 animation on track 0, and shows both shadows only for unlocked characters.
 * ReflectorsManager later switches the same shadows along with the lights.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StoreCharacter : MonoBehaviour
{
    [SerializeField]
    private PlayerCharacterSkin characterModel;

    [SerializeField]
    private GameObject leftShadow;

    [SerializeField]
    private GameObject rightShadow;

    /// <summary>
    /// Character type.
    /// </summary>
    public CharacterType Type
    {
        get;
        private set;
    }

    public void Init(CharacterType character)
    {
        Type = character;
        characterModel.Init(character);
        characterModel.SkeletonAnimation.AnimationState.SetAnimation(0, "idle1", true);

        if (PlayerData.Instance.IsCharacterUnlocked(character))
        {
            SetLeftShadowState(true);
            SetRightShadowState(true);
        }
        else
        {
            SetLeftShadowState(false);
            SetRightShadowState(false);
        }
    }

    public void SetLeftShadowState(bool state)
    {
        leftShadow.SetActive(state);
    }

    public void SetRightShadowState(bool state)
    {
        rightShadow.SetActive(state);
    }
}
