/// <summary>
/// Function unlock ids of the retinue detail screen's buttons: 进阶 (raise, the same function as
/// the equipment raise, id 2), 星阶 (star marks) and 神谕 (deities).
/// </summary>
public enum RawFunctionOpenType
{
	进阶 = 2,
	星阶 = 33,
	神谕 = 34,
}
