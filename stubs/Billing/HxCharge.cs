// Stand-in for the payment flow (billing services are not rebuilt). CallCharge opens the charge
// screen: every call is counted and answers unpaid; only a test's own call may set `paid`.
public class HxCharge : haxe.lang.HxObject
{
	public static int calls;

	public static bool paid;

	public static bool CallCharge()
	{
		calls++;
		UnityEngine.Debug.Log(paid ? "charge: paid" : "charge: unpaid");
		return paid;
	}
}
