using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

/// <summary>
/// The ship tab: its rooms and training room share Msger, and so do the store and confirm dialogs,
/// which open on the logic's messages and close when they post on_BlackShipDestroyController.
/// </summary>
[Serializable]
public class M_BlackShip : MonoBehaviour
{
	public V_BlackShip Viewer;
	public NotificationCenter Msger;
	private C_BlackShipStoreMain storeMain;
	private C_BlackShipConfirmTips confirmTips;

	public virtual void Init()
	{
		// Rooms are numbered from 1, the locations their updates carry.
		for (int i = 0; i < Viewer.Rooms.Length; i++)
		{
			C_BlackShipRoom room = new C_BlackShipRoom();
			room.Build(Msger, Viewer.Rooms[i].gameObject, transform);
			room.modeler.GetComponent<M_BlackShipRoom>().LocationId = i + 1;
		}
		new C_BlackShipTraining().Build(Msger, Viewer.Training.gameObject, transform);
		Msger.AddObserver(this, "on_BlackShipDestroyController");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopIndustry");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxManagementShowClose");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_UIConfirmTips");
	}

	/// <summary>
	/// RoomInit and RoomRefresh carry an array of room records, each passed on to every room;
	/// TrainingRoomInit is passed on whole.
	/// </summary>
	private void on_HxBlackShopIndustry(Notification e)
	{
		object name = Reflect.field(e.data, "EventThingsName");
		object rooms = Reflect.field(e.data, "EventParam");
		if (RuntimeServices.EqualityOperator(name, "RoomInit") || RuntimeServices.EqualityOperator(name, "RoomRefresh"))
		{
			for (int i = 0; i < HxArray.getLength(rooms); i++)
			{
				Msger.PostNotification(this, "on_" + name, HxArray.getChildByIndex(rooms, i));
			}
		}
		else if (RuntimeServices.EqualityOperator(name, "TrainingRoomInit"))
		{
			Msger.PostNotification(this, "on_TrainingRoomInit", e.data);
		}
	}

	/// <summary>
	/// Show opens the store with its list; any other message goes to the open store.
	/// </summary>
	private void on_HxManagementShowClose(Notification e)
	{
		if (RuntimeServices.EqualityOperator(Reflect.field(e.data, "EventThingsName"), "Show"))
		{
			if (storeMain == null)
			{
				storeMain = new C_BlackShipStoreMain();
				storeMain.Build(Msger, transform, Viewer.transform);
			}
			Msger.PostNotification(this, "StoreInit", e.data);
		}
		else if (storeMain != null)
		{
			storeMain.modeler.GetComponent<M_BlackShipStoreMain>().on_HxManagementShowClose(e);
		}
	}

	private void on_UIConfirmTips(Notification e)
	{
		if (confirmTips == null)
		{
			confirmTips = new C_BlackShipConfirmTips();
			confirmTips.Build(Msger, transform, Viewer.transform);
		}
		Msger.PostNotification(this, "on_UIConfirmTips", e.data);
	}

	private void on_BlackShipDestroyController(Notification e)
	{
		if (RuntimeServices.EqualityOperator(e.data, "StoreMain") && storeMain != null)
		{
			storeMain.Destroy();
			storeMain = null;
		}
		else if (RuntimeServices.EqualityOperator(e.data, "ConfirmTips") && confirmTips != null)
		{
			confirmTips.Destroy();
			confirmTips = null;
		}
	}
}
