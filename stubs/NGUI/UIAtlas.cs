// Stand-in for the NGUI interface kit: UIAtlas, a set of sprites on one texture and its material.
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	public Material spriteMaterial;

	public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }
}
