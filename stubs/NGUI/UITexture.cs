// Stand-in for the NGUI interface kit: UITexture, a widget that shows a whole texture.
using UnityEngine;

public class UITexture : UIWidget
{
	Material mMaterial;

	public Texture mainTexture;

	// The widget's material; the prefab gives each one its own, so one is made when first asked for.
	public Material material
	{
		get
		{
			if (mMaterial == null) mMaterial = new Material(Shader.Find("Unlit/Transparent Colored"));
			return mMaterial;
		}
		set { mMaterial = value; }
	}
}
