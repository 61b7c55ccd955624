/// <summary>
/// Serializable choice between two modes: Simple is 0, Advanced is 1.
/// </summary>
[System.Serializable]
public enum ColorCorrectionMode
{
	Simple = 0,
	Advanced = 1
}
