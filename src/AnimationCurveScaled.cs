/*
 * Pairs a curve with a factor; Evaluate returns the curve's value times that factor.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimationCurveScaled
{
    public AnimationCurve curve;

    public float scale = 1.0f;

    public float Evaluate(float time)
    {
        return curve.Evaluate(time) * scale;
    }
}
