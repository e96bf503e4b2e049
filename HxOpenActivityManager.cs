using System.Collections.Generic;
using System.Linq;
using haxe.lang;

/// <summary>
/// The opening event's data and its server traffic. The init reply holds every activity's page
/// ({content: {Activities: [page of activity 1, ..., page of activity 6]}}); a page is an array of
/// sections {Title, Des, Items: [{Id, Name, Des, VipDes, Vip, State}]}, where a section that ends
/// in a card pick also holds Card (the id of the card picked, "" before) and State. State 1 means
/// claimable and 2 claimed. A claim or card reply ({content: {Activity: n, Data: page}}) replaces
/// that activity's page and sends it back to the window with the red dots. The pages are asked for
/// when the window first wants one.
/// </summary>
public class HxOpenActivityManager : HxObject
{
	public static HxOpenActivityManager m_instance;

	public HxOpenActivity openActivity;

	/// <summary>
	/// One flag per activity (activity n at n - 1): whether it has something to claim.
	/// </summary>
	public Array redPot = new Array<object>();

	private Array activities;

	public static HxOpenActivityManager instance()
	{
		if (m_instance == null)
		{
			m_instance = new HxOpenActivityManager();
		}
		return m_instance;
	}

	public virtual void init()
	{
		HxMessageManager server = HxMessageManager.instance();
		server.addHandler(HxMessageCode.OPENACTIVITY_INIT, this.DinitActivity);
		server.addHandler(HxMessageCode.OPENACTIVITY_FINISH, this.DactivityFinish);
		server.addHandler(HxMessageCode.OPENACTIVITY_CARD, this.DactivityFinish);
	}

	/// <summary>
	/// The page of activity n; null, with the pages asked for, while their reply has not come.
	/// </summary>
	public virtual object getActivityData(Null<int> n)
	{
		if (this.activities == null)
		{
			this.send(HxMessageCode.OPENACTIVITY_INIT, null);
			return null;
		}
		return this.activities[n.value - 1];
	}

	public virtual void activityFinish(string id)
	{
		this.send(HxMessageCode.OPENACTIVITY_FINISH, id);
	}

	public virtual void getNewCard(string id)
	{
		this.send(HxMessageCode.OPENACTIVITY_CARD, id);
	}

	/// <summary>
	/// The tips of the reward with this id, {Des}: its VipDes in the VIP view (mode 1), its Des in
	/// the plain view (mode 2); null when no page holds the id.
	/// </summary>
	public virtual object giftTips(string id, int mode)
	{
		object reward = ( this.activities ?? new Array<object>() ).Cast<object>().SelectMany(rewards).FirstOrDefault(r => Runtime.toString(Reflect.field(r, "Id")) == id);
		if (reward == null)
		{
			return null;
		}
		DynamicObject tips = new DynamicObject();
		Reflect.setField(tips, "Des", Reflect.field(reward, ( mode == 1 ) ? "VipDes" : "Des"));
		return tips;
	}

	/// <summary>
	/// The pages: the window, which asked for them on opening, gets activity 1's page again.
	/// </summary>
	public virtual void DinitActivity(object _v)
	{
		if (Runtime.eq(Reflect.field(_v, "code"), 0))
		{
			this.activities = (Array) Reflect.field(Reflect.field(_v, "content"), "Activities");
			this.openActivity.activityOut(1, this.activities[0]);
			this.refreshRedPot();
		}
	}

	/// <summary>
	/// The reply to a claim or a card request: the activity's page as it now stands.
	/// </summary>
	public virtual void DactivityFinish(object _v)
	{
		if (!Runtime.eq(Reflect.field(_v, "code"), 0))
		{
			HxMessageManager.Notice(HxTEXT.OneString(39), null);
			return;
		}
		object content = Reflect.field(_v, "content");
		int n = Runtime.toInt(Reflect.field(content, "Activity"));
		this.activities[n - 1] = Reflect.field(content, "Data");
		// Activity 1 goes out with code 1, activities 2 to 6 with codes 4 to 8 (see HxOpenActivity.event_in).
		this.openActivity.activityOut(( n == 1 ) ? 1 : ( n + 2 ), this.activities[n - 1]);
		this.refreshRedPot();
	}

	private void refreshRedPot()
	{
		Array<object> red = new Array<object>();
		for (int n = 0; n < 6; n++)
		{
			red.push(rewards(this.activities[n]).Any(reward => Runtime.eq(Reflect.field(reward, "State"), 1)));
		}
		this.redPot = red;
		this.openActivity.RefreshRedPot();
	}

	/// <summary>
	/// The sections of a page and the items of each: everything that can carry a State.
	/// </summary>
	private static IEnumerable<object> rewards(object page)
	{
		foreach (object section in ( page as Array ) ?? new Array<object>())
		{
			yield return section;
			foreach (object item in ( Reflect.field(section, "Items") as Array ) ?? new Array<object>())
			{
				yield return item;
			}
		}
	}

	private void send(string code, string id)
	{
		HxMessage gameMsg = new HxMessage();
		gameMsg.code = code;
		gameMsg.serverData = ( id == null ) ? null : ( "{\"id\":" + System.Text.Json.JsonSerializer.Serialize(id) + "}" );
		HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(Null<bool>));
	}
}
