/*
 * Holds arrays of bars, labels, content nodes, title triggers, content objects and button nodes,
 * plus one UITableMy. Awake only calls the base.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenActivityDaySeven : ViewBase
{
    public GameObject[] UnfinishBar;
    public UILabel[] TitleName;
    public UILabel[] ActivityDes;
    public Transform[] ContentNode;
    public MVCEventTrigger[] TitleBtn;
    public GameObject[] ContentObj;
    public UITableMy TableTool;
    public Transform[] BtnNode;

    public override void Awake()
    {
        base.Awake();
    }
}
