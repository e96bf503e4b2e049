/*
 * Keeps a close trigger, two more triggers, an item template, a scroll-view transform and an
 * empty-state object, with no logic.
 */
using UnityEngine;

[System.Serializable]
public class V_GemWashList : MonoBehaviour
{
    public MVCEventTrigger HideClickEvent;
    public MVCEventTrigger EmoGameClickEvent;
    public MVCEventTrigger HaiDiClickEvent;
    public Transform Item;
    public Transform ScrollView;
    public GameObject EmptyObj;

    public virtual void Main()
    {

    }
}
