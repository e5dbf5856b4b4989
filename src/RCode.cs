
/// <summary>
/// Result codes of the session and of the web replies; 없음 is success.
/// </summary>
public enum RCode
{
	없음 = 0,
	ConnectError = 1,
	HashCodeError = 2,
	ParameterError = 4
}
