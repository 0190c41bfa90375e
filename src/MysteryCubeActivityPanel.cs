/*
 * Runs the diamond cube draw. ApplyInfo shows the next draw's cost, its output range and the draws
 * left. A click sends a transform request after diamond and VIP checks, and the server's diamond
 * amount is then spun onto seven digit wheels. When the last wheel stops, a result popup appears
 * and ApplyInfo runs again on the locally incremented cached info, so the next round is shown
 * without a new server response.
 */
using UnityEngine;
using System.Collections.Generic;

public class MysteryCubeActivityPanel : MonoBehaviour {
    public MysteryCubeResultPopUp thePopUp;

	public UILabel costLabel;
	public UILabel outputLabel;
	public UILabel restTimesLabel;

	public MysteryCubeSingleDigitKai[] cubeDigitsKai;
    public UILabel theDescriptionLabel;
	C_TLActivityCubeInfo cubeInfoCache;

	int costCache=0;
	int VIPLevelNeededCache;

	string descriptionCache;

	C_TLActivityCubeItem singleItemCache;

	C_TLActivityCubeResponse responseCache;
	public void ApplyInfo(C_TLActivityCubeInfo inputCubeInfo,bool initDigit,string description){
		descriptionCache=description;
		Debug.LogError("inputCubeInfo.drawTimes = "+inputCubeInfo.drawTimes+" itemListCount "+inputCubeInfo.itemList.Count);
		if(inputCubeInfo.itemList.Count>0){
			string a=inputCubeInfo.itemList[0].startTime;
			string b=inputCubeInfo.itemList[0].endTime;
			if(a!=string.Empty&&b!=string.Empty){
				theDescriptionLabel.text=description+"\n"+string.Format(LSCManager.GetLS(LSInfo.活动时间_0____1_),a,b);
			}else{
				theDescriptionLabel.text=description+"\n"+LSCManager.GetLS(LSInfo.活动时间_永久);
			}
		}

		cubeInfoCache=inputCubeInfo;

		// The next draw is the item whose id is drawTimes + 1; for example, drawTimes 2 selects id
		// 3 and shows itemList.Count - 2 draws left. With no such item the labels show dashes and
		// the change button does nothing.
		int nextRoundToDraw=inputCubeInfo.drawTimes;

		bool activeItemJudged=false;
        int singleItemIndex=-1;
        for(int i=0;i<inputCubeInfo.itemList.Count;i++){
			if(inputCubeInfo.itemList[i].id==nextRoundToDraw+1){
				activeItemJudged=true;
				singleItemIndex=i;
			}
		}

		if(activeItemJudged){
            ApplySingleItemInfo(inputCubeInfo.itemList[singleItemIndex]);
            Debug.LogError("inputCubeInfo.itemList[itemIndex].VIPLevelNeeded =" + inputCubeInfo.itemList[singleItemIndex].VIPLevelNeeded);
		}else{
			singleItemCache=null;
			costLabel.text="---";
			outputLabel.text="---";
		}

		restTimesLabel.text=(inputCubeInfo.itemList.Count-inputCubeInfo.drawTimes).ToString();
        
        // The reset to zero is delayed by 0.1 s through a coroutine, which Unity runs only while
        // this component's object is active.
        if (initDigit){
            StartCoroutine(DelayedInitCubeDigit());
        }
	}

	void ApplySingleItemInfo(C_TLActivityCubeItem singleItem){
		singleItemCache=singleItem;
		costLabel.text=singleItem.consume.ToString();
		costCache=singleItem.consume;
		VIPLevelNeededCache=singleItem.VIPLevelNeeded;
		outputLabel.text=singleItem.showLowest.ToString()+"-"+singleItem.highest.ToString();
	}

	System.Collections.IEnumerator DelayedInitCubeDigit(){
		yield return new WaitForSeconds(0.1f);
		InitCubeDigit();
	}

	void InitCubeDigit(){
		for(int i=0;i<cubeDigitsKai.Length;i++){
			cubeDigitsKai[i].SetNum(0);
		}
	}

	/// <summary>
	/// Splits the amount into seven decimal digits, most significant first; for example, 1234 gives
	/// 0,0,0,1,2,3,4. Leading zeros go straight to 0. From the first nonzero digit on, each wheel's
	/// second argument is its offset from that digit, and its speed is read from the slow end of
	/// the list: the 1 gets 0 and 2.5, and the 4 gets 3 and 4. Only the last wheel reports
	/// completion.
	/// </summary>
	void SetCubeDigit(int inputDigit){
		if(inputDigit>10000000){
			return;
		}
		List<int> digitList=new List<int>(7);
		digitList.Add((inputDigit/1000000)%10);
		digitList.Add((inputDigit/100000)%10);
		digitList.Add((inputDigit/10000)%10);
		digitList.Add((inputDigit/1000)%10);
		digitList.Add((inputDigit/100)%10);
		digitList.Add((inputDigit/10)%10);
		digitList.Add(inputDigit%10);
	
		List<float> speedList=new List<float>{7,6,5,4,3.5f,3,2.5f};
		for(int i=0;i<digitList.Count;i++){
			if(digitList[i]==0){
				cubeDigitsKai[i].StartSpinToNum(0);
			}else{
				for(int j=i;j<digitList.Count;j++){
					cubeDigitsKai[j].StartSpinToNum(digitList[j],j-i,speedList[speedList.Count-1-j+i]);
				}
				cubeDigitsKai[digitList.Count-1].RegisterOnFinished(DigitSpringFinished);
				break;
			}
		}
	}
	/// <summary>
	/// Diamonds are checked before VIP level; the shortfall popup receives the missing amount, so a
	/// cost of 50 with 30 owned passes 20.
	/// </summary>
	public void OnChangeBtnClicked(){
		if(singleItemCache!=null){
			if(GameData.Instance.playerInfo.Diamond>=costCache){
				if(GameData.Instance.playerInfo.vipLevel>=VIPLevelNeededCache){
					GameMain.instance.EnterWaitServerPanel();
					NetSender.instance.SEND_ACTIVITY_CUBE_TRANSFORM(cubeInfoCache.relatedMainID);
				}else{
                    UIMain.Instance.theVIPHoneyTrapPanel.PopUpVIPNotEnoughToUseFunction(VIPLevelNeededCache );
				}
			}else{
				UIMain.Instance.theVIPHoneyTrapPanel.PopUpDiamondNotEnough(costCache- GameData.Instance.playerInfo.Diamond);
			}
			
		}
	}

	/// <summary>
	/// drawTimes is incremented locally because DigitSpringFinished reapplies this cached info; the
	/// response is kept for the popup's output amount.
	/// </summary>
	public void OnServerConfirm(C_TLActivityCubeResponse response){
		responseCache=response;
        UIMain.Instance.ShowBafflePlate();
		Debug.LogError("drawTimes = "+response.drawTimes+" diamondNum = "+response.diamondNum);
		cubeInfoCache.drawTimes++;
		SetCubeDigit(response.diamondNum);
	}

	/// <summary>
	/// Runs when the last wheel stops. It lifts the plate shown in OnServerConfirm and shows the
	/// result, then reapplies info without resetting the digits so that the drawn number stays
	/// visible.
	/// </summary>
	void DigitSpringFinished(){
        UIMain.Instance.HideBafflePlate();
        C_Item costItem=new C_Item();
		costItem.ItemID=0;
		costItem.Num=costCache;
		costItem.type=9;      //要保证程序认识该货币类型才能正确显示！


		C_Item outputItem=new C_Item();
		outputItem.ItemID=0;
		outputItem.Num=responseCache.diamondNum;
		outputItem.type=9;      //要保证程序认识该货币类型才能正确显示！

		thePopUp.PopUp(costItem,outputItem);
		ApplyInfo(cubeInfoCache,false,descriptionCache);
	}
}
