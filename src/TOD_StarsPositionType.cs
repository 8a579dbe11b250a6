/// <summary>
/// Keeps stars static or rotating.
/// </summary>
public enum TOD_StarsPositionType { Static,Rotating }
