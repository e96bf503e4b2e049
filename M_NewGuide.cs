using UnityEngine;
using haxe.lang;

/// <summary>
/// The guide's pointer over the screen ({type, param, Tips}): SetInfo asks the window of the step
/// where the pointer goes (getGuidePos, answered by setGuidePos with the place) and a click on
/// the background hands the step to that window (GuideClick).
/// </summary>
[System.Serializable]
public class M_NewGuide : MonoBehaviour
{
	public V_NewGuide Viewer;

	public NotificationCenter Msger;

	private DynamicObject info;

	public void Awake()
	{
		NotificationCenter.DefaultCenter().AddObserver(this, "setGuidePos");
	}

	public void Start()
	{
		Viewer.BgBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "GuideClick")));
	}

	public void SetInfo(DynamicObject _info)
	{
		info = _info;
		string tips = Reflect.field(_info, "Tips") + "";
		Viewer.Tips.text = tips;
		Viewer.TipObj.gameObject.SetActive(tips != "");
		NotificationCenter.DefaultCenter().PostNotification(this, "getGuidePos", _info);
	}

	private void setGuidePos(Notification e)
	{
		Viewer.Guide.position = (Vector3)e.data;
	}

	private void on_click(MVCPassObject e)
	{
		NotificationCenter.DefaultCenter().PostNotification(this, "GuideClick", info);
	}
}
