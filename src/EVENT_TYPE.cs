/// <summary>
/// The kind of a stage block as the server numbers it (the block's type); the client keeps the
/// number and names none of the kinds.
/// </summary>
public enum EVENT_TYPE
{
}
