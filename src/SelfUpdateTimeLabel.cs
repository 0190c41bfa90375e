using UnityEngine;

/// <summary>
/// A label that keeps showing the time between now and a moment (server milliseconds): the time
/// left until a future moment, or the time passed since a past one. Init starts it, Stop leaves
/// the text as it is.
/// </summary>
public class SelfUpdateTimeLabel : MonoBehaviour
{
	public enum TimeFormatType
	{
		/// <summary>"DD:HH:MM:SS", the day part only when there are days.</summary>
		BasicVersion,
		/// <summary>Days, hours, minutes and seconds in words.</summary>
		ChineseBasicVersion,
	}

	private UILabel theLabel;
	private long targetTimeCache;
	private TimeFormatType formatTypeCache;
	private bool isUpdating;

	public void Init(long targetTime, TimeFormatType formatType)
	{
		targetTimeCache = targetTime;
		formatTypeCache = formatType;
		isUpdating = true;
		UpdateText();
	}

	public void Stop()
	{
		isUpdating = false;
	}

	void Update()
	{
		if (isUpdating)
		{
			UpdateText();
		}
	}

	private void UpdateText()
	{
		if (theLabel == null)
		{
			theLabel = GetComponent<UILabel>();
		}

		if (formatTypeCache == TimeFormatType.ChineseBasicVersion)
		{
			theLabel.text = HelperTools.GetTimeDistanceInChinese(targetTimeCache);
		}
		else
		{
			theLabel.text = HelperTools.GetTimeDistance(targetTimeCache);
		}
	}
}
