/// <summary>
/// Ids of the windows that SwitchState opens and DestroyNormalControl closes.
/// </summary>
public enum WIN_ID
{
	Main = 1,
	HERO = 2,
	BLACKSTORE = 3,
	WIN_ID_SENCE_DIALOG = 4,
}
