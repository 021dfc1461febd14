/// <summary>
/// Three quality levels with explicit values, so higher quality compares greater.
/// </summary>
public enum WaterQuality
{
	High = 2,
	Medium = 1,
	Low = 0
}
