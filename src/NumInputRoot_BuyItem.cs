/*
 * Quantity picker for buying items with diamonds. Init stores the unit cost and bundle size and
 * derives the maximum count the player's diamonds can afford. RecentValue clamps to the range 1 to
 * that maximum and shows the total item count and total cost.
 */
using UnityEngine;

public class NumInputRoot_BuyItem : MonoBehaviour {

	public UILabel costLabel;
	public UILabel recentNumLabel;
	
	public UIButton plusBtn;
	public UIButton minusBtn;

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
		}
	}
	
	double _recentValue;
	public double RecentValue
	{
		get 
		{
			return _recentValue;
		}
		set
		{
			// Each button's visual state and collider change together, and only when the raw value
			// crosses onto or off a bound.
			if(value == MaxValue && _recentValue != MaxValue)
			{
				plusBtn.SetState(UIButtonColor.State.Disabled, true);
				plusBtn.GetComponent<Collider>().enabled = false;
			}
			else if(value != MaxValue && _recentValue == MaxValue)
			{
				plusBtn.SetState(UIButtonColor.State.Normal, true);
				plusBtn.GetComponent<Collider>().enabled = true;
			}
			
			if(value == 1 && _recentValue != 1)
			{
				minusBtn.SetState(UIButtonColor.State.Disabled, true);
				minusBtn.GetComponent<Collider>().enabled = false;
			}
			else if(value != 1 && _recentValue == 1)
			{
				minusBtn.SetState(UIButtonColor.State.Normal, true);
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

			// With value 3, bundle size 10 and unit cost 20, the labels show 30 items and a cost
			// of 60.
			recentNumLabel.text = (_recentValue * oneBundleNumCache).ToString();
			costLabel.text = (diamondCostCache * _recentValue).ToString();
		}
	}

	/// <summary>
	/// The whole-number value times the bundle size gives the number of items to buy.
	/// </summary>
	public int FinalNum
	{
		get
		{
			return (int)_recentValue * oneBundleNumCache;
		}
	}
	
	int diamondCostCache;
	int oneBundleNumCache;
	public void Init(int diamondCost, int oneBundleNum)
	{

		diamondCostCache = diamondCost;
		oneBundleNumCache = oneBundleNum;

		// With 100 diamonds at a cost of 20, MaxValue becomes 5.
		MaxValue = GameData.Instance.playerInfo.Diamond / diamondCost;

		
		RecentValue = 1;
		
		// 1, -1
		if(MaxValue == 1)
		{
			plusBtn.SetState(UIButtonColor.State.Disabled, true);
			plusBtn.GetComponent<Collider>().enabled = false;
		} 
		else 
		{
			plusBtn.SetState(UIButtonColor.State.Normal, true);
			plusBtn.GetComponent<Collider>().enabled = true;
		}
		
		minusBtn.SetState(UIButtonColor.State.Normal, true);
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
	
}
