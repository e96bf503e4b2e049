/*
 * Drives one row of a hero purchase list. SetInfo reads a record of dynamic fields, fills the
 * row's labels and sprites, and stores the values that later clicks use. It also picks which
 * status widget is visible from BuyStatus. Start tags three buttons with their names, and on_click
 * routes on that name to open an explanation popup, open a buy window, or post an activation
 * event. The popups are kept in fields, so only one of each is open at a time, and the Close and
 * CloseWindow notifications release them.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_HeroList : MonoBehaviour
{
	public V_HeroList Viewer;

	public V_explainInfo v_explainInfo;

	public NotificationCenter Msger;

	public bool Explain_show;

	public int CurPage;

	public System.String SampleId;

	public C_explainInfo explaininfo;

	public System.Object _param;

	public int num_gold;

	public C_Buy_WindowShow c_buy_show;

	public System.String Career;

	public bool Isactive;

	public void  Start (  )
	{
		// EventDelegate calls on_click by name and passes this MVCPassObject. Its string argument
		// is what on_click compares against, so the tag and the comparison must stay identical.
		Viewer.HeroInstructionbtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "HeroInstructionbtn" ) ) );
		Viewer.buyStatusbtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "buyStatusbtn" ) ) );
		Viewer.activeStatusbtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "activeStatusbtn" ) ) );
		// The observed names match the Close and CloseWindow methods below.
		Msger.AddObserver( this, "Close" );
		Msger.AddObserver( this, "CloseWindow" );
	}
	
	public M_HeroList (  )
	{
		CurPage = 1;
	}
	
	public virtual  void  Close ( Notification e )
	{
		// Clearing the field after Destroy lets the next HeroInstructionbtn click build a new
		// popup. A Close with nothing open does nothing.
		if ( explaininfo != null )
		{
			explaininfo.Destroy();
			explaininfo = null;
		}
	}
	
	
	public virtual  void  CloseWindow ( Notification e )
	{
		if ( c_buy_show != null )
		{
			c_buy_show.Destroy();
			c_buy_show = null;
		}
	}
	
	
	public virtual  void  on_click ( MVCPassObject _v )
	{
		if ( "HeroInstructionbtn" == _v.name )
		{
			// The null check keeps a single explanation popup, and clicks are ignored until Close
			// clears the field.
			if ( explaininfo == null )
			{
				explaininfo = new C_explainInfo();
				explaininfo.Build( Msger );
				explaininfo.setInfo( _param );
			}
		}
		else if ( "buyStatusbtn" == _v.name )
		{
			if ( c_buy_show == null )
			{
				c_buy_show = new C_Buy_WindowShow();
				c_buy_show.Build( Msger );
				// The buy window gets the raw record plus the gold total and page captured by the
				// latest SetInfo.
				c_buy_show.Init( _param, num_gold, CurPage );
			}
		}
		else if ( "activeStatusbtn" == _v.name )
		{
			// Activation goes to the default NotificationCenter, not Msger, as a main_on_event
			// whose EventParam carries this row's page and SampleId.
			haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
			haxe.lang.DynamicObject eventParam = new haxe.lang.DynamicObject();
			Reflect.setField( eventParam, "CurPage", CurPage );
			Reflect.setField( eventParam, "SampleId", SampleId );
			Reflect.setField( eventData, "EventType", "click" );
			Reflect.setField( eventData, "EventNode", "GroupBuy" );
			Reflect.setField( eventData, "EventFrom", "UIGroupBuy" );
			Reflect.setField( eventData, "EventThingsName", "Active" );
			Reflect.setField( eventData, "EventParam", eventParam );
			NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event", eventData );
		}
	}
	
	
	public virtual  void  SetInfo ( System.Object param, int curpage, int i )
	{
		_param = param;
		num_gold = UtilTools.GetUserGold();
		// Only Orange and Purple change the name colour and frame sprite. Any other quality leaves
		// the previous look in place.
		System.String quality = AsString( Reflect.field( param, "Quality" ) );
		if ( quality == "Orange" )
		{
			Viewer.Name.color = new Color( 1f, 0.64705884f, 0f );
			Viewer.kuang.spriteName = "t_0003_orange";
		}
		else if ( quality == "Purple" )
		{
			Viewer.Name.color = new Color( 0.8f, 0f, 1f );
			Viewer.kuang.spriteName = "t_0006_Purple";
		}
		Viewer.Name.text = AsString( Reflect.field( param, "HeroName" ) );
		// Concatenating with an empty string turns a missing field into empty text instead of
		// throwing.
		Viewer.Gold.text = Reflect.field( param, "GesteBuy" ) + System.String.Empty;
		Viewer.Map.spriteName = AsString( Reflect.field( param, "HeadPoint" ) );
		// i is zero-based, so i = 0 shows 1.
		Viewer.list_num.text = ( i + 1 ) + System.String.Empty;
		CurPage = curpage;
		SampleId = AsString( Reflect.field( param, "SampleId" ) );
		Career = AsString( Reflect.field( param, "Career" ) );
		Viewer.Career.text = Career + System.String.Empty;
		// Status 0 shows the buy button and 2 shows the activate button. Statuses 1 and 3 show a
		// status label and hide the gold panel, and 4 shows the inactive label. Any other value
		// leaves the row unchanged.
		int buyStatus = RuntimeServices.UnboxInt32( Reflect.field( param, "BuyStatus" ) );
		if ( buyStatus == 0 )
		{
			Viewer.buyStatusbtn.active = true;
			Viewer.activeStatusbtn.active = false;
			Viewer.buyStatus.active = false;
			Viewer.nonActive.active = false;
		}
		else if ( buyStatus == 1 )
		{
			Viewer.buyStatus.text = "已激活";
			Viewer.buyStatus.active = true;
			Viewer.GoldPanel.active = false;
			Viewer.activeStatusbtn.active = false;
			Viewer.buyStatusbtn.active = false;
			Viewer.nonActive.active = false;
		}
		else if ( buyStatus == 2 )
		{
			Viewer.activeStatusbtn.active = true;
			Viewer.buyStatusbtn.active = false;
			Viewer.buyStatus.active = false;
			Viewer.nonActive.active = false;
		}
		else if ( buyStatus == 4 )
		{
			Viewer.nonActive.text = "未激活";
			Viewer.buyStatus.active = false;
			Viewer.nonActive.active = true;
			Viewer.activeStatusbtn.active = false;
			Viewer.buyStatusbtn.active = false;
		}
		else if ( buyStatus == 3 )
		{
			Viewer.buyStatus.text = "已购买";
			Viewer.buyStatus.active = true;
			Viewer.GoldPanel.active = false;
			Viewer.activeStatusbtn.active = false;
			Viewer.buyStatusbtn.active = false;
			Viewer.nonActive.active = false;
		}
	}
	
	/// <summary>
	/// Strings pass straight through, and anything else goes through the Boo runtime's coercion to
	/// string.
	/// </summary>
	private static System.String AsString ( System.Object value )
	{
		if ( !( value is System.String ) )
			value = RuntimeServices.Coerce( value, typeof( System.String ) );
		return (System.String)value;
	}
	
} // end of class M_HeroList
