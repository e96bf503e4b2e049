/*
 * Name, price and gold labels with confirm and cancel triggers, on a plain MonoBehaviour.
 */
using UnityEngine;

[System.Serializable]
public class V_Buy_WindowShow : MonoBehaviour
{
	public UILabel Name;
	public UILabel Price;
	public UILabel Gold;
	public MVCEventTrigger ConfirmBtn;
	public MVCEventTrigger CancelBtn;
}
