/*
 * A ViewBase view holding arrays for titles, descriptions, content nodes, buttons and item
 * templates, plus one UITableMy. Awake only calls the base.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenActivityDay21 : ViewBase
{
    public GameObject[] UnfinishBar;
    public GameObject[] ContentObj;
    public MVCEventTrigger[] TitleBtn;
    public UITableMy TableTool;

    public Transform[] ContentNode;
    public UILabel[] ActivityDes;
    public UILabel[] TitleName;
    public Transform[] BtnNode;
    public GameObject[] ActivityItem;//each item's children num is same,so just one.

    public override void Awake()
    {
        base.Awake();
    }
}
