using System;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class M_BlackShipVipTips : MonoBehaviour
{
	public M_BlackShipVipTips () { }
	public V_BlackShipVipTips Viewer;
	public NotificationCenter Msger;
	public virtual void Init ()
	{
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtn")));
	}
	/// <summary>
	/// Any click destroys both the viewer's GameObject and this component's GameObject; e.name is
	/// not checked.
	/// </summary>
	public virtual void on_click (MVCPassObject e)
	{
		Destroy(Viewer.gameObject);
		Destroy(gameObject);
	}
}
