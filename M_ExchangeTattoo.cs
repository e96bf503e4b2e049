/*
 * Drives the tattoo exchange dialog. on_HxTattooShopInfo takes the hub's reply and stores the item
 * id, max count, points per unit and type, then fills the labels. Plus, Reduce and Max change the
 * Amount label and recompute the points line from eachPoint. Confirm posts a "Sure" main_on_event
 * with Shop_ID and Shop_NUM. Close only posts CloseExchangeTattoo on Msger. Start calls AddEvent,
 * which wires every button to on_click, tagged with its name.
 */
using System;
using UnityEngine;
/// <summary>
/// Controller for the tattoo purchase dialog. The amount lives only in the Amount label, and the
/// points shown are eachPoint times that amount.
/// </summary>
[Serializable]
public class M_ExchangeTattoo : MonoBehaviour
{
	public V_ExchangeTattoo Viewer;
	public NotificationCenter Msger;
	int maxAmount;
	int eachPoint;
	object type;
	object tattooId;

 public virtual void  AddEvent (){
		this.Viewer.Close.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Close")));
		this.Viewer.Plus.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Plus")));
		this.Viewer.Reduce.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Reduce")));
		this.Viewer.Max.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Max")));
		this.Viewer.Confirm.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Confirm")));
		this.Msger.PostNotification(this,"ExchangeTattooCreated",null);
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxTattooShopInfo");
	}
    public virtual void Start()
    {
        AddEvent();
    }
    //点击回调
 private void  on_click ( MVCPassObject _v  ){
		if("Close" == _v.name){
			this.Msger.PostNotification(this,"CloseExchangeTattoo");
		} else 
		if("Plus" == _v.name){
			// The Amount label must hold a whole number, because int.Parse throws on any other
			// text, including an empty label.
			int Amount = int.Parse(this.Viewer.Amount.text);
			// Plus stops at maxAmount. With maxAmount 5 and the label at 5, a click changes
			// nothing, not even the points line.
			if(Amount<this.maxAmount){
				Amount  = Amount  +  1;
				this.Viewer.Amount.text = Amount.ToString();
				// Only the exact diamond-points type gets diamond wording. Any other type shows
				// gold-points wording.
				if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator("兑换钻石积分",this.type)){
					// For example, eachPoint 20 and Amount 3 show 60.
					this.Viewer.Point.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换钻石积分：",(this.eachPoint*Amount).ToString());
				} else{
					this.Viewer.Point.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换金币积分：",(this.eachPoint*Amount).ToString());
				}
			}
		} else 
		if("Reduce" == _v.name){
			int Amount = int.Parse(this.Viewer.Amount.text);
			// Reduce floors at 1, so this button can take the count from 2 down to 1 but never to
			// 0.
			if(Amount>1){
				Amount  = Amount  -  1;
				this.Viewer.Amount.text = Amount.ToString();
				if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator("兑换钻石积分",this.type)){
					this.Viewer.Point.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换钻石积分：",(this.eachPoint*Amount).ToString());
				} else{
					this.Viewer.Point.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换金币积分：",(this.eachPoint*Amount).ToString());
				}
			}
		} else 
		if("Max" == _v.name){
			// Max writes maxAmount as it is, with no lower bound. A maxAmount of 0 shows an amount
			// of 0 and 0 points.
			this.Viewer.Amount.text = this.maxAmount.ToString();
			if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator("兑换钻石积分",this.type)){
				this.Viewer.Point.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换钻石积分：",(this.eachPoint*this.maxAmount).ToString());
			} else{
				this.Viewer.Point.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换金币积分：",(this.eachPoint*this.maxAmount).ToString());
			}
		} else 
		if("Confirm" == _v.name){
			haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
			// The id is forwarded as the raw object from the last shop-info reply, without
			// conversion.
			Reflect.setField(sendData,"Shop_ID",this.tattooId);
			// The count is read back from the label at confirm time, so it always matches what is
			// displayed.
			Reflect.setField(sendData,"Shop_NUM",int.Parse(this.Viewer.Amount.text));
			this.sendMessage(sendData,"TattooShop","UITattooShopInfo","Sure");
		}
	}
 /// <summary>
 /// The points line is reset to the cost of one unit, but the Amount label is not touched here.
 /// </summary>
 private void  on_HxTattooShopInfo ( Notification e  ){
		object _param = Reflect.field(e.data,"EventParam");
		this.tattooId = Reflect.field(_param,"Id");
		// maxAmount is the upper bound that Plus and Max use. It changes only when a new shop-info
		// reply arrives.
		this.maxAmount = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param,"Max"));
		this.Viewer.Icon.spriteName = UnboxStr(Reflect.field(_param,"Map"));
		this.Viewer.Name.text = UnboxStr(Reflect.field(_param,"Name"));
		// type is kept as an object and compared with Boo equality, so a non-string value simply
		// falls into the gold-points wording.
		this.type = Reflect.field(_param,"Type");
		this.eachPoint = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param,"Point"));
		if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator("兑换钻石积分",this.type)){
			// Multiplying by 1 shows the cost of a single unit. For example, Point 20 gives
			// "兑换钻石积分：20" for the diamond type.
			this.Viewer.Point.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换钻石积分：",(this.eachPoint*1).ToString());
		} else{
			this.Viewer.Point.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("兑换金币积分：",(this.eachPoint*1).ToString());
		}
		object need = Reflect.field(_param,"NeedActivate");
		// NeedActivate only toggles the state marker; it does not block Confirm.
		if(global::Boo.Lang.Runtime.RuntimeServices.ToBool(need)){
			this.Viewer.tattooState.active = true;
		} else{
			this.Viewer.tattooState.active = false;
		}
		object _Quality = Reflect.field(_param,"Quality");
		// An unlisted quality leaves the name colour as it was.
		switch(UnboxStr(_Quality)){
			case "Orange":
				this.Viewer.Name.color = new Color(1f, 0.56f, 0f, 1f);
				break;
			case "Red":
				this.Viewer.Name.color = Color.red;
				break;
			case "Purple":
				this.Viewer.Name.color = new Color(1f, 0f, 1f, 1f);
				break;
			case "Gold":
				this.Viewer.Name.color = new Color(0.92f, 0.82f, 0.294f, 1f);
				break;
		}
	}
 	//处理消息发送
	private void  sendMessage ( object _param  ,  string _node  ,  string _from  ,  string _thingsName  ){
		haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
		Reflect.setField(sendData,"EventType","click");
		Reflect.setField(sendData,"EventNode",_node);
		Reflect.setField(sendData,"EventFrom",_from);
		Reflect.setField(sendData,"EventThingsName",_thingsName);
		Reflect.setField(sendData,"EventParam",_param);
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",sendData);
	}
	private static string UnboxStr ( object value  ){
		// Non-string values such as numbers are coerced through Boo, so numeric reply fields can
		// be shown as label text.
		if(!(value is string)){
			value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(value,typeof(string));
		}
		return (string)value;
	}
}
