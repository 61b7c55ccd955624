/// <summary>
/// Serializable targets. BackgroundAndForeground is 3, which equals Background plus Foreground (1 +
/// 2).
/// </summary>
[System.Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3
}
