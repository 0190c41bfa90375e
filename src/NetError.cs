/// <summary>
/// The "error" field of a failed login server reply (result other than NetResult.Success).
/// </summary>
public enum NetError
{
	PartnerIDError = 1,
	PartnerKeyError = 2,
	VersionError = 3,
	DatabaseError = 4,
	NewVersion = 5,
}
