/// <summary>
/// The stamina (kind 2) or health (kind 1) purchase popup: as the HP one, buying BuyStamina or
/// BuyHealth.
/// </summary>
[System.Serializable]
public class M_BuyStamina : M_BuyHP
{
	public void SetInfo(object _param, int _kind)
	{
		buy = _kind == 2 ? "BuyStamina" : "BuyHealth";
		SetInfo(_param);
	}
}
