/*
 * Fills one friend entry from a dynamic info object and turns its three buttons into
 * notifications. The icon button goes to "viewPlayerInfo" on Msger, while the cancel and send
 * buttons post "main_on_event" on the default center.
 */
using System;
using haxe.lang;


[System.Serializable]
public class M_FriendItem : UnityEngine.MonoBehaviour {
	
	public V_FriendItem Viewer;
	public global::NotificationCenter Msger;
	
	public virtual void InitData(global::haxe.lang.DynamicObject _info){
		object Icon = global::Reflect.field(_info, "Icon");
		if (!(Icon is string)) Icon =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(Icon, typeof(string));
		string icon = (string)Icon;
		global::System.Int32 loginStateVar = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(global::Reflect.field(_info, "LoginState"));
		// PlayerId is turned to text with ToString rather than coerced, so a numeric id arrives in
		// its string form.
		global::System.String playerId = global::Reflect.field(_info, "PlayerId").ToString();
		object Name = global::Reflect.field(_info, "Name");
		if (!(Name is string)) Name =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(Name, typeof(string));
		string name = (string)Name;
		Viewer.Name.text = name;
		object Location = global::Reflect.field(_info, "Location");
		if (!(Location is string)) Location =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(Location, typeof(string));
		Viewer.LocationName.text = (string)Location;
		Viewer.Icon.spriteName = icon;
		Viewer.IconButton.normalSprite = icon;
		// Any LoginState other than 1 turns the name blue.
		if (loginStateVar != 1) Viewer.Name.color = UnityEngine.Color.blue;
		// Each delegate carries its payload in the MVCPassObject: the name for the icon and send
		// buttons, and the player id for cancel.
		Viewer.IconBtn.onClick.Add(new global::EventDelegate(this, "on_icon_click", new MVCPassObject(Viewer.IconBtn, "CheckHero", name)));
		Viewer.CancelBtn.onClick.Add(new global::EventDelegate(this, "on_click", new MVCPassObject(Viewer.CancelBtn, "Delete", playerId)));
		Viewer.SendBtn.onClick.Add(new global::EventDelegate(this, "on_chat_click", new MVCPassObject(Viewer.SendBtn, "send", name)));
	}
	
	public virtual void on_icon_click(global::MVCPassObject e) {
		global::haxe.lang.DynamicObject tmpObj = new global::haxe.lang.DynamicObject();
		global::Reflect.setField(tmpObj, "type", "friend");
		global::Reflect.setField(tmpObj, "param", e.data);
		// This goes through Msger, not the default center, so Msger must be set before the icon is
		// clicked.
		Msger.PostNotification(null, "viewPlayerInfo", tmpObj);
	}
	
	public virtual void on_click(global::MVCPassObject e) {
		global::haxe.lang.DynamicObject tmpObj = new global::haxe.lang.DynamicObject();
		global::Reflect.setField(tmpObj, "EventType", "click");
		global::Reflect.setField(tmpObj, "EventNode", "Friend_Page");
		// e.name is the "Delete" tag from InitData, so the event names the action and EventParam
		// holds the player id.
		global::Reflect.setField(tmpObj, "EventThingsName", e.name);
		global::Reflect.setField(tmpObj, "EventParam", e.data);
		global::Reflect.setField(tmpObj, "EventFrom", "UIFriend_Page");
		global::NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tmpObj);
	}
	
	public virtual void on_chat_click(global::MVCPassObject e) {
		global::haxe.lang.DynamicObject tmpObj = new global::haxe.lang.DynamicObject();
		global::Reflect.setField(tmpObj, "EventType", "click");
		global::Reflect.setField(tmpObj, "EventNode", "Chat_Page");
		global::Reflect.setField(tmpObj, "EventThingsName", "Get_Chat_Content");
		// The first request asks for chat content with parameter 4, and the second names the
		// private chat partner from e.data. They are posted in this order.
		global::Reflect.setField(tmpObj, "EventParam", 4);
		global::Reflect.setField(tmpObj, "EventFrom", "UIChat_Page");
		global::NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tmpObj);
		tmpObj = new global::haxe.lang.DynamicObject();
		global::Reflect.setField(tmpObj, "EventType", "click");
		global::Reflect.setField(tmpObj, "EventNode", "Chat_Page");
		global::Reflect.setField(tmpObj, "EventThingsName", "Get_Private_Chat_Player");
		global::Reflect.setField(tmpObj, "EventParam", e.data);
		global::Reflect.setField(tmpObj, "EventFrom", "UIChat_Page");
		global::NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", tmpObj);
	}
}
