using System.Collections.Generic;

/// <summary>
/// The time-limited activity status reply; GameData keeps it as its PMHJCG.TLA base, which holds
/// the lists.
/// </summary>
public class C_TLA_Status : PMHJCG.TLA.C_TLA_Status
{
}
