/*
 * Shows an equipment star count in one of two forms, switching on whichever root objects are
 * assigned. Counts above 40 appear as an "x N" label. Other counts appear as five star sprites,
 * each set to its own tier.
 */
using UnityEngine;

public class EquipmentStarRoot : MonoBehaviour {
	
	public GameObject fiveStarVersionRoot;
	public UISprite[] stars;
	
	public GameObject starNumVersionRoot;
	public UILabel starNumLabel;
	
	public void SetStarNum(int inputStarNum)
	{
		// The label form is used only when the count is over 40 and its root is assigned; every
		// other case falls to the five-star form.
		if(inputStarNum > 40 && starNumVersionRoot != null)
		{
			if(starNumVersionRoot != null)
			{
				starNumVersionRoot.SetActive(true);
				starNumLabel.text = "x " + inputStarNum.ToString();
			}
			
			if(fiveStarVersionRoot != null)
			{
				fiveStarVersionRoot.SetActive(false);
			}
		}
		else
		{
			if(starNumVersionRoot != null)
			{
				starNumVersionRoot.SetActive(false);
			}
			
			if(fiveStarVersionRoot != null)
			{
				fiveStarVersionRoot.SetActive(true);
			}
			
			for(int i = 0; i < stars.Length; i++)
			{
				// Each star takes its tier from its offset. For a count of 7 the tiers are
				// (7+4)/5=2, 2, 1, 1 and 1, so only the first two stars show tier 2. The stars
				// array needs at least five entries.
				int firstStarTier = (inputStarNum + 4) / 5;
				int secondStarTier = (inputStarNum + 3) / 5;
				int thirdStarTier = (inputStarNum + 2) / 5;
				int fourthStarTier = (inputStarNum + 1) / 5;
				int fifthStarTier = (inputStarNum + 0) / 5;
				
				HelperTools.SetStarSprite(stars[0], firstStarTier);
				HelperTools.SetStarSprite(stars[1], secondStarTier);
				HelperTools.SetStarSprite(stars[2], thirdStarTier);
				HelperTools.SetStarSprite(stars[3], fourthStarTier);
				HelperTools.SetStarSprite(stars[4], fifthStarTier);			
			}
		}
	}
}
