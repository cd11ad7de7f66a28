/*
 * Runs the horizontal character carousel in the store. It keeps the store order from
 * CharactersInfoDB and a few StoreCharacter views under holder. Next and Previous spawn the
 * neighbour 1.3 reference widths away and slide holder the other way along changeCharacterCurve
 * over scrollDuration. Halfway through a slide the selection changes and onCharacterChanged fires,
 * and when the slide ends the other views are destroyed. At either end of the order a click makes
 * a brief bounce instead, leaving the selection as it was. Init must run before the navigation and
 * refresh calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;
using UnityEngine.UI;

public class CharactersScroll : MonoBehaviour, ISelectedCharacter, RefreshableScroll, ScrollNavigation
{
    [SerializeField]
    private CanvasScaler canvasScaler;

    [SerializeField]
    private Transform holder;

    [SerializeField]
    private StoreCharacter characterPrefab;

    [SerializeField]
    private float scrollDuration;

    [SerializeField]
    private AnimationCurve changeCharacterCurve;

    [SerializeField]
    private ScrollButtons buttons;

    /// <summary>
    /// Kolejność występowania bohaterów w scrollu.
    /// </summary>
    private List<CharacterType> scrollOrder;

    /// <summary>
    /// Views instantiated under holder, kept in left-to-right order; after each finished slide only
    /// the selected one remains.
    /// </summary>
    private List<StoreCharacter> visualCharacters;

    /// <summary>
    /// Target of the running or last slide, so a click during a slide extends from where holder was
    /// heading, not from where it is now.
    /// </summary>
    private Vector3 scrollDestPosition;

    /// <summary>
    /// Drives every index lookup and moves on each click, before the slide ends, so quick repeated
    /// clicks step further along scrollOrder.
    /// </summary>
    private CharacterType destinationCharacterType;

    /// <summary>
    /// View that becomes the selection at the slide's midpoint.
    /// </summary>
    private StoreCharacter destinationVisualCharacter;

    private Coroutine scrollCoroutine;

    private Action<StoreCharacter> onCharacterChanged;

    public CharacterType SelectedCharacterType
    {
        get;
        private set;
    }

    public StoreCharacter SelectedCharacterVisual
    {
        get;
        private set;
    }

    /// <summary>
    /// Points along +x at 1.3 times the reference width, e.g. 1404 for a width of 1080. It places
    /// next views to the right and moves holder right when going back.
    /// </summary>
    private Vector3 LeftScrollDistance
    {
        get
        {
            return (Vector3.right * canvasScaler.referenceResolution.x) * 1.3f;
        }
    }

    private Vector3 RightScrollDistance
    {
        get
        {
            return (Vector3.left * canvasScaler.referenceResolution.x) * 1.3f;
        }
    }

    /// <summary>
    /// Order matters: the callback and the list must exist before ShowCharacter, which uses both,
    /// and the buttons come last since they query the current index.
    /// </summary>
    public void Init(CharacterType currentSelectedCharacter, Action<StoreCharacter> onCharacterChanged)
    {
        this.onCharacterChanged = onCharacterChanged;

        visualCharacters = new List<StoreCharacter>();
        scrollOrder = CharactersInfoDB.Instance.GetCharactersOrderInStore();

        ShowCharacter(currentSelectedCharacter);

        buttons.Init(this);
    }

    /// <summary>
    /// Sends the current selection again so the listener re-evaluates it, for example after an
    /// unlock.
    /// </summary>
    void RefreshableScroll.Refresh()
    {
        onCharacterChanged(SelectedCharacterVisual);
    }

    void ScrollNavigation.Next()
    {
        if(!IsLastCharacter())
        {
            // Reuses the next view if it still exists from a running slide, otherwise spawns it
            // right of the last view; holder then moves left to bring it in.
            StoreCharacter nextCharacter = AddCharacterAsNext(scrollOrder[GetCurrentCharacterIndex() + 1]);

            destinationCharacterType = nextCharacter.Type;
            ScrollDistance(RightScrollDistance, nextCharacter);
        }
        else
        {
            // scroll there and back
            StartCoroutine(ScrollThereAndBackCor(RightScrollDistance, LeftScrollDistance, destinationVisualCharacter));
        }
    }

    void ScrollNavigation.Previous()
    {
        if (!IsFirstCharacter())
        {
            StoreCharacter previousCharacter = AddCharacterAsPrevious(scrollOrder[GetCurrentCharacterIndex() - 1]);

            destinationCharacterType = previousCharacter.Type;
            ScrollDistance(LeftScrollDistance, previousCharacter);
        }
        else
        {
            // scroll there and back
            StartCoroutine(ScrollThereAndBackCor(LeftScrollDistance, RightScrollDistance, destinationVisualCharacter));
        }
    }

    public bool IsLastCharacter()
    {
        return GetCurrentCharacterIndex() == scrollOrder.Count - 1;
    }

    public bool IsFirstCharacter()
    {
        return GetCurrentCharacterIndex() == 0;
    }

    private IEnumerator ScrollThereAndBackCor(Vector3 there, Vector3 back, StoreCharacter toCharacter)
    {
        destinationVisualCharacter = toCharacter;

        // scroll there
        ScrollDistance(there, toCharacter);

        // The outward slide starts, then the second call retargets to scrollDestPosition plus
        // back. That is the starting position since both offsets cancel, e.g. -1404 then +1404.
        yield return new WaitForSeconds(0.01f);

        // scroll back
        ScrollDistance(back, null);
    }

    private void ScrollDistance(Vector3 distance, StoreCharacter toCharacter)
    {
        if(toCharacter != null)
        {
            destinationVisualCharacter = toCharacter;
        }

        // A running slide is stopped and replaced by one toward the old target plus distance.
        // Example: holder at -700 heading to -1404, and another -1404 makes the target -2808 and
        // the new distance -2108.
        if (scrollCoroutine == null)
        {
            scrollCoroutine = StartCoroutine(Scroll(distance));
        }
        else
        {
            StopCoroutine(scrollCoroutine);
            scrollCoroutine = StartCoroutine(Scroll((scrollDestPosition + distance) - holder.transform.localPosition));
        }
    }

    private IEnumerator Scroll(Vector3 distance)
    {
        float phase = 0.0f;
        bool wasEventTriggered = false;
        Vector3 scrollStartPostion = holder.transform.localPosition;
        scrollDestPosition = scrollStartPostion + distance;

        while (phase < 1.0f)
        {
            // Phase grows by frame time over scrollDuration, e.g. 0.5 s at 60 fps takes about 30
            // frames. A zero duration makes the step infinite, clamped to 1, so the slide ends in
            // one frame.
            phase = Mathf.Clamp01(phase + (Time.deltaTime / scrollDuration));

            holder.transform.localPosition = Vector3.Lerp(scrollStartPostion, scrollDestPosition, changeCharacterCurve.Evaluate(phase));

            // Selection and callback switch once, at the halfway point, so the store panels change
            // mid-slide.
            if(phase > 0.5f && !wasEventTriggered)
            {
                wasEventTriggered = true;
                SelectedCharacterType = destinationVisualCharacter.Type;
                SelectedCharacterVisual = destinationVisualCharacter;
                onCharacterChanged(destinationVisualCharacter);
            }

            yield return 0;
        }

        Clear(SelectedCharacterType);
    }

    private int GetCurrentCharacterIndex()
    {
        // Returns -1 if destinationCharacterType is not in the order, which ShowCharacter avoids
        // by falling back to Lion.
        return scrollOrder.FindIndex(x => x == destinationCharacterType);
    }

    private void ShowCharacter(CharacterType character)
    {
        SelectedCharacterType = character;

        if(!scrollOrder.Contains(SelectedCharacterType))
        {
            SelectedCharacterType = CharacterType.Lion;
        }

        // Old views are removed so this character becomes the only view; with the list empty it is
        // not offset and stays at holder's origin.
        if(visualCharacters.Count > 0)
        {
            Clear();
        }

        StoreCharacter visualCharacter = AddCharacterAsNext(SelectedCharacterType);
        SelectedCharacterVisual = visualCharacter;
        destinationCharacterType = SelectedCharacterType;
        destinationVisualCharacter = visualCharacter;

        onCharacterChanged(visualCharacter);
    }

    private StoreCharacter AddCharacterAsNext(CharacterType character)
    {
        StoreCharacter charInList = visualCharacters.FirstOrDefault(x => x.Type == character);

        if(charInList == null)
        {
            charInList = CreateNewCharacter(character);
            visualCharacters.Add(charInList);

            if (visualCharacters.Count > 1)
            {
                // Placed one LeftScrollDistance right of the current last view, keeping the list
                // in left-to-right order.
                charInList.transform.localPosition = visualCharacters[visualCharacters.Count - 2].transform.localPosition + LeftScrollDistance;
            }
        }

        return charInList;
    }

    private StoreCharacter AddCharacterAsPrevious(CharacterType character)
    {
        StoreCharacter charInList = visualCharacters.FirstOrDefault(x => x.Type == character);

        if (charInList == null)
        {
            charInList = CreateNewCharacter(character);
            visualCharacters.Insert(0, charInList);

            if (visualCharacters.Count > 1)
            {
                charInList.transform.localPosition = visualCharacters[1].transform.localPosition + RightScrollDistance;
            }
        }

        return charInList;
    }

    private StoreCharacter CreateNewCharacter(CharacterType character)
    {
        StoreCharacter characterToAdd = Instantiate(characterPrefab.gameObject, holder).GetComponent<StoreCharacter>();
        characterToAdd.Init(character);
        characterToAdd.transform.localPosition = Vector3.zero;
        characterToAdd.transform.localPosition = characterToAdd.transform.localPosition.ChangeZ(60.0f);
        characterToAdd.transform.localScale = Vector3.one;
        return characterToAdd;
    }

    private void Clear()
    {
        foreach (var visualCharacter in visualCharacters)
        {
            Destroy(visualCharacter.gameObject);
        }

        visualCharacters.Clear();
    }

    private void Clear(CharacterType exluding)
    {
        StoreCharacter exludingCharacter = null;

        foreach (var visualCharacter in visualCharacters)
        {
            if(visualCharacter.Type != exluding)
            {
                Destroy(visualCharacter.gameObject);
            }
            else
            {
                exludingCharacter = visualCharacter;
            }
        }

        visualCharacters.Clear();
        visualCharacters.Add(exludingCharacter);
    }
}
