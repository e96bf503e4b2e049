/*
 * Exposes an item's icon sprite, a name label, an amount label and a background click trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_ItemIcon : MonoBehaviour
{
	public MVCEventTrigger BgBtn;
	public UILabel label;
	public UISprite icon;
	public UILabel Amount;

	public virtual void Main(){
	}
}
