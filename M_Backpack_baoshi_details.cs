/*
 * Controls a gem detail popup. Start binds its buttons and subscribes to sell-dialog notifications
 * on Msger. SetInfo fills the labels and records the gem's id and bag index, which later clicks
 * pass on as request parameters through sendMessage. Selling takes two steps: the sell button
 * builds a C_SellBagGoods on Msger, and a later SellBagGoodsCreate notification, while that dialog
 * exists, sends the Sell request with the stored index. Hide and destroy notifications tear the
 * dialog down, and the destroy notification also hides this panel.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using haxe.lang;

[System.Serializable]
public class M_Backpack_baoshi_details : MonoBehaviour 
{
	public V_Backpack_baoshi_details Viewer;
	public NotificationCenter Msger = null;
	
	/// <summary>
	/// Set by SetInfo and sent as GemId in the Succinct request.
	/// </summary>
	private string equipId;
	
	/// <summary>
	/// Holds the value from the last SetInfo call whose Index was not -1, and is used by the Sell
	/// request.
	/// </summary>
	private int equipIndex; //宝石的索引
	
	/// <summary>
	/// Sell dialog owned by this panel. At most one exists, and the hide and destroy handlers
	/// release it.
	/// </summary>
	private C_SellBagGoods c_sellGoods = null; //出售宝石
	
	public virtual  void  AddEvent()
	{
		Viewer.CloseBtnClickeEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "IconClick")));
	 	Viewer.EquiptGemBtnClickeEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "EquiptGemBtnClick")));
		Viewer.XilianBtnClickeEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "XilianBtnClick")));
		Viewer.JihuoBtnClickeEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "JihuoBtnClick")));
		Viewer.SoldBtnClickeEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "SoldBtnClick")));
		
		// Registered on the same Msger that the sell dialog is built with.
		Msger.AddObserver(this, "SellGoodsHideClickEvent");
		Msger.AddObserver(this, "SellGoodsDestroyEvent");
		Msger.AddObserver(this, "SellBagGoodsCreate");
	}
	public virtual void  Start()
	{
		AddEvent();
	}
	
	public virtual  void  on_click(MVCPassObject _v)
	{
		if ("IconClick" == _v.name) {
				// Only posts the close event; this panel does not hide itself here.
				Msger.PostNotification(this, "GemDetailCloseClickEvent");
		} else if ("EquiptGemBtnClick" == _v.name) {
				sendMessage(1,"Menu", "UIMenuPeopleProperty", "Show");
		} else if ("XilianBtnClick" ==  _v.name) {
			var data = new haxe.lang.DynamicObject();
			Reflect.setField(data, "GemId", equipId);
						Reflect.setField(data, "IsBag", true);
			sendMessage(data, "GemPanel", "UIGemPanel", "Succinct");
		} else if ("JihuoBtnClick" == _v.name) {
				return;
		} else if ("SoldBtnClick" == _v.name) {
				//创建出售
				if (null == c_sellGoods) 
				{
					c_sellGoods = new C_SellBagGoods();
					c_sellGoods.Build(Msger);
				}
		}
	}

	private void  SellBagGoodsCreate(Notification e)
	{
		// Without an open sell dialog the notification is ignored, so no Sell request is sent.
		if (null != c_sellGoods) 
		
				sendMessage(equipIndex, "GemPanel", "UIGemPanel", "Sell");
		
	}

	private void  SellGoodsHideClickEvent(Notification e)
	{
		if (null != c_sellGoods) 
		{
				c_sellGoods.Destroy();
				c_sellGoods = null;
		}
	}
	
	
	
	private void  SellGoodsDestroyEvent(Notification e)
	{
		if (null != c_sellGoods) 
		{
				c_sellGoods.Destroy();
				c_sellGoods = null;
		}
		
		// Unlike the hide event, the destroy event also hides this panel.
		Viewer.active = false;
	}
	
	public virtual void  SetActive(  bool _active)
	{
		Viewer.active = _active;
	}
	
	public virtual void  SetPosition(  Vector3 _pos)
	{
		Viewer.transform.localPosition = _pos;
	}
	
	public virtual void  Destroy()
	{
		if (null != c_sellGoods) 
		
		c_sellGoods.Destroy();
	}
	
	public virtual void  SetInfo(  object _param)
	{
		System.Object Tips = Reflect.field(_param, "Tips");
		equipId = (string) RuntimeServices.Coerce(Reflect.field(Reflect.field(_param, "Identity"), "Id"), typeof(string));
		
		int index = RuntimeServices.UnboxInt32(Reflect.field(Reflect.field(_param, "Identity"), "Index"));
		// An index of -1 keeps the previous value, so a later Sell request uses the last valid
		// index.
		if (-1 != index)
		
		
		 equipIndex = index;
		bool isPerfect = RuntimeServices.UnboxBoolean(Reflect.field(_param, "isPerfect"));
		
		// PerfectGem is hidden first, so a gem shown earlier cannot leave it visible.
		Viewer.PerfectGem.active = false;
		if (isPerfect)
				Viewer.PerfectGem.active = true;
		
		
		(Viewer.Item_icon).spriteName = (string) RuntimeServices.Coerce(Reflect.field(Tips, "Map"), typeof(string));
		(Viewer.Value).text = (string) RuntimeServices.Coerce(Reflect.field(Tips, "Value"), typeof(string));
		(Viewer.Item_name).text = (string) RuntimeServices.Coerce(Reflect.field(Tips, "name"), typeof(string));
		(Viewer.Desc).text = (string) RuntimeServices.Coerce(Reflect.field(Tips, "Desc"), typeof(string));
	}

	private void  sendMessage(  object _param,   string _node,   string _from,   string _thingsName)
	{
		// Builds the same five-field event object as the artifact screen and posts it as
		// main_on_event on the default center.
		var objs = new haxe.lang.DynamicObject();
		Reflect.setField(objs, "EventType", "click");
		Reflect.setField(objs, "EventNode", _node);
		Reflect.setField(objs, "EventFrom", _from);
		Reflect.setField(objs, "EventThingsName", _thingsName);
		Reflect.setField(objs, "EventParam", _param);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", objs);
	}
}
