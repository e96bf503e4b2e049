/*
 * Holds one friend row's references: cancel, send and icon triggers, an icon sprite and button,
 * and name and location labels.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_FriendItem : MonoBehaviour
{
	public MVCEventTrigger CancelBtn;
	public MVCEventTrigger SendBtn;

	public MVCEventTrigger IconBtn;
	public UISprite Icon;
	public UIButton IconButton;

	public UILabel Name;
	public UILabel LocationName;
}
