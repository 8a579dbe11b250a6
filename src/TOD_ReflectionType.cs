/// <summary>
/// Chooses no reflections or cubemap reflections.
/// </summary>
public enum TOD_ReflectionType { None,Cubemap }
