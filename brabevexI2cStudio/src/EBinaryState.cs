/// <summary>
/// Three-valued binary level: high, low, or don't care.
/// </summary>
public enum EBinaryState 
{
	HIGH,
	LOW,
	DONT_CARE
}
