using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// One gift of the online reward window ({Id, Icon, Title, Des, Finish}): a finished gift shows
/// its claim button (Receive with the Id), an unfinished one its unfinished mark.
/// </summary>
[System.Serializable]
public class M_OnlineRewardItem : MonoBehaviour
{
	public V_OnlineRewardItem Viewer;

	public NotificationCenter Msger;

	private object id;

	public void Init(object _data)
	{
		id = Reflect.field(_data, "Id");
		Viewer.GiftIcon.spriteName = Reflect.field(_data, "Icon") + "";
		Viewer.GiftTitle.text = Reflect.field(_data, "Title") + "";
		Viewer.GiftDes.text = Reflect.field(_data, "Des") + "";
		bool finish = RuntimeServices.ToBool(Reflect.field(_data, "Finish"));
		Viewer.RecieveBtn.gameObject.SetActive(finish);
		Viewer.UnfinishObj.SetActive(!finish);
		Viewer.RecieveBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Receive")));
	}

	private void on_click(MVCPassObject e)
	{
		M_OnlineReward.Send(this, e.name, id);
	}
}
