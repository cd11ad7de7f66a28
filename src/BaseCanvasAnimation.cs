/*
 * Plays a scale animation as a phase from 0 to 1. Init records the base scale, Restart rewinds it,
 * and StartAnimation lets Update advance it each frame.
 */
using UnityEngine;

/// <summary>
/// Scales the object from its starting scale along a curve over a duration, once or looping.
/// </summary>
public class BaseCanvasAnimation : MonoBehaviour
{
    [SerializeField]
    private AnimationCurve scaleCurve = new AnimationCurve(new Keyframe(0.0f, 0.0f), new Keyframe(1.0f, 1.0f));

    [SerializeField]
    private float duration = 0.3f;

    [SerializeField]
    private bool loop;

    private Vector3 startScale;

    private float phase;

    private bool isPlaying;

    public void Init()
    {
        // This must run before the first Restart or Update; until then the base scale is zero, so
        // any applied frame shrinks the object to nothing.
        startScale = transform.localScale;
    }

    public void Restart(bool showFirstFrame)
    {
        phase = 0.0f;
        isPlaying = false;

        if (showFirstFrame)
        {
            ApplyPhase();
        }
    }

    public void StartAnimation()
    {
        isPlaying = true;
    }

    private void Update()
    {
        if (!isPlaying)
        {
            return;
        }

        // With the default 0.3 second duration, a 1/30 second frame adds about 0.111.
        phase += Time.deltaTime / duration;

        if (phase >= 1.0f)
        {
            // A loop wraps the overshoot, so 1.05 becomes 0.05; a single run clamps to 1, shows
            // the last frame and stops.
            phase = loop ? phase % 1.0f : 1.0f;
            isPlaying = loop;
        }

        ApplyPhase();
    }

    private void ApplyPhase()
    {
        transform.localScale = startScale * scaleCurve.Evaluate(phase);
    }
}
