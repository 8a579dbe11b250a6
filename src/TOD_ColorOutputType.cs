/// <summary>
/// Chooses raw or dithered color output.
/// </summary>
public enum TOD_ColorOutputType { Raw,Dithered }
