/// <summary>
/// Holds one static click counter, shared without any instance, starting at zero.
/// </summary>
public class SelectCar
{
	public static int clickCount;
}
