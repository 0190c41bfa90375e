using UnityEngine;

/// <summary>
/// Makes the rim light of a toon-shaded model pulse between two colours, as the battle scene does
/// to mark special enemies; Init gives the model's material and the two colours.
/// </summary>
public class ToonShaderAnimation : MonoBehaviour
{
	private const string RimColorName = "_RimColor";
	private const float pulseSeconds = 1f;

	private Material targetMaterial;
	private Color fromColor;
	private Color toColor;

	public void Init(Material inputMaterial, Color inputFromColor, Color inputToColor)
	{
		targetMaterial = inputMaterial;
		fromColor = inputFromColor;
		toColor = inputToColor;
		targetMaterial.SetColor(RimColorName, fromColor);
	}

	void Update()
	{
		if (targetMaterial == null)
		{
			return;
		}
		// Goes 0 to 1 in one pulse and back in the next.
		float cycle = (Time.time / pulseSeconds) % 2f;
		float t = cycle > 1f ? 2f - cycle : cycle;
		targetMaterial.SetColor(RimColorName, Color.Lerp(fromColor, toColor, t));
	}
}
