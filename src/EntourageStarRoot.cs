/*
 * Shows a star count either as five star sprites or, above 40, as an x N label.
 */
using UnityEngine;

public class EntourageStarRoot : MonoBehaviour {

    public GameObject fiveStarVersionRoot;
    public UISprite[] stars;

    public GameObject starNumVersionRoot;
    public UILabel starNumLabel;

    public void SetStarNum(int inputStarNum)
    {
        // The label form is used only above 40 and only when its root exists; otherwise the five
        // sprites are drawn.
        if (inputStarNum > 40 && starNumVersionRoot != null)
        {
            if (starNumVersionRoot != null)
            {
                starNumVersionRoot.SetActive(true);
                starNumLabel.text = "x " + inputStarNum.ToString();
            }
            if (fiveStarVersionRoot != null)
            {
                fiveStarVersionRoot.SetActive(false);
            }
        }
        else
        {
            if (starNumVersionRoot != null)
            {
                starNumVersionRoot.SetActive(false);
            }
            if (fiveStarVersionRoot != null)
            {
                fiveStarVersionRoot.SetActive(true);
            }

            for (int i = 0; i < stars.Length; i++)
            {
                // Each sprite gets floor((n + k) / 5) for k from 4 down to 0, which splits n
                // across the five sprites with a total of n. Example: 7 gives 2, 2, 1, 1, 1, and
                // 40 gives 8 to each.
                int fifthStarNum = (inputStarNum + 4) / 5;
                int fourthStarNum = (inputStarNum + 3) / 5;
                int thirdStarNum = (inputStarNum + 2) / 5;
                int secondStarNum = (inputStarNum + 1) / 5;
                int firstStarNum = inputStarNum / 5;

                HelperTools.SetStarSprite(stars[0], fifthStarNum);
                HelperTools.SetStarSprite(stars[1], fourthStarNum);
                HelperTools.SetStarSprite(stars[2], thirdStarNum);
                HelperTools.SetStarSprite(stars[3], secondStarNum);
                HelperTools.SetStarSprite(stars[4], firstStarNum);
            }
        }
    }
}
