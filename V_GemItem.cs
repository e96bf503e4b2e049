/*
 * Holds the references for one gem entry: its icon, text labels, sell toggle and effect transform.
 * It contains no logic.
 */
using UnityEngine;
using System;

[System.Serializable]
public class V_GemItem : MonoBehaviour
{
    public MVCEventTrigger IconClickEvent;
    public MVCEventTrigger SelectGemClickEvent;
    public UISprite GemIconSprite;
    public UIButton GemIconBtn;
	public UILabel GemName;
	public UILabel GemEffect;
	public GameObject GemSellSectionObj;
	public UIToggle GemSellToggle;
	public Transform PerfectEffect;
	
	public virtual void Main(){
    }
}
