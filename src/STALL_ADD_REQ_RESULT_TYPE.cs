/// <summary>
/// Nine results for adding to a stall, numbered 1 to 9; Success is 1 and zero has no name.
/// </summary>
public enum STALL_ADD_REQ_RESULT_TYPE
{
    Success = 1,
    Not_Cooldown = 2,
    Card_Not_Exist = 3,
    Card_In_Stage_Or_Market = 4,
    Card_Locked = 5,
    Card_Not_Rare = 6,
    Require_Type_Invalid = 7,
    Require_Id_Invalid = 8,
    Require_Num_Invalid = 9,
}
