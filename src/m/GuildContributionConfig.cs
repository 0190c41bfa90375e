/*
 * Gives the cost and contribution of one donation type as a protobuf-net row under tags 1 to 3.
 */
namespace m
{
    /// <summary>
    /// One row of the guild contribution table: what one donation of DonateType costs and gives.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GuildContributionConfig")]
    public class GuildContributionConfig : ProtoBuf.IExtensible
    {
        public GuildContributionConfig() {
		}
		
        /// <summary>
        /// An integer code for the kind of donation; the class maps no names to these numbers.
        /// </summary>
        private int _DonateType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"DonateType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int DonateType
        {
            get { return _DonateType; }
            set { _DonateType = value; }
        }
        /// <summary>
        /// Cost and Contribution are independent ints, and no ratio between them is kept or
        /// checked. A row costing 100 for 5 contribution loads just as readily as one costing 100
        /// for 500.
        /// </summary>
        private int _Cost;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Cost", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }
        private int _Contribution;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Contribution", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int Contribution
        {
            get { return _Contribution; }
            set { _Contribution = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
