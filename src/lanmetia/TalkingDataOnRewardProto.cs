/*
 * Reward report message holding an amount as a double and a reason string, both optional.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace lanmetia
{
	[SerializableAttribute()]
	[ProtoContractAttribute(Name="TalkingDataOnRewardProto")]
	public class TalkingDataOnRewardProto : IExtensible
	{
		private double _amount;
		/// <summary>
		/// An amount of exactly 0.0 equals the default and is omitted; any other value, negatives
		/// included, is written as 8 fixed bytes.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name="amount", DataFormat = DataFormat.Default)]
		[DefaultValue(default(double))]
		public double amount
		{
			get { return _amount; }
			set { _amount = value; }
		}

		private string _reason = "";
		[ProtoMember(2, IsRequired = false, Name="reason", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string reason
		{
			get { return _reason; }
			set { _reason = value; }
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
