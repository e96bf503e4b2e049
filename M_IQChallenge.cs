/*
 * Shows a timed quiz question with four answer labels and a countdown. SetInfo fills the text,
 * records the allowed time and the moment it was shown, and starts a one-second timer. The timer
 * redraws the remaining time and posts IQChallengeHideEvent on Msger once time runs out. Answer
 * buttons and the hide button share on_click, which posts the chosen answer as a main_on_event to
 * the default NotificationCenter.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]

public class M_IQChallenge : MonoBehaviour
{
	public V_IQChallenge Viewer;

	public NotificationCenter Msger;
	
	private System.Double CoolTime;
	
	private System.Double TagTime;
	
	private  System.Double CountdownTimer;

	public  void  AddEvent (  )
	{
		// Answer buttons are tagged AnswerClick0, AnswerClick1 and so on by array position, and
		// on_click matches the same scheme.
		Viewer.HideClickEvent.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "HideClick" ) ) );
		int count = Viewer.AnswerBtns.Length;
		for ( int index = 0; index < count; index++ )
			Viewer.AnswerBtns[index].onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "AnswerClick" + index ) ) );
	}
	
	
	public  void  Start (  )
	{
		AddEvent();
	}
	
	
	public  void  Destroy (  )
	{
	}
	
	
	public  void  SetInfo ( System.Object _param )
	{
		System.String question = AsString( Reflect.field( _param, "Question" ) );
		Viewer.Contents.text = "[ffff00]问题：[ffffff]" + question;
		System.Object answers = Reflect.field( _param, "Answers" );
		// Exactly four answers are read, so Answers needs at least four labels whatever the number
		// of buttons.
		for ( int index = 0; index < 4; index++ )
			Viewer.Answers[index].text = HxArray.getChildByIndex( AsArray( answers ), index ) + System.String.Empty;
		CoolTime = RuntimeServices.UnboxDouble( Reflect.field( _param, "Time" ) );
		TagTime = HxDate.timestamp_utc;
		// The timer fires at once and then every second. Each tick recomputes from TagTime instead
		// of decrementing a stored value.
		InvokeRepeating( "refleshCoolTime", 0f, 1f );
	}
	
	
	public  void  on_click ( MVCPassObject _v )
	{
		if ( "HideClick" == _v.name )
		{
			Msger.PostNotification( this, "IQChallengeHideEvent", null );
		}
		else
		{
			int count = Viewer.AnswerBtns.Length;
			for ( int index = 0; index < count; index++ )
			{
				// Answers are sent one-based, so button 0 sends 1.
				if ( ( "AnswerClick" + index ) == _v.name )
					sendMessage( index + 1, "Answer", "UIAnswer", "SelectSure" );
			}
		}
	}
	
	
	private  void  refleshCoolTime (  )
	{
		// Remaining time is the allowed time minus the time elapsed since SetInfo. With Time 60
		// and a timestamp 45 past TagTime, 15 remains. Zero or less posts the hide event.
		CountdownTimer = CoolTime + TagTime - HxDate.timestamp_utc;
		if ( !( CountdownTimer > 0 ) )
			Msger.PostNotification( this, "IQChallengeHideEvent", null );
		else
			Viewer.TimeText.text = "[ff0000]" + HxDate.time_to_string_format( CountdownTimer, "HH:mm:ss" );
	}
	
	
	private void  sendMessage ( System.Object _param, System.String _node, System.String _from, System.String _thingsName )
	{
		haxe.lang.DynamicObject eventData = new haxe.lang.DynamicObject();
		Reflect.setField( eventData, "EventType", "click" );
		Reflect.setField( eventData, "EventNode", _node );
		Reflect.setField( eventData, "EventFrom", _from );
		Reflect.setField( eventData, "EventThingsName", _thingsName );
		Reflect.setField( eventData, "EventParam", _param );
		NotificationCenter.DefaultCenter().PostNotification( this, "main_on_event", eventData );
	}
	
	private static System.String AsString ( System.Object value )
	{
		if ( !( value is System.String ) )
			value = RuntimeServices.Coerce( value, typeof( System.String ) );
		return (System.String)value;
	}
	
	private static UnityScript.Lang.Array AsArray ( System.Object value )
	{
		if ( !( value is UnityScript.Lang.Array ) )
			value = RuntimeServices.Coerce( value, typeof( UnityScript.Lang.Array ) );
		return (UnityScript.Lang.Array)value;
	}
	
	public M_IQChallenge (  )
	{
	}
	
} // end of class M_IQChallenge
