/*
 * Cycles the material texture of this object's Uni2DSprite through frameTextures, advancing one
 * frame for each frameTime seconds of elapsed time and wrapping back to the first.
 */
using UnityEngine;

public class AnimatedSprite : MonoBehaviour
{
    private Uni2DSprite sprite;
    private float timer;
    private int currentFrame;

    public float frameTime = 0.2f;
    public Texture2D[] frameTextures = new Texture2D[0];

    private void Start()
    {
        sprite = GetComponent<Uni2DSprite>();
    }

    private void Update()
    {
        timer += Time.deltaTime;

        // Loops to catch up after long frames: with frameTime 0.2 and deltaTime 0.5, it skips
        // ahead two frames and carries 0.1 into the next update.
        while (timer >= frameTime)
        {
            currentFrame = (currentFrame + 1) % frameTextures.Length;
            timer -= frameTime;
        }

        sprite.spriteQuadMaterial.mainTexture = frameTextures[currentFrame];
    }
}
