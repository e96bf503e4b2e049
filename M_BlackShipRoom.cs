/*
 * Shows one room slot identified by LocationId. Room init and refresh notifications on Msger carry
 * data for a location, and only data matching LocationId updates this slot. SetRoom maps state 0
 * (locked or openable, decided by isGray) and states 1, 2 and 3 onto the light, lock, work-sign,
 * rob-sign and button visibility, and stores RoomState. States 2 and 3 start a one-second timer
 * through SetWorkSign that counts down from the received time; when it reaches zero, the slot
 * switches itself to the state 3 look. Button clicks post events to "main_on_event" carrying
 * LocationId, and clicking the icon of a locked slot shows a level tip.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;


[Serializable]
public class M_BlackShipRoom : MonoBehaviour
{
	public V_BlackShipRoom Viewer;

	public NotificationCenter Msger;

	/// <summary>
	/// Compared with the "location" field of incoming data, so it must be set before any
	/// notification arrives.
	/// </summary>
	public int LocationId;

	/// <summary>
	/// Local time when the last room data arrived; it is the origin for LeaveTimer.
	/// </summary>
	private double PlunderTagTime;

	private double LeaveTimer;

	private double CountdownTimer;

	/// <summary>
	/// -1 means openable and 0 means locked; 1, 2 and 3 copy the received state. The timer acts
	/// only in 2 or 3.
	/// </summary>
	private int RoomState;

	/// <summary>
	/// Raw state, kept for the icon-click check.
	/// </summary>
	private int isOpen;

	private int isLocation;

	private bool isGrayPic;

	private bool isCounting;

	public virtual void Init()
	{
		// Listens on this panel's Msger, not on the default center.
		this.Msger.AddObserver(this, "on_RoomInit");
		this.Msger.AddObserver(this, "on_RoomRefresh");
		this.AddBtnEvent();
	}

	private void AddBtnEvent()
	{
		this.Viewer.OperationBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Operate")));
		this.Viewer.AccuOperationBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Accu")));
		this.Viewer.ReapBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Reap")));
		this.Viewer.OpenBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Open")));
		this.Viewer.IconBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "IconClick")));
	}

	public virtual void on_RoomInit(Notification e)
	{
		object roomData = e.data;
		if (!(e.data is DynamicObject))
		{
			roomData = RuntimeServices.Coerce(roomData, typeof(DynamicObject));
		}
		this.SetRoom((DynamicObject)roomData);
	}

	private void on_RoomRefresh(Notification e)
	{
		object roomData = e.data;
		if (!(e.data is DynamicObject))
		{
			roomData = RuntimeServices.Coerce(roomData, typeof(DynamicObject));
		}
		this.SetRoom((DynamicObject)roomData);
	}

	private void SetRoom(DynamicObject e)
	{
		object giftValue = Reflect.@field(e, "data");
		if (!(giftValue is string))
		{
			giftValue = RuntimeServices.Coerce(giftValue, typeof(string));
		}
		string giftName = (string)giftValue;
		int state = RuntimeServices.UnboxInt32(Reflect.@field(e, "state"));
		int location = RuntimeServices.UnboxInt32(Reflect.@field(e, "location"));
		// Data for another location returns before any field changes, so several slots can share
		// one Msger.
		if (location != this.LocationId)
		{
			return;
		}
		double leaveTime = RuntimeServices.UnboxDouble(Reflect.@field(e, "time"));
		object nameValue = Reflect.@field(e, "name");
		if (!(nameValue is string))
		{
			nameValue = RuntimeServices.Coerce(nameValue, typeof(string));
		}
		string roomName = (string)nameValue;
		// Seconds remaining when the data arrived.
		this.LeaveTimer = leaveTime;
		this.PlunderTagTime = HxDate.timestamp_utc;
		int robCount = default(int);
		// An empty name keeps the previous label.
		if (roomName != string.Empty)
		{
			this.Viewer.RoomName.text = roomName;
		}
		this.isOpen = RuntimeServices.UnboxInt32(Reflect.@field(e, "state"));
		this.isLocation = RuntimeServices.UnboxInt32(Reflect.@field(e, "location"));
		if (state == 0)
		{
			// Within state 0, isGray decides between the locked look and the openable look.
			bool isGray = RuntimeServices.UnboxBoolean(Reflect.@field(e, "isGray"));
			this.isGrayPic = RuntimeServices.UnboxBoolean(Reflect.@field(e, "isGray"));
			if (isGray)
			{
				// Locked: the lock sign is shown and every button is hidden.
				this.LightSwitch("Lock");
				this.LockSwitch("On");
				this.WorkSignSwitch("Off");
				this.BtnSwitch("Off");
				this.RoomState = 0;
			}
			else
			{
				this.LightSwitch("On");
				this.LockSwitch("Off");
				this.WorkSignSwitch("Off");
				this.BtnSwitch("Open");
				// Openable: only the Open button is shown.
				this.RoomState = -1;
			}
			this.RobSign("Off");
		}
		else
		{
			if (state == 1)
			{
				this.LightSwitch("Off");
				this.LockSwitch("Off");
				this.WorkSignSwitch("Off");
				this.BtnSwitch("Operate");
				this.RobSign("Off");
				this.RoomState = 1;
			}
			else
			{
				if (state == 2)
				{
					this.LightSwitch("Off");
					this.LockSwitch("Off");
					this.WorkSignSwitch("On");
					this.BtnSwitch("Accu");
					this.SetWorkSign(giftName);
					// Any robCount above zero shows the rob sign.
					robCount = RuntimeServices.UnboxInt32(Reflect.@field(e, "robCount"));
					if (robCount > 0)
					{
						this.RobSign("On");
					}
					else
					{
						this.RobSign("Off");
					}
					this.RoomState = 2;
				}
				else
				{
					// A state outside 0 to 3 leaves every switch as it was; only the name and the
					// stored fields change.
					if (state == 3)
					{
						this.LightSwitch("On");
						this.LockSwitch("Off");
						this.WorkSignSwitch("On");
						this.BtnSwitch("Reap");
						this.SetWorkSign(giftName);
						robCount = RuntimeServices.UnboxInt32(Reflect.@field(e, "robCount"));
						if (robCount > 0)
						{
							this.RobSign("On");
						}
						else
						{
							this.RobSign("Off");
						}
						this.RoomState = 3;
					}
				}
			}
		}
	}

	private void LightSwitch(string state)
	{
		if (state == "On")
		{
			this.Viewer.RoomLightOn.color = Color.white;
		}
		else
		{
			if (state == "Off")
			{
				this.Viewer.RoomLightOn.color = Color.white;
			}
			else
			{
				if (state == "Lock")
				{
					this.Viewer.RoomLightOn.color = Color.blue;
				}
			}
		}
	}

	private void LockSwitch(string state)
	{
		if (state == "On")
		{
			this.Viewer.LockSign.SetActive(true);
			this.Viewer.NormalName.SetActive(false);
		}
		else
		{
			if (state == "Off")
			{
				this.Viewer.LockSign.SetActive(false);
				this.Viewer.NormalName.SetActive(true);
			}
		}
	}

	private void WorkSignSwitch(string state)
	{
		if (state == "On")
		{
			this.Viewer.WorkSign.SetActive(true);
		}
		else
		{
			if (state == "Off")
			{
				this.Viewer.WorkSign.SetActive(false);
			}
		}
	}

	private void RobSign(string state)
	{
		if (state == "On")
		{
			this.Viewer.RobSign.SetActive(true);
		}
		else
		{
			if (state == "Off")
			{
				this.Viewer.RobSign.SetActive(false);
			}
		}
	}

	private void BtnSwitch(string state)
	{
		// All four buttons are hidden first, so at most one ends up visible. An unmatched value
		// such as "Off" leaves them all hidden.
		this.Viewer.OperationBtn.gameObject.SetActive(false);
		this.Viewer.AccuOperationBtn.gameObject.SetActive(false);
		this.Viewer.ReapBtn.gameObject.SetActive(false);
		this.Viewer.OpenBtn.gameObject.SetActive(false);
		if (state == "Operate")
		{
			this.Viewer.OperationBtn.gameObject.SetActive(true);
		}
		else
		{
			if (state == "Accu")
			{
				this.Viewer.AccuOperationBtn.gameObject.SetActive(true);
			}
			else
			{
				if (state == "Reap")
				{
					this.Viewer.ReapBtn.gameObject.SetActive(true);
				}
				else
				{
					if (state == "Open")
					{
						this.Viewer.OpenBtn.gameObject.SetActive(true);
					}
				}
			}
		}
	}

	public virtual void on_click(MVCPassObject e)
	{
		DynamicObject dynamicObject = new DynamicObject();
		Reflect.setField(dynamicObject, "EventType", "click");
		Reflect.setField(dynamicObject, "EventNode", "BlackShop");
		Reflect.setField(dynamicObject, "EventFrom", "UIBlackShopIndustry");
		// Every click carries LocationId as its EventParam.
		Reflect.setField(dynamicObject, "EventParam", this.LocationId);
		if (e.name == "Operate")
		{
			Reflect.setField(dynamicObject, "EventThingsName", "ManageShow");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
		else
		{
			if (e.name == "Accu")
			{
				Reflect.setField(dynamicObject, "EventThingsName", "UpSpeed");
				NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
			}
			else
			{
				if (e.name == "Reap")
				{
					Reflect.setField(dynamicObject, "EventThingsName", "Gain");
					NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
				}
				else
				{
					if (e.name == "Open")
					{
						Reflect.setField(dynamicObject, "EventThingsName", "Open");
						// Open also tells Msger which location was chosen, before posting the main
						// event.
						this.Msger.PostNotification(this, "on_UISelectRoom", this.LocationId);
						NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
					}
					else
					{
						if (e.name == "IconClick")
						{
							// The tip shows only for a slot in state 0 whose data marked it gray.
							if (this.isOpen == 0 && this.isGrayPic)
							{
								int openLevel = 0;
								int location = this.isLocation;
								// Location sets the level in the tip: 2 gives 20, 3 gives 30, 4
								// gives 40 and 5 gives 70. Location 1 or any other value gives 0.
								switch (location)
								{
								case 1:
									break;
								case 2:
									openLevel = 20;
									break;
								case 3:
									openLevel = 30;
									break;
								case 4:
									openLevel = 40;
									break;
								case 5:
									openLevel = 70;
									break;
								}
								NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]", openLevel), "级开启！"));
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Called for states 2 and 3. Each call restarts the one-second repeating timer.
	/// </summary>
	public virtual void SetWorkSign(string _giftName)
	{
		// Lets timer_down update the label until refresh_timer_set sees zero.
		this.isCounting = true;
		this.CancelInvoke("timer_down");
		this.InvokeRepeating("timer_down", 0f, 1f);
		this.Viewer.GiftName.text = _giftName;
	}

	private void timer_down()
	{
		// Example: time 300 received at 2000 and read at 2120 leaves 180 seconds, shown as
		// HH:mm:ss.
		this.CountdownTimer = this.LeaveTimer + this.PlunderTagTime - HxDate.timestamp_utc;
		// In other states the ticks still run and compute, but show nothing.
		if (this.RoomState == 2 || this.RoomState == 3)
		{
			if (this.isCounting)
			{
				this.refresh_timer_set();
			}
		}
	}

	private void refresh_timer_set()
	{
		// At zero the slot takes the Reap look and becomes RoomState 3. isCounting turns false, so
		// later ticks skip repeating these switches.
		if (!(this.CountdownTimer > 0))
		{
			this.Viewer.RestTime.text = string.Empty;
			this.LightSwitch("On");
			this.LockSwitch("Off");
			this.WorkSignSwitch("On");
			this.BtnSwitch("Reap");
			this.RoomState = 3;
			this.isCounting = false;
		}
		else
		{
			this.Viewer.RestTime.text = RuntimeServices.op_Addition(HxDate.time_to_string_format(this.CountdownTimer, "HH:mm:ss"), string.Empty);
			this.isCounting = true;
		}
	}
}
