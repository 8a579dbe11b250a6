/// <summary>
/// Hour of day chosen for the race; setgametime starts the sky at it.
/// </summary>
public class selecttime {
	public static float gametime;
}
