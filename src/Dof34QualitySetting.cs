/// <summary>
/// Serializable setting with two options, valued 1 and 2; none is zero.
/// </summary>
[System.Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2
}
