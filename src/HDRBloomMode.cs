/// <summary>
/// Serializable three-way switch: Auto is 0, On is 1, Off is 2.
/// </summary>
[System.Serializable]
public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2
}
