/*
 * Describes one monster passive skill as a protobuf-net row: ID, name, icon and description text,
 * then two cooldowns in milliseconds under tags 5 and 6. Its first six tags and types match those
 * of the active skill row. The two classes share no base type, however, so a change to one does
 * not reach the other.
 */
namespace m
{
    /// <summary>
    /// One row of the monster passive skill table. Times are in milliseconds.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MosPSkillConfig")]
    public class MosPSkillConfig : ProtoBuf.IExtensible
    {
        public MosPSkillConfig() {
		}
		
        private int _ID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"ID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"Name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// protobuf matches members by tag, not by name, so this member and SkillIcon in the active
        /// skill row both sit at tag 3 despite their different names.
        /// </summary>
        private string _Icon;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"Icon", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private string _Description;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"Description", DataFormat = ProtoBuf.DataFormat.Default)]
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
        /// <summary>
        /// Signed int milliseconds; for example, 60000 is one minute. Because the member is
        /// required, a value of 0 is stored as given and still written.
        /// </summary>
        private int _CoolDownInMilliSecond;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"CoolDownInMilliSecond", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CoolDownInMilliSecond
        {
            get { return _CoolDownInMilliSecond; }
            set { _CoolDownInMilliSecond = value; }
        }
        private int _CoolDownInMilliSecondForFirstRound;
        [ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"CoolDownInMilliSecondForFirstRound", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int CoolDownInMilliSecondForFirstRound
        {
            get { return _CoolDownInMilliSecondForFirstRound; }
            set { _CoolDownInMilliSecondForFirstRound = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
