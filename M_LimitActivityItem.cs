/*
 * Shows one limited-time activity row and sends its reward claim. SetInfo copies the record's text
 * fields and keeps configId for later. It shows the reward button only when the state is not
 * IN_PROGRESS, and shows the ActivityUncom widget otherwise. Clicking the reward button posts a
 * Receive main_on_event carrying that id.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_LimitActivityItem : MonoBehaviour
{
	public V_LimitActivityItem Viewer;

	public NotificationCenter Msger;

	private System.String id;
	
	private  int status;

	public  void  AddEvent (  )
	{
		Viewer.GetRewardEvent.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "GetReward" ) ) );
	}
	
	
	public  void  Start (  )
	{
		AddEvent();
	}
	
	
	public virtual  void  on_click ( MVCPassObject _v )
	{
		// The id sent is the configId stored by the latest SetInfo.
		if ( _v.name == "GetReward" )
			sendMessage( id, "LimitActivity", "UILimitActivity", "Receive" );
	}
	
	
	public virtual  void  SetInfo ( System.Object _param )
	{
		// Missing fields become empty text through the concatenation with an empty string.
		Viewer.ActivityTitle.text = Reflect.field( _param, "name" ) + System.String.Empty;
		Viewer.ActivityProgress.text = Reflect.field( _param, "intro" ) + System.String.Empty;
		Viewer.ActivityReward.text = Reflect.field( _param, "rewardInfo" ) + System.String.Empty;
		id = AsString( Reflect.field( _param, "configId" ) );
		Viewer.ActivityTime.text = "活动时间：" + Reflect.field( _param, "time" );
		Viewer.ActivityIcon.spriteName = AsString( Reflect.field( _param, "point" ) );
		// The two widgets take opposite values, so exactly one of them is visible after SetInfo.
		bool inProgress = RuntimeServices.EqualityOperator( Reflect.field( _param, "state" ), "IN_PROGRESS" );
		Viewer.GetRewardEvent.gameObject.active = !inProgress;
		Viewer.ActivityUncom.gameObject.active = inProgress;
	}
	
	private void  sendMessage ( System.Object _param, System.String _node, System.String _from, System.String _thingsName )
	{
		haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
		Reflect.setField( eventData, "EventType", "click" );
		Reflect.setField( eventData, "EventNode", _node );
		Reflect.setField( eventData, "EventFrom", _from );
		Reflect.setField( eventData, "EventThingsName", _thingsName );
		Reflect.setField( eventData, "EventParam", _param );
		// This uses AsynPostNotification, where the other views here use PostNotification.
		NotificationCenter.DefaultCenter().AsynPostNotification( this, "main_on_event", eventData );
	}
	
	private static System.String AsString ( System.Object value )
	{
		if ( !( value is System.String ) )
			value = RuntimeServices.Coerce( value, typeof( System.String ) );
		return (System.String)value;
	}
	
	public M_LimitActivityItem (  )
	{
	}
	
} // end of class M_LimitActivityItem
