//关卡进行结束时发送指出



//返回一次关卡事件通用返回值
public class C_CardAwakeResult
{  

    /// <summary>
    /// Refers to a card instance, as C_Card.InstanceID does, not to an ItemID.
    /// </summary>
    public int                                 CardInstanceID;

    public int                                 AwakeTimes;

    public long                                 LockEndTime;
}
