/*
 * Five click triggers, the PerfectGem object, an icon sprite, and value, name and description
 * labels for the baoshi details panel.
 */
using UnityEngine;

[System.Serializable]
public class V_Backpack_baoshi_details : MonoBehaviour
{
	public MVCEventTrigger CloseBtnClickeEvent;
	public MVCEventTrigger EquiptGemBtnClickeEvent;
	public MVCEventTrigger XilianBtnClickeEvent;
	public MVCEventTrigger JihuoBtnClickeEvent;
	public MVCEventTrigger SoldBtnClickeEvent;
	public GameObject PerfectGem;
	public UISprite Item_icon;
	public UILabel Value;
	public UILabel Item_name;
	public UILabel Desc;
}
