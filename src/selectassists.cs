/// <summary>
/// Driving assists chosen for the race; setassists applies them when the car starts.
/// </summary>
public class selectassists {
	public static bool Tilt;
	public static int SA;
	public static int TC;
	public static bool ABS;
}
