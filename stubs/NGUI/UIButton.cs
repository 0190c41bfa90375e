// Stand-in for the NGUI interface kit: UIButton, which runs its onClick handlers when clicked.
using System.Collections.Generic;
using UnityEngine;

public class UIButton : UIButtonColor
{
	// The button whose handlers are running.
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	public string normalSprite;

	// NGUI sends "OnClick" to the clicked object.
	protected virtual void OnClick()
	{
		if (!enabled) return;
		UIButton previous = current;
		current = this;
		try
		{
			EventDelegate.Execute(onClick);
		}
		finally
		{
			current = previous;
		}
	}
}
