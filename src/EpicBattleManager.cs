/*
 * Holds EpicBattleInfo, a battle stat container whose constructor derives total attack from a
 * player's equipment and retinue star and resonance levels. It also holds a physical damage
 * formula that reads an attacker's and a defender's EpicBattleInfo. Only epicBattleDamageAttack_DA
 * is assigned by the constructor; the other rates keep their default values.
 */
using UnityEngine;

//旧战斗管理器使用的结构体转移之后，新的作用该脚本里的类将会负责战斗的计算
//战斗管理类的初期构成：角色战斗数据类，角色属性类，伤害计算类，图像显示类，回合推进类，技能转化类
public class EpicBattleManager : MonoBehaviour 
{
	//战斗的信息类
	public class EpicBattleInfo
	{		
		public int epicBattleLevel_DL;                        //内部使用的等级
		public double epicBattleDamageAttack_DA;              //总体的攻击力
		public double epicBattleAttackRate_AR;                //物理攻击力率
		public double epicBattleDefenceRate_DR;               //物理防御力率
		public double epicBattleCriticalRate_CR;              //必杀率
		public double epicBattleDexRate_SR;                   //，技巧力
		public double epicBattleKillRate_KR;                  //，杀气
		public double epicBattleToughRate_TR;                 //，耐久力
		public double epicBattleSoulPt_SP;                    //绝对抗必要
		public double epicBattleMagicRate_MR;                 //魔法攻击力率
		public double epicBattleWisdomRate_WR;                //魔法防御力率
		
		//从玩家的属性进行计算战斗力，默认状态下为为全空
		public EpicBattleInfo(C_PlayerInfo targetPlayerInfo)
		{
			//装备及从者的星星等级，装备共鸣数所在的变量
			int levelTable = 0;
			// Attack is the sum of two weighted terms: levelTableTest multiplies equipment star
			// plus resonance level, and CSM multiplies retinue star plus resonance level.
			double levelTableTest = 0.0;
			//玩家装备的星星等级
			int ESML = targetPlayerInfo.equipmentStarMarkLevel;
			//玩家装备的共鸣等级
			int ERL = targetPlayerInfo.equipmentResonanceLevel;
			//其它装备的星星等级
			double CSM = 0.0;
			//玩家从者的星星等级
			int RSM = targetPlayerInfo.retinueStarMarkLevel;
			//玩家从者的共鸣等级
			int RRL = targetPlayerInfo.retinueResonanceLevel;
			//进行攻击力的计算
			epicBattleDamageAttack_DA = (levelTableTest * (ESML + ERL)) + (CSM * (RSM + RRL));
		}
	}

	//按一定顺序进行属性攻击力和魔攻计算，角色战斗信息数据类的指针需要传递到战斗管理类的函数中以能获得正确的伤害计算结果
	//物理攻击计算
	public void CalculatePhysicalAttackDamage(EpicBattleInfo attacker, EpicBattleInfo defender)
	{
		// The attacker's attack is multiplied by (0.2 + 4.8 × AR) and divided by (AR + 5 × the
		// defender's DR). Example: DA 100, AR 1 and DR 1 give 100 × 5 / 6 ≈ 83.3; raising the
		// defender's DR to 2 gives 500 / 11 ≈ 45.5.
		double finalAttackTotalDamage0 = attacker.epicBattleDamageAttack_DA
				          * (0.2f + (4.8 * attacker.epicBattleAttackRate_AR))
                          / (attacker.epicBattleAttackRate_AR + 5.0 * defender.epicBattleDefenceRate_DR); //和属性值相关的值
	}

	//魔法攻击计算
	public void CalculateWizardery(EpicBattleInfo attacker, EpicBattleInfo defender)
	{

	}
}
