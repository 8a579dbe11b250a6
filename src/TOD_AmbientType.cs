/// <summary>
/// Four ambient lighting modes, from none to spherical.
/// </summary>
public enum TOD_AmbientType { None,Color,Gradient,Spherical }
