/// <summary>
/// Serializable choice between two modes: Basic is 0, Complex is 1.
/// </summary>
[System.Serializable]
public enum TweakMode34
{
	Basic = 0,
	Complex = 1
}
