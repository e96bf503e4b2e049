using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_ItemDes : MonoBehaviour
{
	public V_ItemDes Viewer;

	public NotificationCenter Msger;

	public virtual  void  Init ( System.Object _data )
	{
		Viewer.BgBtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "BgBtn" ) ) );
		Viewer.Des.text = _data + System.String.Empty;
		// The background is sized from the label's full height plus 30 and capped at 516.
		int height = Viewer.Des.height < 516 ? Viewer.Des.height + 30 : 516;
		Viewer.BgSprite.SetDimensions( Viewer.BgSprite.width, height );
	}
	
	
	public virtual  void  on_click ( MVCPassObject e )
	{
		Object.Destroy( Viewer.gameObject );
		Object.Destroy( gameObject );
	}
	
	public M_ItemDes (  )
	{
	}
	
} // end of class M_ItemDes
