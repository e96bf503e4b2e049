/*
 * A ranking-list row component that fills its view from two parallel arrays and reports clicks.
 * SetInfo reads the row's values and a matching array of quality strings, colours the rank badge,
 * and picks one of eight layouts by the stored type. SetType must be called before SetInfo,
 * because SetInfo reads that type when it runs. Start binds the view's click to on_click, which
 * posts a "RankingItemBtnClick" notification through Msger carrying the name that SetInfo last
 * stored. Every view field comes from Viewer, so Viewer must be assigned before Start or SetInfo
 * runs.
 */
using System;
using haxe.lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class M_RankingItem : MonoBehaviour
{
	/// <summary>
	/// View holding the labels and sprites written by SetInfo and the click source bound in
	/// AddEvent.
	/// </summary>
	public V_RankingItem Viewer;

	/// <summary>
	/// Notification sender used by on_click; it must be assigned before a click, or the call throws
	/// a NullReferenceException.
	/// </summary>
	public NotificationCenter  Msger;

	/// <summary>
	/// Payload of the click notification. SetInfo sets it from values[1], and types 3 and 6 then
	/// overwrite it with values[2].
	/// </summary>
	private string  Name;

	/// <summary>
	/// Layout selector (1 to 8) read by SetInfo.
	/// </summary>
	private int  type;

	private int  ranking;

	/// <summary>
	/// Defaults the layout to type 1, so a row whose SetType is never called uses that layout.
	/// </summary>
	public M_RankingItem()
	{
		type = 1;
	}

	/// <summary>
	/// The handler is named by the string "on_click", so renaming that method also requires
	/// changing this string. The pass object's name "ViewClickEvent" is the tag that on_click
	/// checks.
	/// </summary>
	public virtual void AddEvent()
	{
		Viewer.ViewClickEvent.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "ViewClickEvent")));
	}

	/// <summary>
	/// Binds the click once, when the component starts.
	/// </summary>
	public virtual void Start()
	{
		AddEvent();
	}

	/// <summary>
	/// Takes effect only on the next SetInfo call; text already on the view is not redrawn.
	/// </summary>
	public virtual void SetType(int _type)
	{
		type = _type;
	}

	/// <summary>
	/// Ignores callbacks whose pass object carries any other tag.
	/// </summary>
	public virtual void on_click(MVCPassObject _v)
	{
		if ("ViewClickEvent" == _v.name)
		{
			Msger.PostNotification(this, "RankingItemBtnClick", Name);
		}
	}

	/// <summary>
	/// data and color are parallel arrays: colors[i] is the quality string that colours values[i].
	/// Across the layouts, values[0] is the rank, values[9] and values[10] feed the user icon, and
	/// values[11] names the second icon. A type outside 1 to 8 matches no case, so the name and
	/// rank are updated but the description, icon and level fields keep whatever an earlier call
	/// wrote.
	/// </summary>
	public virtual void SetInfo(object data, object color)
	{
		// Arguments that are not already Array are converted by the runtime before indexing.
		Array values = data is Array ? (Array) data : (Array) RuntimeServices.Coerce(data, typeof(Array));
		Array colors = color is Array ? (Array) color : (Array) RuntimeServices.Coerce(color, typeof(Array));
		object quality;
		object entryName;

		// Concatenating onto an empty string turns the element into text whatever its stored type.
		Name = RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 1));
		quality = HxArray.getChildByIndex(colors, 1);
		// The quality is forced to a string first, because the (string) cast below would throw an
		// InvalidCastException on any other type.
		if (!(quality is string))
		{
			quality = RuntimeServices.Coerce(quality, typeof(string));
		}
		Viewer.Name.text = RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), HxArray.getChildByIndex(values, 1));

		// Example: values[0] = 2 gives a yellow badge with the text "2". Ranks 1 and 3 get red and
		// cyan, and any other rank, including 0 or negatives, gets white.
		int rank = RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 0));
		switch (rank)
		{
			case 1:
			{
				Viewer.RankingCountBg.color = Color.red;
				break;
			}
			case 2:
			{
				Viewer.RankingCountBg.color = Color.yellow;
				break;
			}
			case 3:
			{
				Viewer.RankingCountBg.color = new Color(0f, 1f, 1f);
				break;
			}
			default:
			{
				Viewer.RankingCountBg.color = Color.white;
				break;
			}
		}
		Viewer.RankingCount.text = RuntimeServices.op_Addition(string.Empty, rank);

		// In each case Des1, Des2, Des3 and Level are all written, either with text or with an
		// empty string. This clears anything left over when a reused row changes layout.
		switch (type)
		{
			case 1:
			{
				// Unlike types 2, 5, 7 and 8, this layout puts the level (values[3]) in Des3 and
				// leaves Level empty.
				Viewer.Des1.text = string.Empty;
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]经验：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des3.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				Viewer.Level.text = string.Empty;
				break;
			}
			case 2:
			{
				Viewer.Des1.text = string.Empty;
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]参悟积分：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				// Layouts 2, 5, 7 and 8 share this shape and differ only in the label before
				// values[4].
				Viewer.Des3.text = string.Empty;
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Level.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				break;
			}
			case 3:
			{
				// Here the row shows values[2] as its name, and that value also becomes the click
				// payload. values[1] moves down to Des1.
				entryName = HxArray.getChildByIndex(values, 2);
				if (!(entryName is string))
				{
					entryName = RuntimeServices.Coerce(entryName, typeof(string));
				}
				Name = (string) entryName;
				quality = HxArray.getChildByIndex(colors, 2);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Name.text = RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), HxArray.getChildByIndex(values, 2));
				quality = HxArray.getChildByIndex(colors, 1);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]伙伴名称：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 1));
				Viewer.Des2.text = string.Empty;
				Viewer.Des3.text = string.Empty;
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				// The second icon uses values[11] directly as a sprite name, with no conversion
				// through UtilTools.
				Viewer.HeroIcon2.spriteName = RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 11));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Level.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				break;
			}
			case 4:
			{
				// This layout shows values[3] and values[4] as two labelled names instead of a
				// level and a stat.
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]关卡名称：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 3));
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]节点名称：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				Viewer.Des3.text = string.Empty;
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				// The level comes from values[5] and carries no quality colour, unlike the other
				// layouts.
				Viewer.Level.text = RuntimeServices.op_Addition("Lv.", HxArray.getChildByIndex(values, 5));
				break;
			}
			case 5:
			{
				Viewer.Des1.text = string.Empty;
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]战斗力：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				Viewer.Des3.text = string.Empty;
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Level.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				break;
			}
			case 6:
			{
				// As in type 3, values[2] replaces the name and the click payload, but here it
				// gets a fixed bracketed prefix.
				entryName = HxArray.getChildByIndex(values, 2);
				if (!(entryName is string))
				{
					entryName = RuntimeServices.Coerce(entryName, typeof(string));
				}
				Name = (string) entryName;
				quality = HxArray.getChildByIndex(colors, 2);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Name.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "[盟主]"), HxArray.getChildByIndex(values, 2));
				quality = HxArray.getChildByIndex(colors, 1);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des1.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]联盟名称：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 1));
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]联盟人数：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				// Des3 uses a fixed colour tag instead of a quality from colors, and repeats the
				// values[3] level that Level also shows.
				Viewer.Des3.text = RuntimeServices.op_Addition("[ffffff]联盟等级：Lv.", HxArray.getChildByIndex(values, 3));
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Level.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				break;
			}
			case 7:
			{
				Viewer.Des1.text = string.Empty;
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]最高击破层：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				Viewer.Des3.text = string.Empty;
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Level.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				break;
			}
			case 8:
			{
				Viewer.Des1.text = string.Empty;
				quality = HxArray.getChildByIndex(colors, 4);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Des2.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("[ffff00]连胜次数：", UtilTools.GetLabelColorByQuality((string) quality)), HxArray.getChildByIndex(values, 4));
				Viewer.Des3.text = string.Empty;
				Viewer.HeroIcon.spriteName = UtilTools.GetUserIcon(RuntimeServices.UnboxInt32(HxArray.getChildByIndex(values, 9)), RuntimeServices.op_Addition(string.Empty, HxArray.getChildByIndex(values, 10)));
				quality = HxArray.getChildByIndex(colors, 3);
				if (!(quality is string))
				{
					quality = RuntimeServices.Coerce(quality, typeof(string));
				}
				Viewer.Level.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(UtilTools.GetLabelColorByQuality((string) quality), "Lv."), HxArray.getChildByIndex(values, 3));
				break;
			}
		}
	}

	/// <summary>
	/// Packs the click details into a dynamic object and posts it as "main_on_event" through the
	/// default notification center, not Msger. The post uses the asynchronous variant, so delivery
	/// does not happen inside this call.
	/// </summary>
	private void sendMessage(object _param, string _node, string _from, string _thingsName)
	{
		DynamicObject eventData = new DynamicObject();
		Reflect.setField(eventData, "EventType", "click");
		Reflect.setField(eventData, "EventNode", _node);
		Reflect.setField(eventData, "EventFrom", _from);
		Reflect.setField(eventData, "EventThingsName", _thingsName);
		Reflect.setField(eventData, "EventParam", _param);
		NotificationCenter.DefaultCenter().AsynPostNotification(this, "main_on_event", eventData);
	}
}
