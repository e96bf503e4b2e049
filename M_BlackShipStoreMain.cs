using System;
using System.Collections;
using haxe.lang;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class M_BlackShipStoreMain : MonoBehaviour
{
	public M_BlackShipStoreMain ()
	{
		// Rows are stacked downward by this step, so row j sits at y = j * -147: row 0 at 0, row 1
		// at -147, row 2 at -294.
		itemOffset = -147;
		itemsArr = new ArrayList();
	}
	public V_BlackShipStoreMain Viewer;
	public NotificationCenter Msger;
	private int itemOffset;
	private ArrayList itemsArr;
	/// <summary>
	/// Call this before any store events arrive. StoreInit listens on the local Msger and
	/// on_HxManagementRefresh listens on the default center. Both buttons go through on_click, told
	/// apart by the name in their MVCPassObject.
	/// </summary>
	public virtual void Init ()
	{
		Msger.AddObserver(this, "StoreInit");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxManagementRefresh");
		Viewer.CloseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CloseBtn")));
		Viewer.RefreshBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "RefreshBtn")));
	}
	/// <summary>
	/// Needs at least one row built by StoreInit, because it reads index 0 of itemsArr and returns
	/// the position reported by that row's M_BlackShipStoreItem component.
	/// </summary>
	public virtual Vector3 getPos ()
	{
		object firstItem = this.itemsArr[0];
		if (((object)(firstItem as C_BlackShipStoreItem)) == null) firstItem = RuntimeServices.Coerce(firstItem, typeof(C_BlackShipStoreItem));
		C_BlackShipStoreItem c = (C_BlackShipStoreItem)firstItem;
		M_BlackShipStoreItem m = c.modeler.GetComponent<M_BlackShipStoreItem>();
		return m.getPos();
	}
	/// <summary>
	/// Acts as a click on the first row's WorkBtn by calling its M_BlackShipStoreItem.on_click
	/// directly. Like getPos, it needs a non-empty itemsArr.
	/// </summary>
	public virtual void guideClick ()
	{
		object firstItem = this.itemsArr[0];
		if (((object)(firstItem as C_BlackShipStoreItem)) == null) firstItem = RuntimeServices.Coerce(firstItem, typeof(C_BlackShipStoreItem));
		C_BlackShipStoreItem c = (C_BlackShipStoreItem)firstItem;
		M_BlackShipStoreItem m = c.modeler.GetComponent<M_BlackShipStoreItem>();
		m.on_click(new MVCPassObject(this, "WorkBtn"));
	}
	/// <summary>
	/// The notification's data must hold EventParam with a data array and a location; the whole
	/// list is rebuilt from that array.
	/// </summary>
	public virtual void StoreInit (Notification e)
	{
		object dyno = Reflect.field(e.data,"EventParam");
		object data = Reflect.field(dyno,"data");
		object location = Reflect.field(dyno,"location");
		object warpData = data;
		if (!(data is Array)) warpData = RuntimeServices.Coerce(warpData, typeof(Array));
		int length = HxArray.getLength((Array)warpData);
		// Old rows are destroyed and the list cleared before new ones are built, so repeated inits
		// or refreshes never stack rows.
		foreach ( object item in this.itemsArr )
		{
			object a = item;
			if (((object)(a as C_BlackShipStoreItem)) == null) a = RuntimeServices.Coerce(a, typeof(C_BlackShipStoreItem));
			C_BlackShipStoreItem i = (C_BlackShipStoreItem)a;
			((ControlBase)i).Destroy();
		}
		this.itemsArr.Clear();
		
		// Each entry gets the shared Location and a 1-based locInd before Build. For example, j =
		// 2 gets locInd 3 and y = -294.
		for(int j = (int)0; j < length; j++) {
			object warpData_ = data;
			if (!(data is Array)) warpData_ = RuntimeServices.Coerce(warpData_, typeof(Array));
			object currData = ((object)HxArray.getChildByIndex(((Array)warpData_),(int)j));
			Vector3 currPos = new Vector3((float)0.0,(float)(j * this.itemOffset),(float)0.0);
			C_BlackShipStoreItem newItem = new C_BlackShipStoreItem();
			Reflect.setField(currData,"Location",location);
			Reflect.setField(currData,"locInd",(j + 1));
			newItem.Build(this.Msger,this.transform,this.Viewer.ItemRoot,currPos,currData);
			this.itemsArr.Add(newItem);
		}
	}
	public virtual void on_click (MVCPassObject e)
	{
		DynamicObject dyno = new DynamicObject();
		if (e.name == "CloseBtn")
		{
			// Close destroys every row, then asks the owner via Msger to tear down "StoreMain".
			foreach ( object item in this.itemsArr )
			{
				object a = item;
				if (((object)(a as C_BlackShipStoreItem)) == null) a = RuntimeServices.Coerce(a, typeof(C_BlackShipStoreItem));
				C_BlackShipStoreItem i = (C_BlackShipStoreItem)a;
				((ControlBase)i).Destroy();
			}
			this.itemsArr.Clear();
			this.Msger.PostNotification(this,"on_BlackShipDestroyController","StoreMain");
		}
		else if (e.name == "RefreshBtn")
		{
			// Refresh does not rebuild here; it only posts a GoldRefresh click to main_on_event. A
			// rebuild happens only when a GoldRefresh notification reaches on_HxManagementRefresh.
			Reflect.setField(dyno,"EventFrom","UIManage");
			Reflect.setField(dyno,"EventNode","BlackShop");
			Reflect.setField(dyno,"EventType","click");
			Reflect.setField(dyno,"EventParam",false);
			Reflect.setField(dyno,"EventThingsName","GoldRefresh");
			NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",dyno);
		}
	}
	/// <summary>
	/// Only "Hide" acts, posting the same StoreMain teardown request as the close button.
	/// </summary>
	public virtual void on_HxManagementShowClose (Notification e)
	{
		object dyno = e.data;
		object EventThingsName = Reflect.field(dyno,"EventThingsName");
		if (RuntimeServices.EqualityOperator(EventThingsName, "Hide"))
        {
			this.Msger.PostNotification(this,"on_BlackShipDestroyController","StoreMain");
        }
	}
	/// <summary>
	/// Passes the same notification to StoreInit, so a GoldRefresh payload needs StoreInit's
	/// EventParam shape: a data array plus location.
	/// </summary>
	public virtual void on_HxManagementRefresh (Notification e)
	{
		object EventThingsName = Reflect.field(e.data,"EventThingsName");
		if (RuntimeServices.EqualityOperator(EventThingsName, "GoldRefresh"))
        {
			this.StoreInit(e);
        }
	}
}
