/*
 * A confirm or cancel prompt that reports the user's choice on its own Msger. SetTips sets the
 * text and registers both button listeners. A confirm posts "GoldTipsConfirm" with the current
 * checkbox value, and a cancel posts "GoldTipsCancel" with no data.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class M_GoldTips : MonoBehaviour
{
	public V_GoldTips Viewer;

	public NotificationCenter Msger;

	public M_GoldTips()
	{
	}

	/// <summary>
	/// Returns a world-space position, not a local one.
	/// </summary>
	public virtual Vector3 getGuidePos()
	{
		return Viewer.ConfirmBtn.transform.position;
	}

	/// <summary>
	/// The buttons get their listeners here rather than in Start, so they do nothing until SetTips
	/// is called.
	/// </summary>
	public virtual void SetTips(string tips)
	{
		Viewer.Tips.text = tips;
		Viewer.ConfirmBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.ConfirmBtn, "confirm")));
		Viewer.CancelBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.CancelBtn, "cancel")));
	}

	public virtual void SetTipsFontsSize(int _size)
	{
		Viewer.Tips.fontSize = _size;
	}

	public virtual void SetSelectActive(bool _active)
	{
		Viewer.SelectObj.SetActive(_active);
	}

	public virtual void on_click(MVCPassObject e)
	{
		if (e.name == "confirm")
		{
			// Msger must be assigned by the creator. This class never sets it.
			Msger.PostNotification(this, "GoldTipsConfirm", Viewer.CheckValue.value);
		}
		else if (e.name == "cancel")
		{
			Msger.PostNotification(this, "GoldTipsCancel");
		}
	}
}
