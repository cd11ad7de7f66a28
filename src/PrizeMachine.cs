/*
 * Runs one paid draw. StartPrizeMachine takes the coins and picks a locked prize, Draw shows it,
 * and after a fixed wait the callback given to Init receives it.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class PrizeMachine : MonoBehaviour
{
    private const float DRAW_DURATION = 3.0f;

    [SerializeField]
    private PlayerCharacterSkin characterSkin;

    private Action<CharacterType> onEnded;

    public void Init(Action<CharacterType> onEnded)
    {
        this.onEnded = onEnded;
    }

    /// <summary>
    /// Pays the current price, then draws one of the prize machine characters still locked.
    /// </summary>
    public void StartPrizeMachine()
    {
        // The price is computed before anything is unlocked, so with one prize character already
        // won, 300 is spent.
        PlayerData.Instance.SpendCoins(new NextDrawInfo().GetCurrentMascotPrice());

        CharacterType prize = CharactersInfoDB.Instance.GetCharactersFromPrizeMachine()
            .Where(x => !PlayerData.Instance.IsCharacterUnlocked(x))
            .ToArray()
            .RandomElement();

        StartCoroutine(Draw(prize));
    }

    private IEnumerator Draw(CharacterType prize)
    {
        characterSkin.Init(prize);
        characterSkin.SkeletonAnimation.AnimationState.SetAnimation(0, "draw", false);

        // Three seconds of scaled game time; the prize is not unlocked here, only passed to
        // onEnded.
        yield return new WaitForSeconds(DRAW_DURATION);

        onEnded(prize);
    }
}
