// Stand-in for the Uni2D asset's sprite component: only the quad material that AnimatedSprite textures.
using UnityEngine;

public class Uni2DSprite : MonoBehaviour
{
	public Material spriteQuadMaterial = new Material();
}
