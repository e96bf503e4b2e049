/*
 * A name label and a goto trigger for the open system window.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenSystem : ViewBase
{
	public UILabel Name;
	public MVCEventTrigger GotoBtn;
}
