/// <summary>
/// Serializable resolution levels: Low 0, Normal 1, High 2, in ascending order.
/// </summary>
[System.Serializable]
public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2
}
