/*
 * Holds a close trigger, a table transform with its UITableMy component, and one more trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_OnlineReward : ViewBase
{
    public MVCEventTrigger CloseBtn;

    public Transform TableNode;

    public UITableMy TableNodeMy;

    public MVCEventTrigger GoToOpen;

    public override void Awake()
    {
        base.Awake();
    }
}
