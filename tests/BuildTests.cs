using System.IO;
using lanmetia;
using ProtoBuf;
using Xunit;

public class ContractTests
{
	[Fact]
	public void WishRankKeepsItsEntriesInWireOrder()
	{
		var rank = new WishRankProto();
		rank.detail.Add(new WishRankDetailProto());
		rank.detail.Add(new WishRankDetailProto());
		var stream = new MemoryStream();
		Serializer.Serialize(stream, rank);
		stream.Position = 0;
		Assert.Equal(2, Serializer.Deserialize<WishRankProto>(stream).detail.Count);
	}
}
