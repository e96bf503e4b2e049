/*
 * Shows an evolution comparison for a character. SetInfo reads the current form and the first
 * entry of its evolution list, fills the stat, unlock and cost labels, and places two idle models
 * side by side. init must be called by the owner to wire the two buttons, since there is no Start.
 * on_click checks the user's geste against the cost and sends an "EvoComfirm" request only when it
 * suffices. Both buttons post "on_envolution_com" on Msger in every branch.
 */
using System;
using UnityEngine;
[Serializable]
public class M_Evolution : MonoBehaviour
{
	public V_Evolution Viewer;
	public NotificationCenter Msger;
	string BeforeName;
	int BeforeHp;
	int BeforeAt;
	int BeforeDe;
	int BeforeSp;
	string BeforeModel;
	string AfterName;
	int AfterHp;
	int AfterAt;
	int AfterDe;
	int AfterSp;
	string AfterModel;
	/// <summary>
	/// Chapter number from "point2"; only shown in the unlock text.
	/// </summary>
	string ChapterLock;
	/// <summary>
	/// Geste required to evolve; compared in on_click.
	/// </summary>
	int CostLock;
	/// <summary>
	/// New puppets are created on each SetInfo call.
	/// </summary>
	public C_Puppet C_PuppetBefore;
	public C_Puppet C_PuppetAfter;
	public M_Puppet M_PuppetBefore;
	public M_Puppet M_PuppetAfter;
	public string BeforeId;
	public string AfterId;

	/// <summary>
	/// Must be called before the buttons respond.
	/// </summary>
	public virtual void  init (){
		Viewer.EvoBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Evolution")));
		Viewer.EvoClose.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"EvoClose")));
   }
 	/// <summary>
 	/// Expects _info to carry "protoInfo" and "evoInfo". evoInfo is coerced to an Array if it is
 	/// not one, and only its first element is used as the evolved form.
 	/// </summary>
 	public virtual void  SetInfo ( object _info  ){
		object _protoInfo = Reflect.field(_info,"protoInfo");
		object _evoInfo = Reflect.field(_info,"evoInfo");
		Array evoInfoArray = (Array)(_evoInfo is Array ? _evoInfo : global::Boo.Lang.Runtime.RuntimeServices.Coerce(_evoInfo,typeof(Array)));
		object evoInfo = HxArray.getChildByIndex(evoInfoArray,0);
		this.BeforeName = UnboxStr(Reflect.field(_protoInfo,"name"));
		this.BeforeHp = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_protoInfo,"healthMulti"));
		this.BeforeAt = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_protoInfo,"attackMulti"));
		this.BeforeDe = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_protoInfo,"armorMulti"));
		this.BeforeSp = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(_protoInfo,"speedMulti"));
		this.BeforeModel = UnboxStr(Reflect.field(_protoInfo,"resourcePath"));
		this.BeforeId = UnboxStr(Reflect.field(_protoInfo,"id"));
		this.AfterName = UnboxStr(Reflect.field(evoInfo,"name"));
		this.AfterHp = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(evoInfo,"healthMulti"));
		this.AfterAt = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(evoInfo,"attackMulti"));
		this.AfterDe = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(evoInfo,"armorMulti"));
		this.AfterSp = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(evoInfo,"speedMulti"));
		this.AfterModel = UnboxStr(Reflect.field(evoInfo,"resourcePath"));
		this.AfterId = UnboxStr(Reflect.field(evoInfo,"id"));
		this.ChapterLock = UnboxStr(Reflect.field(evoInfo,"point2"));
		this.CostLock = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(evoInfo,"gesteCount")); 
		// Adding an empty string turns each value into label text, e.g. a BeforeHp of 120 shows as
		// "120".
		this.Viewer.BeforeName.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.BeforeName,string.Empty);
		this.Viewer.BeforeHp.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.BeforeHp,string.Empty);
		this.Viewer.BeforeAt.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.BeforeAt,string.Empty);
		this.Viewer.BeforeDe.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.BeforeDe,string.Empty);
		this.Viewer.BeforeSp.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.BeforeSp,string.Empty);
		this.Viewer.AfterName.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.AfterName,string.Empty);
		this.Viewer.AfterHp.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.AfterHp,string.Empty);
		this.Viewer.AfterAt.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.AfterAt,string.Empty);
		this.Viewer.AfterDe.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.AfterDe,string.Empty);
		this.Viewer.AfterSp.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition(this.AfterSp,string.Empty);
		// Builds the unlock line from the chapter number followed by the evolved form's name.
		this.Viewer.EvoLock.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("在[00ff00]第",this.ChapterLock),"章[ffffff]解锁"),this.AfterName);
		this.Viewer.EvoRequire.text =  global::Boo.Lang.Runtime.RuntimeServices.op_Addition("消耗[ffff00]声望",this.CostLock);
		this.C_PuppetBefore = new C_Puppet();
		this.C_PuppetAfter = new C_Puppet();
		// Each model is built from its resource path under its own parent transform.
		this.C_PuppetBefore.Build(null,this.BeforeModel,this.Viewer.BeforeModelParent.transform,this.Viewer.BeforeModelParent.transform);
		this.C_PuppetAfter.Build(null,this.AfterModel,this.Viewer.AfterModelParent.transform,this.Viewer.AfterModelParent.transform);
		this.M_PuppetBefore = this.C_PuppetBefore.Modeler;
		this.M_PuppetAfter = this.C_PuppetAfter.Modeler;
		// The two models mirror each other at x = -144 and x = 144, at the same depth, and share a
		// 145 degree yaw and a scale of 150.
		this.Viewer.BeforeModelParent.transform.localPosition = new Vector3(-144,0,-200);
		this.Viewer.AfterModelParent.transform.localPosition = new Vector3(144,0,-200);
		this.M_PuppetBefore.Viewer.Model3D.eulerAngles = new Vector3(0,145,0);
		this.M_PuppetAfter.Viewer.Model3D.eulerAngles = new Vector3(0,145,0);
		this.M_PuppetAfter.Viewer.transform.localScale = new Vector3(150,150,150);
		this.M_PuppetBefore.Viewer.transform.localScale = new Vector3(150,150,150);		
		this.M_PuppetBefore.Play("idle");
		this.M_PuppetAfter.Play("idle");
	}
	public virtual void  on_click ( MVCPassObject _v  ){
		if(_v.name == "Evolution"){
			// With too little geste, the panel is still closed and a tip is shown; no request is
			// sent.
			if(HxRoleUser.instance().geste < this.CostLock){
				this.Msger.PostNotification(this,"on_envolution_com",null);
				NotificationCenter.DefaultCenter().PostNotification(this,"system_tip_show_text","[ffff00]声望不足无法购买!");
			}else{
				haxe.lang.DynamicObject sendData = new haxe.lang.DynamicObject();
				Reflect.setField(sendData,"EventType","click");
				Reflect.setField(sendData,"EventNode","PeopleProperty");
				Reflect.setField(sendData,"EventFrom","UIPeopleEvolution");
				Reflect.setField(sendData,"EventThingsName","EvoComfirm");
				// The parameter is userId and BeforeId joined with no separator.
				Reflect.setField(sendData,"EventParam",global::Boo.Lang.Runtime.RuntimeServices.op_Addition(HxRoleUser.instance().userId,this.BeforeId));
				NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",sendData);
				// Posted after the request, so the panel closes once the confirmation is sent.
				this.Msger.PostNotification(this,"on_envolution_com",null);
			}
		}
		if(_v.name == "EvoClose"){
				this.Msger.PostNotification(this,"on_envolution_com",null);
		}
	}
	public virtual void  Destroy (){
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
