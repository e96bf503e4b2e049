/*
 * Shows an item tip: setInfo reads the nested Tips object for the description, icon sprite and
 * amount. A background click posts CloseIcon on Msger.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_ItemIcon : MonoBehaviour
{
	public V_ItemIcon Viewer;

	public NotificationCenter Msger;
	
	public void  Start (  )
	{
		Viewer.BgBtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "BgBtn" ) ) );
	}
	
	
	public virtual  void  on_click ( MVCPassObject e )
	{
		Msger.PostNotification( this, "CloseIcon" );
	}
	
	
	public virtual  void  setInfo ( System.Object info )
	{
		System.Object tips = Reflect.field( info, "Tips" );
		// Every field below is read from Tips, not from info itself.
		Viewer.label.text = AsString( Reflect.field( tips, "Desc" ) );
		Viewer.icon.spriteName = AsString( Reflect.field( tips, "Map" ) );
		// A null Amount skips the write, so the label keeps whatever text it already had.
		if ( RuntimeServices.ToBool( Reflect.field( tips, "Amount" ) ) )
			Viewer.Amount.text = Reflect.field( tips, "Amount" ) + System.String.Empty;
	}
	
	private static System.String AsString ( System.Object value )
	{
		if ( !( value is System.String ) )
			value = RuntimeServices.Coerce( value, typeof( System.String ) );
		return (System.String)value;
	}
	
	public M_ItemIcon (  )
	{
	}
	
} // end of class M_ItemIcon
