/*
 * Holds arrays of labels, content nodes and objects, title triggers, unfinish bars and button
 * nodes, plus a UITableMy. Awake only calls the base.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenActivityDayThree : ViewBase
{
    public UILabel[] ActivityDes;
    public Transform[] ContentNode;
    public GameObject[] ContentObj;
    public MVCEventTrigger[] TitleBtn;
    public GameObject[] UnfinishBar;
    public UILabel[] TitleName;
    public UITableMy TableTool;
    public Transform[] ButtonNode;

    public override void Awake()
    {
        base.Awake();
    }
}
