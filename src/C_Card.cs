/*
 * Holds one card's identity, level, experience, awake count, five train values and a lock end
 * time, all as value-type fields.
 */
using UnityEngine;


public class C_Card
{
    public C_Card()
    {
    }

    public bool isFullAwake()
    {
        return true;
    }

    /// <summary>
    /// MemberwiseClone makes a shallow copy, but every field is a value type, so the clone shares
    /// no state with the original.
    /// </summary>
    public C_Card Clone()
    {
        return this.MemberwiseClone() as C_Card;
    }

    public int                                 ItemID;

    public int                                 InstanceID;

    public long                                GlobalID;

    public int                                 Level;

    public double                              Exp;

    public int                                 AwakeTime;

    public int                                 HPTrain;

    public int                                 ATKTrain;

    public int                                 DEFTrain;

    public int                                 MIGTrain;

    public int                                 AGITrain;

    public long                                 LockEndTime;
}
