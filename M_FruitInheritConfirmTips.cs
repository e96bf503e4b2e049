using System;
using UnityEngine;

/// <summary>
/// The inheritance confirmation: OK posts ConfirmtipsDone, Cancel posts CancelFruitInheritDialog,
/// both on Msger for the inheritance dialog.
/// </summary>
[Serializable]
public class M_FruitInheritConfirmTips : MonoBehaviour
{
	public V_FruitInheritConfirmTips Viewer;
	public NotificationCenter Msger;

	public virtual void init()
	{
		Viewer.OkBtnClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "ConfirmtipsDone")));
		Viewer.CancelBtnClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CancelFruitInheritDialog")));
	}

	private void on_click(MVCPassObject _v)
	{
		Msger.PostNotification(this, _v.name);
	}
}
