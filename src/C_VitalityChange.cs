/// <summary>
/// Message type with no fields; only its type tells the receiver anything.
/// </summary>
public class C_VitalityChange
{
}
