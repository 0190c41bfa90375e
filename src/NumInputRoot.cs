/*
 * Drives a quantity picker. Init sets the upper bound and starts the value at 1. The plus, minus
 * and max buttons and typed input all go through the RecentValue setter, which clamps to the range
 * 1 to MaxValue, toggles the button colliders and mirrors the value into the input field and
 * label.
 */
using UnityEngine;
using System;

/// <summary>
/// 数量输入框脚本NumInputRoot, 提供初始化和加减/最大值/输入改变的事件回调
/// </summary>

public class NumInputRoot : MonoBehaviour {

	public UILabel maxNumLabel;
	public UILabel recentNumLabel;

	public GameObject plusBtn;
	public GameObject minusBtn;

	public UIInput theInput;


	double _maxValue;

	double MaxValue
	{
		get 
		{
			return _maxValue;
		}
		set
		{
			_maxValue = value;
			maxNumLabel.text = _maxValue.ToString();
		}
	}

	double _recentValue;
	public double RecentValue
	{
		get 
		{
			return _recentValue;
		}
		// Colliders switch only when the raw incoming value lands on or leaves a bound, checked
		// before clamping. With max 5, pressing plus at 4 gives 5 and disables plus; pressing
		// minus then gives 4 and re-enables it.
		set
		{
			if(value == MaxValue && _recentValue != MaxValue)
			{
				plusBtn.GetComponent<Collider>().enabled = false;
			}
			else if(value != MaxValue && _recentValue == MaxValue)
			{
				plusBtn.GetComponent<Collider>().enabled = true;
			}
			
			if(value == 1 && _recentValue != 1)
			{
				minusBtn.GetComponent<Collider>().enabled = false;
			}
			else if(value != 1 && _recentValue == 1)
			{
				minusBtn.GetComponent<Collider>().enabled = true;
			}
			
			_recentValue = value;
			
			if(_recentValue >= MaxValue)
			{
				_recentValue = MaxValue;
			}
			if(_recentValue < 1)
			{
				_recentValue = 1;
			}

			if(theInput != null)
			{
				theInput.value = _recentValue.ToString();
			}

			recentNumLabel.text = _recentValue.ToString();
		}
	}

	public void Init( double inputMaxValue )
	{
		MaxValue = inputMaxValue;
		
		// Init then sets both colliders directly, overriding the setter, so minus starts enabled
		// even at 1.
		RecentValue = 1;
		
		// 1, -1
		if(MaxValue == 1)
		{
			plusBtn.GetComponent<Collider>().enabled = false;
		} 
		else 
		{
			plusBtn.GetComponent<Collider>().enabled = true;
		}
		
		minusBtn.GetComponent<Collider>().enabled = true;
	}

	/// <summary>
	/// Raises the plus button clicked event.
	/// </summary>
	public void OnPlusBtnClicked()
	{
		RecentValue += 1;
	}

	/// <summary>
	/// Raises the minus button clicked event.
	/// </summary>
	public void OnMinusBtnClicked()
	{
		RecentValue -= 1;
		
	}
	
	public void OnMaxBtnClicked()
	{
		RecentValue = MaxValue;
		
	}

	public void OnUIInputChange()
	{
		string str = UIInput.current.value;
		try
		{
			double recentValue = Convert.ToDouble(str);
			recentValue = Math.Min(recentValue, MaxValue);
			recentValue = Math.Max(recentValue, 0);

			RecentValue = recentValue;
		}
		catch(Exception)
		{
		}
	}


}
