/*
 * Holds arrays of labels, content nodes and objects, title triggers and unfinish bars, plus one
 * UITableMy. Awake only calls the base.
 */
using UnityEngine;

[System.Serializable]
public class V_OpenActivityDaySpecial : ViewBase
{
    public UILabel[] ActivityDes;
    public Transform[] ContentNode;
    public GameObject[] ContentObj;
    public MVCEventTrigger[] TitleBtn;
    public GameObject[] UnfinishBar;
    public UILabel[] TitleName;
    public UITableMy TableTool;

    public override void Awake()
    {
        base.Awake();
    }
}
