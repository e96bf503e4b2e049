/*
 * Drives a tattoo draw box screen. Button clicks go out as main_on_event notifications through
 * sendmsg, and replies come back through on_HxTattooTurnAccept, which dispatches on
 * EventThingsName. turnLock is set when a turn request is sent and is cleared by an IsVIP or
 * TattooGet reply. While it is set, every click handler that checks the lock posts TurnNow instead
 * of acting. On every TattooInit after the first, two box objects swap roles so one slides out as
 * the other slides in. Guide notifications of type 24 ask for button positions and simulate clicks
 * on them.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using haxe.lang;
using UnityEngine;

[Serializable]
public class M_TattooBox : MonoBehaviour
{
    public V_TattooBox Viewer;

    public NotificationCenter Msger;

    /// <summary>
    /// 0 means no count button is selected, otherwise it is the picked button index plus 1. It also
    /// indexes countsArr, so it must stay in 0..3.
    /// </summary>
    private int currentIndex = 0;

    private int[] countsArr;

    private ArrayList itemArr;

    /// <summary>
    /// Set when a turn is requested and cleared by IsVIP or TattooGet. While true, the click
    /// handlers only post TurnNow.
    /// </summary>
    private bool turnLock = false;

    private bool flag = false;

    /// <summary>
    /// False after LeftBtn and true after RightBtn. DestroyBox uses it to choose the slide
    /// direction.
    /// </summary>
    private bool _direct = false;

    /// <summary>
    /// Lets the first TattooInit skip the box swap animation.
    /// </summary>
    private bool firstInit = true;

    /// <summary>
    /// currentBox is the box shown now and nextBox the one to slide in. DestroyBox swaps them after
    /// each animation.
    /// </summary>
    private GameObject currentBox;

    private GameObject nextBox;

    /// <summary>
    /// Set by setType and handed to the turn effect in startTurn. It stays empty until a recognized
    /// type arrives.
    /// </summary>
    private string IconName = string.Empty;

    public virtual void Awake()
    {
        NotificationCenter.DefaultCenter().AddObserver(this, "getGuidePos");
        NotificationCenter.DefaultCenter().AddObserver(this, "GuideClick");
    }

    private void getGuidePos(Notification e)
    {
        // Only guide type 24 is handled. param must be a numeric string or int.Parse throws. Steps
        // 1 and 2 point at TurnTattoo, step 3 at TattooBagBtn, and other steps are ignored.
        if (RuntimeServices.UnboxInt32(Reflect.field(e.data, "type")) == 24)
        {
            int step = int.Parse((string)Reflect.field(e.data, "param"));
            if (step == 1)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", Viewer.TurnTattoo.transform.position);
            }
            else if (step == 2)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", Viewer.TurnTattoo.transform.position);
            }
            else if (step == 3)
            {
                NotificationCenter.DefaultCenter().PostNotification(this, "setGuidePos", Viewer.TattooBagBtn.transform.position);
            }
        }
    }

    /// <summary>
    /// Mirrors getGuidePos but calls the click handlers directly, so their turnLock check still
    /// applies.
    /// </summary>
    private void GuideClick(Notification e)
    {
        if (RuntimeServices.UnboxInt32(Reflect.field(e.data, "type")) == 24)
        {
            int step = int.Parse((string)Reflect.field(e.data, "param"));
            if (step == 1)
            {
                on_turn_click(new MVCPassObject(Viewer.TurnTattoo, "turn"));
            }
            else if (step == 2)
            {
                on_turn_click(new MVCPassObject(Viewer.TurnTattoo, "turn"));
            }
            else if (step == 3)
            {
                on_click(new MVCPassObject(Viewer.TattooBagBtn, "WearTattoo"));
            }
        }
    }

    public virtual void Start()
    {
        turnLock = false;
        currentIndex = 0;
        countsArr = new int[] { 1, 5, 10, 50 };
        itemArr = new ArrayList();
        // The reply observer is registered before CreatePerfabDone is posted, so a reply sent back
        // through the default center is not missed.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxTattooTurnAccept");
        NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
        addEventListener();
        // BoxIcon2 starts as the visible box, and BoxIcon is the one that slides in on the first
        // swap.
        currentBox = Viewer.BoxIcon2.gameObject;
        nextBox = Viewer.BoxIcon.gameObject;
    }

    private void addEventListener()
    {
        Viewer.TattooBagBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.TattooBagBtn, "WearTattoo")));
        Viewer.ExchangeBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.ExchangeBtn, "TattooShop")));
        Viewer.LeftBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.LeftBtn, "LeftBtn")));
        Viewer.RightBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.RightBtn, "RightBtn")));
        Viewer.TurnTattoo.onClick.Add(new EventDelegate(this, "on_turn_click", new MVCPassObject(Viewer.TurnTattoo, "turn")));
        // The second turn button sends the same source and name as the first, so both behave the
        // same.
        Viewer.TurnTattoo2.onClick.Add(new EventDelegate(this, "on_turn_click", new MVCPassObject(Viewer.TurnTattoo, "turn")));
        for (int i = 0; i < Viewer.NumBtn.Length; i++)
        {
            // The button index is carried as a string in the name, and on_num_click parses it
            // back.
            Viewer.NumBtn[i].onClick.Add(new EventDelegate(this, "on_num_click", new MVCPassObject(Viewer.NumBtn[i], i.ToString())));
        }
        Viewer.BgBtn.onClick.Add(new EventDelegate(this, "on_reward_click", new MVCPassObject(Viewer.BgBtn, "bg")));
        Viewer.MangRewardBtn.onClick.Add(new EventDelegate(this, "on_reward_click", new MVCPassObject(Viewer.MangRewardBtn, "confirm")));
    }

    public virtual void on_reward_click(MVCPassObject e)
    {
        // A background click is ignored while a count is selected. The confirm button always
        // closes the result panels.
        if (!(e.name == "bg" && currentIndex > 0))
        {
            Viewer.RewardResult.SetActive(false);
            Viewer.OneReward.SetActive(false);
            Viewer.DoubleReward.SetActive(false);
            Viewer.ManyReward.SetActive(false);
            
            sendmsg("task", "Guide", "UIGuide", "UICheck");
        }
    }

    private void sendmsg(object _param, string _node, string _eventFrom, string _eventName)
    {
        // Packs the event into a DynamicObject with fixed field names. _param may be null or an
        // int.
        DynamicObject dynamicObject = new DynamicObject();
        Reflect.setField(dynamicObject, "EventType", "click");
        Reflect.setField(dynamicObject, "EventNode", _node);
        Reflect.setField(dynamicObject, "EventThingsName", _eventName);
        Reflect.setField(dynamicObject, "EventParam", _param);
        Reflect.setField(dynamicObject, "EventFrom", _eventFrom);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
    }

    public virtual void on_turn_click(MVCPassObject e)
    {
        if (turnLock)
        {
            lockTips();
            return;
        }
        // The lock is set before sending, so repeated clicks cannot queue a second request. The
        // count sent is countsArr[currentIndex], for example 1 when nothing is selected and 10
        // when currentIndex is 2.
        turnLock = true;
        sendmsg(countsArr[currentIndex], "Tattoo", "UITattooTurn", "TurnTattoo");
    }

    private void lockTips()
    {
        sendmsg(null, "Tattoo", "UITattooTurn", "TurnNow");
    }

    public virtual void on_num_click(MVCPassObject e)
    {
        if (turnLock)
        {
            lockTips();
            return;
        }
        int picked = int.Parse(e.name);
        // Works as a single-select toggle. With nothing selected, clicking button 1 sets
        // currentIndex to 2 and turns its outline yellow. Clicking button 1 again resets it to 0
        // and white. Clicking button 0 while currentIndex is 2 whitens NumText[1], yellows
        // NumText[0] and sets currentIndex to 1.
        if (currentIndex == 0)
        {
            currentIndex = picked + 1;
            Viewer.NumText[picked].effectColor = Color.yellow;
        }
        else if (currentIndex == picked + 1)
        {
            currentIndex = 0;
            Viewer.NumText[picked].effectColor = Color.white;
        }
        else
        {
            Viewer.NumText[currentIndex - 1].effectColor = Color.white;
            Viewer.NumText[picked].effectColor = Color.yellow;
            currentIndex = picked + 1;
        }
    }

    public virtual void on_click(MVCPassObject e)
    {
        if (turnLock)
        {
            lockTips();
            return;
        }
        // The direction is recorded before the request is sent, so the next TattooInit animates
        // the matching way. Other names leave _direct unchanged.
        if ("LeftBtn" == e.name)
        {
            _direct = false;
        }
        else
        {
            if ("RightBtn" == e.name)
            {
                _direct = true;
            }
        }
        sendmsg(null, "Tattoo", "UITattooTurn", e.name);
    }

    public virtual void on_HxTattooTurnAccept(Notification e)
    {
        string thingsName = (string)Reflect.field(e.data, "EventThingsName");
        if (thingsName == "TattooInit")
        {
            initData((DynamicObject)Reflect.field(e.data, "EventParam"));
            return;
        }
        if (thingsName == "RefreshOwns")
        {
            Viewer.IntegralText.text = (string)Reflect.field(Reflect.field(e.data, "EventParam"), "Points");
            return;
        }
        // TattooStart only plays the effect, and turnLock stays set until TattooGet or IsVIP
        // arrives. Unknown names fall through and are ignored.
        if (thingsName == "TattooStart")
        {
            StartCoroutine_Auto(startTurn());
            return;
        }
        if (thingsName == "IsVIP")
        {
            turnLock = false;
            return;
        }
        if (thingsName == "TattooGet")
        {
            showReward((DynamicObject)Reflect.field(e.data, "EventParam"));
        }
    }

    private IEnumerator startTurn()
    {
        // BallAni is moved far off to the side while the effect plays and returns 0.1 seconds
        // after TattooEnd is posted.
        Viewer.BallAni.transform.localPosition = new Vector3(3000f, 0f, 0f);
        Transform effect = (Transform)Instantiate(Viewer.TattooBoxEffect);
        effect.parent = Viewer.transform;
        TattooBoxEffect effectScript = (TattooBoxEffect)effect.GetComponent("TattooBoxEffect");
        effectScript.setIcon(IconName);
        yield return new WaitForSeconds(1.3f);
        sendmsg(null, "Tattoo", "UITattooTurn", "TattooEnd");
        yield return new WaitForSeconds(0.1f);
        Viewer.BallAni.transform.localPosition = new Vector3(0f, 0f, 0f);
    }

    private void initData(DynamicObject _data)
    {
        string type = (string)Reflect.field(_data, "Type");
        Viewer.TattooTips.text = (string)Reflect.field(_data, "RouletteTips");
        Viewer.CostText.text = (string)Reflect.field(_data, "Take");
        Viewer.IntegralText.text = (string)Reflect.field(Reflect.field(_data, "Own"), "Points");
        Viewer.LeftBtn.gameObject.SetActive(RuntimeServices.UnboxBoolean(Reflect.field(_data, "LeftBtn")));
        Viewer.RightBtn.gameObject.SetActive(RuntimeServices.UnboxBoolean(Reflect.field(_data, "RightBtn")));
        // The list is rebuilt before setType so the icon and box name reflect the new data. Only
        // inits after the first play the box swap.
        initTattooList(Reflect.field(_data, "Tattoo"));
        setType(type);
        if (!firstInit)
        {
            StartCoroutine_Auto(DestroyBox(string.Empty));
        }
        firstInit = false;
    }

    private IEnumerator DestroyBox(string _type)
    {
        if (_direct)
        {
            currentBox.animation.Play("Box_Out_R");
            nextBox.animation.Play("Box_In_L");
        }
        else
        {
            currentBox.animation.Play("Box_Out_L");
            nextBox.animation.Play("Box_In_R");
        }
        // The references are swapped only after the wait, so the object that just slid in becomes
        // currentBox for the next call.
        yield return new WaitForSeconds(0.2f);
        GameObject temp = currentBox;
        currentBox = nextBox;
        nextBox = temp;
    }

    private void setType(string _type)
    {
        // Each recognized type sets the same IconName but a different name sprite and shine color.
        // An unrecognized type leaves the name and color unchanged and reuses the previous
        // IconName.
        if (_type == "PUTONG")
        {
            Viewer.BoxName.spriteName = "w_0004_putong";
            Viewer.ShineSprite.color = Color.green;
            IconName = "w_0002_box2";
        }
        else if (_type == "JINGZHI")
        {
            Viewer.BoxName.spriteName = "w_0008_haizei";
            Viewer.ShineSprite.color = Color.blue;
            IconName = "w_0002_box2";
        }
        else if (_type == "ZHUOYUE")
        {
            Viewer.BoxName.spriteName = "w_0009_gaoji";
            Viewer.ShineSprite.color = new Color(1f, 0f, 1f, 1f);
            IconName = "w_0002_box2";
        }
        else if (_type == "NITIAN")
        {
            Viewer.BoxName.spriteName = "w_0006_wangzhe";
            Viewer.ShineSprite.color = new Color(1f, 0.64705884f, 0f, 1f);
            IconName = "w_0002_box2";
        }
        else if (_type == "CHUANSHUO")
        {
            Viewer.BoxName.spriteName = "w_0007_chuanshuo";
            Viewer.ShineSprite.color = Color.red;
            IconName = "w_0002_box2";
        }
        else if (_type == "YAOTIAN")
        {
            Viewer.BoxName.spriteName = "w_0005_nitian";
            Viewer.ShineSprite.color = Color.yellow;
            IconName = "w_0002_box2";
        }
        // Both box sprites and their buttons' normal sprites are updated, so whichever box slides
        // in next already shows the current icon.
        Viewer.BoxIcon.spriteName = IconName;
        Viewer.BoxIcon2.spriteName = IconName;
        Viewer.BoxName.MakePixelPerfect();
        Viewer.BoxIconButton.normalSprite = Viewer.BoxIcon.spriteName;
        Viewer.BoxIcon2Button.normalSprite = Viewer.BoxIcon2.spriteName;
        Viewer.BoxIcon.MakePixelPerfect();
        Viewer.BoxIcon2.MakePixelPerfect();
    }

    private void initTattooList(object _list)
    {
        // Items from the previous init are destroyed first so the grid holds only the current
        // list.
        cleanItemList();
        int length = HxArray.getLength((Array)_list);
        DynamicObject dynamicObject = null;
        Transform item = null;
        V_TattooItem v_TattooItem = null;
        for (int i = 0; i < length; i++)
        {
            dynamicObject = (DynamicObject)HxArray.getChildByIndex((Array)_list, i);
            item = (Transform)Instantiate(Viewer.TattooItem);
            item.parent = Viewer.TattooList;
            Vector3 localPosition = item.localPosition;
            // Items form six columns spaced 96 apart starting at x -240, with rows 80 apart
            // starting at y -258. Item 7 lands in column 1, row 1, at x -144 and y -338.
            localPosition.x = -240 + i % 6 * 96;
            item.localPosition = localPosition;
            Vector3 localPosition2 = item.localPosition;
            localPosition2.y = -258 - i / 6 * 80;
            item.localPosition = localPosition2;
            // The scale is reset to one after reparenting under TattooList.
            item.localScale = Vector3.one;
            string icon = (string)Reflect.field(dynamicObject, "Map");
            v_TattooItem = item.GetComponent<V_TattooItem>();
            v_TattooItem.TattooIconSprite.spriteName = icon;
            v_TattooItem.TattooIconBtn.normalSprite = icon;
            // The loop index is sent back as the item's name, and on_item_click posts it as
            // TattooClick.
            v_TattooItem.IconClickEvent.onClick.Add(new EventDelegate(this, "on_item_click", new MVCPassObject(v_TattooItem.IconClickEvent, i.ToString())));
            itemArr.Add(item.gameObject);
        }
    }

    private void cleanItemList()
    {
        for (int i = 0; i < itemArr.Count; i++)
        {
            UnityEngine.Object.Destroy((UnityEngine.Object)itemArr[i]);
        }
        itemArr.Clear();
    }

    public virtual void on_item_click(MVCPassObject e)
    {
        if (turnLock)
        {
            lockTips();
            return;
        }
        int index = int.Parse(e.name);
        sendmsg(index, "Tattoo", "UITattooTurn", "TattooClick");
    }

    private void showReward(DynamicObject _data)
    {
        // Clears the lock so the next turn can be requested.
        turnLock = false;
        string type = (string)Reflect.field(_data, "Type");
        if (type == "One")
        {
            Viewer.RewardIcon.spriteName = (string)Reflect.field(_data, "TattooPoint");
            Viewer.RewardName.text = (string)Reflect.field(_data, "TattooName");
            Viewer.OneReward.transform.localPosition = Vector3.zero;
            Viewer.OneReward.SetActive(true);
        }
        else if (type == "Two")
        {
            Viewer.RewardIcon.spriteName = (string)Reflect.field(_data, "TattooPoint");
            Viewer.RewardName.text = (string)Reflect.field(_data, "TattooName");
            // For Two, the single reward is shifted to make room and DoubleReward is shown beside
            // it.
            Viewer.OneReward.transform.localPosition = new Vector3(-94f, -46f, 0f);
            Viewer.OneReward.SetActive(true);
            Viewer.DoubleReward.SetActive(true);
        }
        else if (type == "Many")
        {
            Viewer.ManyRewardTitle.text = (string)Reflect.field(_data, "Title");
            Viewer.ManyRewardContent.text = (string)Reflect.field(_data, "Desc");
            Viewer.ManyReward.SetActive(true);
        }
        // The result container is shown for any type. An unknown type shows it with no inner
        // panel, and on_reward_click hides all of them.
        Viewer.RewardResult.SetActive(true);
    }
}
