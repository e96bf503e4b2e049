/*
 * Shows a level-up summary. SetInfo copies six fields into labels and wires the background button,
 * whose click posts DestroyLevelUpEffect on Msger.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_LevelUp : MonoBehaviour
{
	public V_LevelUp Viewer;
	
	public NotificationCenter Msger;

	public void  SetInfo ( haxe.lang.DynamicObject _info )
	{
		Viewer.LastLevel.text = AsString( Reflect.field( _info, "LastLevel" ) );
		Viewer.NowLevel.text = AsString( Reflect.field( _info, "NowLevel" ) );
		Viewer.Hp.text = AsString( Reflect.field( _info, "Hp" ) );
		Viewer.Attack.text = AsString( Reflect.field( _info, "Attack" ) );
		Viewer.Armor.text = AsString( Reflect.field( _info, "Armor" ) );
		Viewer.Speed.text = AsString( Reflect.field( _info, "Speed" ) );
		// The handler is attached here rather than in Start, so the background responds only after
		// SetInfo, and each further call adds another handler. The pass object carries the button,
		// which on_click ignores.
		Viewer.Bgbtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( Viewer.Bgbtn, "click" ) ) );
	}
	
	
	public virtual  void  on_click ( MVCPassObject e )
	{
		Msger.PostNotification( this, "DestroyLevelUpEffect" );
	}
	
	private static System.String AsString ( System.Object value )
	{
		if ( !( value is System.String ) )
			value = RuntimeServices.Coerce( value, typeof( System.String ) );
		return (System.String)value;
	}
	
	public M_LevelUp (  )
	{
	}
	
} // end of class M_LevelUp
