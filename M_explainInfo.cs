using UnityEngine;
using haxe.lang;

/// <summary>
/// Explanation pop-up of a group-purchase hero ({HeroName, HeadPoint, Career}); its close click
/// posts "Close" for the hero row that opened it.
/// </summary>
[System.Serializable]
public class M_explainInfo : MonoBehaviour
{
	public V_explainInfo Viewer;

	public NotificationCenter Msger;

	public virtual void Start()
	{
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtn")));
	}

	public virtual void setInfo(object _param)
	{
		Viewer.Name.text = Reflect.field(_param, "HeroName") + "";
		Viewer.Map.spriteName = Reflect.field(_param, "HeadPoint") + "";
		Viewer.Career.text = Reflect.field(_param, "Career") + "";
	}

	public virtual void on_click(MVCPassObject _v)
	{
		Msger.PostNotification(this, "Close");
	}
}
