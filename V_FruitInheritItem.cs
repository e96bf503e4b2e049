/*
 * Holds one selectable entry's references: level and name labels, icon and shine sprites, and a
 * click trigger.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FruitInheritItem : MonoBehaviour
{
	public UILabel Level;
	public UISprite Icon;
	public UISprite Shine;
	public MVCEventTrigger ClickEvent;
	public UILabel Name;

	public virtual void Main()
    {

	}
}
