/*
 * Holds one fruit entry's references: active and inactive labels, an icon, level and name, a gray
 * transform with its own icon and name, a button transform and a selection sprite.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FruitItem : MonoBehaviour
{
	public UILabel Active;
	public UILabel Inactive;
	public Transform Gray;
	public UISprite FruitIcon;
	public UILabel FruitLevel;
	public UILabel FruitName;
	public MVCEventTrigger FruitClickEvent;
	public Transform Btn;
	public UISprite GrayIcon;
	public UILabel GrayName;

	public UISprite SelectedFruit;

	public virtual void Main()
    {

	}
}
