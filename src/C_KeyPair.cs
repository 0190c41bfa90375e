/// <summary>
/// Holds an int ID and a long value, set directly or copied from a VariableValueProto.
/// </summary>
public class C_KeyPair {
    public int ID = 0;
    public long Value = 0;


    public C_KeyPair(int id, long value) {
        ID = id;
        Value = value;
    }


    public C_KeyPair(lanmetia.VariableValueProto proto) {
        ID = proto.id;
        Value = proto.value;
    }
}
