/*
 * Stores one companion rank row for protobuf-net: the rank key, a rarity colour key, a text
 * suffix, a double multiplier, four integer rune slot values and a reborn count. Each property
 * wraps a private field and maps to one wire number from 1 to 9. The four slots are separate
 * fields, not a list, so a fifth slot would need a new field number.
 */
namespace m
{
    /// <summary>
    /// One row of the companion rank table. The four rune slot values add to the companion's own slot values.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EntourageRankConfig")]
    public class EntourageRankConfig : ProtoBuf.IExtensible
    {
        public EntourageRankConfig() {
		}
		
        private int _RankID;
        /// <summary>
        /// RankID is field 1. The class does not check it against other rows, so uniqueness rests
        /// with the data.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RankID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RankID
        {
            get { return _RankID; }
            set { _RankID = value; }
        }
        private int _RarityColorID;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RarityColorID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RarityColorID
        {
            get { return _RarityColorID; }
            set { _RarityColorID = value; }
        }
        private string _suffix;
        /// <summary>
        /// The member is matched on the wire by number 3, so renaming the lower-case property does
        /// not break stored data.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"suffix", DataFormat = ProtoBuf.DataFormat.Default)]
        public string suffix
        {
            get { return _suffix; }
            set { _suffix = value; }
        }
        private double _AttributeMultiplier;
        /// <summary>
        /// Stored as an eight-byte double in field 4. Values such as 1.25 round-trip exactly;
        /// others, such as 1.1, only to double precision.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"AttributeMultiplier", DataFormat = ProtoBuf.DataFormat.Default)]
        public double AttributeMultiplier
        {
            get { return _AttributeMultiplier; }
            set { _AttributeMultiplier = value; }
        }
        private int _RuneSlot1;
        /// <summary>
        /// RuneSlot1 to RuneSlot4 take fields 5 to 8 in order, each as its own varint. A slot value
        /// of 0 still costs two bytes, key plus value, because required members are always written.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"RuneSlot1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot1
        {
            get { return _RuneSlot1; }
            set { _RuneSlot1 = value; }
        }
        private int _RuneSlot2;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"RuneSlot2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot2
        {
            get { return _RuneSlot2; }
            set { _RuneSlot2 = value; }
        }
        private int _RuneSlot3;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"RuneSlot3", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot3
        {
            get { return _RuneSlot3; }
            set { _RuneSlot3 = value; }
        }
        private int _RuneSlot4;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"RuneSlot4", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuneSlot4
        {
            get { return _RuneSlot4; }
            set { _RuneSlot4 = value; }
        }
        private int _NeedPlayerRebornTimes;
        /// <summary>
        /// Field 9 is the last one declared. Higher-numbered fields on the wire go to the extension
        /// object instead of failing the read.
        /// </summary>
        [ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"NeedPlayerRebornTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int NeedPlayerRebornTimes
        {
            get { return _NeedPlayerRebornTimes; }
            set { _NeedPlayerRebornTimes = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
