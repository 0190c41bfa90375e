// Stand-in for the NGUI interface kit: UIButtonColor, a button's look for each of its states.
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State
	{
		Normal,
		Hover,
		Pressed,
		Disabled,
	}

	protected State mState = State.Normal;

	public State state { get { return mState; } }

	// Changes the look; instant skips the colour fade, which has nothing to fade here.
	public virtual void SetState(State state, bool instant)
	{
		mState = state;
	}
}
