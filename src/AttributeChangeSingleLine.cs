using UnityEngine;

/// <summary>
/// One line AttributeChangeManager floats up: its text (NGUI colour codes allowed) and the object
/// it rises from, or null for the manager's own place.
/// </summary>
public class AttributeChangeSingleLine
{
	public string content;
	public GameObject parent;

	public AttributeChangeSingleLine(string inputContent)
	{
		content = inputContent;
	}

	public AttributeChangeSingleLine(string inputContent, GameObject inputParent)
	{
		content = inputContent;
		parent = inputParent;
	}
}
