/*
 * Applies fight-screen notifications from the default NotificationCenter to Viewer. Init
 * subscribes this component under names that match its handler methods, and each handler reads
 * e.data. Two handlers return enumerators that wait between steps: one shows the rolling object
 * for its clip's length, and the other shows a skill name, a new doll and the big head for two
 * seconds. The rest toggle the 3D scene together with the round label, tint or swap the
 * background, and write the round number.
 */
using System;
using haxe.lang;


[System.Serializable]
public class M_Fight : UnityEngine.MonoBehaviour {
	
	public V_Fight Viewer;
	public global::NotificationCenter Msger;
	public global::C_PeopleDoll c_PeopleDoll;
	public global::M_PeopleDoll m_PeopleDoll;
	
	/// <summary>
	/// Each name registered here matches a method below. Msger is not used for these subscriptions,
	/// so they all go through the shared default center.
	/// </summary>
	public virtual void Init(){
		//这个是战斗时的大绝招
		global::NotificationCenter.DefaultCenter().AddObserver(this, "Fight2DBigEffect");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "Fight2DRolling");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "Fight3DScene");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "SetFightSceneBrightness");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "SetFightScenePic");
		global::NotificationCenter.DefaultCenter().AddObserver(this, "on_event_out");
	}
	
	public virtual System.Collections.IEnumerator Fight2DRolling(global::Notification e) {
		Viewer.RollingObj.SetActive(true);
		// The wait equals the length of the clip under "New2DRolling", so the object is hidden as
		// that animation ends.
		yield return new UnityEngine.WaitForSeconds(Viewer.RollingAnim["New2DRolling"].clip.length);
		Viewer.RollingObj.SetActive(false);
	}
	
	/// <summary>
	/// Only the "Play" action does anything. Each doll is built, shown for two seconds, then
	/// destroyed; the head stays up until the newest doll goes.
	/// </summary>
	public virtual System.Collections.IEnumerator Fight2DBigEffect(global::Notification e) {
		object data = e.data;
		object action = global::Reflect.field(data, "Action");
		{
			if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(action, "Play")) {
				object SkillName = global::Reflect.field(data, "SkillName");
				if (!(SkillName is string)) SkillName =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(SkillName, typeof(string));
				string skillName = (string)SkillName;
				object RolePic = global::Reflect.field(data, "RolePic");
				if (!(RolePic is string)) RolePic =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(RolePic, typeof(string));
				string rolePic = (string)RolePic;
				UnityEngine.Texture rTexture = UnityEngine.Resources.Load(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("sill_men/", rolePic), typeof(UnityEngine.Texture)) as UnityEngine.Texture ;
				object ModleName = global::Reflect.field(data, "ModleName");
				if (!(ModleName is string)) ModleName =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(ModleName, typeof(string));
				string ModelName = (string)ModleName;
				Viewer.BigSkillName.text = skillName;
				c_PeopleDoll = new global::C_PeopleDoll();
				// The local keeps this call's doll. A later Play during the two-second wait
				// overwrites c_PeopleDoll, and the check after the wait compares the field against
				// this local.
				global::C_PeopleDoll doll = c_PeopleDoll;
				c_PeopleDoll.Build(null, ModelName, Viewer.BigSkillPot, this.transform);
				m_PeopleDoll = c_PeopleDoll.Modeler;
				m_PeopleDoll.HideBloodBar();
				m_PeopleDoll.SetName(string.Empty);
				m_PeopleDoll.Play("idle");
				m_PeopleDoll.Viewer.transform.localScale = new UnityEngine.Vector3(200, 200, 200);
				m_PeopleDoll.Viewer.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
				m_PeopleDoll.SetPeopleLocationAndRoate(0, 0, 0, 170);
				Viewer.BigHead.gameObject.SetActive(true);
				yield return new UnityEngine.WaitForSeconds(2);
				doll.Destroy();
				// Only when no newer Play has replaced the field does this call clear it and hide
				// the head. Otherwise the newer call hides the head after its own wait.
				if (c_PeopleDoll == doll) {
					c_PeopleDoll = null;
					Viewer.BigHead.gameObject.SetActive(false);
				}
			}
		}
	}
	
	public virtual void Fight3DScene(global::Notification e) {
		object show;
		show = e.data;
		// ToBool decides on the data, so a truthy value shows both the scene and the round label,
		// and anything else hides both.
		if (global::Boo.Lang.Runtime.RuntimeServices.ToBool(show)) {
			Viewer.Fight3DScene.SetActive(true);
			Viewer.RoundText.gameObject.SetActive(true);
		}
		else {
			Viewer.Fight3DScene.SetActive(false);
			Viewer.RoundText.gameObject.SetActive(false);
		}
	}
	
	public virtual void SetFightSceneBrightness(global::Notification e) {
		object darken;
		darken = e.data;
		if (global::Boo.Lang.Runtime.RuntimeServices.ToBool(darken)) {
			// A true value darkens the picture to 30% of its colour with full alpha. False
			// restores white, which leaves the texture untinted.
			UnityEngine.Color c = new UnityEngine.Color(0.3f, 0.3f, 0.3f, 1);
			Viewer.FightScenePic.color = c;
		}
		else Viewer.FightScenePic.color = UnityEngine.Color.white;
	}
	
	public virtual void SetFightScenePic(global::Notification e) {
		int sceneIndex = global::Boo.Lang.Runtime.RuntimeServices.UnboxInt32(e.data);
		string picStr = null;
		// Indexes 0 and 1 share one background, and 2 and 3 share another. Any index outside 0 to
		// 4 leaves picStr null.
		switch(sceneIndex){
			case 0:
				picStr = "pk_0000_pkbg1";
				break;
			case 1:
				picStr = "pk_0000_pkbg1";
				break;
			case 2:
				picStr = "pk_0000_pkbg2";
				break;
			case 3:
				picStr = "pk_0000_pkbg2";
				break;
			case 4:
				picStr = "bg_0000_boat-room";
				break;
		}
		UnityEngine.Texture background = UnityEngine.Resources.Load(global::Boo.Lang.Runtime.RuntimeServices.op_Addition("NewGUI/Pictures/pkbg/", picStr), typeof(UnityEngine.Texture)) as UnityEngine.Texture ;
		Viewer.FightScenePic.mainTexture = background;
	}
	
	public virtual void on_event_out(global::Notification e) {
		object data;
		data = e.data;
		global::haxe.lang.DynamicObject tmpObj;
		if (!(data is global::haxe.lang.DynamicObject)) data =  global::Boo.Lang.Runtime.RuntimeServices.Coerce(data, typeof(global::haxe.lang.DynamicObject));
		tmpObj = ((global::haxe.lang.DynamicObject) data);
		// Only an event whose EventNode is "Fighter" and whose EventThingsName is
		// "play_round_info" changes the label. For EventParam 3 it reads "Round: 3".
		if (global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::Reflect.field(tmpObj, "EventNode"), "Fighter") && global::Boo.Lang.Runtime.RuntimeServices.EqualityOperator(global::Reflect.field(tmpObj, "EventThingsName"), "play_round_info")) {
			Viewer.RoundText.text = global::Boo.Lang.Runtime.RuntimeServices.op_Addition("Round: ", global::Reflect.field(tmpObj, "EventParam"));
		}
	}
}
