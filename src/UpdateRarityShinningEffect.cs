using UnityEngine;

/// <summary>
/// Sits on the Global object beside GameMain and holds the glow sprite that icons of the highest
/// rarities copy behind their frame (HelperTools.SetShinningEffectColor tints the copy).
/// </summary>
public class UpdateRarityShinningEffect : MonoBehaviour
{
	public GameObject shinningEffectGO;
}
