/*
 * Exposes two labels, a sprite and a close trigger; no logic.
 */
using UnityEngine;

[System.Serializable]
public class V_explainInfo : MonoBehaviour
{
	public UILabel Name;
	public UISprite Map;
	public UILabel Career;
	public MVCEventTrigger CloseBtn;
}
