/// <summary>
/// Shows one discounted goods row and reports clicks on its buy button. SetInfo must run with the
/// row's data: it stores the id, remaining stock and seconds left, fills the labels, and starts
/// getRemainTime once per second. A buy click posts buyPage with the item id through main_on_event,
/// then posts discount_item_info carrying the remaining stock on Msger, where the store panel reads
/// it as its purchase limit.
/// </summary>
[System.Serializable]
public class M_DiscountGoodsItem : UnityEngine.MonoBehaviour {
	public V_DiscountGoodsItem Viewer ;
	public NotificationCenter Msger ;
	private object itemId ;
	private int leftTime ;
	private int day ;
	private int hour ;
	private int minute ;
	private int second ;
	private object remainCount ;
	public virtual void  Start (){
		AddEvent ();
	}
	public virtual void  AddEvent (){
		Viewer.BuySpecialBtn.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "BuySpecial" ) ) );
	}
	public virtual void  on_click ( MVCPassObject  _v  ){
		if (_v .name == "BuySpecial" ){
			var _dd  = new haxe.lang.DynamicObject () ;
			Reflect.setField (_dd , "EventFrom" , "UIDiscountShop" ) ;
			Reflect.setField (_dd , "EventNode" , "DiscountShop" ) ;
			Reflect.setField (_dd , "EventType" , "click" ) ;
			Reflect.setField (_dd , "EventParam" , itemId + "" ) ;
			Reflect.setField (_dd , "EventThingsName" , "buyPage" ) ;
			NotificationCenter.DefaultCenter ().PostNotification (this , "main_on_event" , _dd );
			var _dyo  = new haxe.lang.DynamicObject () ;
			Reflect.setField (_dyo , "RemainCout" , remainCount ) ;
			Msger.PostNotification (this , "discount_item_info" , _dyo );
		}
	}
	public virtual void  SetInfo ( object  _param  ){
		itemId = Reflect.field (_param , "id" ) ;
		Viewer.OldPrice.text = ("原价：" +Reflect.field (_param , "oldprice" ) )+ "钻石" ;
		Viewer.NewPrice.text = ("现价：" +Reflect.field (_param , "newprice" ) )+ "钻石" ;
		Viewer.GoodsName.text = Reflect.field (_param , "name" ) + "" ;
		leftTime = System.Convert.ToInt32 (Reflect.field (_param , "lefttime" ) );
		remainCount = Reflect.field (_param , "num" ) ;
		Viewer.RemainNum.text = "剩余:" +remainCount ;
		Viewer.GoodsIcon.spriteName = Reflect.field (_param , "point" ) + "" ;
		// The flag is compared as text, so only the value 1 shows the tag icon.
		if ((Reflect.field (_param , "newsale" ) + ""  == "1" ))
 			Viewer.TagIcon.gameObject.active = true ;
		else 
 			Viewer.TagIcon.gameObject.active = false ;
		InvokeRepeating ("getRemainTime" , 0 , 1 );
	}
	public virtual void  getRemainTime (){
		// A negative lefttime means no deadline; it is shown as a long time and never counted
		// down.
		if (leftTime < 0 )
 			Viewer.RemainTime.text = "剩余时间：很长" ;
		else {
			// With leftTime 90061: day 1, hour (90061 - 86400) / 3600 = 1, minute 61 / 60 = 1,
			// second 1, so the label shows 1 day 1 hour 1 minute. Seconds are computed but never
			// displayed.
			day = leftTime / 60 / 60 / 24 ;
			hour = ( leftTime - 86400 * day )/ 60 / 60 ;
			minute = ( leftTime - 86400 * day - 3600 * hour )/ 60 ;
			second = leftTime - 86400 * day - 3600 * hour - 60 * minute ;
			if (day > 0 )
 				Viewer.RemainTime.text = ( ( ( ( ( "倒计时:" +day )+ "天" )+ hour )+ "时" )+ minute )+ "分" ;
			else 
 				Viewer.RemainTime.text = ( ( ( "倒计时:" +hour )+ "时" )+ minute )+ "分" ;
			// Runs once a second from InvokeRepeating, so each call drops one second; it stays at
			// zero once the offer has ended.
			if (leftTime > 0 )
 				leftTime -- ;
		}
	}
}
