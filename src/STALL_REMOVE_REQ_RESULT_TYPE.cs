/// <summary>
/// Three results for removing from a stall, numbered 1 to 3, Success first.
/// </summary>
public enum STALL_REMOVE_REQ_RESULT_TYPE
{
    Success = 1,
    Not_Cooldown = 2,
    Not_Exist = 3,
}
