/// <summary>
/// The id of the game's window shown now (0 while none is).
/// </summary>
public class Und3WindowId
{
	public static int WIN_id;

	public static int Get_WIN_id()
	{
		return WIN_id;
	}
}
