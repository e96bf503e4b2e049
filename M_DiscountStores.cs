/// <summary>
/// Runs the discount shop panel: a list of goods rows and a purchase box with quantity and price.
/// Start creates the lists and calls AddEvent, which registers the notification handlers, posts
/// CreatePerfabDone and binds six buttons. An init or refresh event rebuilds the rows, sorted by
/// seconds left. A discountInfo event fills the purchase box, whose quantity AddOne, ReduceOne and
/// ReduceMost change within the stock limit that discount_item_info records from a row's buy click.
/// Close and confirm report through main_on_event; the charge button calls HxCharge.
/// </summary>
[System.Serializable]
public class M_DiscountStores : UnityEngine.MonoBehaviour {
	public V_DiscountStores Viewer ;
	public NotificationCenter Msger ;
	/// <summary>
	/// C_DiscountGoodsItem rows now on screen; initShop destroys and empties this list before
	/// building new rows.
	/// </summary>
	private System.Collections.ArrayList goodList ;
	/// <summary>
	/// Raw item data from the latest GoodList, reordered by lefttime before rows are built.
	/// </summary>
	private System.Collections.ArrayList goodArray ;
	/// <summary>
	/// Quantity in the purchase box; SetGoodInfo resets it to 1.
	/// </summary>
	private int _num = 1 ;
	private string ItemPrice ;
	/// <summary>
	/// The last row built; Destroy tears down only this row, not the others in goodList.
	/// </summary>
	private C_DiscountGoodsItem c_item ;
	/// <summary>
	/// Stock of the last clicked item, set by discount_item_info; while it is 0, ReduceMost applies
	/// no stock cap.
	/// </summary>
	private int goodRemain ;
	public virtual void  AddEvent (){
		NotificationCenter.DefaultCenter ().AddObserver (this , "On_HxDiscountShopInit" );
		NotificationCenter.DefaultCenter ().AddObserver (this , "on_HxDiscountInfoShow" );
		NotificationCenter.DefaultCenter ().AddObserver (this , "On_HxDiscountShopShowHide" );
		Msger.AddObserver (this , "discount_item_info" );
		NotificationCenter.DefaultCenter ().PostNotification (this , "CreatePerfabDone" );
		Viewer.GoChargeBtn.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "GoCharge" ) ) );
		Viewer.BuyCloseBtn.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "CloseGoodInfo" ) ) );
		Viewer.BuyMore.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "AddOne" ) ) );
		Viewer.BuyLess.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "ReduceOne" ) ) );
		Viewer.BuyMost.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "ReduceMost" ) ) );
		Viewer.BuyComfirmBtn.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "BuyComfirm" ) ) );
	}
	public virtual void  Destroy (){
		if (c_item != null )
 			c_item .Destroy ();
	}
	public virtual void  Start (){
		this .goodList = new System.Collections.ArrayList ();
		this .goodArray = new System.Collections.ArrayList ();
		AddEvent ();
	}
	public virtual void  on_HxDiscountInfoShow ( Notification  e  ){
		if ((Reflect.field (e .data , "EventThingsName" ) + ""  == "show" ))
 			Viewer.BuyInfo.gameObject.active = true ;
		if ((Reflect.field (e .data , "EventThingsName" ) + ""  == "hide" ))
 			Viewer.BuyInfo.gameObject.active = false ;
	}
	public virtual void  On_HxDiscountShopShowHide ( Notification  e  ){
		if ((Reflect.field (e .data , "EventThingsName" ) + ""  == "hide" ))
 			Viewer.BuyInfo.gameObject.active = false ;
		else if ((Reflect.field (e .data , "EventThingsName" ) + ""  == "discountInfo" ))
 			SetGoodInfo (Reflect.field (e .data , "EventParam" ) );
	}
	public virtual void  on_click ( MVCPassObject  _v  ){
		if (_v .name == "GoCharge" )
 			HxCharge.CallCharge ();
		if (_v .name == "CloseGoodInfo" ){
			var _dyo  = new haxe.lang.DynamicObject () ;
			Reflect.setField (_dyo , "EventFrom" , "UIDiscountShop" ) ;
			Reflect.setField (_dyo , "EventNode" , "DiscountShop" ) ;
			Reflect.setField (_dyo , "EventType" , "click" ) ;
			Reflect.setField (_dyo , "EventParam" , null ) ;
			Reflect.setField (_dyo , "EventThingsName" , "hide" ) ;
			NotificationCenter.DefaultCenter ().PostNotification (this , "main_on_event" , _dyo );
		}
		if (_v .name == "AddOne" ){
			// Checked before reparsing, against _num as left by the previous step or by
			// SetGoodInfo.
			if (_num == goodRemain )
 				return ;
			// The label is reparsed so the count follows what is shown; int.Parse throws if the
			// text is not an integer.
			_num = int.Parse (Viewer.BuyInfoNum.text );
			_num ++ ;
			if (_num <= 0 )
 				_num = 1 ;
			Viewer.BuyInfoNum.text = _num + "" ;
			Viewer.BuyInfoPrice.text = ( _num * int.Parse (ItemPrice ) ).ToString ();
		}
		if (_v .name == "ReduceOne" ){
			_num = int.Parse (Viewer.BuyInfoNum.text );
			_num -- ;
			if (_num <= 0 )
 				_num = 1 ;
			Viewer.BuyInfoNum.text = _num + "" ;
			Viewer.BuyInfoPrice.text = ( _num * int.Parse (ItemPrice ) ).ToString ();
		}
		if (_v .name == "ReduceMost" ){
			// Largest count the user's gold covers: gold 250 at price 60 gives 4, and with 3 left
			// in stock it becomes 3. If the gold is below the price, 0 is raised to 1.
			_num = UtilTools.GetUserGold () / int.Parse (ItemPrice );
			if (_num == 0 )
 				_num = 1 ;
			if (goodRemain > 0 && _num > goodRemain )
 				_num = goodRemain ;
			Viewer.BuyInfoNum.text = _num + "" ;
			Viewer.BuyInfoPrice.text = ( _num * int.Parse (ItemPrice ) ).ToString ();
		}
		if (_v .name == "BuyComfirm" ){
			// The quantity is sent as the label text, not as _num.
			var _buyNum  = Viewer.BuyInfoNum.text ;
			var _dd  = new haxe.lang.DynamicObject () ;
			Reflect.setField (_dd , "EventFrom" , "UIDiscountInfo" ) ;
			Reflect.setField (_dd , "EventNode" , "DiscountShop" ) ;
			Reflect.setField (_dd , "EventType" , "click" ) ;
			Reflect.setField (_dd , "EventParam" , _buyNum + "" ) ;
			Reflect.setField (_dd , "EventThingsName" , "buy" ) ;
			NotificationCenter.DefaultCenter ().PostNotification (this , "main_on_event" , _dd );
		}
	}
	public virtual void  SetGoodInfo ( object  _param  ){
		Viewer.BuyInfoNum.text = 1 + "" ;
		_num = 1 ;
		// Kept as text and parsed again at every quantity change.
		ItemPrice = Reflect.field (_param , "IteamPrice" ) + "" ;
		var _intr  = Reflect.field (_param , "Content" ) + "" ;
		Viewer.BuyInfoPrice.text = ItemPrice ;
		Viewer.BuyInfoIntro.text = _intr ;
		Viewer.BuyInfoIcon.spriteName = Reflect.field (_param , "point" ) + "" ;
	}
	public virtual void  On_HxDiscountShopInit ( Notification  e  ){
		var _evThing  = Reflect.field (e .data , "EventThingsName" ) ;
		if (Equals (_evThing , "init" ) )
 			initShop (Reflect.field (e .data , "EventParam" ) );
		else if (Equals (_evThing , "timerefresh" ) )
 			return ;
		else if (Equals (_evThing , "refresh" ) )
 			initShop (Reflect.field (e .data , "EventParam" ) );
	}
	public virtual void  initShop ( object  _param  ){
		var _goodList  = Reflect.field (_param , "GoodList" ) ;
		var _length  = HxArray.getLength ((Array) _goodList ) ;
		// Old rows are destroyed and dropped from goodList.
		for (var _i  = 0 ;_i  < goodList.Count ;_i ++ ){
			c_item = goodList [_i ] as C_DiscountGoodsItem ;
			c_item .Destroy ();
		}
		goodList .Clear ();
		// With an empty GoodList only the sold-out message remains, since the old rows were
		// already removed.
		if (_length == 0 ) Viewer.TopMsg.text = "商城物品已售完，敬请期待下次折扣活动上\"新的商品\"！";
		else {
			goodArray .Clear ();
			for (var _ii  = 0 ;_ii  < _length ;_ii ++ ){
				var _item  = HxArray.getChildByIndex ((Array) _goodList , _ii ) ;
				goodArray .Add (_item );
			}
			// Selection sort, ascending by lefttime: whenever a later item has less time it swaps
			// into slot _j and _time follows it, so slot _j ends with the minimum. For example,
			// 300, 100, 200 becomes 100, 300, 200 after _j = 0, then 100, 200, 300.
			for (var _j  = 0 ;_j  < _length - 1 ;_j ++ ){
				var _time  = System.Convert.ToInt32 (Reflect.field (goodArray [_j ] , "lefttime" ) );
				for (var _k  = _j + 1 ;_k  < goodArray .Count ;_k ++ ){
					var _timeNext  = System.Convert.ToInt32 (Reflect.field (goodArray [_k ] , "lefttime" ) );
					if (_time  > _timeNext ){
						var _tp  = goodArray [_j ] ;
						goodArray [_j ] = goodArray [_k ];
						goodArray [_k ] = _tp ;
						_time = _timeNext ;
					}
				}
			}
			for (var _i3Index  = 0 ;_i3Index  < goodArray .Count ;_i3Index ++ ){
				initGoodsInfo (goodArray [_i3Index ] , _i3Index );
			}
		}
	}
	public virtual void  initGoodsInfo ( object  Info , int  index  ){
		UnityEngine.Transform _goodsItem  = null ;
		_goodsItem = UnityEngine.Object.Instantiate (Viewer.DiscountGoodsItem , new UnityEngine.Vector3 (0 , 0 , 0 ) , UnityEngine.Quaternion.identity ) as UnityEngine.Transform ;
		_goodsItem .parent = Viewer.GoodsScrollView ;
		_goodsItem .localScale = new UnityEngine.Vector3 (1 , 1 , 1 );
		// Rows stack downward 190 units apart from y 240: index 0 sits at 240 and index 2 at -140.
		_goodsItem .localPosition = new UnityEngine.Vector3 (115 , 240 - 190 * index , 0 );
		c_item = new C_DiscountGoodsItem ();
		// Each row is given this panel's Msger, the channel on which this panel observes
		// discount_item_info.
		c_item .Build (Msger , _goodsItem .gameObject , transform );
		c_item .SetInfo (Info );
		goodList .Add (c_item );
	}
	public virtual void  discount_item_info ( Notification  e  ){
		goodRemain = System.Convert.ToInt32 (Reflect.field (e .data , "RemainCout" ) );
	}
}
