/// <summary>
/// Base type for the entries shown by VellaVexProp widgets.
/// </summary>
public class VellaVexPropData {

}
