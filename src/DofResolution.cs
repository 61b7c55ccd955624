/// <summary>
/// Serializable levels valued 2, 3 and 4. High has the smallest value.
/// </summary>
[System.Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4
}
