using System.Collections.Generic;
using lanmetia;

/// <summary>
/// Two ints, as sent in an IntIntProto.
/// </summary>
public class C_IntPair
{
	public int Value1;
	public int Value2;

	public C_IntPair()
	{
	}

	public C_IntPair(IntIntProto proto)
	{
		Value1 = proto.intValue1;
		Value2 = proto.intValue2;
	}
}
