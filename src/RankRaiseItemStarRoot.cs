/*
 * Shows a star count in one of two layouts: a "x N" label once the count is above 40, otherwise
 * five star sprites that share the count between them. Either root may be null, and the null
 * checks skip any layout that is not set up.
 */
using UnityEngine;

public class RankRaiseItemStarRoot : MonoBehaviour
{
    public GameObject fiveStarVersionRoot;
    public UISprite[] stars;
    

    public GameObject starNumVersionRoot;
    public UILabel starNumLabel;

    public void SetStarNum(int inputStarNum)
    { 
        // The label layout is used only for counts above 40 and only if its root exists. Otherwise
        // the five-star layout is used, even for large counts.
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
                // Splits the count across five slots, filling the first slots first. For 7, the
                // slots get 11/5=2, 10/5=2, 9/5=1, 8/5=1, 7/5=1, which adds to 7. For 40, each
                // slot gets 8. stars must hold at least five entries, and the same assignments
                // repeat on each pass of the loop.
                int fifthStarNum = (inputStarNum + 4) / 5;
                int fourthStarNum = (inputStarNum + 3) / 5;
                int thirdStarNum = (inputStarNum + 2) / 5;
                int secondStarNum = (inputStarNum + 1) / 5;
                int firstStarNum = (inputStarNum) / 5;

                HelperTools.SetStarSprite(stars[0], fifthStarNum);
                HelperTools.SetStarSprite(stars[1], fourthStarNum);
                HelperTools.SetStarSprite(stars[2], thirdStarNum);
                HelperTools.SetStarSprite(stars[3], secondStarNum);
                HelperTools.SetStarSprite(stars[4], firstStarNum);
            }
        }
    }
}
