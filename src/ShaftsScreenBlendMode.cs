/// <summary>
/// Serializable choice of two blend modes: Screen is 0, Add is 1.
/// </summary>
[System.Serializable]
public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1
}
