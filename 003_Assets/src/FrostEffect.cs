/*
 * A full-screen image effect that stays idle until StartEfect is called. It then blits the camera
 * image through a material built from shaderRGB for five seconds. It feeds that material a noise
 * texture, a brightness from FlashBack scaled by FlashPower, and a power value from PowerColor.
 * Both curves are sampled on elapsed time divided by EndTime, from 0 to 1. Afterward the effect
 * switches itself off.
 */
using UnityEngine;

[AddComponentMenu("Image Effects/FrostEffect")]
public class FrostEffect : MonoBehaviour {
	private bool enableEffect;
	public Texture grainTexture = null;
	public Shader shaderRGB = null;
	public Material m_MaterialRGB = null;
    public AnimationCurve PowerColor;
    public AnimationCurve FlashBack;

    private const float EndTime = 5.0f;

    public float FlashPower = 1.0f;

    private float brightness = 0.0073f;

    private float startTime;

    public void StartEfect(float power)
    {
        // Enabling the component lets Unity call Update and OnRenderImage again.
        enabled = true;
        FlashPower = power;
        startTime = Time.time;
        enableEffect = true;
    }


	protected void Start() 
    {
        // The component starts disabled, so no rendering cost occurs until an effect is triggered.
        enabled = false;

		// Disable if we don't support image effects
		if (!SystemInfo.supportsImageEffects) 
        {
			return;
		}
		if (shaderRGB == null) 
        {
            Debug.Log("Noise shaders are not set up! Disabling noise effect.");
		} 
		else 
        {
		}
	}
	
    protected Material material
    {
        // The material is created on first use, and HideAndDontSave keeps it out of the scene and
        // its saving.
        get
        {
            if (m_MaterialRGB == null)
            {
                m_MaterialRGB = new Material(shaderRGB);
                m_MaterialRGB.hideFlags = HideFlags.HideAndDontSave;
            }
            return m_MaterialRGB;
        }
    } 

    public void Update()
    {
        if (!enableEffect)
            return;

        // At 2.5 seconds the curve input is 0.5; if FlashBack gives 0.4 and FlashPower is 2,
        // brightness is 1.8.
        brightness = 1+FlashBack.Evaluate((Time.time - startTime) / EndTime)*FlashPower;
        // Both the flag and the component are turned off, so Update and OnRenderImage stop until
        // the next StartEfect.
        if ((Time.time - startTime) > EndTime)
        {
            enableEffect = false;
            enabled = false;
        }
    }

    void SanitizeParameters() 
    {
    }
    
    public void OnRenderImage(RenderTexture source, RenderTexture destination) 
    {
        if (!enableEffect)
            return;
		    SanitizeParameters();


        material.SetTexture("_NoiseTex", grainTexture);
        material.SetFloat("_BrightnessAmount", brightness);
        material.SetFloat("_PowerAmount", PowerColor.Evaluate((Time.time - startTime) / EndTime));

        Graphics.Blit(source, destination, material);
    }
}
