/*
 * Derives from ViewBase and adds only a tip label, a toggle and two triggers.
 */
using UnityEngine;

[System.Serializable]
public class V_GoldTips : ViewBase{

    public UILabel Tips;
    public GameObject SelectObj;
    public UIToggle CheckValue;
    public MVCEventTrigger ConfirmBtn;
    public MVCEventTrigger CancelBtn;

}
