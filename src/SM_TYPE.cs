/// <summary>
/// Seven SM kinds with implicit values 0 to 6, SM_Null first.
/// </summary>
public enum SM_TYPE
{
    SM_Null,
    SM_State,
    SM_Walk,
    SM_Skill,
    SM_Action,
    SM_Display,
    SM_Fantastic,
}
