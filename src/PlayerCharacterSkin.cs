/*
 * Sets a character's skeleton skin and colours each part's slot from the saved palette indices.
 */
using System;
using Spine.Unity;
using UnityEngine;

public class PlayerCharacterSkin : MonoBehaviour
{
    [SerializeField]
    private SkeletonAnimation skeletonAnimation;

    /// <summary>
    /// Lion, the enum's first value, until Init runs.
    /// </summary>
    private CharacterType character;

    public SkeletonAnimation SkeletonAnimation
    {
        get
        {
            return skeletonAnimation;
        }
    }

    public void Init(CharacterType character)
    {
        this.character = character;
        // The skin name comes from CharacterSkinsInfoDB, for example tiger for Tiger.
        skeletonAnimation.Skeleton.SetSkin(CharacterSkinsInfoDB.Instance.GetSkinInfo(character).SkinName);
        Refresh();
    }

    /// <summary>
    /// Each part's slot takes the part's saved colour.
    /// </summary>
    public void Refresh()
    {
        foreach (CharacterColors part in Enum.GetValues(typeof(CharacterColors)))
        {
            // Each part's enum name is used as the slot name, for example the slot Wear1Color.
            skeletonAnimation.Skeleton.SetSlotColor(part.ToString(), CharacterColorsDB.Instance.GetCurrentColor(character, part));
        }
    }
}
