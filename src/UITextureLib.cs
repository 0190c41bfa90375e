/*
 * Bakes an atlas's sprite material into a readable Texture2D and caches it by atlas name, so
 * atlases sharing a name share one entry.
 */
using System.Collections.Generic;
using UnityEngine;

public class UITextureLib
{
	public static Dictionary<string, Texture2D> textureDic = new Dictionary<string, Texture2D>();

	public static Texture2D GetTextureByAtlas(UIAtlas atlas)
	{
		if (textureDic.ContainsKey(atlas.name))
		{
			return textureDic[atlas.name];
		}
		//create texture
		Texture2D tx = atlas.spriteMaterial.mainTexture as Texture2D;
		RenderTexture rt = new RenderTexture(tx.width, tx.height, -10);
		Graphics.Blit(tx, rt, atlas.spriteMaterial);
		Texture2D newTexture = new Texture2D(rt.width, rt.height);
		// ReadPixels copies from RenderTexture.active, so rt must be active before the read.
		RenderTexture.active = rt;
		newTexture.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
		newTexture.Apply();
		RenderTexture.active = null;
		Object.DestroyImmediate(rt);
		newTexture.hideFlags = HideFlags.DontSave;
		textureDic[atlas.name] = newTexture;
		return newTexture;
	}
}
