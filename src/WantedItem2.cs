/*
 * Fills one damage-rank row from a rank entry; the Reward label shows the entry's reborns value.
 */
using UnityEngine;

public class WantedItem2 : MonoBehaviour {
    public UILabel Name;

    public UILabel Hurt;

    public UILabel Reward;

    public UILabel Level;

    public UILabel RankNum;

    public UISprite Icon;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Init(C_RankListResponseDetail detail)
    {
        Name.text = detail.playerName;
        Hurt.text = HelperTools.TranslateDoubleToGString(detail.damage);
        Level.text = detail.playerLevel.ToString();
        RankNum.text = detail.rank.ToString();
        // Portrait follows the entry's isMale flag.
        Icon.spriteName = detail.isMale ? "MalePortrait" : "FemalePortrait";
        RankNum.text = detail.rank.ToString();
        Reward.text = detail.reborns.ToString();
    }
}
