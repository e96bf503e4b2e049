/*
 * Builds the scrolling list of limited-time activities. Start creates the row list, subscribes to
 * On_HxLimitActivityInit on the default NotificationCenter, and then posts CreatePerfabDone. An
 * init event lays out the rows, putting entries not IN_PROGRESS before IN_PROGRESS ones and
 * reusing row controllers from earlier builds. A hide event resets the menu tab and switches back
 * to the main state.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_LimitActivities : MonoBehaviour
{
	public V_LimitActivities Viewer;
	
	public NotificationCenter Msger;
	
	private System.Collections.ArrayList activityList;
	
	private C_LimitActivityItem c_item;

	public  void  AddEvent (  )
	{
		// Start creates activityList before this runs, because the handler fills that list.
		NotificationCenter.DefaultCenter().AddObserver( this, "On_HxLimitActivityInit" );
		NotificationCenter.DefaultCenter().PostNotification( this, "CreatePerfabDone" );
	}
	
	
	public  void  Start (  )
	{
		activityList = new System.Collections.ArrayList();
		AddEvent();
	}
	
	
	public  void  Destroy (  )
	{
		if ( activityList != null )
			foreach ( C_LimitActivityItem item in activityList )
				item.Destroy();
	}
	
	
	private  void  On_HxLimitActivityInit ( Notification e )
	{
		System.Object thingsName = Reflect.field( e.data, "EventThingsName" );
		if ( RuntimeServices.EqualityOperator( thingsName, "init" ) )
		{
			initActivities( Reflect.field( e.data, "EventParam" ) );
		}
		else if ( RuntimeServices.EqualityOperator( thingsName, "hide" ) )
		{
			M_GameMenu.currentTab = 0;
			NotificationCenter.DefaultCenter().PostNotification( this, "show_hide_maincore", true );
			NotificationCenter.DefaultCenter().PostNotification( this, "SwitchState", WIN_ID.Main );
		}
	}
	
	
	public  void  initActivities ( System.Object _param )
	{
		UnityScript.Lang.Array activities = AsArray( _param );
		int count = HxArray.getLength( activities );
		// Rows from earlier builds are counted first, so only slots past that count create new
		// prefabs.
		int existingCount = activityList.Count;
		int shown = 0;
		System.Object info = null;
		// Two passes set the order: every entry whose state is not IN_PROGRESS takes the next slot
		// first, then the IN_PROGRESS ones follow.
		for ( int n = 0; n < count; n++ )
		{
			info = HxArray.getChildByIndex( activities, n );
			if ( !IsInProgress( info ) )
			{
				initC_LimitActivityItem( info, shown, existingCount );
				shown++;
			}
		}
		for ( int n = 0; n < count; n++ )
		{
			info = HxArray.getChildByIndex( activities, n );
			if ( IsInProgress( info ) )
			{
				initC_LimitActivityItem( info, shown, existingCount );
				shown++;
			}
		}
		// Leftover rows from a longer earlier list are hidden, not destroyed. With 5 existing rows
		// and 3 activities, slots 3 and 4 are hidden at -1080 and -1380.
		for ( int t = shown; t < existingCount; t++ )
		{
			C_LimitActivityItem item = activityList[t] as C_LimitActivityItem;
			item.SetPosition( new Vector3( 0f, -300 * shown - 180, 0f ) );
			item.viewer.SetActive( false );
			shown++;
		}
	}
	
	
	private  void  initC_LimitActivityItem ( System.Object itemInfo, int index, int activityListLength )
	{
		// Slots below the earlier count reuse that row. Slots fill in sequence, so a new slot's
		// index equals activityList.Count and Add keeps list position equal to slot.
		if ( index < activityListLength )
		{
			c_item = activityList[index] as C_LimitActivityItem;
			c_item.viewer.SetActive( true );
			c_item.SetPosition( new Vector3( 0f, -300 * index - 180, 0f ) );
			c_item.SetInfo( itemInfo );
		}
		else
		{
			Transform itemTransform = Object.Instantiate( Viewer.LimitActivityItem, Vector3.zero, Quaternion.identity ) as Transform;
			itemTransform.parent = Viewer.LimitActivityScrollView;
			itemTransform.localScale = Vector3.one;
			// Rows are spaced 300 apart starting at -180, so slot 0 sits at -180 and slot 2 at
			// -780.
			itemTransform.localPosition = new Vector3( 0f, -300 * index - 180, 0f );
			c_item = new C_LimitActivityItem();
			c_item.Build( Msger, itemTransform.gameObject, transform );
			c_item.SetInfo( itemInfo );
			activityList.Add( c_item );
		}
	}
	
	private static bool IsInProgress ( System.Object info )
	{
		return RuntimeServices.EqualityOperator( Reflect.field( info, "state" ), "IN_PROGRESS" );
	}
	
	private static UnityScript.Lang.Array AsArray ( System.Object value )
	{
		if ( !( value is UnityScript.Lang.Array ) )
			value = RuntimeServices.Coerce( value, typeof( UnityScript.Lang.Array ) );
		return (UnityScript.Lang.Array)value;
	}
	
	public M_LimitActivities (  )
	{
	}
	
} // end of class M_LimitActivities
