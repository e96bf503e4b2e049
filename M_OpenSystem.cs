using UnityEngine;
using haxe.lang;

/// <summary>
/// The popup of a system newly opened ({Name}); its button closes it (the guide points at it).
/// </summary>
[System.Serializable]
public class M_OpenSystem : MonoBehaviour
{
	public V_OpenSystem Viewer;

	public NotificationCenter Msger;

	public void Start()
	{
		Viewer.GotoBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Goto")));
	}

	public void SetInfo(DynamicObject _info)
	{
		Viewer.Name.text = Reflect.field(_info, "Name") + "";
	}

	private void on_click(MVCPassObject e)
	{
		Msger.PostNotification(this, "DestroyNewSystem");
	}
}
