/*
 * Builds checksum strings for battle results. Each hash overload folds the fields of a battle
 * message into one long, and hashToString turns that number's decimal text into an uppercase hex
 * MD5. The two RSHash overloads reduce a long or a string to a long for those sums.
 */
using UnityEngine;
using System;
using System.IO;
using System.Security.Cryptography;
using lanmetia;

public class RaldaLin : MonoBehaviour {

    /// <summary>
    /// Hashes the bytes of s in Encoding.Default and returns uppercase hex, or an empty string if
    /// anything throws.
    /// </summary>
    public static string calculateMD5(String s) 
    {  	
		char[] arrHex={'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
		// 创建具体MD5算法实现
		String strMD5;
		try
		{
			MD5 md5=MD5.Create();
			byte[] arrRet=md5.ComputeHash(System.Text.Encoding.Default.GetBytes(s));
			//单纯的计算Hash不转16进制的问题由下面解决
			//单纯计算Hash然后用string返回的话，返回的字符串会有编码问题乱码，和byte[]之间互转的话也不对
			int nLen=arrRet.Length;
			char[] arrMd5=new char[nLen*2];
			int nCnt=0;
			for(int i=0;i<nLen;i++)
			{
				byte bUint8=arrRet[i];
				// The high nibble comes first, so the byte 0x3C yields "3C".
				arrMd5[nCnt++]=arrHex[(bUint8>>4) & 0x0F];
				arrMd5[nCnt++]=arrHex[bUint8 & 0x0F];
			}

			strMD5=new string(arrMd5);
		}catch (Exception) {
			strMD5="";
		}

		return strMD5;
	}
	
	public static String hashToString(C_BattleDetailInfo info) 
    {
		long ret = hash(info);
		string s=calculateMD5(ret.ToString());
		return s;
	}
	
	/// <summary>
	/// Mixes the fields in three stages, multiplying by 31 between stages. The long arithmetic
	/// wraps silently in the default unchecked context, and the variance values are floored before
	/// they are added.
	/// </summary>
	public static long hash(C_BattleDetailInfo inputInfo)
	{
		long ret = inputInfo.battleResult;
		ret = 31 * ret + inputInfo.clickTimes + inputInfo.enemyID + inputInfo.enemyLevel;
		ret = 31 * ret + RSHash(inputInfo.macAddress) + RSHash(inputInfo.battleBeginTime) + RSHash(inputInfo.battleEndTime)
				+ inputInfo.personInfo.lv + inputInfo.personInfo.reborns
				+ inputInfo.version + (long)Math.Floor(inputInfo.clickPosDistanceVariance) + (long)Math.Floor(inputInfo.clickIntervalVariance);
		return ret;
	}
	
	public static String hashToString(EndBattleSkillRequestProto inputProto)
    {
		long ret = hash(inputProto);
		string s=calculateMD5("" + ret);
		return s;
	}
	
	/// <summary>
	/// Skill details are summed inside each stage, so their order within a list does not change the
	/// result; only the stage boundaries are scaled by 31.
	/// </summary>
	public static long hash(EndBattleSkillRequestProto inputProto)
	{
		long ret = RSHash(inputProto.version);
		ret = 31 * ret + RSHash(inputProto.battleStartTime) + RSHash(inputProto.battleEndTime) + RSHash(inputProto.battleType);
		ret = 31 * ret;
		for (int i = 0; i < inputProto.skillDetail.Count; ++i)
		{
			ret += RSHash(inputProto.skillDetail[i].skillId) + RSHash(inputProto.skillDetail[i].useTime) + inputProto.skillDetail[i].skillRank;
		}

		ret = 31 * ret;
		for (int i = 0; i < inputProto.skillInfo.detail.Count; ++i)
		{
			ret += inputProto.skillInfo.detail[i].retinueId + inputProto.skillInfo.detail[i].skillId;
			ret += inputProto.skillInfo.detail[i].chargeTimes + inputProto.skillInfo.detail[i].calculationTime + inputProto.skillInfo.detail[i].accumulatedTime;
		}

		ret += inputProto.skillInfo.calculationTime;

		return ret;
	}
	
	/// <summary>
	/// Folds the high 32 bits into the low ones; for example, 0x100000005 becomes 0x100000004.
	/// </summary>
	public static long RSHash(long element) 
	{
		long l = element ^ (element>>32); //32 bit first
		return l;  
	}
	
	/// <summary>
	/// Sums the UTF-16 code units, so "ab" gives 97 + 98 = 195; null gives 0.
	/// </summary>
	public static long RSHash(String str)  
    {
		if(str==null)
		{
		    return 0;
		}
		long l=0;  
		
		for(int i=0;i<str.Length;i++) 
		{
			l=l+ (int)str[i]; 
		}
		return l;  
	}
}
