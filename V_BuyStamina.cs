/// <summary>
/// The stamina and health purchase popup, laid out as the HP one.
/// </summary>
[System.Serializable]
public class V_BuyStamina : V_BuyHP
{
}
