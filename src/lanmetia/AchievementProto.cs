/*
 * Wraps a repeated AchievementItemProto at tag 1 in one protobuf-net message, so a whole set of
 * entries travels together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="AchievementProto")]
	public class AchievementProto : IExtensible
	{
		/// <summary>
		/// The list is never null, and it stays empty when field 1 is absent.
		/// </summary>
		private readonly List<AchievementItemProto> _achievementList = new List<AchievementItemProto>();
		[ProtoMember(1, Name="achievementList", DataFormat = DataFormat.Default)]
		public List<AchievementItemProto> achievementList
		{
			get { return _achievementList; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
