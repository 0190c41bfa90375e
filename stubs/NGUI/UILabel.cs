// Stand-in for the NGUI interface kit: UILabel, a widget that shows a text.
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
		Outline8,
	}

	string mText = "";

	public int fontSize = 16;
	public Effect effectStyle = Effect.None;
	public Vector2 effectDistance = Vector2.one;

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	// Colour and style codes ([ff0000], [-], [b] ...) that are not printed.
	static readonly Regex Codes = new Regex(@"\[(?:[0-9a-fA-F]{6}|[0-9a-fA-F]{8}|-|/?[bisuc]|/?sub|/?sup|/?url(?:=[^\]]*)?)\]");

	// The size of the printed text: half the font size for each narrow character, the full size for
	// each wide (CJK) one, a font size per line.
	public Vector2 printedSize
	{
		get
		{
			if (mText.Length == 0) return Vector2.zero;
			string[] lines = Codes.Replace(mText, "").Split('\n');
			float widest = 0f;
			foreach (string line in lines)
			{
				float w = 0f;
				foreach (char c in line) w += c >= 0x2E80 ? fontSize : fontSize * 0.5f;
				if (w > widest) widest = w;
			}
			return new Vector2(widest, lines.Length * fontSize);
		}
	}
}
