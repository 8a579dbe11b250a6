/// <summary>
/// Three cloud quality levels, from low to high.
/// </summary>
public enum TOD_CloudQualityType { Low,Medium,High }
