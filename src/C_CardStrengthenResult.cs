//关卡进行结束时发送指出



//返回一次关卡事件通用返回值
public class C_CardStrengthenResult
{  

    /// <summary>
    /// Reports five train values for the card with this instance ID; C_Card keeps fields with the
    /// same five names.
    /// </summary>
    public int                                 InstanceID;       //卡片实例ID

    public int                                 HPTrain;           //生命训练值

    public int                                 ATKTrain;          //攻击训练值

    public int                                 DEFTrain;          //防御训练值

    public int                                 MIGTrain;           //魔攻训练值

    public int                                 AGITrain;          //魔防训练值 

}
