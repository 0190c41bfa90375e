using UnityEngine;
using System.Collections.Generic;
using m;

/// <summary>
/// Static holder of the server error texts. Init must run once before any lookup.
/// </summary>
public class ErrorCodeConfigManager : ProtoBase
{
	public static Dictionary<int, string> errorCodeDic = new Dictionary<int, string>();

	public static void Init()
	{
		ReadData();
	}

	static void ReadData()
	{
		ReceiveNewData(LoadPoto<ErrorCodeConfig>("ErrorCodeConfig").ToArray());
	}

	/// <summary>
	/// Adds the rows, replacing rows of the same code.
	/// </summary>
	public static void ReceiveNewData(ErrorCodeConfig[] errorCodeConfigs)
	{
		if (errorCodeConfigs == null)
		{
			return;
		}

		for (int i = 0; i < errorCodeConfigs.Length; i++)
		{
			errorCodeDic[errorCodeConfigs[i].ErrorCode] = errorCodeConfigs[i].ErrorString;
		}
	}

	/// <summary>
	/// The text of the code; a code the table lacks reads as the error title and the number.
	/// </summary>
	public static string GetErrorCode(int errorCode)
	{
		string errorString;
		if (errorCodeDic.TryGetValue(errorCode, out errorString))
		{
			return errorString;
		}
		return LSCManager.GetLS(LSInfo.错误) + " " + errorCode;
	}
}
