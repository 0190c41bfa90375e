/*
 * The soul contract reply: the two contract players and a signing time stored as a long.
 */
using System.Collections.Generic;

public class C_ActivityContractInfo
{
	public C_ContractPlayerInfo applicant;
	public C_ContractPlayerInfo partner;
	public long signTime;
}
