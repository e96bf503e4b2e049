/*
 * Only declares public widget fields: two labels and one event trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_SaveListItem : ViewBase
{
	public UILabel Name;
	public UILabel LevelNum;
	public MVCEventTrigger HelpBtn;
}
