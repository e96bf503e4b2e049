/*
 * Holds a UITableMy and separate arrays of titles, nodes, triggers, bars, objects and
 * descriptions. Any matching of their lengths comes only from the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenActivityDayOne : ViewBase
{
    public UITableMy TableTool;
    
    public UILabel[] ItemTitle;
    public Transform[] ContentNode;
    public MVCEventTrigger[] TitleBtn;
    public GameObject[] UnfinishBar;
    public GameObject[] ContentObj;
    public UILabel[] TitleName;
    public UILabel[] ActivityDes;

    public override void Awake()
    {
        base.Awake();
    }
}
