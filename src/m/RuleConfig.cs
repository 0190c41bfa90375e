/*
 * Stores one rule definition row as a protobuf-net contract: an int RuleID key, two display
 * strings and the int ID of the item that levels the rule. Per-level effects are kept in separate
 * rows keyed by level, not here.
 */
namespace m
{
    /// <summary>
    /// One row of the rule table: a rule, the attribute it raises and the fruit item that levels it.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RuleConfig")]
    public class RuleConfig : ProtoBuf.IExtensible
    {
        public RuleConfig() {
		}
		
        private int _RuleID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"RuleID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int RuleID
        {
            get { return _RuleID; }
            set { _RuleID = value; }
        }
        private string _RuleName;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"RuleName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string RuleName
        {
            get { return _RuleName; }
            set { _RuleName = value; }
        }
        private string _AttributeName;
        /// <summary>
        /// AttributeName is free text that is never checked against any set of names; any string,
        /// including null, is stored as given.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"AttributeName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string AttributeName
        {
            get { return _AttributeName; }
            set { _AttributeName = value; }
        }
        private int _LevelUpNeedFruitID;
        /// <summary>
        /// The item is referenced only by its int ID, so this row holds no item data.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"LevelUpNeedFruitID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int LevelUpNeedFruitID
        {
            get { return _LevelUpNeedFruitID; }
            set { _LevelUpNeedFruitID = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
