/*
 * Drives a group-buy screen that has a player gold summary, a paged hero strip and a rank list.
 * Start creates both pools, listens for "on_HxGroupBuyInit", posts "CreatePerfabDone" and wires
 * the buttons. Incoming notifications are routed by EventThingsName to SetHeroInfo, SetRankInfo or
 * SetPlayerInfo. The rank and receive buttons post "main_on_event" requests whose answers come
 * back through the same handler.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class M_Grouppurchase : MonoBehaviour
{
	public V_Grouppurchase Viewer;

	public NotificationCenter Msger;

	/// <summary>
	/// A pool of Rank_List components, kept and reused across rank refreshes.
	/// </summary>
	public ArrayList itemList;

	/// <summary>
	/// A pool of C_HeroList wrappers, kept and reused across hero page refreshes.
	/// </summary>
	public ArrayList list;

	public bool Recivebtn_status;

	public bool showRankList;

	public M_Grouppurchase()
	{
	}

	public virtual void Start()
	{
		itemList = new ArrayList();
		list = new ArrayList();
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGroupBuyInit");
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
		addEventListener();
	}

	public virtual void addEventListener()
	{
		Viewer.Instructionbtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Instructionbtn")));
		Viewer.Receivebtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Receivebtn")));
		Viewer.Hidebtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Hidebtn")));
		Viewer.rankbtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "rankbtn")));
		Viewer.rankbtn_hide.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "rankbtn_hide")));
	}

	public virtual void on_click(MVCPassObject _v)
	{
		if ("Instructionbtn" == _v.name)
		{
			Viewer.InstructionPanel.active = true;
		}
		else if ("Receivebtn" == _v.name)
		{
			DynamicObject dynamicObject = new DynamicObject();
			Reflect.setField(dynamicObject, "EventType", "click");
			Reflect.setField(dynamicObject, "EventNode", "GroupBuy");
			Reflect.setField(dynamicObject, "EventFrom", "UIGroupBuy");
			Reflect.setField(dynamicObject, "EventThingsName", "Receive");
			Reflect.setField(dynamicObject, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
		}
		else if ("Hidebtn" == _v.name)
		{
			Viewer.InstructionPanel.active = false;
		}
		else if ("rankbtn" == _v.name)
		{
			// The flag lets only a rank reply that follows this click open the panel.
			showRankList = true;
			DynamicObject dynamicObject2 = new DynamicObject();
			Reflect.setField(dynamicObject2, "EventType", "click");
			Reflect.setField(dynamicObject2, "EventNode", "GroupBuy");
			Reflect.setField(dynamicObject2, "EventFrom", "UIGroupBuy");
			Reflect.setField(dynamicObject2, "EventThingsName", "Rank");
			Reflect.setField(dynamicObject2, "EventParam", null);
			NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject2);
		}
		else if ("rankbtn_hide" == _v.name)
		{
			Viewer.RankPanel.active = false;
		}
	}

	public virtual void on_HxGroupBuyInit(Notification e)
	{
		object obj = Reflect.field(e.data, "EventThingsName");
		if (!(obj is string))
		{
			obj = RuntimeServices.Coerce(obj, typeof(string));
		}
		string thingsName = (string)obj;
		object eventParam = Reflect.field(e.data, "EventParam");
		if (thingsName == "HeroInit")
		{
			SetHeroInfo(eventParam);
		}
		else
		{
			// "Show" events are ignored, and any name not matched here is dropped.
			if (thingsName == "Show")
			{
				return;
			}
			if (thingsName == "RankInit")
			{
				if (showRankList)
				{
					SetRankInfo(eventParam);
				}
				// The flag is cleared even when the panel was not opened, so each click allows
				// exactly one rank display.
				showRankList = false;
			}
			else if (thingsName == "PlayerInit")
			{
				SetPlayerInfo(eventParam);
			}
		}
	}

	public virtual void SetPlayerInfo(object param)
	{
		Viewer.Accgold.text = RuntimeServices.op_Addition(Reflect.field(param, "AccGold"), string.Empty);
		Viewer.Curgold.text = RuntimeServices.op_Addition(Reflect.field(param, "CurGold"), string.Empty);
		// A zero current gold greys the reward controls. Any other value restores their colour and
		// turns the text red.
		if (RuntimeServices.EqualityOperator(Reflect.field(param, "CurGold"), 0))
		{
			Viewer.set_grey.ChangeGrey();
			((UIWidget)Viewer.RewardText).color = Color.grey;
		}
		else
		{
			Viewer.set_grey.ResetColor();
			((UIWidget)Viewer.RewardText).color = Color.red;
		}
	}

	public virtual void SetRankInfo(object param)
	{
		Viewer.RankPanel.active = true;
		object rankArray = param;
		if (!(rankArray is Array))
		{
			rankArray = RuntimeServices.Coerce(rankArray, typeof(Array));
		}
		int num = HxArray.getLength((Array)rankArray);
		Transform val = null;
		int count = itemList.Count;
		Rank_List rank_List = null;
		int i;
		// The first count rows reuse pooled items and only the rest are instantiated. Rows step
		// down 47 units from y 90, so row 2 sits at 90 - 94 = -4.
		for (i = 0; i < num; i++)
		{
			if (i < count)
			{
				rank_List = itemList[i] as Rank_List;
				rank_List.SetPosition(new Vector3(0f, 90 - i * 47, 0f));
				rank_List.SetInfo(HxArray.getChildByIndex((Array)rankArray, i), i);
				continue;
			}
			val = (Transform)UnityEngine.Object.Instantiate(Viewer.rank_item);
			val.parent = Viewer.rank_ScrollViewItem;
			rank_List = (Rank_List)((Component)val).GetComponent("Rank_List");
			val.localScale = new Vector3(1f, 1f, 1f);
			val.localPosition = new Vector3(0f, 90 - i * 47, 0f);
			rank_List.SetMsger(Msger);
			rank_List.SetInfo(HxArray.getChildByIndex((Array)rankArray, i), i);
			itemList.Add(rank_List);
		}
		// Surplus pooled rows are moved far off to x 10000 rather than destroyed, so they can be
		// reused on a later refresh.
		for (int j = num; j < count; j++)
		{
			rank_List = itemList[j] as Rank_List;
			rank_List.SetPosition(new Vector3(10000f, 120f, 0f));
		}
	}

	public virtual void SetHeroInfo(object param)
	{
		object obj = Reflect.field(param, "HeroList");
		// The current page is passed unchanged to every hero entry along with its index.
		int num = RuntimeServices.UnboxInt32(Reflect.field(param, "CurPage"));
		if (!(obj is Array))
		{
			obj = RuntimeServices.Coerce(obj, typeof(Array));
		}
		int num2 = HxArray.getLength((Array)obj);
		int count = list.Count;
		C_HeroList c_HeroList = null;
		Transform val = null;
		int i;
		for (i = 0; i < num2; i++)
		{
			if (i < count)
			{
				c_HeroList = list[i] as C_HeroList;
				// Heroes are laid out left to right 203 units apart from x 264, so index 1 sits at
				// 467.
				c_HeroList.SetPosition(new Vector3(203 * i + 264, -48f, 0f));
				c_HeroList.SetInfo(HxArray.getChildByIndex((Array)obj, i), num, i);
				continue;
			}
			val = (Transform)UnityEngine.Object.Instantiate(Viewer.HeroItem);
			val.parent = Viewer.ScrollView;
			val.localScale = new Vector3(1f, 1f, 1f);
			val.localPosition = new Vector3(203 * i + 264, -48f, 0f);
			// New entries are built with the shared Msger, the spawned GameObject and this
			// screen's transform. C_HeroList is a plain object, not a component taken from the
			// clone.
			c_HeroList = new C_HeroList();
			c_HeroList.Build(Msger, ((Component)val).gameObject, ((Component)this).transform);
			c_HeroList.SetInfo(HxArray.getChildByIndex((Array)obj, i), num, i);
			list.Add(c_HeroList);
		}
		// As with the rank list, unused entries are moved off screen at x 10000 and kept in the
		// pool.
		for (int j = num2; j < count; j++)
		{
			c_HeroList = list[j] as C_HeroList;
			c_HeroList.SetPosition(new Vector3(10000f, 120f, 0f));
		}
	}
}
