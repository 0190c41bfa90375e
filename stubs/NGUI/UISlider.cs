// Stand-in for the NGUI interface kit: UISlider, a progress bar the user can drag.
public class UISlider : UIProgressBar
{
	// The older name of value.
	public float sliderValue
	{
		get { return value; }
		set { this.value = value; }
	}
}
