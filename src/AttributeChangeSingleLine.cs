using UnityEngine;

/// <summary>
/// One line AttributeChangeManager floats up: its text (NGUI colour codes allowed), the object it
/// rises from (null for the manager's own place), and what to run once it has risen and gone.
/// </summary>
public class AttributeChangeSingleLine
{
	public string content;
	public GameObject parent;
	public System.Action onFinished;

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
