using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// One mission row ({Id, Icon, Type, Name, Content, State, Finish}): its button, live once the
/// mission is finished, asks for the mission's reward (Receive with the Id).
/// </summary>
[System.Serializable]
public class M_Mission_Item : MonoBehaviour
{
	public V_Mission_Item Viewer;

	public NotificationCenter Msger;

	private object id;

	public void Start()
	{
		Viewer.Button.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Receive")));
	}

	public void SetInfo(object _info)
	{
		id = Reflect.field(_info, "Id");
		Viewer.Icon.spriteName = Reflect.field(_info, "Icon") + "";
		Viewer.TypeText.text = Reflect.field(_info, "Type") + "";
		Viewer.NameText.text = Reflect.field(_info, "Name") + "";
		Viewer.ContentText.text = Reflect.field(_info, "Content") + "";
		Viewer.StateText.text = Reflect.field(_info, "State") + "";
		Viewer.ButtonBtn.isEnabled = RuntimeServices.ToBool(Reflect.field(_info, "Finish"));
	}

	private void on_click(MVCPassObject e)
	{
		if (Viewer.ButtonBtn.isEnabled) M_Mission.Send(this, e.name, id);
	}
}
