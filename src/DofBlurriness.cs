/// <summary>
/// Serializable levels valued 1, 2 and 4. No member has the value zero.
/// </summary>
[System.Serializable]
public enum DofBlurriness
{
	Low = 1,
	High = 2,
	VeryHigh = 4
}
