using UnityEngine;
using haxe.lang;

/// <summary>
/// One row of the group-purchase ranking ({Name, AccGold}), shown with its one-based place.
/// </summary>
[System.Serializable]
public class Rank_List : MonoBehaviour
{
	public UILabel RankNum;
	public UILabel Name;
	public UILabel Gold;

	public NotificationCenter Msger;

	public virtual void SetMsger(NotificationCenter _msger)
	{
		Msger = _msger;
	}

	public virtual void SetPosition(Vector3 _pos)
	{
		transform.localPosition = _pos;
	}

	public virtual void SetInfo(object _info, int _index)
	{
		RankNum.text = (_index + 1) + "";
		Name.text = Reflect.field(_info, "Name") + "";
		Gold.text = Reflect.field(_info, "AccGold") + "";
	}
}
