/*
 * Plain component exposing two event triggers; it has no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class V_SellBagGoods : MonoBehaviour
{
	public MVCEventTrigger HideClickEvent;
	public MVCEventTrigger SellBtnClickEvent;
}
