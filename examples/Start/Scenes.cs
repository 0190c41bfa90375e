// The scenes the game's scripts load, as the scene files would hold them: their root objects and
// the scripts on them are named here. What a script's serialized fields point at, the engine
// stand-in fills as a prefab would.
using System.Reflection;
using UnityEngine;

static class Scenes
{
	static LoadingManager builtLoadingManager;

	// The names LoadingManager and RestartLogic pass to Application.LoadLevel(Async).
	public static void Register()
	{
		Engine.RegisterScene(GameDefine.START_SCENE, BuildStartScene);
		Engine.RegisterScene("MainScene", BuildMainScene);
		Engine.RegisterScene("MainScene_Empty", BuildEmptyScene);
		Engine.RegisterScene("BattleScene", BuildBattleScene);
		Engine.RegisterScene("RestartScene", BuildRestartScene);
		RegisterEquipmentParts();
		RegisterBattleParts();
		LoadGuidePrefabs();
		RegisterRetinueParts();
		RegisterSocialParts();
		RegisterPlayerParts();
		RegisterFightParts();
		RegisterRulesMinesSoulParts();
		RegisterSmallScreensParts();
		RegisterActivitiesDrawsMiningParts();
		RegisterWantedParts();
		RegisterBeliefParts();
		RegisterEnchantParts();
		RegisterMainEntryParts();
		RegisterActivityPagesParts();
		RegisterPrefabGapParts();
		RegisterRowParts();
	}

	// The wanted bosses' screen: its four tabs (item1 the wanted list, item2 the shared bosses,
	// item3 the ranking, item4 the kill rewards, one group), each bound to the screen's
	// OnToggleClick with itself; the list's scroll view and its three row templates (a shared boss,
	// a ranking row, a kill reward), hidden; the wanted tab's three boss slots (WantedBoss1 to 3,
	// bound to OnWantedBossClick) with their name, level, icon and border. The battle's result
	// panel is always there, its win, escape and death views hidden; the win view's four reward
	// rows.
	static void RegisterWantedParts()
	{
		Engine.RegisterPrefabPart(typeof(WantedBossPanel), c =>
		{
			WantedBossPanel wanted = (WantedBossPanel)c;
			wanted.ToggleList = new System.Collections.Generic.List<UIToggle>();
			for (int i = 1; i <= 4; i++)
			{
				UIToggle tab = Child(c.gameObject, "item" + i).AddComponent<UIToggle>();
				tab.group = 1;
				tab.gameObject.AddComponent<BoxCollider>();
				EventDelegate.Add(tab.onChange, () => wanted.OnToggleClick(tab));
				wanted.ToggleList.Add(tab);
			}
			wanted.ListPanel = Child(c.gameObject, "ListPanel");
			wanted.ListPanel.AddComponent<UIPanel>();
			wanted.ListPanel.AddComponent<UIScrollView>();
			wanted.listPanelChild = Child(wanted.ListPanel, "listPanelChild");
			wanted.ItemPrefabList = new System.Collections.Generic.List<GameObject>();
			wanted.ItemPrefabList.Add(Child(wanted.listPanelChild, "bossRow"));
			wanted.ItemPrefabList[0].AddComponent<WantedItem1>();
			wanted.ItemPrefabList.Add(Child(wanted.listPanelChild, "rankRow"));
			wanted.ItemPrefabList[1].AddComponent<WantedItem2>();
			wanted.ItemPrefabList.Add(Child(wanted.listPanelChild, "rewardRow"));
			wanted.ItemPrefabList[2].AddComponent<WantedItem3>();
			foreach (GameObject row in wanted.ItemPrefabList) row.SetActive(false);
			wanted.MyRankPanel = Child(c.gameObject, "MyRankPanel");
			wanted.MyRankPanel.SetActive(false);
			wanted.descriptionRoot = Child(c.gameObject, "descriptionRoot");
			wanted.descriptionRoot.SetActive(false);
			wanted.WantedStartBattlePanel = Child(c.gameObject, "WantedStartBattlePanel").AddComponent<WantedStartBattle>();
			wanted.WantedStartBattlePanel.gameObject.SetActive(false);
		});
		Engine.RegisterPrefabPart(typeof(WantedLabel1), c =>
		{
			WantedLabel1 label = (WantedLabel1)c;
			label.WantedPart = Child(c.gameObject, "WantedPart");
			label.BossNameList = new System.Collections.Generic.List<UILabel>();
			label.BossLVList = new System.Collections.Generic.List<UILabel>();
			label.BossIconList = new System.Collections.Generic.List<UISprite>();
			label.BossBorderList = new System.Collections.Generic.List<UISprite>();
			foreach (GameObject slot in Objects(label.WantedPart, "WantedBoss", 3))
			{
				slot.AddComponent<BoxCollider>();
				label.BossNameList.Add(Child(slot, "name").AddComponent<UILabel>());
				label.BossLVList.Add(Child(slot, "level").AddComponent<UILabel>());
				label.BossIconList.Add(Child(slot, "icon").AddComponent<UISprite>());
				label.BossBorderList.Add(Child(slot, "border").AddComponent<UISprite>());
			}
		});
		Engine.RegisterPrefabPart(typeof(WantedBossBattlePanel), c =>
		{
			WantedBossBattlePanel result = (WantedBossBattlePanel)c;
			c.gameObject.SetActive(true);
			result.WinPanel = Child(c.gameObject, "WinPanel");
			GameObject[] rewards = Objects(result.WinPanel, "WinReward", 4);
			result.WinReward1 = rewards[0];
			result.WinReward2 = rewards[1];
			result.WinReward3 = rewards[2];
			result.WinReward4 = rewards[3];
			result.WinRewardItem1 = Child(rewards[0], "item").AddComponent<GeneralItem>();
			result.WinRewardItem2 = Child(rewards[1], "item").AddComponent<GeneralItem>();
			result.WinRewardItem3 = Child(rewards[2], "item").AddComponent<GeneralItem>();
			result.WinRewardItem4 = Child(rewards[3], "item").AddComponent<GeneralItem>();
			result.EscapePanel = Child(c.gameObject, "EscapePanel");
			result.EscapeItem = Child(result.EscapePanel, "EscapeItem").AddComponent<GeneralItem>();
			result.DiePanel = Child(c.gameObject, "DiePanel");
			result.WinPanel.SetActive(false);
			result.EscapePanel.SetActive(false);
			result.DiePanel.SetActive(false);
		});
	}

	// The preaching screen: its pop-ups and its description hidden until shown; its board's sixteen
	// squares in a row, pressed for their description (one box, hidden until then); its die, hidden
	// until thrown, with its six number faces (flat boxes on the die's sides, opposite faces in
	// pairs, on layer 12 where the die's ray looks for the top one) and the six numbers' materials.
	static void RegisterBeliefParts()
	{
		Engine.RegisterPrefabPart(typeof(PreachingPanel), c =>
		{
			HidePanels(c);
			PreachingPanel panel = (PreachingPanel)c;
			panel.theDescriptionRoot = Child(c.gameObject, "theDescriptionRoot");
			panel.theDescriptionRoot.SetActive(false);
		});
		Engine.RegisterPrefabPart(typeof(PreachingAreaRoot), c =>
		{
			PreachingAreaRoot board = (PreachingAreaRoot)c;
			Child(c.gameObject, "theBlockDetail").AddComponent<PreachingPanelBlockDetail>().gameObject.SetActive(false);
			board.singlePreachingAreas = Row<PreachingSingleArea>(c.gameObject, "square", 16);
			for (int i = 0; i < 16; i++)
			{
				board.singlePreachingAreas[i].transform.localPosition = new Vector3(100f * i, 0f, 0f);
				board.singlePreachingAreas[i].gameObject.AddComponent<BoxCollider>();
			}
		});
		Engine.RegisterPrefabPart(typeof(PreachingSingleArea), c =>
		{
			Transform detail = c.transform.parent == null ? null : c.transform.parent.Find("theBlockDetail");
			if (detail != null) ((PreachingSingleArea)c).theBlockDetail = detail.GetComponent<PreachingPanelBlockDetail>();
		});
		Engine.RegisterPrefabPart(typeof(RollDiceManager), c =>
		{
			RollDiceManager roll = (RollDiceManager)c;
			roll.theDice = Child(c.gameObject, "theDice");
			roll.theDice.AddComponent<Rigidbody>().useGravity = false;
			Vector3[] sides = { Vector3.up, Vector3.down, Vector3.right, Vector3.left, Vector3.forward, Vector3.back };
			roll.theNums = new MeshRenderer[6];
			roll.materials = new Material[6];
			for (int i = 0; i < 6; i++)
			{
				GameObject face = Child(roll.theDice, "face" + (i + 1));
				face.layer = 12;
				face.transform.localPosition = sides[i] * 0.5f;
				face.AddComponent<BoxCollider>().size = new Vector3(1f - Mathf.Abs(sides[i].x), 1f - Mathf.Abs(sides[i].y), 1f - Mathf.Abs(sides[i].z));
				roll.theNums[i] = face.AddComponent<MeshRenderer>();
				roll.materials[i] = new Material(Shader.Find("Unlit/Texture"));
				roll.materials[i].name = "DiceNum" + (i + 1);
			}
			roll.theDice.SetActive(false);
		});
	}

	// The rows the settings, rule, soul fixing, mining-field and activity screens' prefabs hold.
	// The settings' two mute marks (shown while muted); the rule screen's realm stars and its two
	// rules (each opens the upgrade pop-up), the pop-up's realm stars.
	static void RegisterRulesMinesSoulParts()
	{
		Engine.RegisterPrefabPart(typeof(OptionPanel), c =>
		{
			OptionPanel option = (OptionPanel)c;
			option.musicBtnMuteGO = Child(option.gameObject, "musicBtnMuteGO");
			option.musicBtnMuteGO.AddComponent<UISprite>().spriteName = "MusicMute";
			option.SEBtnMuteGO = Child(option.gameObject, "SEBtnMuteGO");
			option.SEBtnMuteGO.AddComponent<UISprite>().spriteName = "SEMute";
		});
		Engine.RegisterPrefabPart(typeof(RulePanel), c =>
		{
			RulePanel rule = (RulePanel)c;
			rule.realmStars = Objects(rule.gameObject, "realmStar", 3);
			rule.ruleProps = Row<RulePanelSingleRuleProp>(rule.gameObject, "rule", 2);
			foreach (RulePanelSingleRuleProp prop in rule.ruleProps) prop.gameObject.AddComponent<BoxCollider>();
		});
		Engine.RegisterPrefabPart(typeof(RulePanelSingleRuleProp), c =>
		{
			RulePanelSingleRuleProp prop = (RulePanelSingleRuleProp)c;
			prop.GreenPlus = Child(prop.gameObject, "GreenPlus");
			prop.GreenPlus.AddComponent<UISprite>().spriteName = "GreenPlus";
			prop.yellowPlus = Child(prop.gameObject, "yellowPlus");
			prop.yellowPlus.AddComponent<UISprite>().spriteName = "YellowPlus";
		});
		// The back yard's three mine slots (icon, name, level).
		Engine.RegisterPrefabPart(typeof(BackYardMiningFieldPanel), c =>
		{
			BackYardMiningFieldPanel yard = (BackYardMiningFieldPanel)c;
			yard.mineIconSprites = Row<UISprite>(yard.gameObject, "mineIcon", 3);
			yard.mineNameLabels = Row<UILabel>(yard.gameObject, "mineName", 3);
			yard.mineLevelLabels = Row<UILabel>(yard.gameObject, "mineLevel", 3);
			// What the mines hold shows in its pop-up.
			yard.rewardPopUpRoot = Child(yard.gameObject, "rewardPopUpRoot");
			yard.rewardPropRoot = Child(yard.rewardPopUpRoot, "rewardPropRoot").AddComponent<GeneralItemPropRoot>();
			yard.emptyRewardMark = Child(yard.rewardPopUpRoot, "emptyRewardMark");
		});
		// The soul fixing's light path: six nodes (each lit, the next or locked) and the five bars
		// between them.
		Engine.RegisterPrefabPart(typeof(FixSoulLightPathStatus), c =>
		{
			FixSoulLightPathStatus path = (FixSoulLightPathStatus)c;
			path.talentArray = Row<FixSoulPointTips>(path.gameObject, "node", 6);
			path.lightPathIcon = Row<UISprite>(path.gameObject, "bar", 5);
			path.tipsLabels = new UILabel[0];
		});
		Engine.RegisterPrefabPart(typeof(FixSoulPointTips), c =>
		{
			FixSoulPointTips node = (FixSoulPointTips)c;
			node.activatedTalentMark = Child(node.gameObject, "activatedTalentMark");
			node.activatedTalentMark.AddComponent<UISprite>().spriteName = "SoulLit";
			node.frontierTalentMark = Child(node.gameObject, "frontierTalentMark");
			node.frontierTalentMark.AddComponent<UISprite>().spriteName = "SoulNext";
		});
		// The cliff mountain's three area tabs (IDs 0 to 2) and the centre field's three mines, each
		// opening the mine's pop-up; the mines show in the opened area's root.
		Engine.RegisterPrefabPart(typeof(CliffMountainMiningFieldPanel), c =>
		{
			CliffMountainMiningFieldPanel cliff = (CliffMountainMiningFieldPanel)c;
			cliff.tab1 = Child(cliff.gameObject, "tab1").AddComponent<CliffMountainMiningFieldTab>();
			cliff.tab2 = Child(cliff.gameObject, "tab2").AddComponent<CliffMountainMiningFieldTab>();
			cliff.tab2.ID = 1;
			cliff.tab3 = Child(cliff.gameObject, "tab3").AddComponent<CliffMountainMiningFieldTab>();
			cliff.tab3.ID = 2;
		});
		Engine.RegisterPrefabPart(typeof(CliffMountainMiningDetailField), c =>
		{
			CliffMountainMiningDetailField field = (CliffMountainMiningDetailField)c;
			field.openedRoot = Child(field.gameObject, "openedRoot");
			field.mineProps = Row<CliffMountainMineProp>(field.openedRoot, "mine", 3);
			foreach (CliffMountainMineProp mine in field.mineProps) mine.gameObject.AddComponent<BoxCollider>();
		});
		// An exchange offer's cost rows, each showing the count held against the count needed, and
		// its two reward slots.
		Engine.RegisterPrefabPart(typeof(TimeLimitExchangeItemProp), c =>
		{
			TimeLimitExchangeItemProp offer = (TimeLimitExchangeItemProp)c;
			offer.costItemPropRoot = Child(c.gameObject, "costItemPropRoot").AddComponent<GeneralItemPropRoot>();
			offer.costItemPropRoot.propPrefab.AddComponent<TimeLimitExchangeActivityExchangeItemCount>();
			offer.rewardGeneralItems = Row<GeneralItem>(c.gameObject, "reward", 2);
		});
		Engine.RegisterPrefabPart(typeof(RulePanelUpgradeRulePopUp), c => ((RulePanelUpgradeRulePopUp)c).needRealmStars = Objects(c.gameObject, "needRealmStar", 3));
	}

	// The soul contract page: the partner's labels inside the contracted view; the search field,
	// the looked-up player's labels (in their root) and the applicant's (in theirs) inside the other.
	static void RegisterActivityPagesParts()
	{
		Engine.RegisterPrefabPart(typeof(SoulContractActivity), c =>
		{
			SoulContractActivity page = (SoulContractActivity)c;
			page.contractedRoot = Child(c.gameObject, "contractedRoot");
			page.partnerNameLabel = Child(page.contractedRoot, "partnerNameLabel").AddComponent<UILabel>();
			page.partnerLevelLabel = Child(page.contractedRoot, "partnerLevelLabel").AddComponent<UILabel>();
			page.partnerBattlePowerLabel = Child(page.contractedRoot, "partnerBattlePowerLabel").AddComponent<UILabel>();
			page.signTimeLabel = Child(page.contractedRoot, "signTimeLabel").AddComponent<UILabel>();
			page.notContractedRoot = Child(c.gameObject, "notContractedRoot");
			page.searchInput = Child(page.notContractedRoot, "searchInput").AddComponent<UIInput>();
			page.candidateRoot = Child(page.notContractedRoot, "candidateRoot");
			page.candidateNameLabel = Child(page.candidateRoot, "candidateNameLabel").AddComponent<UILabel>();
			page.candidateLevelLabel = Child(page.candidateRoot, "candidateLevelLabel").AddComponent<UILabel>();
			page.applicantRoot = Child(page.notContractedRoot, "applicantRoot");
			page.applicantNameLabel = Child(page.applicantRoot, "applicantNameLabel").AddComponent<UILabel>();
			page.applicantLevelLabel = Child(page.applicantRoot, "applicantLevelLabel").AddComponent<UILabel>();
		});
	}

	// The rows the activity pages and the cave's prefabs hold: a log-in day's or spending tier's two
	// reward slots, the cube's seven digits, the wheel's six slots, the hero draw's reward screen
	// (a slot for a single draw and ten for a ten-draw, each with its showing animation, and
	// their effects), the cave's four tools (types 1 to 4), the level select's three star chests
	// (reward numbers 1 to 3); the hang-up bag's grid of item cells (100 square) in a clipped scroll
	// view.
	static void RegisterActivitiesDrawsMiningParts()
	{
		Engine.RegisterPrefabPart(typeof(AccumulatedLogInItemProp), c =>
		{
			AccumulatedLogInItemProp day = (AccumulatedLogInItemProp)c;
			day.rewardGeneralItems = Row<GeneralItem>(c.gameObject, "reward", 2);
			day.claimedMarks = Objects(c.gameObject, "claimedMark", 1);
		});
		Engine.RegisterPrefabPart(typeof(TimeLimitConsumeItemProp), c =>
		{
			TimeLimitConsumeItemProp tier = (TimeLimitConsumeItemProp)c;
			tier.rewardGeneralItems = Row<GeneralItem>(c.gameObject, "reward", 2);
			tier.claimedMarks = Objects(c.gameObject, "claimedMark", 1);
		});
		Engine.RegisterPrefabPart(typeof(MysteryCubeActivityPanel), c => ((MysteryCubeActivityPanel)c).cubeDigitsKai = Row<MysteryCubeSingleDigitKai>(c.gameObject, "cubeDigit", 7));
		Engine.RegisterPrefabPart(typeof(WheelofFortuneActivity), c => ((WheelofFortuneActivity)c).theGeneralItems = Row<GeneralItem>(c.gameObject, "slot", 6));
		Engine.RegisterPrefabPart(typeof(TimeLimitAwesomeHeroDrawCardRewardRoot), c =>
		{
			TimeLimitAwesomeHeroDrawCardRewardRoot reward = (TimeLimitAwesomeHeroDrawCardRewardRoot)c;
			reward.shopRewardItems = Row<ShopRewardItem>(reward.gameObject, "shopRewardItem", 11);
			FlyInAnimations(reward.shopRewardItems);
			reward.singleDrawEffectParticleSystems = Row<ParticleSystem>(reward.gameObject, "singleDrawEffect", 1);
			reward.tenDrawEffectParticleSystems = Row<ParticleSystem>(reward.gameObject, "tenDrawEffect", 1);
		});
		Engine.RegisterPrefabPart(typeof(EnchantingRockCaveExplorationPropRoot), c =>
		{
			EnchantingRockCaveExplorationPropRoot root = (EnchantingRockCaveExplorationPropRoot)c;
			root.mysteryCaveItemTool = Row<EnchantingRockCaveExplorationItemProp>(c.gameObject, "tool", 4);
			for (int i = 0; i < 4; i++) root.mysteryCaveItemTool[i].toolType = i + 1;
		});
		Engine.RegisterPrefabPart(typeof(SmallLevelSelectStarNumRewardPanel), c =>
		{
			SmallLevelSelectStarNumRewardPanel stars = (SmallLevelSelectStarNumRewardPanel)c;
			SmallLevelSelectStarNumRewardPanelBox[] boxes = Row<SmallLevelSelectStarNumRewardPanelBox>(c.gameObject, "box", 3);
			for (int i = 0; i < 3; i++) boxes[i].rewardNo = i + 1;
			stars.theFirstBox = boxes[0];
			stars.theSecondBox = boxes[1];
			stars.theThirdBox = boxes[2];
			// The chests are a part of the level select's screen, shown with it.
			c.gameObject.SetActive(true);
		});
		Engine.RegisterPrefabPart(typeof(OnHooKPanel), c =>
		{
			OnHooKPanel hook = (OnHooKPanel)c;
			GameObject view = Child(c.gameObject, "theScrollView");
			view.AddComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 500f, 200f);
			view.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			hook.theproproot = Child(view, "theproproot").AddComponent<VellaVexPropRoot>();
			hook.theproproot.cellWidth = 100;
			hook.theproproot.cellHeight = 100;
			hook.theproproot.propPrefab = Resources.Load<GameObject>("SmallPanel/PackageItem").GetComponent<PackageItem>();
		});
	}

	// The challenge screen's entries (their challengeItemID is the mode ChallengeItemClick opens):
	// the secret place (3), the damage ladder (4), the goblins' treasure (5), the grand secret place
	// (8) and the wanted bosses (9); the survivor trial (10) and the skill battle (11) in their own
	// props. The grand secret place's three slots for a floor's rewards (other than the ore).
	static void RegisterFightParts()
	{
		Engine.RegisterPrefabPart(typeof(ChallengePanel), c =>
		{
			ChallengePanel challenge = (ChallengePanel)c;
			ChallengeItemClick ladder = Child(c.gameObject, "ladderItem").AddComponent<ChallengeItemClick>();
			ladder.challengeItemID = 4;
			ChallengeItemClick wanted = Child(c.gameObject, "wantedItem").AddComponent<ChallengeItemClick>();
			wanted.challengeItemID = 9;
			ChallengeItemClick secretPlace = Child(c.gameObject, "secretPlaceItem").AddComponent<ChallengeItemClick>();
			secretPlace.challengeItemID = 3;
			ChallengeItemClick goblin = Child(c.gameObject, "goblinItem").AddComponent<ChallengeItemClick>();
			goblin.challengeItemID = 5;
			ChallengeItemClick grandSecret = Child(c.gameObject, "grandSecretItem").AddComponent<ChallengeItemClick>();
			grandSecret.challengeItemID = 8;
			challenge.theChallengeItemList = new ChallengeItemClick[] { ladder, wanted, secretPlace, goblin, grandSecret };
			challenge.skillBattleChallengeProp = Child(c.gameObject, "skillBattleChallengeProp");
			challenge.survivorTrialChallengeProp = Child(c.gameObject, "survivorTrialChallengeProp");
			Child(challenge.skillBattleChallengeProp, "skillBattleItem").AddComponent<ChallengeItemClick>().challengeItemID = 11;
			Child(challenge.survivorTrialChallengeProp, "survivorItem").AddComponent<ChallengeItemClick>().challengeItemID = 10;
		});
		Engine.RegisterPrefabPart(typeof(GrandSecretPanel), c => ((GrandSecretPanel)c).RewardItemList = new System.Collections.Generic.List<GeneralItem>(Row<GeneralItem>(c.gameObject, "rewardItem", 3)));
		// The skill battle's six enemy slots: each spawn point is a tap area bound to its slot
		// (BattleManager.OnSkillVersionClick), with its enemy and that enemy's count-down.
		Engine.RegisterPrefabPart(typeof(SkillBattleManager), c =>
		{
			SkillBattleManager skill = (SkillBattleManager)c;
			skill.skillEnemyWatchs = Row<SkillBattleStopWatch>(c.gameObject, "enemyWatch", 6);
			skill.enemyGOs = Row<EnemyController>(c.gameObject, "enemy", 6);
			skill.spawnEnemyPoint = new Transform[6];
			for (int i = 0; i < 6; i++)
			{
				int slot = i;
				GameObject point = Child(c.gameObject, "spawnEnemyPoint" + (i + 1));
				point.AddComponent<UIWidget>();
				point.AddComponent<BoxCollider>();
				EventDelegate.Add(point.AddComponent<UIButton>().onClick, () => BattleManager.Instance.OnSkillVersionClick(slot));
				skill.spawnEnemyPoint[i] = point.transform;
			}
		});
	}

	// "Global" carries the kept managers (found there by name, through GameMain.instance, or by the
	// instance each sets in Awake); LoadingManager and its black screen are roots of their own (both
	// are kept across scenes); the login screen (UIStart) waits, inactive, behind the resource check
	// (UIStart_AssetBundle), which opens it.
	static void BuildStartScene()
	{
		GameObject global = new GameObject("Global");
		global.AddComponent<GameMain>();
		global.AddComponent<NetworkSys>();
		BindHintGuides(global.AddComponent<TutorialManager>());
		global.AddComponent<GameTimeManager>();
		global.AddComponent<NoticeManager>();
		global.AddComponent<UpdateRarityShinningEffect>();

		GameObject blackScreen = new GameObject("LoadingBlackScreen");
		blackScreen.AddComponent<UIPanel>();
		UILabel tips = Child(blackScreen, "Tips").AddComponent<UILabel>();
		GameObject blackScreenCamera = Child(blackScreen, "Camera");
		blackScreen.SetActive(false);

		LoadingManager loading = new GameObject("LoadingManager").AddComponent<LoadingManager>();
		loading.loadingBlackScreen = blackScreen;
		loading.tipsLabelOnLoadingBlackScreen = tips;
		loading.cameraOnLoadingBlackScreen = blackScreenCamera;
		builtLoadingManager = loading;

		GameObject root = new GameObject("UIRoot");
		root.AddComponent<UIRoot>();
		Child(root, "Camera").AddComponent<UICamera>();
		GameObject start = Child(root, "UIStart");
		UIStart uiStart = start.AddComponent<UIStart>();
		start.SetActive(false);
		Child(root, "UIStart_AssetBundle").AddComponent<UIStart_AssetBundle>().theUIStart = uiStart;
	}

	// The scene leaves empty the kept interface roots that LoadingManager makes or finds itself;
	// the engine stand-in gave every unset field a placeholder, so they are emptied once the scene
	// is built (the program calls this after each frame).
	public static void AfterFrame()
	{
		if (builtLoadingManager == null) return;
		Object.Destroy(builtLoadingManager.mainSceneGO);
		Object.Destroy(builtLoadingManager.battleSceneGO);
		builtLoadingManager.mainSceneGO = null;
		builtLoadingManager.battleSceneGO = null;
		builtLoadingManager = null;
	}

	// UIMain's fields that the scene leaves empty: the chapter's stage select, loaded when first
	// shown (UIMain.GetHelp), and a stage detail of the main screen that nothing opens.
	static readonly string[] LoadedPanels = { "theSmallLevelSelectPanel", "theSmallLevelDetailPanel" };

	// The main screen's root, found by LoadingManager as "UIMain" on the first entry. UIMain is off
	// until LoadingManager's Init turns it on; its panels and pop-ups (the fields "the...Panel",
	// "the...PopUp" and those of a ...Panel or ...PopUp type) are hidden, each shown when its
	// screen opens.
	static void BuildMainScene()
	{
		GameObject main = new GameObject("UIMain");
		main.AddComponent<UIRoot>();
		// The lazily loaded panels (UIMain.GetHelp) go under the first child.
		Child(main, "Panels");
		UIMain ui = main.AddComponent<UIMain>();
		ui.enabled = false;
		foreach (FieldInfo f in typeof(UIMain).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (!f.Name.StartsWith("the") || !(IsPanel(f.Name) || IsPanel(f.FieldType.Name))) continue;
			bool component = typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract;
			if (f.FieldType != typeof(GameObject) && !component) continue;
			if (System.Array.IndexOf(LoadedPanels, f.Name) >= 0)
			{
				Engine.LeaveEmpty(typeof(UIMain), f.Name);
				continue;
			}
			GameObject panel = Child(main, f.Name);
			panel.SetActive(false);
			f.SetValue(ui, component ? (object)panel.AddComponent(f.FieldType) : panel);
		}
		// The change-equipment list is the one that equips.
		ui.theEquipmentListPanelForChangingEquipment.isForChangingEquipment = true;
		BuildMenuButtons(ui);
	}

	// The main screen's menu buttons without a handler of their own: the prefab binds each to
	// UIMain.FadeToUIState with the screen it opens, or to the NetSender request whose answer opens
	// it (the mailbox's list is the system mail group's, asked for without a mail id; the store's
	// is the secret store's goods, shown as they are).
	static void BuildMenuButtons(UIMain ui)
	{
		Button(ui.gameObject, "chatBtn", () => ui.FadeToUIState(UIState.ChatState));
		Button(ui.gameObject, "friendBtn", () => ui.FadeToUIState(UIState.FriendState));
		Button(ui.gameObject, "mineBtn", () => ui.FadeToUIState(UIState.MineState));
		Button(ui.gameObject, "activityBtn", () => NetSender.instance.SEND_ACTIVITY_INFO((int)ActivityPanel.ActivityType.None, 0));
		Button(ui.gameObject, "dailyTaskBtn", () => NetSender.instance.SEND_VITALITY_GET_INFO());
		Button(ui.gameObject, "achievementBtn", () => NetSender.instance.SEND_ACHIEVEMENT_GET_INFO());
		Button(ui.gameObject, "mailBtn", () => NetSender.instance.SEND_MAIL_INFO((int)MAIL_GROUP_TYPE.System, 0));
		Button(ui.gameObject, "secretShopBtn", () => NetSender.instance.SendSecretStoreRefresh(2, true, 1));
		Button(ui.gameObject, "rechargeBtn", () => ui.FadeToUIState(UIState.RechargeState));
		Button(ui.gameObject, "challengeBtn", () => ui.FadeToUIState(UIState.ChallengeState));
		// The bag shows all items (true is the smelting screen's choice).
		Button(ui.gameObject, "packageBtn", () => ui.FadeToSmeltPanel(false));
		// panelsA: the wish well asks for its ranking first; the others open as they are.
		ui.wishBtn = Button(ui.gameObject, "wishBtn", () => NetSender.instance.SendWishRank());
		Button(ui.gameObject, "blackMarketBtn", () => ui.FadeToUIState(UIState.BlackMarketeerState));
		Button(ui.gameObject, "caveBtn", () => ui.FadeToUIState(UIState.EnchantingRockCaveExplorationState));
		Button(ui.gameObject, "gambleStoneBtn", () => ui.FadeToUIState(UIState.GambleStoneState));
		Button(ui.gameObject, "couponBtn", () => ui.FadeToUIState(UIState.CouponState));
		// panelsB: the settings, the rules and realm, the soul fixing and VIP screens open as they are.
		Button(ui.gameObject, "optionBtn", () => ui.FadeToUIState(UIState.OptionState));
		Button(ui.gameObject, "ruleBtn", () => ui.FadeToUIState(UIState.RuleState));
		Button(ui.gameObject, "fixSoulBtn", () => ui.FadeToUIState(UIState.FixSoulState));
		// belief: the preaching board opens as it is (its board came with the player); UIMain shows
		// the button from the server's function version 5.
		ui.preachingBtn = Button(ui.gameObject, "preachingBtn", () => ui.FadeToUIState(UIState.PreachingState));
		// enchant: the screen opens once enchanting is unlocked, as the enchant guide (Guide_109)
		// opens it; locked, the unlock pop-up shows.
		Button(ui.gameObject, "enchantBtn", () =>
		{
			if (HelperTools.CheckFunctionUnlocked((int)UnlockFunction.Enchant)) ui.FadeToUIState(UIState.EnchantState);
		});
		// The seven-day and age targets and the alchemy ask for their screens' info (UIMain shows
		// the one of the two target buttons that fits the day, the age's with the age's icon, and
		// the alchemy's from function version 5); the first charge's two looks open its pop-up; the
		// smithy's smelt screen opens as it is.
		ui.sevenDayTargetBtn = Button(ui.gameObject, "sevenDayTargetBtn", () => NetSender.instance.SEND_SEVENDAYSTARGET_GET_INFO());
		ui.ageBtn = Button(ui.gameObject, "ageBtn", () => NetSender.instance.SEND_TIMESTARGET_GET_INFO());
		ui.ageBtnSprite = ui.ageBtn.AddComponent<UISprite>();
		ui.alchemyBtn = Button(ui.gameObject, "alchemyBtn", () => NetSender.instance.SEND_ENTER_ALCHEMY());
		ui.firstChargeBtn = Button(ui.gameObject, "firstChargeBtn", () => ui.FadeToUIState(UIState.FirstChargeRewardState));
		ui.firstChargeShinningBtn = Button(ui.gameObject, "firstChargeShinningBtn", () => ui.FadeToUIState(UIState.FirstChargeRewardState));
		Button(ui.gameObject, "smeltBtn", () => ui.FadeToUIState(UIState.SmeltState));
	}

	// The enchant screen's four slots: each slot's enchant text and its selected mark.
	static void RegisterEnchantParts()
	{
		Engine.RegisterPrefabPart(typeof(EnchantPanel), c =>
		{
			EnchantPanel enchant = (EnchantPanel)c;
			enchant.slotLabels = Row<UILabel>(c.gameObject, "slotLabel", 4);
			enchant.slotSelectedMarks = new GameObject[4];
			for (int i = 0; i < 4; i++) enchant.slotSelectedMarks[i] = Child(c.gameObject, "slotSelectedMark" + (i + 1));
		});
	}

	// The rows of the screens the main screen's later entries open: the seven-day targets' lists
	// (targets and store, each in its root) and seven day tabs (a selected and a lock mark each);
	// the age screen's four alert marks, the roots of its peak list, its personal or server list
	// and its description, and its four tabs (peak targets, on at the start, personal, server,
	// description; one group) bound to its toggle root; the age rows' reward slots, claim buttons
	// (bound to the row's claim), not-reached looks and claimed marks (the seven-day rows' with the
	// goal rows', RegisterPrefabGapParts); the alchemy's three formulas with their selected marks;
	// the smelt screen's six picked-item slots.
	static void RegisterMainEntryParts()
	{
		Engine.RegisterPrefabPart(typeof(SevenDayTargetPanel), c =>
		{
			SevenDayTargetPanel seven = (SevenDayTargetPanel)c;
			seven.targetRoot = Child(c.gameObject, "targetRoot");
			seven.theTargetPropRoot = Child(seven.targetRoot, "theTargetPropRoot").AddComponent<UICustomPropRoot>();
			seven.storeRoot = Child(c.gameObject, "storeRoot");
			seven.theStorePropRoot = Child(seven.storeRoot, "theStorePropRoot").AddComponent<UICustomPropRoot>();
			UISprite[] selected = Row<UISprite>(c.gameObject, "dayTabSelectedMark", 7);
			UISprite[] locked = Row<UISprite>(c.gameObject, "dayTabLockedMark", 7);
			seven.dayTabSelectedMarks = new GameObject[7];
			seven.dayTabLockedMarks = new GameObject[7];
			for (int i = 0; i < 7; i++)
			{
				selected[i].spriteName = "DayTabSelected";
				locked[i].spriteName = "DayTabLocked";
				seven.dayTabSelectedMarks[i] = selected[i].gameObject;
				seven.dayTabLockedMarks[i] = locked[i].gameObject;
			}
		});
		Engine.RegisterPrefabPart(typeof(AgePanel), c =>
		{
			AgePanel age = (AgePanel)c;
			age.fourAlertMarks = Row<SingleAlertMark>(c.gameObject, "alertMark", 4);
			age.epicTypeRoot = Child(c.gameObject, "epicTypeRoot");
			age.theEpicTargetPropRoot = Child(age.epicTypeRoot, "theEpicTargetPropRoot").AddComponent<AgePanelEpicTargetPropRoot>();
			age.listTypeRoot = Child(c.gameObject, "listTypeRoot");
			age.theListTargetPropRoot = Child(age.listTypeRoot, "theListTargetPropRoot").AddComponent<AgePanelTargetPropRoot>();
			age.descriptionTypeRoot = Child(c.gameObject, "descriptionTypeRoot");
			age.descriptionLabel = Child(age.descriptionTypeRoot, "descriptionLabel").AddComponent<UILabel>();
			AgePanelToggleRoot root = Child(c.gameObject, "toggleRoot").AddComponent<AgePanelToggleRoot>();
			root.theAgePanel = age;
			string[] tabs = { "epicTargetToggle", "selfTargetToggle", "serverTargetToggle", "descriptionToggle" };
			System.Action<bool>[] handlers = { root.OnEpicTargetToggleClicked, root.OnSelfTargetToggleClicked, root.OnServerTargetToggleClicked, root.OnDescriptionToggleClicked };
			for (int i = 0; i < 4; i++)
			{
				UIToggle tab = Child(root.gameObject, tabs[i]).AddComponent<UIToggle>();
				tab.group = 17;
				tab.startsActive = i == 0;
				tab.gameObject.AddComponent<BoxCollider>();
				System.Action<bool> handler = handlers[i];
				EventDelegate.Add(tab.onChange, () => handler(UIToggle.current.value));
			}
		});
		Engine.RegisterPrefabPart(typeof(AgePanelTargetProp), c =>
		{
			AgePanelTargetProp row = (AgePanelTargetProp)c;
			row.rewardItems = Row<GeneralItem>(c.gameObject, "reward", 2);
			row.claimRewardBtn = Mark(c.gameObject, "claimRewardBtn", "ClaimRewardBtn");
			EventDelegate.Add(row.claimRewardBtn.AddComponent<UIButton>().onClick, row.OnClaimRewardBtnClicked);
			row.cannotClaimRewardMark = Mark(c.gameObject, "cannotClaimRewardMark", "NotAchievedBtn");
			row.alreadyClaimedMark = Mark(c.gameObject, "alreadyClaimedMark", "ClaimedMark");
			row.claimedMarks = new GameObject[] { Mark(c.gameObject, "claimedMark1", "ClaimedStamp") };
		});
		Engine.RegisterPrefabPart(typeof(AgePanelEpicTargetProp), c =>
		{
			AgePanelEpicTargetProp row = (AgePanelEpicTargetProp)c;
			row.rewardItems = Row<GeneralItem>(c.gameObject, "reward", 2);
			row.claimRewardBtn = Mark(c.gameObject, "claimRewardBtn", "ClaimRewardBtn");
			EventDelegate.Add(row.claimRewardBtn.AddComponent<UIButton>().onClick, row.OnClaimRewardBtnClicked);
			row.cannotClaimRewardMark = Mark(c.gameObject, "cannotClaimRewardMark", "NotAchievedBtn");
			row.alreadyClaimedMark = Mark(c.gameObject, "alreadyClaimedMark", "ClaimedMark");
			row.claimdMark = new GameObject[] { Mark(c.gameObject, "claimedMark1", "ClaimedStamp") };
		});
		Engine.RegisterPrefabPart(typeof(AlchemyPanel), c =>
		{
			AlchemyPanel alchemy = (AlchemyPanel)c;
			alchemy.formulaSprites = Row<UISprite>(c.gameObject, "formula", 3);
			alchemy.formulaSelectedMarks = Objects(c.gameObject, "formulaSelectedMark", 3);
		});
		Engine.RegisterPrefabPart(typeof(SmeltPanel), c => ((SmeltPanel)c).selectedItemSlots = Row<GeneralItem>(c.gameObject, "selectedItemSlot", CheckedItemRecord.MaxCheckedItemNum));
	}

	// A sprite of the prefab's art: a button's or a mark's look.
	static GameObject Mark(GameObject parent, string name, string sprite)
	{
		GameObject go = Child(parent, name);
		go.AddComponent<UISprite>().spriteName = sprite;
		return go;
	}

	static GameObject Button(GameObject parent, string name, EventDelegate.Callback onClick)
	{
		GameObject button = Child(parent, name);
		EventDelegate.Add(button.AddComponent<UIButton>().onClick, onClick);
		return button;
	}

	// The rows the social screens' prefabs hold: the arena's three opponents, the chat's channel
	// tabs with their unread marks, the two reward slots of a sign-in day; the got-items pop-up's
	// ten slots; the formation screen's ten retinue slots (five main, five auxiliary); the replay's
	// two sides, each the other's opposite, and each side's ten retinues (formation ids 0 to 9, five
	// in front, five behind), each carrying the attack and hit animation (its changePositionAnimation
	// the child that moves it up) and its dead mark.
	static void RegisterSocialParts()
	{
		Engine.RegisterPrefabPart(typeof(ArenaPanel), c => ((ArenaPanel)c).opponentProps = Row<ArenaOpponentProp>(c.gameObject, "opponent", 3));
		Engine.RegisterPrefabPart(typeof(ChatPanel), c =>
		{
			ChatPanel chat = (ChatPanel)c;
			int channels = System.Enum.GetValues(typeof(ChatPanel.ChatType)).Length;
			chat.channelSpList = new System.Collections.Generic.List<UISprite>(Row<UISprite>(c.gameObject, "channel", channels));
			chat.SAMList = new System.Collections.Generic.List<SingleAlertMark>(Row<SingleAlertMark>(c.gameObject, "channelAlertMark", channels));
		});
		Engine.RegisterPrefabPart(typeof(BattleSimulationPanel), c =>
		{
			BattleSimulationPanel formation = (BattleSimulationPanel)c;
			formation.retinueSlots = Row<ChangingFormationRetinueSlot>(c.gameObject, "retinueSlot", 10);
			formation.leftSide = Child(c.gameObject, "leftSide").AddComponent<BattleSimulationSingleSide>();
			formation.rightSide = Child(c.gameObject, "rightSide").AddComponent<BattleSimulationSingleSide>();
			formation.leftSide.oppositeSide = formation.rightSide;
			formation.rightSide.oppositeSide = formation.leftSide;
			for (int i = 0; i < 10; i++)
			{
				formation.retinueSlots[i].slotNum = i;
				formation.retinueSlots[i].gameObject.AddComponent<BoxCollider>();
			}
		});
		Engine.RegisterPrefabPart(typeof(BattleSimulationSingleSide), c =>
		{
			BattleSimulationSingleSide side = (BattleSimulationSingleSide)c;
			side.retinues = Row<BattleSimulationSingleRetinue>(c.gameObject, "retinue", 10);
			for (int i = 0; i < 10; i++)
			{
				side.retinues[i].thisRetinuePositionID = i;
				side.retinues[i].gameObject.AddComponent<Animation>();
			}
		});
		Engine.RegisterPrefabPart(typeof(BattleSimulationSingleRetinue), c => ((BattleSimulationSingleRetinue)c).deadMark = Mark(c.gameObject, "deadMark", "RetinueDead"));
		Engine.LeaveEmpty(typeof(BattleSimulationSingleRetinue), "transformInOperatingArea");
		Engine.RegisterPrefabPart(typeof(GeneralGetItemPanel), c => ((GeneralGetItemPanel)c).theGeneralItems = Row<GeneralItem>(c.gameObject, "item", 10));
		Engine.RegisterPrefabPart(typeof(SignInItemProp), c =>
		{
			SignInItemProp day = (SignInItemProp)c;
			day.rewardGeneralItems = Row<GeneralItem>(c.gameObject, "reward", 2);
			day.vipBonusSprites = new UISprite[0];
			day.vipBonusLevelLabels = new UILabel[0];
			day.gottenMarkArr = new GameObject[0];
		});
	}

	// The rows the equipment screens' prefabs hold: the hero screen's slots (equipment types 1 to
	// 4), the detail screen's four gem slots, its two mystery stone slots (the weapon's slots 5 and
	// 6) and four enchant slots, the five stars of a star row, the rows of stat changes.
	static void RegisterEquipmentParts()
	{
		Engine.RegisterPrefabPart(typeof(EquipmentHUD), c =>
		{
			EquipmentHUD hud = (EquipmentHUD)c;
			hud.equipmentSlots = Row<LeadingPanelEquipmentSlot>(hud.gameObject, "equipmentSlot", 4);
			for (int i = 0; i < 4; i++) hud.equipmentSlots[i].equipmentTypeID = i + 1;
		});
		Engine.RegisterPrefabPart(typeof(EquipmentDetailPanel), c =>
		{
			EquipmentDetailPanel detail = (EquipmentDetailPanel)c;
			detail.gemSlots = Row<EquipmentDetailGemSlot>(detail.gameObject, "gemSlot", 4);
			for (int i = 0; i < 4; i++) detail.gemSlots[i].gemSlotNo = i;
			EquipmentDetailMysteryStoneSlot[] stoneSlots = Row<EquipmentDetailMysteryStoneSlot>(detail.gameObject, "mysteryStoneSlot", 2);
			detail.mysteryStoneSlot1 = stoneSlots[0];
			detail.mysteryStoneSlot1.slotID = 5;
			detail.mysteryStoneSlot2 = stoneSlots[1];
			detail.mysteryStoneSlot2.slotID = 6;
		});
		Engine.RegisterPrefabPart(typeof(EquipmentDetailEnchantDetailRoot), c => ((EquipmentDetailEnchantDetailRoot)c).theProps = Row<EquipmentDetailEnchantDetailProp>(c.gameObject, "enchantSlot", 4));
		Engine.RegisterPrefabPart(typeof(EquipmentStarRoot), c => ((EquipmentStarRoot)c).stars = Row<UISprite>(c.gameObject, "star", 5));
		// The equipment list's rows sit in its scroll view (the rows' root clears its own children).
		Engine.RegisterPrefabPart(typeof(EquipmentListPanel), c =>
		{
			EquipmentListPanel list = (EquipmentListPanel)c;
			GameObject view = Child(c.gameObject, "theScrollView");
			view.AddComponent<UIPanel>();
			list.theScrollView = view.AddComponent<UIScrollView>();
			list.theEquipmentPropRoot = Child(view, "theEquipmentPropRoot").AddComponent<EquipmentListPanelSingleEquipmentPropRoot>();
		});
		// The equipment list's rows (170 high) come from its row prefab.
		Engine.RegisterPrefabPart(typeof(EquipmentListPanelSingleEquipmentPropRoot), c =>
		{
			EquipmentListPanelSingleEquipmentPropRoot root = (EquipmentListPanelSingleEquipmentPropRoot)c;
			root.cellHeight = 170;
			root.propPrefab = Resources.Load<GameObject>("SmallPanel/EquipmentListPanelSingleEquipmentProp");
			if (root.propPrefab.GetComponent<EquipmentListPanelSingleEquipmentProp>() == null) root.propPrefab.AddComponent<EquipmentListPanelSingleEquipmentProp>();
		});
		// A row points at the main screen's equipment list.
		Engine.RegisterPrefabPart(typeof(EquipmentListPanelSingleEquipmentProp), c => ((EquipmentListPanelSingleEquipmentProp)c).theEquipmentListPanel = GameObject.Find("UIMain").GetComponent<UIMain>().theEquipmentListPanel);
		// The list's type buttons: all, then types 1 to 4.
		Engine.RegisterPrefabPart(typeof(EquipmentListPanelEquipmentTypeSelectRootKai), c => ((EquipmentListPanelEquipmentTypeSelectRootKai)c).propKais = Row<EquipmentListPanelEquipmentTypeSelectPropKai>(c.gameObject, "typeSelect", 5));
		// The package's six tabs and its grid of item cells (100 square) in a clipped scroll view;
		// a cell shows the package's smelting pick, its count in its GeneralItem's count label. The
		// count field of the pick pop-up reads a typed count.
		Engine.RegisterPrefabPart(typeof(NumInputRoot), c =>
		{
			NumInputRoot count = (NumInputRoot)c;
			count.theInput = Child(c.gameObject, "theInput").AddComponent<UIInput>();
			EventDelegate.Add(count.theInput.onChange, count.OnUIInputChange);
		});
		Engine.RegisterPrefabPart(typeof(PackagePanelTypeSelectRootKai), c => ((PackagePanelTypeSelectRootKai)c).selectProps = Row<PackagePanelTypeSelectPropKai>(c.gameObject, "typeSelect", 6));
		Engine.RegisterPrefabPart(typeof(PackagePanel), c =>
		{
			PackagePanel package = (PackagePanel)c;
			package.theCheckedItemRecord = Child(c.gameObject, "theCheckedItemRecord").AddComponent<CheckedItemRecord>();
			GameObject view = Child(c.gameObject, "theScrollView");
			view.AddComponent<UIPanel>().baseClipRegion = new Vector4(0f, 0f, 500f, 400f);
			view.AddComponent<UIScrollView>().movement = UIScrollView.Movement.Vertical;
			package.huskaPropRoot = Child(view, "huskaPropRoot").AddComponent<VellaVexPropRoot>();
			package.huskaPropRoot.cellWidth = 100;
			package.huskaPropRoot.cellHeight = 100;
			PackageItem cell = Resources.Load<GameObject>("SmallPanel/PackageItem").AddComponent<PackageItem>();
			Object.DestroyImmediate(cell.theCheckedItemRecord.gameObject);
			cell.theCheckedItemRecord = package.theCheckedItemRecord;
			Object.DestroyImmediate(cell.itemNumLabel.gameObject);
			cell.itemNumLabel = cell.theGeneralItem.generalItemNumLabel;
			package.huskaPropRoot.propPrefab = cell;
		});
		// The result screen's opening animation ends by telling it so (its confirm waits for that).
		Engine.RegisterPrefabPart(typeof(RankRaisePanel), c =>
		{
			AnimationClip open = new AnimationClip();
			open.name = "RankRaiseOpen";
			open.AddEvent(new AnimationEvent { functionName = "OnAnimationFinished" });
			c.gameObject.AddComponent<Animation>().clip = open;
		});
		Engine.RegisterPrefabPart(typeof(RankRaiseItemStarRoot), c => ((RankRaiseItemStarRoot)c).stars = Row<UISprite>(c.gameObject, "star", 5));
		// The cards beside the shown one, to swipe to (the cards beside them show nothing).
		Engine.RegisterPrefabPart(typeof(EquipmentDetailDraggableEquipment), c =>
		{
			if (c.gameObject.name != "theDraggableEquipment") return;
			EquipmentDetailDraggableEquipment card = (EquipmentDetailDraggableEquipment)c;
			card.leftChangableEquipment = Child(c.transform.parent.gameObject, "leftChangableEquipment").AddComponent<EquipmentDetailDraggableEquipment>();
			card.rightChangableEquipment = Child(c.transform.parent.gameObject, "rightChangableEquipment").AddComponent<EquipmentDetailDraggableEquipment>();
		});
		Engine.RegisterPrefabPart(typeof(EquipmentStrengthenPanelDraggableEquipment), c =>
		{
			if (c.gameObject.name != "theDraggableEquipment") return;
			EquipmentStrengthenPanelDraggableEquipment card = (EquipmentStrengthenPanelDraggableEquipment)c;
			card.leftChangableEquipment = Child(c.transform.parent.gameObject, "leftChangableEquipment").AddComponent<EquipmentStrengthenPanelDraggableEquipment>();
			card.rightChangableEquipment = Child(c.transform.parent.gameObject, "rightChangableEquipment").AddComponent<EquipmentStrengthenPanelDraggableEquipment>();
		});
		Engine.RegisterPrefabPart(typeof(EquipmentAttributeChangeRoot), c => ((EquipmentAttributeChangeRoot)c).attributeChangeProps = Row<EquipmentAttributeChangeProp>(c.gameObject, "attributeChange", 7));
	}

	// The rows the retinue screens' prefabs hold: the detail screen's formation row (ten slots, one
	// for each formation entry), its four rune slots, four skill icons and their locks, the five
	// stars of a star row, the list's four tab marks and the rune slots of its rows, the stars and
	// four skills of the card a new retinue shows.
	static void RegisterRetinueParts()
	{
		Engine.RegisterPrefabPart(typeof(EntourageDetailTopEntourageList), c =>
		{
			EntourageDetailTopEntourageList top = (EntourageDetailTopEntourageList)c;
			top.retinueDetailArray = Row<EntourageSingleDetail>(top.gameObject, "retinueSlot", 10);
			for (int i = 0; i < 10; i++) top.retinueDetailArray[i].slotNum = i;
		});
		Engine.RegisterPrefabPart(typeof(EntourageDetailPanel), c =>
		{
			HidePanels(c);
			EntourageDetailPanel detail = (EntourageDetailPanel)c;
			detail.gemSlots = Row<EntourageDetailGemSlot>(detail.gameObject, "gemSlot", 4);
			for (int i = 0; i < 4; i++) detail.gemSlots[i].gemSlotNo = i;
			detail.retinueSkillSprites = Row<UISprite>(detail.gameObject, "retinueSkill", 4);
			detail.retinueSkillLockedMark = Objects(detail.gameObject, "retinueSkillLockedMark", 4);
			detail.GOHideWhenNullRetinue = Objects(detail.gameObject, "retinueInfo", 1);
			detail.bottomTwoScrollViews = Row<UIScrollView>(detail.gameObject, "bottomScrollView", 2);
		});
		Engine.RegisterPrefabPart(typeof(EntourageStarRoot), c => ((EntourageStarRoot)c).stars = Row<UISprite>(c.gameObject, "star", 5));
		Engine.RegisterPrefabPart(typeof(RetinueListPanel), c => ((RetinueListPanel)c).selectMarks = Objects(c.gameObject, "selectMark", 4));
		Engine.RegisterPrefabPart(typeof(RetinueEntireCardInfo), c =>
		{
			RetinueEntireCardInfo card = (RetinueEntireCardInfo)c;
			UISprite[] stars = Row<UISprite>(card.gameObject, "retinueStar", 5);
			card.retinueStar = new GameObject[5];
			for (int i = 0; i < 5; i++) card.retinueStar[i] = stars[i].gameObject;
			card.retinueSkillIcons = Row<UISprite>(card.gameObject, "retinueSkillIcon", 4);
			card.skillSmallDetailPanels = Row<SkillSmallDetailPanel>(card.gameObject, "skillSmallDetailPanel", 4);
		});
		// A list row's rune slots point at the main screen's detail panel.
		Engine.RegisterPrefabPart(typeof(RetinueListRetinueProp), c =>
		{
			RetinueListRetinueProp prop = (RetinueListRetinueProp)c;
			prop.runeSlotList = Row<EntourageDetailGemSlot>(prop.gameObject, "runeSlot", 4);
			for (int i = 0; i < 4; i++) prop.runeSlotList[i].theRetinueDetailPanel = UIMain.Instance != null ? UIMain.Instance.theRetinueDetailPanel : null;
		});
	}

	// The rows the player's screens' prefabs hold: the talent screen's two tabs and their selected
	// marks, the reborn screen's now and after columns; the shop's four card bags, each turning
	// between its two faces (front and back), a face with its draw-once and draw-ten buttons and
	// its reward slots (the first for the week card); the draw's reward screen with a slot for a
	// single draw and ten for a ten-draw (each with its showing animation), and their effects.
	static void RegisterPlayerParts()
	{
		Engine.RegisterPrefabPart(typeof(TalentPanel), c =>
		{
			TalentPanel talent = (TalentPanel)c;
			talent.talentSystemTabs = Objects(talent.gameObject, "talentSystemTab", 2);
			talent.selectedTabSprites = Objects(talent.gameObject, "selectedTab", 2);
		});
		Engine.RegisterPrefabPart(typeof(RebornPanel), c => ((RebornPanel)c).renbornDetailInfo = Row<RebornDetailInfo>(c.gameObject, "rebornDetailInfo", 2));
		Engine.RegisterPrefabPart(typeof(ShopPanel), c =>
		{
			ShopPanel shop = (ShopPanel)c;
			shop.cardBagProps = Row<RetinueRecruitProp>(shop.gameObject, "cardBag", 4);
			foreach (RetinueRecruitProp bag in shop.cardBagProps)
			{
				FrontAndBackChange turn = bag.gameObject.AddComponent<FrontAndBackChange>();
				turn.frontRoot = bag.retinueRecruitHUD[0].gameObject;
				turn.backRoot = bag.retinueRecruitHUD[1].gameObject;
			}
		});
		Engine.RegisterPrefabPart(typeof(ShopRewardRoot), c =>
		{
			ShopRewardRoot reward = (ShopRewardRoot)c;
			reward.shopRewardItems = Row<ShopRewardItem>(reward.gameObject, "shopRewardItem", 11);
			FlyInAnimations(reward.shopRewardItems);
			reward.singleDrawEffectParticleSystems = Row<ParticleSystem>(reward.gameObject, "singleDrawEffect", 1);
			reward.tenDrawEffectParticleSystems = Row<ParticleSystem>(reward.gameObject, "tenDrawEffect", 1);
		});
		Engine.RegisterPrefabPart(typeof(RetinueRecruitProp), c => ((RetinueRecruitProp)c).retinueRecruitHUD = Row<RetinueRecruitHUD>(c.gameObject, "face", 2));
		Engine.RegisterPrefabPart(typeof(RetinueRecruitHUD), c =>
		{
			RetinueRecruitHUD face = (RetinueRecruitHUD)c;
			face.drawCardClick = Row<DrawCardRewardClick>(face.gameObject, "drawCard", 2);
			face.rewardGeneralItems = Row<GeneralItem>(face.gameObject, "reward", 4);
		});
	}

	// A screen's panels and pop-ups, hidden until it shows them.
	static void HidePanels(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			bool panel = (f.Name.StartsWith("the") && (IsPanel(f.Name) || IsPanel(f.FieldType.Name))) || f.Name.EndsWith("PanelGO") || f.Name.EndsWith("PanelKai");
			bool component = typeof(MonoBehaviour).IsAssignableFrom(f.FieldType) && !f.FieldType.IsAbstract;
			if (!panel || (f.FieldType != typeof(GameObject) && !component)) continue;
			GameObject go = Child(c.gameObject, f.Name);
			go.SetActive(false);
			f.SetValue(c, component ? (object)go.AddComponent(f.FieldType) : go);
		}
	}

	// An animation clip that calls the method at its end.
	static AnimationClip Clip(string name, string endEvent)
	{
		AnimationClip clip = new AnimationClip();
		clip.name = name;
		AnimationEvent e = new AnimationEvent();
		e.functionName = endEvent;
		clip.AddEvent(e);
		return clip;
	}

	static GameObject[] Objects(GameObject parent, string name, int count)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++) row[i] = Child(parent, name + (i + 1));
		return row;
	}

	// The gamble screen's five masters (buttons that a locked master's collider turns off); the
	// black marketeer's three pots; the refining screen's three picked-stone slots.
	static void RegisterSmallScreensParts()
	{
		Engine.RegisterPrefabPart(typeof(GambleStonePanel), c =>
		{
			GambleStonePanel gamble = (GambleStonePanel)c;
			gamble.gambleMasters = Row<UIButton>(c.gameObject, "gambleMaster", 5);
			foreach (UIButton master in gamble.gambleMasters) master.gameObject.AddComponent<BoxCollider>();
		});
		Engine.RegisterPrefabPart(typeof(BlackMarketeerPanel), c => ((BlackMarketeerPanel)c).potProps = Row<BlackMarketPotProp>(c.gameObject, "pot", 3));
		Engine.RegisterPrefabPart(typeof(GambleStoneRefinePanel), c => ((GambleStoneRefinePanel)c).selectedSlots = Row<GeneralItem>(c.gameObject, "selectedSlot", GambleStoneRefinePanel.StoneNumNeeded));
	}

	static T[] Row<T>(GameObject parent, string name, int count) where T : Component
	{
		T[] row = new T[count];
		for (int i = 0; i < count; i++) row[i] = Child(parent, name + (i + 1)).AddComponent<T>();
		return row;
	}

	// A tutorial step's guide button (the prefab "Guide_<step ID>") carries the script of that name,
	// which moves the tutorial on when the button is pressed.
	static void LoadGuidePrefabs()
	{
		foreach (System.Type type in typeof(Guide_1).Assembly.GetTypes())
		{
			if (!type.Name.StartsWith("Guide_") || !typeof(MonoBehaviour).IsAssignableFrom(type)) continue;
			GameObject prefab = Resources.Load(GameDefine.UIGuidePath + type.Name) as GameObject;
			if (prefab != null) prefab.AddComponent(type);
		}
	}

	// The guide prefabs without a script of their own (GuideConfig's hint steps): a hint whose
	// button the prefab binds to the tutorial manager's OnTutorialStep, as the player taps it.
	static readonly int[] HintGuides = { 1201, 1501, 1901, 2201, 2301, 2401, 2501, 2701, 2801, 2901, 3001, 3301, 4201, 20101, 20201, 310101, 440101 };

	static void BindHintGuides(TutorialManager tutorial)
	{
		foreach (int id in HintGuides)
		{
			GameObject prefab = Resources.Load(GameDefine.UIGuidePath + "Guide_" + id) as GameObject;
			EventDelegate.Set(prefab.GetComponent<UIButton>().onClick, tutorial.OnTutorialStep);
		}
	}

	// The battle screen's prefab (UIBattle) and the level select's: their panels and pop-ups (as on
	// the main screen, and the ...PanelGO roots of the timed battles) hidden until shown; the
	// player's HUD has the five skill slots of the formation and a level-up spot for each.
	static void RegisterBattleParts()
	{
		Engine.RegisterPrefabPart(typeof(BattleManager), c =>
		{
			HidePanels(c);
			// The battle's interface root draws through its own UI camera.
			GameObject uiCamera = Child(c.gameObject, "Camera");
			uiCamera.AddComponent<Camera>().orthographic = true;
			uiCamera.AddComponent<UICamera>();
		});
		Engine.RegisterPrefabPart(typeof(LevelSelectPanel), HidePanels);
		// The loader wrapper of a panel the main screen loads itself (UIMain.GetHelp: the chapter's
		// stage select when first shown, and every listed panel again after a battle has released
		// them) holds that panel, named as its prefab, with the script its list names.
		Engine.RegisterPrefabPart(typeof(UIMainLoadedPanel), c =>
		{
			string prefab = c.gameObject.name.Replace("(Clone)", "");
			foreach (UIMain.UIMainPanelHelper helper in UIMain.Instance.uiMainPanelHelperList)
			{
				System.Type type = typeof(UIMain).Assembly.GetType(helper.typeName);
				if (!helper.prefabPath.EndsWith("/" + prefab) || type == null) continue;
				((UIMainLoadedPanel)c).targetPanel = Child(c.gameObject, prefab).AddComponent(type).gameObject;
				return;
			}
		});
		Engine.RegisterPrefabPart(typeof(PlayerHUD), c =>
		{
			PlayerHUD hud = (PlayerHUD)c;
			hud.playerSkillHUDs = Row<PlayerSkillHUD>(hud.gameObject, "playerSkillHUD", 5);
			hud.retinueLevelUpEffectParents = new Transform[5];
			for (int i = 0; i < 5; i++)
			{
				// A slot is pressed through its collider.
				hud.playerSkillHUDs[i].gameObject.AddComponent<BoxCollider>();
				// The slot's serialized skillID, which no script sets: its number (1 to 5), as a
				// skill slot (the click needs it >= 0, the boss-6 guide 22 > 0 in the first slot).
				hud.playerSkillHUDs[i].skillID = i + 1;
				hud.retinueLevelUpEffectParents[i] = hud.playerSkillHUDs[i].transform;
			}
		});
		// The quick-improvement tabs (equipment, retinues, recently got), each in its plain and its
		// selected look; the boss's four skill slots; the enemy's two border glows; the result's
		// three stars and three rank texts (normal and D mode).
		Engine.RegisterPrefabPart(typeof(FastImprovementHUD), c =>
		{
			FastImprovementHUD hud = (FastImprovementHUD)c;
			hud.bottomBtnUsualVersion = Objects(hud.gameObject, "bottomBtnUsual", 3);
			hud.bottomBtnSelectedVersion = Objects(hud.gameObject, "bottomBtnSelected", 3);
		});
		Engine.RegisterPrefabPart(typeof(BossHUD), c => ((BossHUD)c).bossSkillHUDs = Row<BossSkillHUD>(c.gameObject, "bossSkillHUD", 4));
		// The enemy also holds the socket its skill hit effects play at ("Fx_Body" in the skill
		// effect table).
		Engine.RegisterPrefabPart(typeof(EnemyController), c =>
		{
			((EnemyController)c).borderEffectTextures = Row<UITexture>(c.gameObject, "borderEffect", 2);
			Child(c.gameObject, "Fx-Body");
		});
		// The level select: five rank buttons a page, each with its label, icon, selected mark, lock
		// and clear mark; a boss stage's three stars (lit and grey) and four drops.
		Engine.RegisterPrefabPart(typeof(LevelSelectPanelLevelDifficultSelectRoot), c =>
		{
			LevelSelectPanelLevelDifficultSelectRoot root = (LevelSelectPanelLevelDifficultSelectRoot)c;
			root.difficultySelectingBtns = Objects(root.gameObject, "difficultyBtn", 5);
			root.showingFiveLevelDifficultLabels = new UILabel[5];
			root.showingFiveLevelDifficultIcons = new UISprite[5];
			root.tbIconSelected = new GameObject[5];
			root.lockedMarks = new GameObject[5];
			root.CLEARMarks = new GameObject[5];
			root.singleAlertMarks = new SingleAlertMark[5];
			for (int i = 0; i < 5; i++)
			{
				GameObject btn = root.difficultySelectingBtns[i];
				btn.AddComponent<BoxCollider>();
				root.showingFiveLevelDifficultLabels[i] = Child(btn, "label").AddComponent<UILabel>();
				root.showingFiveLevelDifficultIcons[i] = Child(btn, "icon").AddComponent<UISprite>();
				root.tbIconSelected[i] = Child(btn, "selected");
				root.lockedMarks[i] = Child(btn, "locked");
				root.CLEARMarks[i] = Child(btn, "clear");
				root.CLEARMarks[i].AddComponent<UISprite>();
				root.singleAlertMarks[i] = Child(btn, "alertMark").AddComponent<SingleAlertMark>();
			}
		});
		Engine.RegisterPrefabPart(typeof(LevelSelectSmallLevelDetailPanel), c =>
		{
			LevelSelectSmallLevelDetailPanel panel = (LevelSelectSmallLevelDetailPanel)c;
			panel.stars = Objects(panel.gameObject, "star", 3);
			panel.grayStars = Objects(panel.gameObject, "grayStar", 3);
			panel.dropItems = Row<GeneralItem>(panel.gameObject, "dropItem", 4);
		});
		// The hard-mode boss pop-up: the boss's three stars (lit and grey) and four drops.
		Engine.RegisterPrefabPart(typeof(BigLevelSelectDetailPanel), c =>
		{
			BigLevelSelectDetailPanel panel = (BigLevelSelectDetailPanel)c;
			panel.stars = Objects(panel.gameObject, "star", 3);
			panel.grayStars = Objects(panel.gameObject, "grayStar", 3);
			panel.dropItems = Row<GeneralItem>(panel.gameObject, "dropItem", 4);
		});
		// The star rewards' list: its three rows (reward numbers 1 to 3).
		Engine.RegisterPrefabPart(typeof(LevelSelectPanelStarNumRewardPanel), c =>
		{
			LevelSelectPanelStarNumRewardPanel panel = (LevelSelectPanelStarNumRewardPanel)c;
			panel.theRewardProps = Row<LevelSelectPanelStarNumRewardProp>(c.gameObject, "reward", 3);
			for (int i = 0; i < 3; i++) panel.theRewardProps[i].rewardNo = i + 1;
		});
		// A star chest's pop-up: its claim button (bound to its claim), the button's grey look and
		// the claimed mark.
		Engine.RegisterPrefabPart(typeof(LevelSelectPanelStarNumRewardPanelKai), c =>
		{
			LevelSelectPanelStarNumRewardPanelKai chest = (LevelSelectPanelStarNumRewardPanelKai)c;
			chest.claimRewardBtn = Mark(c.gameObject, "claimRewardBtn", "ClaimRewardBtn");
			EventDelegate.Add(chest.claimRewardBtn.AddComponent<UIButton>().onClick, chest.OnClaimRewardBtnClicked);
			chest.claimRewardBtn_Gray = Mark(c.gameObject, "claimRewardBtn_Gray", "NotAchievedBtn");
			chest.claimedMark = Mark(c.gameObject, "claimedMark", "ClaimedMark");
		});
		Engine.RegisterPrefabPart(typeof(BattleResultPanel), c =>
		{
			BattleResultPanel panel = (BattleResultPanel)c;
			panel.shinningStars = Sprites(panel.gameObject, "star", 3, "ResultStar");
			panel.resultRankInfos = Sprites(panel.gameObject, "resultRank", 3, "ResultRank");
			panel.resultRankInfoForDModes = Sprites(panel.gameObject, "resultRankDMode", 3, "ResultRankDMode");
			// Its two animations, each ending in the event that moves the panel on (the rewards
			// shown, then the panel closable).
			panel.gameObject.AddComponent<Animation>().clip = Clip("BattleResult", "OnAnimationFinished");
			panel.secondPartAnimation = panel.gameObject.AddComponent<Animation>();
			panel.secondPartAnimation.clip = Clip("BattleResultSecondPart", "OnSecondAnimationFinished");
		});
	}

	// The parts the scripts wait for that the prefabs above left out. The number labels that grow
	// (NumGrowAnimationManager) play their animation, which swaps the text in midway and ends by
	// telling the script; the retinue detail's star mark and resonance pop-ups list the ten
	// formation slots; a goal row (achievements, daily tasks, seven-day targets) has three reward
	// slots and its claim button (bound to the row's claim), not-reached look and claimed mark; a
	// mail row's marks (unread, read, attachment) are sprites; the mail detail's rewards sit in its
	// reward root, the guild's log label in its message root; the got-a-whole-card box closes on a
	// tap on its background (HideThePropPanel, which hides the box and lets a paused draw reveal go
	// on); the retinue info pop-up's skill part has its four skill rows (icon, name, description,
	// lock shade) and the equipment info pop-up's enchant part its four enchant slots.
	static void RegisterPrefabGapParts()
	{
		Engine.RegisterPrefabPart(typeof(RetinueSkillDetail), c =>
		{
			RetinueSkillDetail skills = (RetinueSkillDetail)c;
			skills.retinueSkillIcon = Row<UISprite>(c.gameObject, "skillIcon", 4);
			skills.retinueSkillNameLabel = Row<UILabel>(c.gameObject, "skillNameLabel", 4);
			skills.retinueSkillDescriptionLabel = Row<UILabel>(c.gameObject, "skillDescriptionLabel", 4);
			skills.retinueSkillLockShade = Objects(c.gameObject, "skillLockShade", 4);
		});
		Engine.RegisterPrefabPart(typeof(EquipmentInfoPopUpEnchantAttributePropRoot), c => ((EquipmentInfoPopUpEnchantAttributePropRoot)c).enchantProps = Row<EquipmentInfoPopUpEnchantAttributeProp>(c.gameObject, "enchantProp", 4));
		Engine.RegisterPrefabPart(typeof(NumGrowAnimationManager), c =>
		{
			AnimationClip grow = Clip("NumGrow", "ChangeLabel");
			grow.AddEvent(new AnimationEvent { functionName = "OnAnimationFinished" });
			c.gameObject.AddComponent<Animation>().clip = grow;
		});
		Engine.RegisterPrefabPart(typeof(RetinueDetailStarMarkPopUp), c => ((RetinueDetailStarMarkPopUp)c).propArray = Row<EquipmentOrReinueSOrRSlotProp>(c.gameObject, "slot", 10));
		Engine.RegisterPrefabPart(typeof(RetinueDetailResonancePopUp), c => ((RetinueDetailResonancePopUp)c).propArray = Row<EquipmentOrReinueSOrRSlotProp>(c.gameObject, "slot", 10));
		Engine.RegisterPrefabPart(typeof(TargetProgressProp), c =>
		{
			TargetProgressProp row = (TargetProgressProp)c;
			row.rewardGeneralItems = Row<GeneralItem>(c.gameObject, "reward", 3);
			row.claimRewardBtn = Mark(c.gameObject, "claimRewardBtn", "ClaimRewardBtn");
			EventDelegate.Add(row.claimRewardBtn.AddComponent<UIButton>().onClick, row.OnClaimRewardBtnClicked);
			row.notAchievedBtn = Mark(c.gameObject, "notAchievedBtn", "NotAchievedBtn");
			row.claimedMark = Mark(c.gameObject, "claimedMark", "ClaimedMark");
		});
		Engine.RegisterPrefabPart(typeof(MailBoxMailProp), c =>
		{
			MailBoxMailProp mail = (MailBoxMailProp)c;
			mail.unreadMark = Mark(c.gameObject, "unreadMark", "MailUnread");
			mail.readMark = Mark(c.gameObject, "readMark", "MailRead");
			mail.attachmentMark = Mark(c.gameObject, "attachmentMark", "MailAttachment");
		});
		Engine.RegisterPrefabPart(typeof(MailDetailPanel), c =>
		{
			MailDetailPanel detail = (MailDetailPanel)c;
			detail.rewardRoot = Child(c.gameObject, "rewardRoot");
			detail.rewardPropRoot = Child(detail.rewardRoot, "rewardPropRoot").AddComponent<GeneralItemPropRoot>();
		});
		Engine.RegisterPrefabPart(typeof(GuildPanel), c =>
		{
			GuildPanel guild = (GuildPanel)c;
			guild.messageRoot = Child(c.gameObject, "messageRoot");
			guild.messageLabel = Child(guild.messageRoot, "messageLabel").AddComponent<UILabel>();
		});
		Engine.RegisterPrefabPart(typeof(GetEntireEquipOrRetinuePanel), c =>
		{
			GameObject background = Child(c.gameObject, "closeBg");
			background.AddComponent<BoxCollider>();
			background.AddComponent<HideThePropPanel>().theEntireCardInfoObj = c.gameObject;
		});
	}

	// The rows the scripts loop over that the prefabs above left out. A reward list's row
	// (GeneralItemPropRoot's, copied from a hidden row in the list) is an item slot and no more:
	// only the exchange page's cost rows carry the count held (RegisterRulesMinesSoulParts). The
	// guild altar's three donate buttons (bound to their donations) and its five reward boxes (box
	// n: reward id n + 1, bound to its claim), each with its reached and its claimed mark; the
	// friend screen's selected marks of its tabs (one a FriendPanelState) and its add-friend part,
	// which holds the search field; the whole-equipment card's five stars in its star grid. The
	// rankings' rows sit inside their root, which their close button hides.
	static void RegisterRowParts()
	{
		Engine.RegisterPrefabPart(typeof(GeneralItemPropRoot), c =>
		{
			GameObject row = Child(c.gameObject, "propPrefab");
			row.SetActive(false);
			row.AddComponent<GeneralItemProp>();
			((GeneralItemPropRoot)c).propPrefab = row;
		});
		Engine.RegisterPrefabPart(typeof(GuildPanelAltarRoot), c =>
		{
			GuildPanelAltarRoot altar = (GuildPanelAltarRoot)c;
			EventDelegate.Callback[] donations = { altar.OnDonate1BtnClicked, altar.OnDonate2BtnClicked, altar.OnDonate3BtnClicked };
			altar.donateBtns = new GameObject[3];
			for (int i = 0; i < 3; i++) altar.donateBtns[i] = Button(c.gameObject, "donateBtn" + (i + 1), donations[i]);
			EventDelegate.Callback[] claims = { altar.OnClaimReward1BtnClicked, altar.OnClaimReward2BtnClicked, altar.OnClaimReward3BtnClicked, altar.OnClaimReward4BtnClicked, altar.OnClaimReward5BtnClicked };
			altar.rewardBoxReachedMarks = new GameObject[5];
			altar.rewardBoxClaimedMarks = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				GameObject box = Button(c.gameObject, "rewardBox" + (i + 1), claims[i]);
				altar.rewardBoxReachedMarks[i] = Mark(box, "reachedMark", "AltarBoxReached");
				altar.rewardBoxClaimedMarks[i] = Mark(box, "claimedMark", "AltarBoxClaimed");
			}
		});
		Engine.RegisterPrefabPart(typeof(FriendPanel), c =>
		{
			FriendPanel friend = (FriendPanel)c;
			friend.tabSelectedMarks = Sprites(c.gameObject, "tabSelectedMark", System.Enum.GetValues(typeof(FriendPanel.FriendPanelState)).Length, "FriendTabSelected");
			friend.addFriendRoot = Child(c.gameObject, "addFriendRoot");
			friend.searchInput = Child(friend.addFriendRoot, "searchInput").AddComponent<UIInput>();
		});
		Engine.RegisterPrefabPart(typeof(EquipmentEntireCardInfo), c =>
		{
			EquipmentEntireCardInfo card = (EquipmentEntireCardInfo)c;
			card.starRootUIGrid = Child(c.gameObject, "starRootUIGrid").AddComponent<UIGrid>();
			card.equipmentStar = Sprites(card.starRootUIGrid.gameObject, "equipmentStar", 5, "EquipmentStar");
		});
		Engine.RegisterPrefabPart(typeof(DamageLadderPanel), c =>
		{
			DamageLadderPanel ladder = (DamageLadderPanel)c;
			ladder.rankPropRoot = RankRows(c, out ladder.rankRoot);
		});
		Engine.RegisterPrefabPart(typeof(SurvivorTrialPanel), c =>
		{
			SurvivorTrialPanel trial = (SurvivorTrialPanel)c;
			trial.rankPropRoot = RankRows(c, out trial.rankRoot);
		});
		Engine.RegisterPrefabPart(typeof(GuildPanelBossRoot), c =>
		{
			GuildPanelBossRoot boss = (GuildPanelBossRoot)c;
			boss.rankPropRoot = RankRows(c, out boss.rankRoot);
		});
	}

	static UICustomPropRoot RankRows(Component c, out GameObject rankRoot)
	{
		rankRoot = Child(c.gameObject, "rankRoot");
		return Child(rankRoot, "rankPropRoot").AddComponent<UICustomPropRoot>();
	}

	// A draw's reward slots, each with its showing animation; a ten-draw's slots (all but the first,
	// the single draw's) end theirs with the event that reveals the next
	// (ShopRewardItemAnimationFinished.OnAnimationFinished).
	static void FlyInAnimations(ShopRewardItem[] items)
	{
		items[0].gameObject.AddComponent<Animation>();
		for (int i = 1; i < items.Length; i++)
		{
			items[i].gameObject.AddComponent<ShopRewardItemAnimationFinished>();
			items[i].gameObject.AddComponent<Animation>().clip = Clip("ShopRewardItemFly", "OnAnimationFinished");
		}
	}

	// Objects showing a sprite each (both named with their number from 1).
	static GameObject[] Sprites(GameObject parent, string name, int count, string sprite)
	{
		GameObject[] row = Objects(parent, name, count);
		for (int i = 0; i < count; i++) row[i].AddComponent<UISprite>().spriteName = sprite + (i + 1);
		return row;
	}

	// Later entries to the main screen re-show the kept UIMain.
	static void BuildEmptyScene()
	{
	}

	// The battle's interface (UIBattle) comes from its prefab; the scene has the camera and the
	// level's settings.
	static void BuildBattleScene()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		new GameObject("LevelConfig").AddComponent<LevelConfig>();
	}

	// Clears what is kept and loads the start scene again.
	static void BuildRestartScene()
	{
		new GameObject("RestartLogic").AddComponent<RestartLogic>();
	}

	static bool IsPanel(string name)
	{
		return name.EndsWith("Panel") || name.EndsWith("PopUp");
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.SetParent(parent.transform, false);
		return go;
	}
}
