/// <summary>
/// Four fog modes, including none.
/// </summary>
public enum TOD_FogType { None,Atmosphere,Directional,Gradient }
