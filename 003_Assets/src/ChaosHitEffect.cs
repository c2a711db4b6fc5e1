/*
 * Animates named vector properties on this renderer's own material instance. Each entry lerps from
 * the value read in Awake toward its target along its curve over MaxTime seconds. Awake parks
 * every entry at its end state, and Hit() restarts them all together.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

 [Serializable]
public class ChaosHitEffectAnimation
{
    public float Time;
    public float MaxTime;
    public string VectorName;
    public Vector4 StartAnimation;
    public Vector4 TargetAnimation;

    public AnimationCurve Curve;
}

public class ChaosHitEffect : MonoBehaviour
{
    public List<ChaosHitEffectAnimation> Animations;

    private Material material;

    public float currentTime;

    private ChaosHitEffectAnimation currentAnimation;

    void Awake()
    {
        this.material = renderer.material;

        for (int i = 0; i < Animations.Count; i++)
        {
            // The start value is read from the material, so any StartAnimation set in the
            // inspector is overwritten.
            Animations[i].StartAnimation = material.GetVector(Animations[i].VectorName);
        }

        ResetHit();
    }

    private void ResetHit()
    {
        for (int i = 0; i < Animations.Count; i++)
        {
            // Time equal to MaxTime makes the curve input 1, so the material holds the curve's end
            // value until Hit().
            Animations[i].Time = Animations[i].MaxTime;
        }   
    }


    void Update()
    {

        for (int i = 0; i < Animations.Count; i++)
        {
            currentAnimation = Animations[i];

            // With MaxTime 0.5 and Time 0.25, the curve is sampled at 0.5. Its result picks the
            // blend between start and target.
            material.SetVector(currentAnimation.VectorName, Vector4.Lerp(currentAnimation.StartAnimation, currentAnimation.TargetAnimation, currentAnimation.Curve.Evaluate(currentAnimation.Time / currentAnimation.MaxTime)));

            currentAnimation.Time += Time.deltaTime;
        }

        currentTime += Time.deltaTime;
    }

    public void Hit()
    {
        for (int i = 0; i < Animations.Count; i++)
        {
            Animations[i].Time = 0;
        }
    }
}
