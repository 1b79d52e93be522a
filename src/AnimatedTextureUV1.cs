/*
 * Animates a sprite sheet by shifting and scaling this object's main texture each frame, picking
 * the tile from game time.
 */
using System;
using UnityEngine;

[Serializable]
public class AnimatedTextureUV1 : MonoBehaviour
{
    public int uvAnimationTileX;
    public int uvAnimationTileY;
    public float framesPerSecond;

    public AnimatedTextureUV1()
    {
        uvAnimationTileX = 24;
        uvAnimationTileY = 1;
        framesPerSecond = 10.0f;
    }
    
    public virtual void  Update ()
    {
        // With the defaults at Time.time 3.7, index is 37, which wraps to tile 13 of 24, so offset
        // x is 13/24.
        int index = (int)(Time.time * framesPerSecond);
        index = index % (uvAnimationTileX * uvAnimationTileY);

        Vector2 size = new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
        int uIndex = index % uvAnimationTileX;
        int vIndex = index / uvAnimationTileX;
        // Tiles are read from the top row down, because V grows upward.
        Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
        renderer.material.SetTextureOffset ("_MainTex", offset);
        renderer.material.SetTextureScale  ("_MainTex", size);
    }
    
    public virtual void  Main (){}
}
