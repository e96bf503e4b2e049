/*
 * Runs a fruit inheritance dialog. It shows a source fruit and a target fruit from server
 * notifications, lists the fruits that can accept the inheritance, and turns clicks into
 * "main_on_event" posts through sendMessage. Start creates the two lists, and then AddEvent
 * subscribes handlers on both the default center and Msger before posting FruitInheritFrameDoneT
 * and FruitInheritFrameDone. The accept list handler filters and sorts entries, keeps item views
 * in allAcceptFruitV for reuse, and selects the leading fruit when its view is first built. A
 * confirm-tips dialog is built on the inherit click and torn down by Destroy, a system tip or a
 * cancel.
 */
using System;
using System.Collections;
using haxe.lang;


[System.Serializable]
public class M_FruitInherit : UnityEngine.MonoBehaviour {
	
	public V_FruitInherit Viewer;
	public global::NotificationCenter Msger;
	/// <summary>
	/// Holds the entries that passed the Conditions filter, sorted by Point. It is refilled on each
	/// list notification.
	/// </summary>
	private System.Collections.ArrayList allAcceptFruit;
	/// <summary>
	/// Holds the item views built so far, indexed like allAcceptFruit. When the list changes they
	/// are hidden and reused rather than destroyed.
	/// </summary>
	private System.Collections.ArrayList allAcceptFruitV;
	private global::C_FruitInheritItem c_FruitInheritItem;
	private global::C_FruitInheritConfirmTips c_FruitInheritConfirmTips;
	/// <summary>
	/// Holds 0 or 1. It is flipped by the gem toggle and sent with ClickGold and DealSendGem.
	/// </summary>
	private int useGem;
	/// <summary>
	/// Entries whose Conditions text contains this marker are left out of the accept list.
	/// </summary>
	private string levelFlow;
	private string exp;
	/// <summary>
	/// Id of the first accepted fruit, recorded when its view is first built and sent again by
	/// TrueTwice.
	/// </summary>
	private string rightId;
	private string leftId;
	/// <summary>
	/// Counts TrueTwice sends. Only a call made while times is 0 sends anything, and times is never
	/// reset in this class.
	/// </summary>
	private int times;
	private int times2;
	/// <summary>
	/// Stays 0 until the first accept list arrives. After that, the list handler takes its refresh
	/// branch.
	/// </summary>
	private int refreshTime;
	private string gold;
	
	public M_FruitInherit(){
		this.levelFlow = "[ff0000]需要";
	}
	
	public virtual void AddEvent() {
		global::NotificationCenter.DefaultCenter().AddObserver(this, "on_HxWing_itemList_init");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSobriquet_passFruit");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "on_HxSobriquet_passFruitSec");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "system_tip_show_text");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "on_HxInherit_AcceptInheritList");
		Msger.AddObserver(this, "HideShine");
		Msger.AddObserver(this, "CancelFruitInheritDialog");
		Msger.AddObserver(this, "ConfirmtipsDone");
		Msger.AddObserver(this, "SendUseGem");
		Msger.AddObserver(this, "TrueTwice");
		Viewer.CloseBtnClickEvent.onClick.Add(new global::EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtnClick")));
		Viewer.UseGemSelectEvent.onClick.Add(new global::EventDelegate(this, "on_click", new MVCPassObject(this, "UseGemSelect")));
		Viewer.InheritBtnClickEvent.onClick.Add(new global::EventDelegate(this, "on_click", new MVCPassObject(this, "InheritBtnClick")));
		// These posts come after the subscriptions, so any reply sent under the subscribed names
		// already finds a handler.
		Msger.PostNotification(this, "FruitInheritFrameDoneT", null);
		Msger.PostNotification(this, "FruitInheritFrameDone", null);
	}
	
	/// <summary>
	/// Destroys the confirm tips if present and clears the field so that a new dialog can be built
	/// later.
	/// </summary>
	public virtual void Destroy() {
		if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(null, c_FruitInheritConfirmTips)) {
			c_FruitInheritConfirmTips.Destroy();
			c_FruitInheritConfirmTips = null;
		}
	}
	
	/// <summary>
	/// The lists are created before AddEvent so that the handlers subscribed there find them ready.
	/// </summary>
	public virtual void Start() {
		allAcceptFruit = new System.Collections.ArrayList();
		allAcceptFruitV = new System.Collections.ArrayList();
		AddEvent();
	}
	
	/// <summary>
	/// A system tip also closes any open confirm dialog.
	/// </summary>
	private void system_tip_show_text(global::Notification e) {
		if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(null, c_FruitInheritConfirmTips)) {
			c_FruitInheritConfirmTips.Destroy();
			c_FruitInheritConfirmTips = null;
		}
	}
	
	private void ConfirmtipsDone(global::Notification e) {
		// The confirmation becomes the Inherit action on the Sobriquet node.
		sendMessage(null, "Sobriquet", "UIInherit", "Inherit");
	}
	
	private void SendUseGem(global::Notification e) {
		Msger.PostNotification(this, "DealSendGem", this.useGem);
	}
	
	/// <summary>
	/// Sends the ClickName selection again for rightId, with isInherit true, at most once per
	/// component.
	/// </summary>
	private void TrueTwice(global::Notification e) {
		if (this.times == 0) {
			global::haxe.lang.DynamicObject tmpObj = new global::haxe.lang.DynamicObject();
			global::Reflect.setField(tmpObj, "Id", this.rightId);
			global::Reflect.setField(tmpObj, "isInherit", true);
			sendMessage(tmpObj, "Sobriquet", "UIInherit", "ClickName");
			this.times = this.times + 1;
		}
	}
	
	private void on_click(global::MVCPassObject _v) {
		if ("CloseBtnClick" == _v.name) {
			Msger.PostNotification(this, "CloseFruitInherit");
		}
		else if ("UseGemSelect" == _v.name) {
			// Flips 0 to 1 or 1 to 0 and sends the new value. For example, a first click sends 1.
			if (this.useGem == 0) this.useGem = 1; else this.useGem = 0;
			sendMessage(this.useGem, "Sobriquet", "UIInherit", "ClickGold");
		}
		else if ("InheritBtnClick" == _v.name) {
			// A dialog is built only when none exists, so repeated clicks do not stack dialogs.
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(c_FruitInheritConfirmTips, null)) {
				c_FruitInheritConfirmTips = new global::C_FruitInheritConfirmTips();
				c_FruitInheritConfirmTips.Build(Msger);
			}
		}
	}
	
	private void HideShine(global::Notification e) {
		int i;
		// Clears the select frame on every built view, hidden ones included.
		for (i = 0; i < allAcceptFruitV.Count; i++) {
			c_FruitInheritItem = (allAcceptFruitV[i] as C_FruitInheritItem);
			c_FruitInheritItem.SetSelectFrame(false);
		}
	}
	
	private void CancelFruitInheritDialog(global::Notification e) {
		if (!global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(null, c_FruitInheritConfirmTips)) {
			c_FruitInheritConfirmTips.Destroy();
			c_FruitInheritConfirmTips = null;
		}
	}
	
	private void on_HxWing_itemList_init(global::Notification e) {
		object info = global::Reflect.field(e.data, "EventParam");
		object Point = global::Reflect.field(info, "Point");
		if (!(Point is string)) Point =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(Point, typeof(string));
		// Uses the entry's Point value as the sprite name of the source icon.
		Viewer.FruitIcon.spriteName = (string)Point;
	}
	
	private void on_HxSobriquet_passFruit(global::Notification e) {
		object info = global::Reflect.field(e.data, "EventParam");
		object passIcon = global::Reflect.field(info, "passIcon");
		if (!(passIcon is string)) passIcon =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(passIcon, typeof(string));
		Viewer.FruitIcon.spriteName = (string)passIcon;
		object passName = global::Reflect.field(info, "passName");
		if (!(passName is string)) passName =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(passName, typeof(string));
		Viewer.Fruitname.text = (string)passName;
		Viewer.FruitLevel1.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Lv.", global::Reflect.field(info, "passLev"));
		Viewer.FruitLevel2.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("果实等级：lv.", global::Reflect.field(info, "passLev"));
		object passDes = global::Reflect.field(info, "passDes");
		if (!(passDes is string)) passDes =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(passDes, typeof(string));
		Viewer.FruitAtrr.text = (string)passDes;
	}
	
	private void on_HxSobriquet_passFruitSec(global::Notification e) {
		object info = global::Reflect.field(e.data, "EventParam");
		// gold is kept as text and placed between colour tags in the cost label.
		this.gold = global::Reflect.field(info, "gold").ToString();
		Viewer.GoldNum.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("[ffffff]消耗[00ff00]", this.gold), "[ffffff]钻石传承100%经验");
		object acceptIcon = global::Reflect.field(info, "acceptIcon");
		if (!(acceptIcon is string)) acceptIcon =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(acceptIcon, typeof(string));
		Viewer.InheritIcon.spriteName = (string)acceptIcon;
		object acceptName = global::Reflect.field(info, "acceptName");
		if (!(acceptName is string)) acceptName =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(acceptName, typeof(string));
		Viewer.InheritName.text = (string)acceptName;
		Viewer.InheritLevel1.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Lv.", global::Reflect.field(info, "acceptLev"));
		Viewer.InheritLevel2.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("果实等级：lv.", global::Reflect.field(info, "acceptLev"));
		object acceptDes = global::Reflect.field(info, "acceptDes");
		if (!(acceptDes is string)) acceptDes =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(acceptDes, typeof(string));
		Viewer.InheritAttr.text = (string)acceptDes;
	}
	
	/// <summary>
	/// The first call filters the list and builds it. Later calls replace it, reusing the item
	/// views and hiding those left over.
	/// </summary>
	private void on_HxInherit_AcceptInheritList(global::Notification e) {
		object info = global::Reflect.field(e.data, "EventParam");
		object inArr = info;
		// The payload is coerced to Array once for the length and again for each item read.
		if (!(info is Array)) inArr =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(inArr, typeof(Array));
		int len = HxArray.getLength((Array)inArr);
		object str1 = null;
		object str2 = null;
		object fruit = null;
		UnityEngine.Transform tempItem = null;
		if (this.refreshTime == 0) {
			int i;
			for (i = 0; i < len; i++) {
				object inArr2 = info;
				if (!(info is Array)) inArr2 =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(inArr2, typeof(Array));
				object getInfo = HxArray.getChildByIndex((Array)inArr2, i);
				global::System.String conditions = global::Reflect.field(getInfo, "Conditions").ToString();
				// IndexOf greater than -1 means the marker occurs, so only entries without the
				// marker are kept.
				if (!(conditions.IndexOf(this.levelFlow) > -1)) {
					allAcceptFruit.Add(getInfo);
				}
			}
			// Marks the first load done, so later lists replace the stored entries.
			this.refreshTime = this.refreshTime + 1;
			int j;
			int k;
			// Sorts ascending by Point parsed as an int, so Point must hold digits. After each
			// swap, str1 tracks the value now at position j. For Points 5, 3, 4, the pass at j 0
			// swaps 5 and 3 and keeps 3, then the pass at j 1 swaps 5 and 4, giving 3, 4, 5.
			for (j = 0; j < allAcceptFruit.Count - 1; j++) {
				str1 = global::Reflect.field(allAcceptFruit[j], "Point").ToString();
				for (k = j + 1; k < allAcceptFruit.Count; k++) {
					str2 = global::Reflect.field(allAcceptFruit[k], "Point").ToString();
					object pointText1 = str1;
					if (!(str1 is string)) pointText1 =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(pointText1, typeof(string));
					global::System.Int32 point1 = global::System.Int32.Parse((string)pointText1);
					object pointText2 = str2;
					if (!(str2 is string)) pointText2 =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(pointText2, typeof(string));
					if (point1 > global::System.Int32.Parse((string)pointText2)) {
						fruit = allAcceptFruit[j];
						allAcceptFruit[j] = allAcceptFruit[k];
						allAcceptFruit[k] = fruit;
						str1 = str2;
					}
				}
			}
		}
		else {
			int k2;
			// The refresh replaces the stored list with the incoming entries, filtered as on the
			// first load.
			allAcceptFruit.Clear();
			for (k2 = 0; k2 < len; k2++) {
				object inArr3 = info;
				if (!(info is Array)) inArr3 =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(inArr3, typeof(Array));
				object getInfo2 = HxArray.getChildByIndex((Array)inArr3, k2);
				global::System.String conditions2 = global::Reflect.field(getInfo2, "Conditions").ToString();
				if (!(conditions2.IndexOf(this.levelFlow) > -1)) {
					allAcceptFruit.Add(getInfo2);
				}
			}
			int j2;
			int k3;
			for (j2 = 0; j2 < allAcceptFruit.Count - 1; j2++) {
				str1 = global::Reflect.field(allAcceptFruit[j2], "Point").ToString();
				for (k3 = j2 + 1; k3 < allAcceptFruit.Count; k3++) {
					str2 = global::Reflect.field(allAcceptFruit[k3], "Point").ToString();
					object pointText1 = str1;
					if (!(str1 is string)) pointText1 =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(pointText1, typeof(string));
					global::System.Int32 point1 = global::System.Int32.Parse((string)pointText1);
					object pointText2 = str2;
					if (!(str2 is string)) pointText2 =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(pointText2, typeof(string));
					if (point1 > global::System.Int32.Parse((string)pointText2)) {
						fruit = allAcceptFruit[j2];
						allAcceptFruit[j2] = allAcceptFruit[k3];
						allAcceptFruit[k3] = fruit;
						str1 = str2;
					}
				}
			}
		}
		int len2 = allAcceptFruit.Count;
		// Every existing view is hidden first. The loop below shows one again for each entry, so
		// views left over from a longer earlier list stay hidden.
		foreach (C_FruitInheritItem item in allAcceptFruitV) item.SetViewerActive(false);
		if (len2 == 0) {
			// An empty filtered list shows the NoneFruit placeholder instead of items.
			Viewer.NoneFruit.active = true;
		}
		else {
			Viewer.NoneFruit.active = false;
			int i2 = -1;
			int p;
			for (p = 0; p < allAcceptFruit.Count; p++) {
				i2++;
				object val = allAcceptFruit[p];
				// i2 rises with p, so view p is reused when it exists and built otherwise.
				if (i2 < allAcceptFruitV.Count) {
					c_FruitInheritItem = (allAcceptFruitV[i2] as C_FruitInheritItem);
					c_FruitInheritItem.SetViewerActive(true);
					c_FruitInheritItem.SetInfo(p, val);
				}
				else {
					tempItem = UnityEngine.Object.Instantiate(Viewer.InheritFruitItem, new UnityEngine.Vector3(0, 0, 0), UnityEngine.Quaternion.identity) as UnityEngine.Transform;
					tempItem.parent = Viewer.ShowAcceptInheritFruit;
					tempItem.localScale = new UnityEngine.Vector3(1, 1, 1);
					// Items sit in one row, 105 apart, starting at x -172.43. For example, the
					// third item (p 2) lands at x 37.57.
					tempItem.localPosition = new UnityEngine.Vector3((float)-172.43 + p * 105, -86, 0);
					c_FruitInheritItem = new global::C_FruitInheritItem();
					c_FruitInheritItem.Build(Msger, tempItem.gameObject, this.transform);
					c_FruitInheritItem.SetViewerActive(true);
					// The new view joins allAcceptFruitV, so later lists reuse it instead of
					// instantiating again.
					allAcceptFruitV.Add(c_FruitInheritItem);
					c_FruitInheritItem.SetInfo(p, val);
					// The leading fruit is selected and its Id kept in rightId only when the view
					// for index 0 is first created. A refresh that reuses that view sends nothing.
					if (p == 0) {
						rightId = global::Reflect.field(val, "Id").ToString();
						global::haxe.lang.DynamicObject clickObj = new global::haxe.lang.DynamicObject();
						global::Reflect.setField(clickObj, "Id", rightId);
						global::Reflect.setField(clickObj, "isInherit", true);
						sendMessage(clickObj, "Sobriquet", "UIInherit", "ClickName");
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Parameter order differs from field order. For example, sendMessage(null, "Sobriquet",
	/// "UIInherit", "Inherit") gives EventNode Sobriquet, EventFrom UIInherit, EventThingsName
	/// Inherit and EventParam null, always with EventType "click".
	/// </summary>
	private void sendMessage(object _param, string _node, string _from, string _thingsName) {
		global::haxe.lang.DynamicObject tmpObj = new global::haxe.lang.DynamicObject();
		global::Reflect.setField(tmpObj, "EventType", "click");
		global::Reflect.setField(tmpObj, "EventNode", _node);
		global::Reflect.setField(tmpObj, "EventFrom", _from);
		global::Reflect.setField(tmpObj, "EventThingsName", _thingsName);
		global::Reflect.setField(tmpObj, "EventParam", _param);
		global::NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tmpObj);
	}
}
