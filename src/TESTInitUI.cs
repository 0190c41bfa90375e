/*
 * Setting toInitBattleScene in the Inspector builds a UIBattle UI once. It sets the UI's
 * BattleManager to TestStage, then initializes scene settings from the LevelConfig object, then
 * account info. Awake clears the flag so nothing fires at load.
 */
using UnityEngine;

public class TESTInitUI : MonoBehaviour
{
	public bool toInitBattleScene;

	void Awake()
	{
		toInitBattleScene = false;
	}

	void Start()
	{

	}

	void Update()
	{

		if (toInitBattleScene)
		{
			toInitBattleScene = false;
			GameObject tempGO = HelperTools.NewUI("UIBattle");
			tempGO.transform.localPosition = new Vector3(0, 100, 0);

			GameObject tempLevelConfigGO = GameObject.Find("LevelConfig");

			tempGO.GetComponent<BattleManager>().SetBattleStageType(BattleStageType.TestStage);
			tempGO.GetComponent<BattleManager>().InitSceneSettingWithCameraTrack(tempLevelConfigGO);
			tempGO.GetComponent<BattleManager>().InitAccountInfo();

		}
	}
}
