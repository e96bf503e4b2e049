using UnityEngine;
using haxe.lang;

/// <summary>
/// The claim button of a section that ends in a card pick ({Card, State}): it asks for the card
/// picked, Card, which is "" while none is.
/// </summary>
[System.Serializable]
public class M_OABtnItem : MonoBehaviour
{
	public V_OABtnItem Viewer;

	public NotificationCenter Msger;

	private DynamicObject data;

	public void Init(DynamicObject _data)
	{
		data = _data;
		Viewer.RecieveUIBtn.isEnabled = Runtime.eq(Reflect.field(data, "State"), 1);
		Viewer.RecieveBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "GainCardReward")));
	}

	private void on_click(MVCPassObject e)
	{
		M_OpenActivityContent.Send(this, e.name, Reflect.field(data, "Card") + "");
	}
}
