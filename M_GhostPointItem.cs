/*
 * Shows one stage row (name, icon, 1-based number, five stars, normal or passed look) from a
 * record given to SetInfo. Its fight button acts only while the row is "OPEN": it posts a "people"
 * event carrying PointId on the global center, then posts its own Index on the shared Msger so the
 * list learns which row was entered. changeState lets the list switch the row between looks later.
 */
using UnityEngine;

[System.Serializable]
public class M_GhostPointItem : MonoBehaviour {
	
	public V_GhostPointItem Viewer;
	public NotificationCenter Msger;

	/// <summary>
	/// Values copied from the record; Index is the zero-based position the list wrote into it.
	/// </summary>
	private bool IsNewly;
	private string State;
	private int StarNum;
	private string PointID;
	private string NodeId;
	private string PointName;
	private string IconName;
	private int Index;
	private string lightStar = "b_0002_bigstar";
	private string darkStar = "b_0001_bigstar2";

	public virtual void init() {
		// Wires the fight button; call before the row is shown or presses do nothing.
		Viewer.ComfirmBtn.onClick.Add(new EventDelegate(this, "fight_click", new MVCPassObject(this, "FightBtn")));
	}
	
	public virtual void SetInfo(object _info) {
		IsNewly = System.Convert.ToBoolean(Reflect.field(_info, "IsNewly"));
		State= Reflect.field(_info, "state") as string;
		StarNum = System.Convert.ToInt32(Reflect.field(_info, "starLv"));
		PointID = Reflect.field(_info, "PointId") as string;
		NodeId = Reflect.field(_info, "nodeId") as string;
		PointName = Reflect.field(_info, "name") as string;
		IconName = Reflect.field(_info, "IconName") as string;
		Index = System.Convert.ToInt32(Reflect.field(_info, "Index"));
		
		
		Viewer.PointName.text = PointName;
		Viewer.Icon.spriteName = IconName;
		// Zero-based Index is shown one higher: Index 0 displays "1".
		Viewer.PointIndex.text = (Index +1) + "";
		SetStar(StarNum);
		setState();
	}
	
	/// <summary>
	/// Lights the first _num of five slots, so _num 2 lights slots 0 and 1.
	/// </summary>
	public virtual void SetStar(int _num) {
		for(int i = 0; i < 5; i++) {
			if(i < _num) Viewer.Stars[i].spriteName = lightStar;
			else Viewer.Stars[i].spriteName = darkStar;
		}
	}
	
	public virtual void fight_click(MVCPassObject _v) {
		if(_v.name == "FightBtn") {
			// Rows in any state other than "OPEN", including "PASSED", ignore presses.
			if(State == "OPEN") {
				sentMsg(PointID, "people");
				// The global event is posted before the index goes out on Msger.
				noticeState();
			}
		}
	}
	
    public virtual void sentMsg(string _param, string _things) {
        haxe.lang.DynamicObject data = new haxe.lang.DynamicObject();
        Reflect.setField(data, "EventType", "click");
        Reflect.setField(data, "EventNode", "MainTaskScence");
        Reflect.setField(data, "EventFrom", "UIDuplicate");

        Reflect.setField(data, "EventParam", _param);
        Reflect.setField(data, "EventThingsName", _things);

        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
	}
	
	public virtual void changeState(string _state) {
		State = _state;
		setState();
	}
	
	public virtual void noticeState() {
		Msger.PostNotification(this, "ghost_item_communite", Index);
	}
	
	public virtual void setState() {
		// Only "PASSED" shows the passed look; every other state, including null, shows the normal
		// one.
		if(State == "PASSED") {
			Viewer.NormalState.SetActive(false);
			Viewer.PassedState.SetActive(true);
		}
		else {
			Viewer.NormalState.SetActive(true);
			Viewer.PassedState.SetActive(false);
		}
	}
}
