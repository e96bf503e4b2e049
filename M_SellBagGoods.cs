using UnityEngine;

/// <summary>
/// Sell dialog of a bag item: once built it posts "SellBagGoodsCreate" (its owner then sends the
/// sell request); the hide click posts "SellGoodsHideClickEvent", the sell click
/// "SellGoodsDestroyEvent".
/// </summary>
[System.Serializable]
public class M_SellBagGoods : MonoBehaviour
{
	public V_SellBagGoods Viewer;

	public NotificationCenter Msger;

	public virtual void Start()
	{
		Viewer.HideClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "SellGoodsHideClickEvent")));
		Viewer.SellBtnClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "SellGoodsDestroyEvent")));
		Msger.PostNotification(this, "SellBagGoodsCreate");
	}

	public virtual void on_click(MVCPassObject _v)
	{
		Msger.PostNotification(this, _v.name);
	}
}
