using UnityEngine;
using haxe.lang;

/// <summary>
/// The gift tips of a reward ({Des}); a click on the background closes them.
/// </summary>
[System.Serializable]
public class M_OAItemDes : MonoBehaviour
{
	public V_OAItemDes Viewer;

	public NotificationCenter Msger;

	public void Init(DynamicObject _data)
	{
		Viewer.Des.text = Reflect.field(_data, "Des") + "";
		Viewer.BgBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Close")));
	}

	private void on_click(MVCPassObject e)
	{
		Destroy(Viewer.gameObject);
		Destroy(gameObject);
	}
}
