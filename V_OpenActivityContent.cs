/*
 * Derives from ViewBase rather than MonoBehaviour, holding tab triggers, RedPot objects and a
 * close trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenActivityContent : ViewBase
{
    public MVCEventTrigger[] TabBtn;
    public GameObject[] RedPot;
    public MVCEventTrigger CloseBtn;

    public override void Awake()
    {
        base.Awake();
    }
}
