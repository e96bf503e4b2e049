using System;
using UnityEngine;
using haxe.lang;

/// <summary>
/// The lineup. "on_HxLineup" "Init" (EventParam: [{Map, Name}], one a lineup place) puts a copy of
/// the hero head template (a V_HeroHead) showing the hero in each place, in place of the last lineup;
/// the close button tells the logic "Hide".
/// </summary>
[Serializable]
public class M_Lineup : MonoBehaviour
{
	public V_Lineup Viewer;
	public NotificationCenter Msger;

	public virtual void Start()
	{
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Hide")));
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxLineup");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}

	private void on_click(MVCPassObject _v)
	{
		var dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "Lineup");
		Reflect.setField(dynamicObject, "EventFrom", "UILineup");
		Reflect.setField(dynamicObject, "EventThingsName", _v.name);
		Reflect.setField(dynamicObject, "EventParam", null);
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
	}

	private void on_HxLineup(Notification e)
	{
		if (!Equals(Reflect.field(e.data, "EventThingsName"), "Init"))
		{
			return;
		}
		foreach (Transform place in Viewer.HeroLineupObj)
		{
			foreach (Transform old in place)
			{
				Destroy(old.gameObject);
			}
		}
		object heroes = Reflect.field(e.data, "EventParam");
		for (int i = 0; i < HxArray.getLength(heroes); i++)
		{
			object hero = HxArray.getChildByIndex(heroes, i);
			Transform head = (Transform)UnityEngine.Object.Instantiate(Viewer.HeroHead);
			head.parent = Viewer.HeroLineupObj[i];
			head.localPosition = Vector3.zero;
			V_HeroHead heroHead = head.GetComponent<V_HeroHead>();
			heroHead.HeadMap.spriteName = Reflect.field(hero, "Map") + "";
			heroHead.Name.text = Reflect.field(hero, "Name") + "";
		}
	}
}
