/*
 * Checks the config tables once GameMain has started. Every public static collection on a
 * ProtoBase subclass that has a static Init must be non-empty. The lookups are then tried on ids
 * that are present and ids that are missing, on level tables read past their last row, on range
 * bands and on next-level steps. xUnit makes a new instance for each Fact, so the constructor
 * rebuilds Global and GameMain before every test. Expected values are rows of the loaded tables,
 * so editing a table changes these numbers.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// GameMain's Awake loads every config table, and the lookups answer as their callers read them.
public class ConfigTests
{
	/// <summary>
	/// Runs before each Fact. Adding GameMain to the new Global object is what fills the tables the
	/// assertions read.
	/// </summary>
	public ConfigTests()
	{
		Engine.Reset();
		new GameObject("Global").AddComponent<GameMain>();
	}

	[Fact]
	public void AwakeLoadsEveryTable()
	{
		List<string> empty = new List<string>();
		// A type counts as a table manager only if it derives from ProtoBase and has a public
		// static Init. Because the types are found by reflection, a new manager is checked without
		// editing this test.
		foreach (System.Type manager in typeof(ProtoBase).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(ProtoBase)) && t.GetMethod("Init", BindingFlags.Public | BindingFlags.Static) != null))
		{
			// Every public static field whose type implements ICollection is treated as a loaded
			// table. Fields of other types are ignored.
			foreach (FieldInfo table in manager.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => typeof(ICollection).IsAssignableFrom(f.FieldType)))
			{
				// An empty table is recorded as Manager.Field rather than failing at once. A null
				// field would throw on Count here instead of being listed.
				if (((ICollection)table.GetValue(null)).Count == 0)
				{
					empty.Add(manager.Name + "." + table.Name);
				}
			}
		}
		// The assertion runs on the gathered list, so one failure names every empty table
		// together.
		Assert.Empty(empty);
		Assert.Equal("玩家名长度限制在3-7个字", LSCManager.GetLS(LSInfo.玩家名长度限制在3_7));
		// A key the table lacks spells itself.
		Assert.Equal("-1", LSCManager.GetLS((LSInfo)(-1)));
		// Each matched word becomes one asterisk per character: the two-character word becomes two
		// asterisks and the four-letter word four.
		Assert.Equal("用**说****", KeywordsFilterManager.Instance.FilterIllegalityWords("用外挂说Fuck"));
	}

	[Fact]
	public void MissingIdsGiveTheirMissValues()
	{
		// A missing id gives a row whose ID is -1 rather than null, so reading .ID on the result
		// does not throw.
		Assert.Equal(-1, ItemConfigManager.GetItemConfig(99999).ID);
		Assert.Equal(-1, EquipmentConfigManger.GetEquipmentConfig(99999).ID);
		Assert.Equal(-1, RetinueConfigManger.GetRetinueConfig(99999).ID);
		// Error code 2 has its own row. Code 77 has none, so the result is the table's generic
		// error text, a space, and then the code.
		Assert.Equal("钻石不足", ErrorCodeConfigManager.GetErrorCode(2));
		Assert.Equal(LSCManager.GetLS(LSInfo.错误) + " 77", ErrorCodeConfigManager.GetErrorCode(77));
		// Id 2 has a unit string. Id 99 is outside the table and gives an empty unit string rather
		// than failing.
		Assert.Equal("M", GStringUnitConfigManager.GetStringUnitNameConfig(2).GStringUnitString);
		Assert.Equal("", GStringUnitConfigManager.GetStringUnitNameConfig(99).GStringUnitString);
		// An absent reborn level still yields a row, with a multiplier of 1.0.
		Assert.Equal(1.0, PlayerEXPConfigManager.GetRebornConfig(99).attributeMultiplier);
		// Gift contents and access texts are joined into the items of their id.
		Assert.Equal("2:40301:1;2:40307:1", ItemConfigManager.GetItemConfig(50005).giftContentString);
		Assert.Equal("挑战关卡首领", ItemConfigManager.GetItemConfig(50002).accessString);
	}

	[Fact]
	public void LevelTablesPastTheirEndUseTheLastRow()
	{
		// Level 3 lies inside the table and reads its own row. Level 25 lies beyond it and gets
		// the last row's 40000.
		Assert.Equal(900, PlayerEXPConfigManager.GetExpNeedForLevel(3));
		Assert.Equal(40000, PlayerEXPConfigManager.GetExpNeedForLevel(25));
		// The same clamp holds for each table below: an argument past the end gives the highest
		// row's value. For example, VIP 7 reads level 3, the top VIP row.
		Assert.Equal(160, EquipmentConfigManger.GetEquipmentLevelGoldCost(9));
		Assert.Equal(250, RechargeConfigManager.GetConsumeConfig(9).buyStaminaConsume);
		Assert.Equal(400, MiningConfigManager.GetMiningCost(7));
		Assert.Equal(30, MiningConfigManager.GetOreLevelNeedTimes(5));
		Assert.Equal(3, RechargeConfigManager.GetVipConfigOrTopVIP(7).vipLevel);
		Assert.Equal(0.1, StarMarkAndResonanceConfigManager.GetEquipmentResonanceConfig(9).attributePercentageUp);
	}

	[Fact]
	public void RangeLookupsGiveTheRowReached()
	{
		// Aptitudes 4 and -3 fall in different bands. A negative aptitude still finds a row.
		Assert.Equal("优秀", AptitudeStringConfigManager.GetAptitudeStringConfig(4).aptitudeString);
		Assert.Equal("普通", AptitudeStringConfigManager.GetAptitudeStringConfig(-3).aptitudeString);
		// With the first argument at 5, a second argument of 14 gives no decay text, 16 gives the
		// 50% text and 40 gives the 90% text.
		Assert.Equal("", PlayerEXPConfigManager.GetDecayString(5, 14));
		Assert.Equal("(经验-50%)", PlayerEXPConfigManager.GetDecayString(5, 16));
		Assert.Equal("(经验-90%)", PlayerEXPConfigManager.GetDecayString(5, 40));
		// A damage of 5,000 is below the first mark and scores 0 points. A damage of 500,000
		// reaches the row worth 5.
		Assert.Equal(0, GuildConfigManager.GetGuildBossMarkConfig(5000).point);
		Assert.Equal(5, GuildConfigManager.GetGuildBossMarkConfig(500000).point);
		// The next mark after 500,000 is the 1,000,000 row. Past the top, at 5,000,000, the next
		// mark stays that last row instead of running off the table.
		Assert.Equal(1000000, GuildConfigManager.GetNextGuildBossMarkConfig(500000).damage);
		Assert.Equal(1000000, GuildConfigManager.GetNextGuildBossMarkConfig(5000000).damage);
		// The star-mark and shine lookups take the highest row whose threshold the total has
		// reached. Below the first threshold they give level 0.
		Assert.Equal(0, StarMarkAndResonanceConfigManager.GetEquipmentStarConfigWithTotalStarNum(5).starMarkLevel);
		Assert.Equal(1, StarMarkAndResonanceConfigManager.GetRetinueStarMarkConfigWithTotalStarNum(15).starMarkLevel);
		Assert.Equal(1, EquipmentConfigManger.GetEquipmentShinningConfigByTotalApptitude(50).equipmentShinningLevel);
		Assert.Equal(0, RetinueConfigManger.GetRetinueShinConfigByTotalApptitude(5).shinningLevel);
		Assert.Equal(2, RetinueConfigManger.GetRetinueShinConfigByTotalApptitude(25).shinningLevel);
		// Companion levels go by bands of 100: levels 200 to 299 cost expID 2's books.
		Assert.Equal(8, RetinueConfigManger.GetRetinueLevelUpNeedExpBookNum(250));
		Assert.Equal(2, StageConfigManager.GetBigStageConfigWithSmallStageID(202).ID);
		// Level 12 reaches a row with two rewards, of 5000 and 3. Level 0 reaches none and gives
		// an empty sequence rather than null.
		Assert.Equal(new[] { 5000.0, 3 }, MysteryCaveConfigManager.GetMysteryCaveGoodsRewardItemByCurLevel(12).Select(i => i.Num));
		Assert.Empty(MysteryCaveConfigManager.GetMysteryCaveGoodsRewardItemByCurLevel(0));
	}

	[Fact]
	public void NextLevelAndVipLookups()
	{
		// The next row is the next level only while its structure type stays the same.
		Assert.Equal(1, PreachingConfigManager.GetNextBeliefSpecialConstructionConfig(1).constructionType);
		Assert.Equal(2, PreachingConfigManager.GetNextBeliefSpecialConstructionConfig(2).constructionType);
		// The lowest VIP level that allows more stamina purchases than 3; none allows more than 8.
		Assert.Equal(2, RechargeConfigManager.GetHigherBuyStaminaTimesVIPConfigLevel(3));
		Assert.Equal(-1, RechargeConfigManager.GetHigherBuyStaminaTimesVIPConfigLevel(8));
		Assert.Equal(2, RechargeConfigManager.GetSummonCainConfigLevel());
		// Talent points from level 1 to 4: 1 + 2 + 3.
		Assert.Equal(6, TalentConfigManger.GetLevelUpTargetLevelNeedTalentPtNum(4));
		// A companion skill of a rank the table lacks falls back between ranks 1 and 2 only.
		Assert.Equal(1, RetinueSkillConfigManager.GetRetinueActiveSkill(1001, 2).rank);
		// Rank 3 gets no fallback and returns the -1 row, like the other misses.
		Assert.Equal(-1, RetinueSkillConfigManager.GetRetinueActiveSkill(1001, 3).ID);
	}
}
