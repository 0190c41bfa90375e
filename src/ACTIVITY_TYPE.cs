/// <summary>
/// The kind of a stage as the server numbers it (StageStateBriefProto.stageType); the client
/// keeps the number and names none of the kinds.
/// </summary>
public enum ACTIVITY_TYPE
{
}
