/*
 * Moves a debris chunk each frame while its spark child faces the main camera. On devices that
 * aren't HD-capable, the chunk's smoke trail emits fewer, larger particles.
 */
using UnityEngine;

public class ChunkScript : MonoBehaviour
{
	public float gravityFactor;
	public float forwardFactor;
	public float speedFactor;

    [HideInInspector]
    public Vector3 velocity;
    [HideInInspector]
    public float realLifeTime;

    private Vector3 gravity = Vector3.down;
    private Transform trans;
    private Transform theSparkTrans;

    private Vector3 translationVector;
    private float elapsedTime;

    private void Awake()
    {
        trans = gameObject.transform;
        theSparkTrans = trans.FindChild("theSpark").transform;
        ParticleEmitter theSmokeTrail = trans.FindChild("SmokeTrail").GetComponent<ParticleEmitter>();
        if (!Options.IsHdCapable)
        {
            theSmokeTrail.maxEmission /= 4;
            theSmokeTrail.minSize *= 2;
            theSmokeTrail.maxSize *= 1.5f;
        }
	}

    private void Update()
    {
        theSparkTrans.LookAt(Camera.main.transform.position);
        
        // The forward weight shrinks to zero at realLifeTime and turns negative after it, while
        // the gravity weight grows with elapsed time.
        translationVector = velocity * (realLifeTime - elapsedTime) * forwardFactor + gravity * elapsedTime * gravityFactor;
        // Normalizing makes each frame's step exactly speedFactor long, whatever the mix of
        // forward and gravity.
        trans.Translate( translationVector.normalized * speedFactor );
        // Because this uses unscaled time, the chunk keeps moving even when Time.timeScale is
        // zero.
        elapsedTime += Time.unscaledDeltaTime;
    }
}
