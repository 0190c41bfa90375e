/*
 * Bundles a result code and a stage ID with a list of C_NormalStageDetail entries that the
 * constructor creates empty.
 */
using System.Collections.Generic;


//关卡进行结束时发送指出



//返回一次关卡事件通用返回值
public class C_StageComplete
{
    public C_StageComplete()
    {
        detailList = new List<C_NormalStageDetail>();
    }
    
    //以下为发送者填充数据
    public int                                 result;
    
    public int                                 stageID;

    //以下为领取者接收
    public List<C_NormalStageDetail>           detailList;
}
