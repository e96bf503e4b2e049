/*
 * Drives the equipment strengthening panel. Start wires the viewer's buttons to on_click,
 * registers the global and local notification handlers, and only then announces itself on Msger.
 * PropInit and PropRefresh events fill the panel from an equipment record and store its Id and
 * deify flag. Where the record says a cap is reached, the buttons are greyed. Strengthen clicks
 * send a request built from that stored state through sendMessage as a "main_on_event"
 * notification. An "Instruct" event opens a gold prompt, and its confirm or cancel reply arrives
 * on Msger, which the prompt was built with.
 */
using System;
using UnityEngine;
[Serializable]
public class M_EquipStrengthen : MonoBehaviour
{
	public V_EquipStrengthen Viewer;
	public NotificationCenter Msger;
	/// <summary>
	/// Set only at the end of PropInit/PropRefresh handling, so a strengthen click before that
	/// sends a null Id.
	/// </summary>
	private string Id;
	/// <summary>
	/// Chooses between the "Deify" and "Strengthen" request names, and switches the button labels
	/// to the deify wording.
	/// </summary>
	private bool IsCanDeify;
	/// <summary>
	/// Starts true and is set only to false in this class, so once the panel is greyed, strengthen
	/// clicks send nothing.
	/// </summary>
	private bool btnEnabled = true;
	/// <summary>
	/// Count from the last one- or ten-times click; GoldTipsConfirm reuses it as Num when the deify
	/// prompt is confirmed.
	/// </summary>
	private int times;
	/// <summary>
	/// Currently open prompt, null when none; the null checks stop a second prompt being built over
	/// an open one.
	/// </summary>
	private C_GoldTips c_tips;
	/// <summary>
	/// Type of the last "Instruct" event, which decides what GoldTipsConfirm sends.
	/// </summary>
	private string tipsType;
	private C_GoldTips c_goldTip;
	/// <summary>
	/// Last countdown string; "00:00:00" means no cooldown and hides the cooldown display.
	/// </summary>
	private string CoolingTime = "00:00:00";

 /// <summary>
 /// Every button passes a name string that on_click switches on. EquipStrengthenCreateDone is
 /// posted last, so listeners reacting to it find all handlers already registered.
 /// </summary>
 public virtual void  AddEvent (){
		this.Viewer.HideClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"HideClick")));
		this.Viewer.TenTimesClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"TenTimesClick")));
		this.Viewer.OneTimesClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"OneTimesClick")));
		this.Viewer.SpeedUpClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"SpeedUpClick")));
		this.Viewer.InstrctionsHideClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"InstrctionsHideClick")));
		this.Viewer.InstrctionsClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"InstrctionsClick")));
		this.Viewer.HowToGetMoneyClickEvent.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"HowToGetMoneyClick")));
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxStrengthenAccept");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxStrengthenInstructShowClose");
		this.Msger.AddObserver(this,"GoldTipsConfirm");
		this.Msger.AddObserver(this,"GoldTipsCancel");
		this.Msger.PostNotification(this,"EquipStrengthenCreateDone");
	}
    public virtual void Start()
    {
        AddEvent();
    }
	/// <summary>
	/// World-space position of the ten-times button.
	/// </summary>
	public virtual Vector3 getPos (){
		return this.Viewer.TenTimesClickEvent.transform.position;
	}
	//消息回调
 private void  GoldTipsConfirm ( Notification e  ){
		if(("Deify" == this.tipsType)){
			haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
			haxe.lang.DynamicObject tipData = new haxe.lang.DynamicObject();
			Reflect.setField(sendData,"Id",this.Id);
			Reflect.setField(sendData,"Num",this.times);
			Reflect.setField(sendData,"Gold",this.Viewer.UseGoldToggle.value);
			Reflect.setField(sendData,"IsCanDeify",this.IsCanDeify);
			Reflect.setField(tipData,"NotTipAgain",e.data);
			Reflect.setField(tipData,"DeifyData",sendData);
			this.sendMessage(tipData,"Strengthen","UIDeifyTip","Sure");
		} else 
		if(("Coolingshow" == this.tipsType)){
			this.sendMessage(e.data,"Strengthen","UIStrengthenFrameRight","Coolingtime");
		}
		this.c_tips.Destroy();
		this.c_tips = null;
	}
 /// <summary>
 /// Sends nothing; only releases the prompt so a later Instruct can open a new one.
 /// </summary>
 private void  GoldTipsCancel ( Notification e  ){
		this.c_tips.Destroy();
		this.c_tips = null;
	}
 	//点击回调
	public virtual void on_click ( MVCPassObject _v  ){
		if(("HideClick" == _v.name)){
			// Passes the current use-gold toggle value along with the hide request.
			this.sendMessage(this.Viewer.UseGoldToggle.value,"Strengthen","StrengthenFrame","Hide");
			this.Msger.PostNotification(this,"EquipStrengthenHideClickEvent");
		} else 
		if(("OneTimesClick" == _v.name)){
			// times is recorded after the request is sent; the request itself takes the literal
			// count.
			this.sendMessageStrengthen(1,this.btnEnabled);
			this.times = 1;
		} else 
		if(("TenTimesClick" == _v.name)){
			this.sendMessageStrengthen(10,this.btnEnabled);
			this.times = 10;
		} else 
		if(("SpeedUpClick" == _v.name)){
			// Sends only a request. The cooling prompt opens later, when an "Instruct" event with
			// Type "Coolingshow" reaches on_HxStrengthenInstructShowClose.
			this.sendMessage("Coolingshow","Strengthen","UIStrengthenFrameRight","Instruct");
		} else 
		if(("InstrctionsHideClick" == _v.name)){
			this.Viewer.InstrctionsPanelObj.active = false;
		} else 
		if(("HowToGetMoneyClick" == _v.name)){
			// The help panel is shared with the rules text below; the bracketed hex codes set the
			// text colour in the label.
			this.Viewer.InstrctionsTitle.text = "如何获取金币？";
			this.Viewer.InstrctionsContent.text = "[ffffff]1.每个关卡最后[00ff00]BOSS[ffffff]会掉落金币。\n" + 
			"[ffffff]2.[00ff00]精灵擂台[ffffff]抢夺别人聚敛的财富和领取自己的聚敛的财富。\n" + 
			"[ffffff]3.[00ff00]聚宝宫中[ffffff]可获得大量金币。\n" + 
			"[ffffff]4.参加[00ff00]BOSS战[ffffff]，可获得大量金币。\n" + 
			"[ffffff]5.完成[00ff00]百环任务[ffffff]可获得大量金币。\n";
			this.Viewer.InstrctionsPanelObj.active = true;
		} else 
		if(("InstrctionsClick" == _v.name)){
			this.Viewer.InstrctionsTitle.text = "装备强化";
			this.Viewer.InstrctionsContent.text = "[ffffff]1.装备强化可以提升装备的主属性值，不同类型的装备其强化出的基本属性也不相同。\n" + 
			"2.装备强化会消耗一定的金币，同时强化所消耗的金币会增加到装备售价上。\n" + 
			"3.强化等级越高，强化后的冷却时间就越长，成功率也会降低。\n" + 
			"4.强化冷却后时间累计满4小时，强化则无法进行。";
			this.Viewer.InstrctionsPanelObj.active = true;
		}
	}
	//处理强化按钮信息
	private void  sendMessageStrengthen ( int _times  ,  bool _btnEnabled  ){
		if(_btnEnabled){
			haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
			Reflect.setField(sendData,"Id",this.Id);
			Reflect.setField(sendData,"Num",_times);
			Reflect.setField(sendData,"Gold",this.Viewer.UseGoldToggle.value);
			Reflect.setField(sendData,"IsCanDeify",this.IsCanDeify);
			if(this.IsCanDeify){
				this.sendMessage(sendData,"Strengthen","UIStrengthenFrameRight","Deify");
			} else{
				this.sendMessage(sendData,"Strengthen","UIStrengthenFrameRight","Strengthen");
			}
		}
	}
 /// <summary>
 /// Only "Instruct" is handled. tipsType is overwritten even when a prompt is already open, so a
 /// later confirm acts on the newest type while the old prompt's text stays.
 /// </summary>
 private void  on_HxStrengthenInstructShowClose ( Notification e  ){
		object _param = Reflect.field(e.data,"EventParam");
		object _thingsName = Reflect.field(e.data,"EventThingsName");
		if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_thingsName,"Instruct")){
			this.tipsType = UnboxStr(Reflect.field(_param,"Type"));
			if(("Deify" == this.tipsType)){
				if(null == this.c_tips){
					this.c_tips = new C_GoldTips();
					this.c_tips.Build(this.Msger);
					// Only the deify warning gets the larger font size.
					this.c_tips.SetTipsFontsSize(22);
					this.c_tips.SetTips("该装备已经达到强化上限，下面会进行魔化。\n魔化装备所消耗的金币在出售该装备时是不会返还的。\n不建议新手进行魔化操作。还要继续魔化么？");
				}
			} else 
			if(("Coolingshow" == this.tipsType)){
				if(null == this.c_tips){
					this.c_tips = new C_GoldTips();
					this.c_tips.Build(this.Msger);
					// The cooling prompt's text comes from the event's "Des" field.
					this.c_tips.SetTips(UnboxStr(Reflect.field(_param,"Des")));
				}
			}
		}
	}
 private void  on_HxStrengthenAccept ( Notification e  ){
		object _thingsName = Reflect.field(e.data,"EventThingsName");
		// PropInit and PropRefresh are handled identically.
		if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_thingsName,"PropRefresh") || global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_thingsName,"PropInit")){
			object _param = Reflect.field(e.data,"EventParam");
			this.Viewer.EquipIcon.spriteName = UnboxStr(Reflect.field(_param,"HeadPoint"));
			this.Viewer.EquipName.text = UnboxStr(Reflect.field(_param,"Name"));
			this.Viewer.EquipType.text = UnboxStr(Reflect.field(_param,"EType"));
			// op_Addition joins the value and a suffix into label text, e.g. an EquipLevel of 30
			// shows as "30级".
			this.Viewer.Level.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_param,"EquipLevel"),"级");
			this.Viewer.Quality.text = UnboxStr(Reflect.field(_param,"Quality"));
			this.Viewer.EquipDes.text = string.Empty;
			this.Viewer.StrengthenLevel.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty,Reflect.field(_param,"StrengthenLevel"));
			this.Viewer.StrengthenLevel2.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("+",Reflect.field(_param,"StrengthenLevel"));
			this.Viewer.CurrentLevelProperty.text = UnboxStr(Reflect.field(_param,"Property"));
			this.Viewer.DeifyLevel.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty,Reflect.field(_param,"deifyLevel"));
			this.Viewer.NextLevelProperty.text = UnboxStr(Reflect.field(_param,"StrengthenProperty"));
			this.Viewer.StrnengthenCost.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_param,"SellPrice"),"金币");
			this.Viewer.SuccessRate.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(Reflect.field(_param,"Successrate"),"%");
			this.Viewer.Power.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty,Reflect.field(_param,"Fight"));
			// Default one-diamond wording; replaced below when the item can be deified.
			this.Viewer.UseGoldDes.text = "花费[00ff00]1 [ffffff]钻石[00ff00]100%[ffffff]强化成功";
			this.Viewer.EquipDes.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("[cfa972]最多可强化到",Reflect.field(_param,"MaxLevel")),"级");
			// maxflag drives only this note; disabling the buttons depends on the separate checks
			// below.
			if(global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_param,"maxflag"))){
				this.Viewer.StrengthenLevelDes.text = "(已经达到最大强化等级)";
			} else{
				this.Viewer.StrengthenLevelDes.text = string.Empty;
			}
			this.IsCanDeify = global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_param,"IsCanDeify"));
			// MaxLevel is unboxed to int while level stays an object; the runtime equality
			// operator compares the two below, e.g. StrengthenLevel 20 against MaxLevel 20 greys
			// the panel.
			int MaxLevel = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_param,"MaxLevel"));
			object level = Reflect.field(_param,"StrengthenLevel");

			if(this.IsCanDeify){
				this.Viewer.TenTimesBtnLabel.text = "魔化10次";
				this.Viewer.OneTimesBtnLabel.text = "魔化";
				this.Viewer.UseGoldDes.text = "花费[00ff00]10 [ffffff]钻石[00ff00]100%[ffffff]魔化成功";					
			}
			// A deifiable item at its strengthen cap stays enabled, because further clicks become
			// deify requests.
			if(!this.IsCanDeify && global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(level,MaxLevel)){ //如果不是魔化的 而且装备强化等级达到上限了 就变灰
				this.Viewer.SetGrey.ChangeGrey();
				this.btnEnabled= false;
			}

			// maxmyth greys the panel whatever IsCanDeify says.
			if(global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_param,"maxmyth"))){
				this.Viewer.SetGrey.ChangeGrey();
				this.btnEnabled= false;
			}
			// Id is stored as text by concatenation with an empty string, so a numeric Id of 1024
			// becomes "1024".
			this.Id = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(string.Empty,Reflect.field(_param,"Id"));
		} else 
		if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_thingsName,"RefineResult")){
			object _param = Reflect.field(e.data,"EventParam");
			if(global::Boo.Lang.Runtime.RuntimeServices.UnboxBoolean(Reflect.field(_param,"IsSuccess"))){
				this.Viewer.EffectScript.SetActiveTrue();
				Transform bouns = (Transform)UnityEngine.Object.Instantiate(this.Viewer.StrengthenBounsObj);
				bouns.parent = this.Viewer.EquipIcon.transform;
				bouns.localPosition = new Vector3(209,-127,0);
				StrengthenSuccess EffectScript = (StrengthenSuccess)bouns.GetComponent("StrengthenSuccess");
				EffectScript.SetInfo(UnboxStr(Reflect.field(_param,"ResultStr")));
			} else{
				NotificationCenter.DefaultCenter().PostNotification(this,"system_tip_show_text","[ffff00]强化失败");
			}
		} else 
		if(global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(_thingsName,"CoolingTime")){
			this.CoolingTime = UnboxStr(Reflect.field(e.data,"EventParam"));
			if("00:00:00" == this.CoolingTime){
				this.Viewer.CoolTimeObj.active = false;
			} else{
				this.Viewer.CoolTimeObj.active = true;
				this.Viewer.CoolingTime.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("[ff0000]冷却时间：[ffffff]",this.CoolingTime);
			}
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
	/// <summary>
	/// Strings pass through unchanged; any other value is coerced to string by the runtime.
	/// </summary>
	private static string UnboxStr ( object value  ){
		if(!(value is string)){
			value = global::Boo.Lang.Runtime.RuntimeServices.Coerce(value,typeof(string));
		}
		return (string)value;
	}
}
