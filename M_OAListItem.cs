using UnityEngine;
using haxe.lang;

/// <summary>
/// One reward row of a page ({Id, Name, Des, Vip, State}): its info button shows the gift tips
/// (the VIP view for a VIP reward) and its claim button, live while State is 1, claims it.
/// </summary>
[System.Serializable]
public class M_OAListItem : MonoBehaviour
{
	public V_OAListItem Viewer;

	public NotificationCenter Msger;

	private DynamicObject data;

	public void Init(DynamicObject _data)
	{
		data = _data;
		Viewer.Name.text = Reflect.field(data, "Name") + "";
		Viewer.Des.text = Reflect.field(data, "Des") + "";
		Viewer.RecieveUIBtn.isEnabled = Runtime.eq(Reflect.field(data, "State"), 1);
		string info = Boo.Lang.Runtime.RuntimeServices.ToBool(Reflect.field(data, "Vip")) ? "CheckVIPInfo" : "CheckInfo";
		Viewer.DesBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, info)));
		Viewer.RecieveBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "GainReward")));
	}

	private void on_click(MVCPassObject e)
	{
		M_OpenActivityContent.Send(this, e.name, Reflect.field(data, "Id") + "");
	}
}
