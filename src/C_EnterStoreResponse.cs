/*
 * Returns an int result together with the list of card bag details.
 */
using System.Collections.Generic;

public class C_EnterStoreResponse
{
	public int result;
	public List<C_CardBagDetail> cardBagDetailList = new List<C_CardBagDetail>();
}
