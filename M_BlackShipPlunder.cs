/*
 * Drives the plunder list panel. It listens on the default notification center for list, refresh,
 * plunder-result and news events, builds one item row per entry in the payload, and posts a
 * Refresh click back through "main_on_event". plunderInit destroys the old rows and rebuilds them,
 * writing each entry's list index into its data as "num" so that refreshRobNum can later find the
 * row by that index. itemArr is the shared state: plunderInit fills it in payload order, and
 * refreshRobNum nulls robbed slots and restacks the rest. A one-second repeating timer started by
 * plunderInit recomputes the countdown from refreshTime and the moment of the last rebuild.
 */
using System;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;


[Serializable]
public class M_BlackShipPlunder : MonoBehaviour
{
	/// <summary>
	/// Supplies the labels, scroll view and refresh button. It must be assigned before Init runs,
	/// because Init hooks the button.
	/// </summary>
	public V_BlackShipPlunder Viewer;

	/// <summary>
	/// Handed to every item row at Build. This class's own observers are registered on the default
	/// center, not on Msger.
	/// </summary>
	public NotificationCenter Msger;

	/// <summary>
	/// Rows in the order of the last payload. Robbed slots are set to null rather than removed, so
	/// each index stays equal to the "num" its row was given.
	/// </summary>
	private System.Collections.ArrayList itemArr = new System.Collections.ArrayList();

	/// <summary>
	/// Seconds until refresh as received, measured from PlunderTagTime.
	/// </summary>
	private double refreshTime;

	private double CountdownTimer;

	private double PlunderTagTime;

	private string ColorType = "Double";

	public M_BlackShipPlunder()
	{
		this.ColorType = "Double";
	}

	public virtual void Init()
	{
		// Observers are registered by method name, so these strings must match the handler method
		// names exactly.
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopPlunder");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopInfo");
		// Clicks arrive at on_click carrying an MVCPassObject named "RefreshBtn".
		this.Viewer.RefreshBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "RefreshBtn")));
		return;
	}

	public virtual void on_HxBlackShopPlunder(Notification e)
	{
		object eventData = e.data;
		object eventName = Reflect.@field(eventData, "EventThingsName");
		// "onBlackShopPlunder" and "Refresh" both rebuild the whole list, while "PlunderOther"
		// only applies one plunder result; any other name is ignored.
		if (RuntimeServices.EqualityOperator(eventName, "onBlackShopPlunder"))
		{
			object dynamicData = eventData;
			if (!(eventData is DynamicObject))
			{
				dynamicData = RuntimeServices.Coerce(dynamicData, typeof(DynamicObject));
			}
			this.plunderInit((DynamicObject)dynamicData);
		}
		else
		{
			if (RuntimeServices.EqualityOperator(eventName, "Refresh"))
			{
				object dynamicData = eventData;
				if (!(eventData is DynamicObject))
				{
					dynamicData = RuntimeServices.Coerce(dynamicData, typeof(DynamicObject));
				}
				this.plunderInit((DynamicObject)dynamicData);
			}
			else
			{
				if (RuntimeServices.EqualityOperator(eventName, "PlunderOther"))
				{
					object dynamicData = eventData;
					if (!(eventData is DynamicObject))
					{
						dynamicData = RuntimeServices.Coerce(dynamicData, typeof(DynamicObject));
					}
					this.refreshRobNum((DynamicObject)dynamicData);
				}
			}
		}
	}

	public virtual void on_HxBlackShopInfo(Notification e)
	{
		object eventData = e.data;
		object thingsName = Reflect.@field(eventData, "EventThingsName");
		if (!RuntimeServices.EqualityOperator(thingsName, "onBlackShopInfo"))
		{
			return;
		}
		// Expected to be an array of records, each with content, name, time and type fields.
		object records = Reflect.@field(eventData, "EventParam");
		string text = string.Empty;
		object recordArray = records;
		if (!(records is Array))
		{
			recordArray = RuntimeServices.Coerce(recordArray, typeof(Array));
		}
		int recordCount = HxArray.getLength((Array)recordArray);
		// Walks from the last record to the first, so the array's final record becomes the first
		// line of the news text.
		for (int i = recordCount - 1; i > -1; i--)
		{
			object recordSource = records;
			if (!(records is Array))
			{
				recordSource = RuntimeServices.Coerce(recordSource, typeof(Array));
			}
			object record = HxArray.getChildByIndex((Array)recordSource, i);
			object content = Reflect.@field(record, "content");
			object playerName = Reflect.@field(record, "name");
			object time = Reflect.@field(record, "time");
			object type = Reflect.@field(record, "type");
			string timeText = HxDate.time_to_string_format_e8(RuntimeServices.UnboxDouble(time), "HH:mm:ss");
			object recordType = type;
			if (RuntimeServices.EqualityOperator(recordType, "ROB"))
			{
				// The first line written gets no leading newline; every later line is prefixed
				// with one.
				if (text != string.Empty)
				{
					text = RuntimeServices.op_Addition(text, "\n");
				}
				// A ROB line is the time, a fixed phrase, the player name in red markup, then the
				// content in white.
				text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, timeText), " 成功抢夺了 [ff0000]"), playerName), " [ffffff]"), content);
			}
			else
			{
				// A record whose type is neither ROB nor ROBBED adds no line.
				if (RuntimeServices.EqualityOperator(recordType, "ROBBED"))
				{
					if (text != string.Empty)
					{
						text = RuntimeServices.op_Addition(text, "\n");
					}
					text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(text, timeText), " 被 [ff0000]"), playerName), " [ffffff]抢走了"), content);
				}
			}
			// Reassigned on every pass, so the label ends up holding all lines. An empty array
			// leaves the label unchanged.
			this.Viewer.NewsText.text = text;
		}
	}

	public virtual void on_click(MVCPassObject e)
	{
		if (e.name == "RefreshBtn")
		{
			// Builds a request of the same shape the handlers read: EventThingsName "Refresh" and
			// a null param.
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventFrom", "UIBlackShopPlunder");
			Reflect.setField(dynamicObject, "EventNode", "BlackShop");
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventParam", null);
			Reflect.setField(dynamicObject, "EventThingsName", "Refresh");
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
	}

	private void plunderInit(DynamicObject e)
	{
		object param = Reflect.@field(e, "EventParam");
		this.refreshTime = RuntimeServices.UnboxDouble(Reflect.@field(param, "refreshTime"));
		object count = Reflect.@field(param, "count");
		object items = Reflect.@field(param, "data");
		// Destroys every existing row before the rebuild. Null slots left by refreshRobNum fail
		// the null check and are skipped.
		System.Collections.IEnumerator enumerator = UnityRuntimeServices.GetEnumerator(this.itemArr);
		while (enumerator.MoveNext())
		{
			object current = enumerator.Current;
			if (!(current is C_BlackShipPlunderItem))
			{
				current = RuntimeServices.Coerce(current, typeof(C_BlackShipPlunderItem));
			}
			current = (C_BlackShipPlunderItem)current;
			if (!RuntimeServices.EqualityOperator(current, null))
			{
				((ControlBase)current).Destroy();
				UnityRuntimeServices.Update(enumerator, current);
			}
		}
		// Emptying the list here makes the new rows start again at index 0.
		this.itemArr.Clear();
		object itemArray = items;
		if (!(items is Array))
		{
			itemArray = RuntimeServices.Coerce(itemArray, typeof(Array));
		}
		int itemCount = HxArray.getLength((Array)itemArray);
		for (int i = 0; i < itemCount; i++)
		{
			object itemSource = items;
			if (!(items is Array))
			{
				itemSource = RuntimeServices.Coerce(itemSource, typeof(Array));
			}
			object itemData = HxArray.getChildByIndex((Array)itemSource, i);
			// Writes the loop index into the incoming data as "num"; refreshRobNum later uses this
			// number to index itemArr.
			Reflect.setField(itemData, "num", i);
			C_BlackShipPlunderItem c_BlackShipPlunderItem = new C_BlackShipPlunderItem();
			// Rows step down 157.3486 from y 148: row 0 sits at 148, row 1 at about -9.35, row 2
			// at about -166.70.
			Vector3 vector = new Vector3(0f, 148 - 157.3486f * i, 0f);
			object position = vector;
			object buildData = itemData;
			if (!(itemData is DynamicObject))
			{
				buildData = RuntimeServices.Coerce(buildData, typeof(DynamicObject));
			}
			c_BlackShipPlunderItem.Build(this.Msger, this.transform, this.Viewer.ScrollView, position, (DynamicObject)buildData);
			// Row colours alternate: even indexes are blue, odd ones green.
			if (i % 2 == 0)
			{
				c_BlackShipPlunderItem.SetColor("BLUE");
			}
			else
			{
				c_BlackShipPlunderItem.SetColor("GREEN");
			}
			this.itemArr.Add(c_BlackShipPlunderItem);
		}
		this.Viewer.LeastCount.text = RuntimeServices.op_Addition("今日可掠夺次数: ", count);
		this.InvokeRepeating("timer_down", 0f, 1f);
		// Marks when refreshTime was received; this is the origin of the countdown.
		this.PlunderTagTime = HxDate.timestamp_utc;
	}

	private void timer_down()
	{
		// Example: refreshTime 600, tagged at 1000 and read at 1150, gives 450 seconds left.
		this.CountdownTimer = this.refreshTime + this.PlunderTagTime - HxDate.timestamp_utc;
		this.refresh_timer_set();
	}

	private void refresh_timer_set()
	{
		// Zero or negative time shows a fixed all-zero time instead of formatting a negative
		// value.
		if (!(this.CountdownTimer > 0))
		{
			this.Viewer.LeastTime.text = "刷新时间: 00:00:00";
		}
		else
		{
			this.Viewer.LeastTime.text = RuntimeServices.op_Addition("刷新时间: ", HxDate.time_to_string_format(this.CountdownTimer, "HH:mm:ss"));
		}
	}

	private void refreshRobNum(DynamicObject edata)
	{
		object param = Reflect.@field(edata, "EventParam");
		int robCount = RuntimeServices.UnboxInt32(Reflect.@field(param, "robCount"));
		int itemIndex = RuntimeServices.UnboxInt32(Reflect.@field(param, "num"));
		object resultValue = Reflect.@field(param, "result");
		if (!(resultValue is string))
		{
			resultValue = RuntimeServices.Coerce(resultValue, typeof(string));
		}
		string result = (string)resultValue;
		// The remaining count label is replaced whatever the result is.
		this.Viewer.LeastCount.text = RuntimeServices.op_Addition("今日可掠夺次数: ", robCount);
		this.ColorType = "Double";
		// Only "success" removes a row; any other result just restacks and recolours the rows.
		if (result == "success")
		{
			object robbedItem = this.itemArr[itemIndex];
			if (!(this.itemArr[itemIndex] is C_BlackShipPlunderItem))
			{
				robbedItem = RuntimeServices.Coerce(robbedItem, typeof(C_BlackShipPlunderItem));
			}
			robbedItem = (C_BlackShipPlunderItem)robbedItem;
			((ControlBase)robbedItem).Destroy();
			// The null stays in place so the later rows keep their indices in step with the num
			// each one carries.
			this.itemArr[itemIndex] = null;
		}
		int index = 0;
		int shownCount = 0;
		// Restacking counts only non-null rows. With row 1 of 3 robbed, row 2 moves up to y about
		// -9.35 and turns green.
		for (index = 0; index < this.itemArr.Count; index++)
		{
			if (RuntimeServices.EqualityOperator(this.itemArr[index], null))
			{
				continue;
			}
			Vector3 vector = new Vector3(0f, 148 - 157.3486f * shownCount, 0f);
			object entry = this.itemArr[index];
			if (!(this.itemArr[index] is C_BlackShipPlunderItem))
			{
				entry = RuntimeServices.Coerce(entry, typeof(C_BlackShipPlunderItem));
			}
			C_BlackShipPlunderItem c_BlackShipPlunderItem = (C_BlackShipPlunderItem)entry;
			c_BlackShipPlunderItem.viewer.transform.localPosition = vector;
			if (shownCount % 2 == 0)
			{
				c_BlackShipPlunderItem.SetColor("BLUE");
			}
			else
			{
				c_BlackShipPlunderItem.SetColor("GREEN");
			}
			shownCount++;
		}
	}
}
