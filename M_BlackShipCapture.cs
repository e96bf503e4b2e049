/*
 * Drives the capture panel by turning server replies, which arrive as notifications, into labels,
 * buttons and scroll-list rows, and by turning button clicks into main_on_event requests. Init
 * must run first, since it wires the buttons and registers the handlers on the default
 * notification center. Replies named Init, ServantList, SaveList and HelpList each destroy the
 * rows and sub-views they replace, then build one view inside Viewer.ScrollList. TabState records
 * which view was last asked for or shown. The identity in the Init reply picks which buttons
 * appear, and in the SLAVE case it starts a once-a-second countdown kept in TagTime and
 * LeaveTimer.
 */
using UnityEngine;

[System.Serializable]
public class M_BlackShipCapture : MonoBehaviour
{
    public V_BlackShipCapture Viewer;
    public NotificationCenter Msger;
    /// <summary>
    /// Current view: 0 my capture, 1 help list, 2 servant list, 3 revolt, 4 save list. Most tab
    /// buttons in on_click compare against it so they skip re-requesting the view already shown.
    /// </summary>
    private int TabState;
    /// <summary>
    /// Rows built from a ServantList reply. Each one is destroyed before the list is cleared.
    /// </summary>
    private System.Collections.ArrayList CaptureListArr;
    /// <summary>
    /// Sub-view built from each Init reply. It is replaced on every Init and destroyed when another
    /// view is shown or the panel is destroyed.
    /// </summary>
    private C_BlackShipMyCapture c_BlackShipMyCapture;
    /// <summary>
    /// Last help row handled, used as the loop variable in the help-list build and in
    /// DestroyHelpItem.
    /// </summary>
    private C_BlackShipHelpItem c_help;
    private System.Collections.ArrayList SaveMembersArr;
    private System.Collections.ArrayList HelpMembersArr;
    /// <summary>
    /// HxDate.timestamp_utc at the moment the countdown started.
    /// </summary>
    private double TagTime;
    /// <summary>
    /// Countdown length taken from the reply's ResistTime.
    /// </summary>
    private double LeaveTimer;
    private double ResistTimer;
    /// <summary>
    /// Both come from the latest Init reply. buyRemain gates the purchase panel and buyCount sets
    /// the cost it shows.
    /// </summary>
    private int buyRemain;
    private int buyCount;

    public M_BlackShipCapture()
    {
        // The lists exist from construction, so the handlers can iterate and clear them before any
        // reply has filled them.
        CaptureListArr = new System.Collections.ArrayList();
        SaveMembersArr = new System.Collections.ArrayList();
        HelpMembersArr = new System.Collections.ArrayList();
    }

    public virtual void Init()
    {
        TabState = 0;
        // Every button routes to on_click, and the MVCPassObject name is the key on_click switches
        // on.
        Viewer.MyCaptureBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "MyCapture")));
        Viewer.ReleaseBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Release")));
        Viewer.ListBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "List")));
        Viewer.AskHelpBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "SaveList")));
        Viewer.FightBackBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Revolt")));
        Viewer.BuyTimes.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "BuyTimes")));
        Viewer.BuyComfirm.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "BuyComfirm")));
        Viewer.BuyCancle.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "BuyCancle")));
        // Handlers are registered on the default center, not on Msger, so replies must be posted
        // there to reach them.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_Init");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_refreshLog");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGripServant_ServantList");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxBlackShopSlaversListHide");
    }

    public virtual void Destroy()
    {
        // Only the my-capture sub-view is torn down here. The null check covers destruction before
        // any Init reply arrived.
        if (object.ReferenceEquals(null, c_BlackShipMyCapture))
        {
            return;
        }
        c_BlackShipMyCapture.Destroy();
    }

    public virtual void on_HxGripServant_Init(Notification e)
    {
        // A HuntTime reply only rewrites the cooldown label with the raw EventParam, an Init reply
        // rebuilds the whole panel from its EventParam record, and any other name is ignored.
        object thingsName = Reflect.field(e.data, "EventThingsName");
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "HuntTime"))
        {
            Viewer.CoolingTimeText.text = "冷却时间: " + Reflect.field(e.data, "EventParam");
            return;
        }
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "Init"))
        {
            return;
        }
        // Every row list is emptied and any running countdown stopped first, so a repeated Init
        // never stacks rows or timers.
        foreach (C_SaveListItem item in SaveMembersArr)
        {
            item.Destroy();
        }
        SaveMembersArr.Clear();
        DestroyHelpItem();
        foreach (C_BlackShipCaptureItem item in CaptureListArr)
        {
            item.Destroy();
        }
        CaptureListArr.Clear();
        CancelInvoke("timer_down");
        TabState = 0;
        object param = Reflect.field(e.data, "EventParam");
        object identity = Reflect.field(param, "Identity");
        object saves = Reflect.field(param, "Saves");
        object helps = Reflect.field(param, "helps");
        object saveRemains = Reflect.field(param, "SaveRemains");
        object hunts = Reflect.field(param, "Hunts");
        object huntRemains = Reflect.field(param, "HuntRemains");
        object helpRemains = Reflect.field(param, "helpRemains");
        // Stored for the BuyTimes branch of on_click, which checks them against the latest reply.
        buyRemain = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(param, "buyHuntRemain"));
        buyCount = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(Reflect.field(param, "buyHuntCount"));
        // Identity sets the label. Any value other than CIVY, KING or SLAVE leaves the label and
        // buttons as they were.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(identity, "CIVY"))
        {
            Viewer.CurIdState.text = "[cfa972]当前身份：[ffff00]自由身";
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(identity, "KING"))
        {
            Viewer.CurIdState.text = "[cfa972]当前身份：[ffff00]主人";
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(identity, "SLAVE"))
        {
            Viewer.CurIdState.text = "[cfa972]当前身份：[ffff00]佣人";
            // EventParam is read again here, giving the same record as param.
            object eventParam = Reflect.field(e.data, "EventParam");
            double resistTime = Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field(eventParam, "ResistTime"));
            LeaveTimer = resistTime;
            // Only a positive time starts the countdown; each Init stops the one before.
            if (LeaveTimer > 0)
            {
                TagTime = HxDate.timestamp_utc;
                InvokeRepeating("timer_down", 0f, 1f);
            }
        }
        // CIVY and KING share one layout: the capture, release and list buttons, with
        // HuntRemains/Hunts and SaveRemains/Saves shown as remaining over total, for example 3 and
        // 5 giving 3/5.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(identity, "CIVY") || Boo.Lang.Runtime.RuntimeServices.EqualityOperator(identity, "KING"))
        {
            Viewer.MyCaptureBtn.gameObject.SetActive(true);
            Viewer.ReleaseBtn.gameObject.SetActive(true);
            Viewer.ListBtn.gameObject.SetActive(true);
            Viewer.AskHelpBtn.gameObject.SetActive(false);
            Viewer.FightBackBtn.gameObject.SetActive(false);
            Viewer.CaptureNumText.text = "[ffcc00]今日可雇佣数: [ffffff]" + huntRemains + "[ffcc00]/" + hunts;
            Viewer.ReleaseNumText.text = "[ffcc00]今日可解救数: [ffffff]" + saveRemains + "[ffcc00]/" + saves;
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(identity, "SLAVE"))
        {
            // SLAVE swaps in the help and fight-back buttons and shows helpRemains/helps in place
            // of the save counts.
            Viewer.MyCaptureBtn.gameObject.SetActive(false);
            Viewer.ReleaseBtn.gameObject.SetActive(false);
            Viewer.ListBtn.gameObject.SetActive(false);
            Viewer.AskHelpBtn.gameObject.SetActive(true);
            Viewer.FightBackBtn.gameObject.SetActive(true);
            Viewer.CaptureNumText.text = "[ffcc00]今日可雇佣数: [ffffff]" + huntRemains + "[ffcc00]/" + hunts;
            Viewer.ReleaseNumText.text = "[ffcc00]今日可求救数: [ffffff]" + helpRemains + "[ffcc00]/" + helps;
        }
        // The previous sub-view is destroyed before a new one is built from param, so at most one
        // exists at a time.
        if (!object.ReferenceEquals(c_BlackShipMyCapture, null))
        {
            c_BlackShipMyCapture.Destroy();
        }
        c_BlackShipMyCapture = new C_BlackShipMyCapture();
        c_BlackShipMyCapture.Build(Msger, Viewer.transform, transform, (haxe.lang.DynamicObject)((param is haxe.lang.DynamicObject) ? param : Boo.Lang.Runtime.RuntimeServices.Coerce(param, typeof(haxe.lang.DynamicObject))));
    }

    /// <summary>
    /// Remaining seconds = start length + start stamp - now. For example, 3600 + 1000 - 1600 gives
    /// 3000, shown as 00:50:00. It stops at zero.
    /// </summary>
    private void timer_down()
    {
        ResistTimer = LeaveTimer + TagTime - HxDate.timestamp_utc;
        if (ResistTimer <= 0)
        {
            ResistTimer = 0;
            CancelInvoke("timer_down");
        }
        // The label is written on the final tick as well, so it ends at 00:00:00 rather than at
        // the last positive value.
        Viewer.CoolingTimeText.text = "冷却时间: " + HxDate.time_to_string_format(ResistTimer, "HH:mm:ss") + string.Empty;
    }

    public virtual void on_HxGripServant_ServantList(Notification e)
    {
        object data = e.data;
        object thingsName = Reflect.field(data, "EventThingsName");
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "ServantList"))
        {
            // Servant list: capture rows, the my-capture view and help rows are destroyed before
            // the new rows are built.
            TabState = 2;
            foreach (C_BlackShipCaptureItem item in CaptureListArr)
            {
                item.Destroy();
            }
            CaptureListArr.Clear();
            if (!object.ReferenceEquals(c_BlackShipMyCapture, null))
            {
                c_BlackShipMyCapture.Destroy();
            }
            DestroyHelpItem();
            object servants = Reflect.field(data, "EventParam");
            // The reply array is coerced on each use. An empty array builds no rows.
            int length = HxArray.getLength((Array)((servants is Array) ? servants : Boo.Lang.Runtime.RuntimeServices.Coerce(servants, typeof(Array))));
            for (int i = 0; i < length; i++)
            {
                object servant = HxArray.getChildByIndex((Array)((servants is Array) ? servants : Boo.Lang.Runtime.RuntimeServices.Coerce(servants, typeof(Array))), i);
                // Rows stack downward from the list origin, 145.6336 units apart: i = 0 sits at 0
                // and i = 2 at -291.2672.
                Vector3 position = new Vector3(0f, -145.6336f * (float)(i), 0f);
                C_BlackShipCaptureItem captureItem = new C_BlackShipCaptureItem();
                captureItem.Build(Msger, Viewer.ScrollList, transform, position, (haxe.lang.DynamicObject)((servant is haxe.lang.DynamicObject) ? servant : Boo.Lang.Runtime.RuntimeServices.Coerce(servant, typeof(haxe.lang.DynamicObject))));
                CaptureListArr.Add(captureItem);
            }
            ResetScroll();
        }
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "SaveList"))
        {
            // Save list uses the same spacing with C_SaveListItem rows, after destroying save
            // rows, the my-capture view and help rows.
            TabState = 4;
            foreach (C_SaveListItem item in SaveMembersArr)
            {
                item.Destroy();
            }
            SaveMembersArr.Clear();
            if (!object.ReferenceEquals(c_BlackShipMyCapture, null))
            {
                c_BlackShipMyCapture.Destroy();
            }
            DestroyHelpItem();
            object saveList = Reflect.field(data, "EventParam");
            int length = HxArray.getLength((Array)((saveList is Array) ? saveList : Boo.Lang.Runtime.RuntimeServices.Coerce(saveList, typeof(Array))));
            for (int j = 0; j < length; j++)
            {
                object saveEntry = HxArray.getChildByIndex((Array)((saveList is Array) ? saveList : Boo.Lang.Runtime.RuntimeServices.Coerce(saveList, typeof(Array))), j);
                Vector3 position = new Vector3(0f, -145.6336f * (float)(j), 0f);
                C_SaveListItem saveItem = new C_SaveListItem();
                saveItem.Build(Msger, Viewer.ScrollList, transform, position, (haxe.lang.DynamicObject)((saveEntry is haxe.lang.DynamicObject) ? saveEntry : Boo.Lang.Runtime.RuntimeServices.Coerce(saveEntry, typeof(haxe.lang.DynamicObject))));
                SaveMembersArr.Add(saveItem);
            }
            ResetScroll();
        }
        // Any name other than HelpList ends here, including the two kinds handled above.
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "HelpList"))
        {
            return;
        }
        // Help list clears save rows, capture rows, the my-capture view and help rows before
        // rebuilding.
        TabState = 1;
        foreach (C_SaveListItem item in SaveMembersArr)
        {
            item.Destroy();
        }
        SaveMembersArr.Clear();
        foreach (C_BlackShipCaptureItem item in CaptureListArr)
        {
            item.Destroy();
        }
        if (!object.ReferenceEquals(c_BlackShipMyCapture, null))
        {
            c_BlackShipMyCapture.Destroy();
        }
        CaptureListArr.Clear();
        DestroyHelpItem();
        object helpList = Reflect.field(data, "EventParam");
        Transform helpItem = null;
        int helpLength = HxArray.getLength((Array)((helpList is Array) ? helpList : Boo.Lang.Runtime.RuntimeServices.Coerce(helpList, typeof(Array))));
        for (int k = 0; k < helpLength; k++)
        {
            // Help rows are copies of the Viewer.HelpItem prefab, wrapped afterwards by
            // C_BlackShipHelpItem.
            helpItem = UnityEngine.Object.Instantiate(Viewer.HelpItem, new Vector3(0f, 0f, 0f), Quaternion.identity) as Transform;
            // Setting Transform.parent keeps the world scale, so localScale is reset to 1
            // afterwards. localPosition is set after parenting so it is relative to ScrollList.
            helpItem.parent = Viewer.ScrollList;
            helpItem.localScale = new Vector3(1f, 1f, 1f);
            // Help rows start higher and step by a whole 145: k = 0 sits at 175, k = 1 at 30 and k
            // = 2 at -115.
            helpItem.localPosition = new Vector3(0f, (float)(175 - 145 * (k)), 0f);
            c_help = new C_BlackShipHelpItem();
            // c_help is overwritten on each pass and ends up holding the last row built.
            c_help.Build(Msger, helpItem.gameObject, this.transform);
            c_help.SetInfo(HxArray.getChildByIndex((Array)((helpList is Array) ? helpList : Boo.Lang.Runtime.RuntimeServices.Coerce(helpList, typeof(Array))), k));
            HelpMembersArr.Add(c_help);
        }
        ResetScroll();
    }

    public virtual void on_click(MVCPassObject e)
    {
        haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
        string name = e.name;
        if (name == "MyCapture")
        {
            if (TabState != 0)
            {
                TabState = 0;
                Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
                Reflect.setField(dynamicObject, "EventNode", "GripServant");
                Reflect.setField(dynamicObject, "EventType", "click");
                Reflect.setField(dynamicObject, "EventParam", null);
                Reflect.setField(dynamicObject, "EventThingsName", "Init");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            }
            return;
        }
        // Release posts HelpList on every click. It is the HelpList reply that sets TabState to 1.
        if (name == "Release")
        {
            Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
            Reflect.setField(dynamicObject, "EventNode", "GripServant");
            Reflect.setField(dynamicObject, "EventType", "click");
            Reflect.setField(dynamicObject, "EventParam", null);
            Reflect.setField(dynamicObject, "EventThingsName", "HelpList");
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            return;
        }
        if (name == "List")
        {
            if (TabState != 2)
            {
                TabState = 2;
                Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
                Reflect.setField(dynamicObject, "EventNode", "GripServant");
                Reflect.setField(dynamicObject, "EventType", "click");
                // ServantList is the only tab request that sends a parameter, the value 1.
                Reflect.setField(dynamicObject, "EventParam", 1);
                Reflect.setField(dynamicObject, "EventThingsName", "ServantList");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            }
            return;
        }
        if (name == "Revolt")
        {
            // TabState stays 3 afterwards, so further Revolt clicks post nothing until another
            // click or reply changes it.
            if (TabState != 3)
            {
                TabState = 3;
                Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
                Reflect.setField(dynamicObject, "EventNode", "GripServant");
                Reflect.setField(dynamicObject, "EventType", "click");
                Reflect.setField(dynamicObject, "EventParam", null);
                Reflect.setField(dynamicObject, "EventThingsName", "Revolt");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            }
            return;
        }
        if (name == "SaveList")
        {
            if (TabState != 4)
            {
                TabState = 4;
                Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
                Reflect.setField(dynamicObject, "EventNode", "GripServant");
                Reflect.setField(dynamicObject, "EventType", "click");
                Reflect.setField(dynamicObject, "EventParam", null);
                Reflect.setField(dynamicObject, "EventThingsName", "SaveList");
                NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            }
            return;
        }
        if (name == "BuyTimes")
        {
            // The panel opens only at VIP level 3 or higher and with a nonzero buyRemain.
            // Otherwise a tip is posted on system_tip_show_text.
            if (HxRoleUser.instance().m_viplevel < 3)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "[ffff00]VIP3以上可开启购买俘虏次数!");
            }
            else if (buyRemain == 0)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "system_tip_show_text", "[ffff00]今日购买次数已用完!");
            }
            else
            {
                // Cost is 50 when buyCount is 0 and buyCount × 100 after that, so buyCount 2 shows
                // 200.
                if (buyCount == 0)
                {
                    Viewer.BuyCost.text = "[ffff00]50";
                }
                else
                {
                    Viewer.BuyCost.text = "[ffff00]" + (buyCount * 100);
                }
                Viewer.BuyPanel.gameObject.SetActive(true);
            }
            return;
        }
        if (name == "BuyComfirm")
        {
            // Confirming hides the panel and posts AddCount with no parameter. The shown cost is
            // not sent.
            Viewer.BuyPanel.gameObject.SetActive(false);
            Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
            Reflect.setField(dynamicObject, "EventNode", "GripServant");
            Reflect.setField(dynamicObject, "EventType", "click");
            Reflect.setField(dynamicObject, "EventParam", null);
            Reflect.setField(dynamicObject, "EventThingsName", "AddCount");
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            return;
        }
        // Unknown names return here. BuyCancle only hides the panel.
        if (name != "BuyCancle")
        {
            return;
        }
        Viewer.BuyPanel.gameObject.SetActive(false);
    }

    public virtual void TabStateSwitch(int state)
    {
    }

    /// <summary>
    /// Destroys each help row and empties HelpMembersArr.
    /// </summary>
    public virtual void DestroyHelpItem()
    {
        for (int i = 0; i < HelpMembersArr.Count; i++)
        {
            c_help = (HelpMembersArr[i] as C_BlackShipHelpItem);
            c_help.Destroy();
        }
        HelpMembersArr.Clear();
    }

    public virtual void ResetScroll()
    {
        // Called after each list rebuild so the UIScrollView on ScrollList moves back to the start
        // of the new content.
        UIScrollView component = Viewer.ScrollList.transform.GetComponent<UIScrollView>();
        component.ResetPosition();
    }

    public virtual void on_HxGripServant_refreshLog(Notification e)
    {
        object data = e.data;
        object thingsName = Reflect.field(data, "EventThingsName");
        // Only RefreshLog replies are handled.
        if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(thingsName, "RefreshLog"))
        {
            return;
        }
        object logs = Reflect.field(data, "EventParam");
        int length = HxArray.getLength((Array)((logs is Array) ? logs : Boo.Lang.Runtime.RuntimeServices.Coerce(logs, typeof(Array))));
        string text = string.Empty;
        // Entries are joined from last to first, with newlines between them and none at the end.
        // Entries a, b, c give c, b, a on three lines, and an empty array clears the label.
        for (int index = length - 1; index > -1; index--)
        {
            object logEntry = HxArray.getChildByIndex((Array)((logs is Array) ? logs : Boo.Lang.Runtime.RuntimeServices.Coerce(logs, typeof(Array))), index);
            object content = Reflect.field(logEntry, "content");
            text += content;
            if (index != 0)
            {
                text += "\n";
            }
        }
        Viewer.CaptureInfo.text = text;
    }
}
