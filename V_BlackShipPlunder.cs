/*
 * Refresh trigger, news, count and time labels, and the scroll view root of the plunder list.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipPlunder : ViewBase
{
	public MVCEventTrigger RefreshBtn;
	public UILabel NewsText;
	public UILabel LeastCount;
	public UILabel LeastTime;
	public Transform ScrollView;
}
