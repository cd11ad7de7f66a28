/*
 * Loops a star's uniform scale, relative to its starting x scale, and its z rotation along two
 * curves driven by one shared phase.
 */
using UnityEngine;

public class ShiningStarEffect : MonoBehaviour
{
    [SerializeField]
    private AnimationCurveScaled scaleCurve;

    [SerializeField]
    private AnimationCurveScaled rotationCurve;

    [SerializeField]
    private float animSpeed = 1.0f;

    [SerializeField]
    private float spanBetween = 1.0f;

    [SerializeField]
    private float delay;

    private float startScale = 1.0f;

    private float phase;

    private void Awake()
    {
        startScale = transform.localScale.x;

        // Starting at -delay, the phase takes delay/animSpeed seconds to reach 0.
        phase = -delay;
    }

    private void Update()
    {
        phase += Time.deltaTime * animSpeed;

        if (phase > 1.0f)
        {
            // Wraps to just above -spanBetween, e.g. 1.02 becomes -0.98 with spanBetween 1, so
            // each cycle spans 1 + spanBetween phase units.
            phase -= (1.0f + spanBetween);
        }

        transform.localScale = Vector3.one * startScale * scaleCurve.Evaluate(phase);

        float rotation = rotationCurve.Evaluate(phase);
        transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, rotation));
    }
}
