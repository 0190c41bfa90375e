/*
 * Answers a friend-detail request with a result code and a PlayerDetailProto describing that
 * player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="FriendDetailResponseProto")]
	public class FriendDetailResponseProto : IExtensible
	{
		private int _result;
		[ProtoMember(1, IsRequired = false, Name="result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private PlayerDetailProto _player;
		/// <summary>
		/// Null is the default, so no tag 2 bytes are written when player is unset, and readers
		/// must check for null before use.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="player", DataFormat = DataFormat.Default)]
		[DefaultValue(null)]
		public PlayerDetailProto player
		{
			get { return _player; }
			set { _player = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
