/*
 * Close and refresh triggers and the ItemRoot transform of the store window.
 */
using UnityEngine;

[System.Serializable]
public class V_BlackShipStoreMain : ViewBase
{
	public MVCEventTrigger CloseBtn;
	public MVCEventTrigger RefreshBtn;
	public Transform ItemRoot;
}
