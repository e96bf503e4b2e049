using System;
using UnityEngine;

/// <summary>
/// Widget holder for a tattoo in the box's list.
/// </summary>
[Serializable]
public class V_TattooItem : MonoBehaviour
{
	public UISprite TattooIconSprite;
	public UIButton TattooIconBtn;
	public MVCEventTrigger IconClickEvent;
}
