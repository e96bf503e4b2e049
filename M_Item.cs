/*
 * Fills an item-detail popup with a level line and ten stat lines read from a dynamic record.
 * Clicking the background posts Close on Msger.
 */
using System;
using UnityEngine;
using haxe.lang;
using Object = UnityEngine.Object;
using String = System.String;
using Boo.Lang.Runtime;

#pragma warning disable 109


[System.Serializable]
public class M_Item : MonoBehaviour
{
	public V_Item Viewer;

	public NotificationCenter Msger;

	public void  Start (  )
	{
		Viewer.BgBtn.onClick.Add( new EventDelegate( this, "on_click", new MVCPassObject( this, "BgBtn" ) ) );
	}
	
	
	public virtual  void  on_click ( MVCPassObject e )
	{
		Msger.PostNotification( this, "Close" );
	}
	
	
	public virtual  void  setInfo ( System.Object info, int level, int ballState )
	{
		// ballState 1 marks the item as active; every other value shows it as inactive.
		System.String state = ballState == 1 ? "[00ff00](已激活)" : "[ff0000](未激活)";
		Viewer.label[0].text = "[00ffff]等级:" + level + state;
		System.String[] prefixes = { "生命+", "攻击+", "防御+", "速度+", "抗暴+", "命中+", "闪避+", "暴击+", "破击+", "抗破+" };
		System.String[] keys = { "health", "attack", "armor", "speed", "uncrit", "accuracy", "miss", "crit", "ignore", "unignore" };
		// prefixes and keys are paired by index, and label[0] holds the level line, so stat n
		// lands in label[n + 1]. For example, attack at index 1 goes to label[2]. label needs at
		// least eleven entries.
		for ( int index = 0; index < keys.Length; index++ )
			Viewer.label[index + 1].text = prefixes[index] + Reflect.field( info, keys[index] );
	}
	
	public M_Item (  )
	{
	}
	
} // end of class M_Item
