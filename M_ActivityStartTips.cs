using UnityEngine;

/// <summary>
/// The tips that an activity has started: shows the activity's type; its button, or the logic
/// closing that type, closes it (DestroyActivityStart on the messenger).
/// </summary>
[System.Serializable]
public class M_ActivityStartTips : MonoBehaviour
{
	public V_ActivityStartTips Viewer;

	public NotificationCenter Msger;

	private string type;

	public void Start()
	{
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Close")));
	}

	public void SetInfo(string _type)
	{
		type = _type;
		Viewer.Tips.text = _type;
	}

	public void CloseCheck(string _type)
	{
		if (_type == type)
		{
			on_click(null);
		}
	}

	private void on_click(MVCPassObject e)
	{
		Msger.PostNotification(this, "DestroyActivityStart");
	}
}
