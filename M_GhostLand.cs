/*
 * Runs a five-layer screen: it wires the view's buttons to click handlers, listens for
 * notifications that carry data for the screen, and rebuilds chapter, reward and rank rows from
 * that data. User actions leave through senMsg and sentEnterMsg as "main_on_event" notifications,
 * each tagged with an EventThingsName. Replies arrive at on_HxGhostlands_Init and
 * on_HxGhostlandsShowClose, which branch on the same kind of tag. init must run first, because it
 * allocates the three row lists that the create and destroy helpers append to and clear. Shared
 * fields such as NowLayer, CanDraw/HasDraw and the panel toggle flags decide what each click
 * sends.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityScript.Lang;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class M_GhostLand : MonoBehaviour
{
    /// <summary>
    /// Every handler reads or writes the screen through this view: its buttons, labels, panels,
    /// scroll roots and row prefabs.
    /// </summary>
    public V_GhostLand Viewer;

    /// <summary>
    /// This center is handed to every row controller built here, and it carries the
    /// on_cheapter_click subscription. The other notifications use
    /// NotificationCenter.DefaultCenter() instead.
    /// </summary>
    public NotificationCenter Msger;

    /// <summary>
    /// Holds the row controller most recently created or destroyed. cheapterList keeps all of them.
    /// </summary>
    private C_GhostCheapter c_cheapter;

    private C_GhostRewardItem c_reward;

    private C_GhostRankItem c_rank;

    /// <summary>
    /// These lists hold the row controllers built by the current refresh. The destroy helpers tear
    /// them down and empty the lists before a rebuild.
    /// </summary>
    private ArrayList cheapterList;

    private ArrayList rewardList;

    private ArrayList rankList;

    private int LayerNum;

    /// <summary>
    /// The current layer, counted from 1. Init and TurnPage replies replace it from the "chapter"
    /// field, and on_layer_click compares against it so clicking the current layer sends nothing.
    /// </summary>
    private int NowLayer = 1;

    private int ClickLayer;

    /// <summary>
    /// on_top_click reads this to choose between sending LayerRewardTips and LayerRewardTipsHide.
    /// </summary>
    private bool RewardTipsState;

    /// <summary>
    /// These flags flip on each toggle click. The close buttons in on_alert_click reset them, so
    /// the next click sends the show request again.
    /// </summary>
    private bool RewardListState;

    private bool RankListState;

    /// <summary>
    /// When true, a chapter click sends Enter at once and skips the confirmation panel.
    /// </summary>
    private bool GhostInprogress;

    /// <summary>
    /// Remembers which chapter was clicked, so the Comfirm button of the enter panel can send it
    /// later.
    /// </summary>
    private string CheapterName;

    private int LeftBuyCount;

    private int LeftEnterCount;

    private bool StarReward;

    /// <summary>
    /// Together with HasDraw, this decides whether the reward animation shows and whether the
    /// LayerReward button claims the reward instead of toggling tips.
    /// </summary>
    private bool CanDraw;

    private bool HasDraw;

    /// <summary>
    /// Sprite names used by LayerBtnSprite, the first for the selected layer button and the second
    /// for all others.
    /// </summary>
    private string LayerLight = "9_0001_btn_orange";

    private string LayerDark = "9_0001_btn_orange2";

    /// <summary>
    /// The lists are created before any subscription, so a reply that arrives early can already
    /// append rows. The observer strings match handler method names in this class. CreatePerfabDone
    /// is posted only after subscribing, and the button listeners are attached last.
    /// </summary>
    public virtual void init()
    {
        (this).listInit();
        (this).Msger.AddObserver(this, "on_cheapter_click");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPlayer_Info");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostlands_Init");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostlandsShowClose");
        NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
        (this).AddListener();
    }

    /// <summary>
    /// The lists are replaced outright, so calling this again drops any references held by earlier
    /// lists.
    /// </summary>
    public virtual void listInit()
    {
        this.cheapterList = new ArrayList();
        this.rewardList = new ArrayList();
        this.rankList = new ArrayList();
    }

    /// <summary>
    /// Each button gets an EventDelegate that calls a handler by method name and passes an
    /// MVCPassObject. Several buttons share one handler, which switches on that object's name. The
    /// same name, such as "Comfirm", can mean different things in different handlers.
    /// </summary>
    public virtual void AddListener()
    {
        (this.Viewer.LayerReward.onClick).Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "LayerReward")));
        (this.Viewer.PlayerRank.onClick).Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "PlayerRank")));
        (this.Viewer.ActivityIntro.onClick).Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "ActivityIntro")));
        (this.Viewer.IntroColse.onClick).Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "IntroColse")));
        (this.Viewer.RewardRank.onClick).Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "RewardRank")));
        (this.Viewer.AddCount.onClick).Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "AddTimes")));
        (this.Viewer.EnterComfirm.onClick).Add(new EventDelegate(this, "on_enter_click", new MVCPassObject(this, "Comfirm")));
        (this.Viewer.EnterCancle.onClick).Add(new EventDelegate(this, "on_enter_click", new MVCPassObject(this, "Cancle")));
        (this.Viewer.BuyCountComfirm.onClick).Add(new EventDelegate(this, "on_buy_click", new MVCPassObject(this, "Comfirm")));
        (this.Viewer.BuyCountCancle.onClick).Add(new EventDelegate(this, "on_buy_click", new MVCPassObject(this, "Cancle")));
        (this.Viewer.RewardStarClose.onClick).Add(new EventDelegate(this, "on_alert_click", new MVCPassObject(this, "RewardStarClose")));
        (this.Viewer.RankClose.onClick).Add(new EventDelegate(this, "on_alert_click", new MVCPassObject(this, "RankClose")));
        (this.Viewer.RewardTipsClose.onClick).Add(new EventDelegate(this, "on_alert_click", new MVCPassObject(this, "RewardTipsClose")));
        // The five layer buttons are tagged LayerReward0 to LayerReward4. on_layer_click maps tag
        // i to layer i+1, so this tagging is separate from the plain "LayerReward" top button.
        for (var i = 0; i < 5; i++)
        {
            (this.Viewer.LayerBtns[i].onClick).Add(new EventDelegate(this, "on_layer_click", new MVCPassObject(this, "LayerReward" + i)));
        }
    }

    /// <summary>
    /// Branches on EventThingsName: Init, Show, TurnPage, BuyCountTips, BuyCount and
    /// ReceiveLayerReward. Any other name does nothing. Data is read by field name from EventParam,
    /// so a missing field reaches the unbox calls as whatever Reflect.field returns.
    /// </summary>
    public virtual IEnumerator on_HxGhostlands_Init(Notification e)
    {
        object InitInfo = Reflect.@field(e.data, "EventParam");
        object singleInfo = null;
        int i;
        i = default(int);
        object RewardInfo = null;
        object thingsName = Reflect.@field(e.data, "EventThingsName");
        // Init fills the whole screen: the layer title and buttons, reward state, counters, labels
        // and one chapter row per passInfos entry.
        if (RuntimeServices.EqualityOperator(thingsName, "Init"))
        {
            this.NowLayer = RuntimeServices.UnboxInt32(Reflect.@field(InitInfo, "chapter"));
            (this).LayerRewardName(this.NowLayer);
            (this).LayerBtnSprite(this.NowLayer);
            // passInfos holds one record per chapter row. Its length sets how many rows are built.
            object PassInfo = Reflect.@field(InitInfo, "passInfos");
            RewardInfo = Reflect.@field(InitInfo, "rewardVo");
            this.CanDraw = RuntimeServices.UnboxBoolean(Reflect.@field(RewardInfo, "canDraw"));
            this.HasDraw = RuntimeServices.UnboxBoolean(Reflect.@field(RewardInfo, "hasDraw"));
            object b = PassInfo;
            // The value is used directly if it is already an Array, and otherwise goes through the
            // Boo runtime's coercion to Array.
            if (!(b is Array))
            {
                b = RuntimeServices.Coerce(b, typeof(Array));
            }
            int PassLength = HxArray.getLength((Array)b);
            // Concatenating with an empty string turns the field into display text. A null field
            // gives an empty string.
            string TotalStarLv = Reflect.field(InitInfo, "totalStarLv") + string.Empty;
            this.LeftBuyCount = RuntimeServices.UnboxInt32(Reflect.@field(InitInfo, "leftbuyCount"));
            string Rank = Reflect.field(InitInfo, "rank") + string.Empty;
            this.StarReward = RuntimeServices.UnboxBoolean(Reflect.@field(InitInfo, "starReward"));
            this.LeftEnterCount = RuntimeServices.UnboxInt32(Reflect.@field(InitInfo, "leftenterCount"));
            this.GhostInprogress = RuntimeServices.UnboxBoolean(Reflect.@field(InitInfo, "inprogress"));
            this.Viewer.TotalStar.text = "挑战总评星级：" + TotalStarLv;
            this.Viewer.RemainTimes.text = "剩余次数：" + this.LeftEnterCount;
            this.Viewer.TotalRank.text = "总排名：" + Rank;
            this.Viewer.TodayBuyCount.text = "今天还可以购买：" + this.LeftBuyCount;
            // The animation shows only for a reward that can be drawn but has not been. For
            // example, canDraw true and hasDraw false turn it on, while true and true turn it off.
            if (this.CanDraw && !this.HasDraw)
            {
                this.Viewer.RewardAni.SetActive(true);
            }
            else
            {
                this.Viewer.RewardAni.SetActive(false);
            }
            // The panel depth is dropped to 0 while rows are built and raised to 3 only after the
            // scroll view has been reset.
            UIPanel panelView = this.Viewer.CheapterScroll.transform.GetComponent<UIPanel>();
            panelView.depth = 0;
            i = 0;
            // Each record gets its position in the array stamped on as an "Index" field before it
            // goes to createCheapter. That position also sets the row's vertical offset.
            for (;;)
            {
                if (i >= PassLength)
                {
                    break;
                }
                object c = PassInfo;
                if (!(c is Array))
                {
                    c = RuntimeServices.Coerce(c, typeof(Array));
                }
                singleInfo = HxArray.getChildByIndex((Array)c, i);
                Reflect.setField(singleInfo, "Index", i);
                (this).createCheapter(singleInfo, i);
                i++;
            }
            UIScrollView scrollView = this.Viewer.CheapterScroll.transform.GetComponent<UIScrollView>();
            // The scroll view is reset only after two end-of-frame waits, so the rows created
            // above have been live for those frames first.
            yield return new WaitForEndOfFrame();
            yield return new WaitForEndOfFrame();
            scrollView.ResetPosition();
            panelView.depth = 3;
        }
        else
        {
            // Show exits without changing anything.
            if (RuntimeServices.EqualityOperator(thingsName, "Show"))
            {
                yield break;
            }
            // TurnPage first destroys the current layer's rows, so the rows of the new layer do
            // not stack on top of them. Unlike Init, it leaves the counters, labels and scroll
            // reset untouched.
            if (RuntimeServices.EqualityOperator(thingsName, "TurnPage"))
            {
                (this).destroyItem();
                this.NowLayer = RuntimeServices.UnboxInt32(Reflect.@field(InitInfo, "chapter"));
                RewardInfo = Reflect.@field(InitInfo, "rewardVo");
                this.CanDraw = RuntimeServices.UnboxBoolean(Reflect.@field(RewardInfo, "canDraw"));
                this.HasDraw = RuntimeServices.UnboxBoolean(Reflect.@field(RewardInfo, "hasDraw"));
                if (this.CanDraw && !this.HasDraw)
                {
                    this.Viewer.RewardAni.SetActive(true);
                }
                else
                {
                    this.Viewer.RewardAni.SetActive(false);
                }
                (this).LayerRewardName(this.NowLayer);
                (this).LayerBtnSprite(this.NowLayer);
                object TurnInfo = Reflect.@field(InitInfo, "passInfos");
                object d = TurnInfo;
                if (!(d is Array))
                {
                    d = RuntimeServices.Coerce(d, typeof(Array));
                }
                int TurnLength = HxArray.getLength((Array)d);
                i = 0;
                for (;;)
                {
                    if (i >= TurnLength)
                    {
                        break;
                    }
                    object n = TurnInfo;
                    if (!(n is Array))
                    {
                        n = RuntimeServices.Coerce(n, typeof(Array));
                    }
                    singleInfo = HxArray.getChildByIndex((Array)n, i);
                    Reflect.setField(singleInfo, "Index", i);
                    (this).createCheapter(singleInfo, i);
                    i++;
                }
            }
            else if (RuntimeServices.EqualityOperator(thingsName, "BuyCountTips"))
            {
                // For BuyCountTips, EventParam itself is the text for the cost label, coerced to a
                // string when it is not one already. The buy panel then opens for on_buy_click to
                // answer.
                object f = InitInfo;
                if (!(f is string))
                {
                    f = RuntimeServices.Coerce(f, typeof(string));
                }
                string BuyTips = (string)f;
                this.Viewer.BuyCountCost.text = BuyTips;
                this.Viewer.BuyCountPanel.gameObject.SetActive(true);
            }
            else if (RuntimeServices.EqualityOperator(thingsName, "BuyCount"))
            {
                // BuyCount refreshes only the two counters and their labels.
                this.LeftEnterCount = RuntimeServices.UnboxInt32(Reflect.@field(InitInfo, "leftenterCount"));
                this.LeftBuyCount = RuntimeServices.UnboxInt32(Reflect.@field(InitInfo, "leftbuyCount"));
                this.Viewer.RemainTimes.text = "剩余次数：" + this.LeftEnterCount;
                this.Viewer.TodayBuyCount.text = "今天还可以购买：" + this.LeftBuyCount;
            }
            else if (RuntimeServices.EqualityOperator(thingsName, "ReceiveLayerReward"))
            {
                // Only CanDraw is cleared here. With it false, the next LayerReward click goes to
                // the tips branch instead of claiming again.
                this.CanDraw = false;
                this.Viewer.RewardAni.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Ranking and RewardList each destroy the previous rows, open their panel and then build new
    /// rows from the EventParam array. LayerRewardTips puts EventParam into the tips text. Any
    /// other name is ignored.
    /// </summary>
    public virtual void on_HxGhostlandsShowClose(Notification e)
    {
        object MsgParam = Reflect.@field(e.data, "EventParam");
        object thingsName = Reflect.@field(e.data, "EventThingsName");
        if (RuntimeServices.EqualityOperator(thingsName, "Ranking"))
        {
            (this).destroyRankItem();
            this.Viewer.RankPanel.gameObject.SetActive(true);
            (this).createRank(MsgParam);
        }
        else if (RuntimeServices.EqualityOperator(thingsName, "RewardList"))
        {
            (this).destroyRewardItem();
            this.Viewer.RewardStarPanel.gameObject.SetActive(true);
            (this).createReward(MsgParam);
        }
        else if (RuntimeServices.EqualityOperator(thingsName, "LayerRewardTips"))
        {
            this.Viewer.RewardContent.text = (MsgParam) + string.Empty;
            this.Viewer.RewardTips.SetActive(true);
        }
    }

    /// <summary>
    /// Sends "Hide" first. It then destroys whichever controller each of the three single fields
    /// currently references, skipping the ones that are null.
    /// </summary>
    public virtual void Destroy()
    {
        (this).senMsg(null,"Hide");
        if (!RuntimeServices.EqualityOperator(this.c_cheapter, null))
        {
            (this.c_cheapter).Destroy();
        }
        if (!RuntimeServices.EqualityOperator(this.c_rank, null))
        {
            (this.c_rank).Destroy();
        }
        if (!RuntimeServices.EqualityOperator(this.c_reward, null))
        {
            (this.c_reward).Destroy();
        }
    }

    /// <summary>
    /// Rows are spaced 140 units apart, starting at y = 230. Index 0 goes to 230, index 1 to 90,
    /// and index 2 to -50.
    /// </summary>
    public virtual void createCheapter(object singleInfo, int index)
    {
        Transform Cheapter = null;
        Cheapter = UnityEngine.Object.Instantiate(this.Viewer.GhostCheapter, new Vector3(0, 0, 0), Quaternion.identity) as Transform;
        Cheapter.parent = this.Viewer.CheapterScroll;
        Cheapter.localScale = new Vector3(1, 1, 1);
        Cheapter.localPosition = new Vector3(0, 230 - 140 * index, 0);
        // A new controller is built for each row. The field is overwritten each time, while
        // cheapterList keeps every controller for destroyItem.
        this.c_cheapter = new C_GhostCheapter();
        (this.c_cheapter).Build(this.Msger, Cheapter.gameObject, this.transform);
        (this.c_cheapter).SetInfo(singleInfo);
        (this.cheapterList).Add(this.c_cheapter);
    }

    /// <summary>
    /// Reward rows start at y = 247 with a step of 120, giving 247, 127 and 7 for i = 0, 1 and 2.
    /// An empty array builds nothing.
    /// </summary>
    public virtual void createReward(object _rewardInfo)
    {
        object a = _rewardInfo;
        if (!(a is Array))
        {
            a = RuntimeServices.Coerce(a, typeof(Array));
        }
        int RewardItemLength = HxArray.getLength((Array)a);
        if (RewardItemLength > 0)
        {
            for (int i = 0; i < RewardItemLength; i++)
            {
                object b = _rewardInfo;
                if (!(b is Array))
                {
                    b = RuntimeServices.Coerce(b, typeof(Array));
                }
                object RewardItemInfo = HxArray.getChildByIndex((Array)b, i);
                Transform RewardItem = null;
                RewardItem = UnityEngine.Object.Instantiate(this.Viewer.RewardStarItem, new Vector3(0, 0, 0), Quaternion.identity) as Transform;
                RewardItem.parent = this.Viewer.RewardStarScroll;
                RewardItem.localScale = new Vector3(1, 1, 1);
                RewardItem.localPosition = new Vector3(0, 247 - 120 * i, 0);
                this.c_reward = new C_GhostRewardItem();
                (this.c_reward).Build(this.Msger, RewardItem.gameObject, this.transform);
                (this.c_reward).SetInfo(RewardItemInfo);
                (this.rewardList).Add(this.c_reward);
            }
        }
    }

    /// <summary>
    /// Rank rows start at y = 264 with a step of 50, giving 264, 214 and 164 for i = 0, 1 and 2. An
    /// empty array builds nothing.
    /// </summary>
    public virtual void createRank(object _rankInfo)
    {
        object a = _rankInfo;
        if (!(a is Array))
        {
            a = RuntimeServices.Coerce(a, typeof(Array));
        }
        int RankItemLength = HxArray.getLength((Array)a);
        if (RankItemLength > 0)
        {
            for (int i = 0; i < RankItemLength; i++)
            {
                object b = _rankInfo;
                if (!(b is Array))
                {
                    b = RuntimeServices.Coerce(b, typeof(Array));
                }
                object RankItemInfo = HxArray.getChildByIndex((Array)b, i);
                Transform RankItem = null;
                RankItem = UnityEngine.Object.Instantiate(this.Viewer.RankItem, new Vector3(0, 0, 0), Quaternion.identity) as Transform;
                RankItem.parent = this.Viewer.RankScroll;
                RankItem.localScale = new Vector3(1, 1, 1);
                RankItem.localPosition = new Vector3(0, 264 - 50 * i, 0);
                this.c_rank = new C_GhostRankItem();
                (this.c_rank).Build(this.Msger, RankItem.gameObject, this.transform);
                (this.c_rank).SetInfo(RankItemInfo);
                (this.rankList).Add(this.c_rank);
            }
        }
    }

    /// <summary>
    /// The checks are separate ifs on the button's tag, and each button has exactly one tag, so
    /// only one branch runs per click.
    /// </summary>
    public virtual void on_top_click(MVCPassObject _v)
    {
        if (_v.name == "LayerReward")
        {
            // While a reward can be drawn and is not yet drawn, the button claims it and skips the
            // tips toggle.
            if (this.CanDraw && !this.HasDraw)
            {
                (this).senMsg(null,"ReceiveLayerReward");
                return;
            }
            if (!this.RewardTipsState)
            {
                (this).senMsg(null,"LayerRewardTips");
            }
            else
            {
                (this).senMsg(null,"LayerRewardTipsHide");
            }
        }
        // The first click sends Ranking and the next sends GhostdomRankHide. RankClose also clears
        // the flag.
        if (_v.name == "PlayerRank")
        {
            if (!this.RankListState)
            {
                (this).senMsg(null,"Ranking");
                this.RankListState = true;
            }
            else
            {
                (this).senMsg(null,"GhostdomRankHide");
                this.RankListState = false;
            }
        }
        if (_v.name == "ActivityIntro")
        {
            this.Viewer.IntroPanel.gameObject.SetActive(true);
        }
        if (_v.name == "IntroColse")
        {
            this.Viewer.IntroPanel.gameObject.SetActive(false);
        }
        // Toggles the same way: RewardList, then RewardListHide. RewardStarClose also resets the
        // flag.
        if (_v.name == "RewardRank")
        {
            if (!this.RewardListState)
            {
                (this).senMsg(null,"RewardList");
                this.RewardListState = true;
            }
            else
            {
                (this).senMsg(null,"RewardListHide");
                this.RewardListState = false;
            }
        }
        // This only asks for the cost. The BuyCountTips reply shows it, and the purchase itself is
        // sent from on_buy_click.
        if (_v.name == "AddTimes")
        {
            (this).senMsg(null,"BuyCountTips");
        }
    }

    /// <summary>
    /// Tag LayerRewardN requests layer N+1, sent as a string parameter with TurnPage. For example,
    /// with NowLayer 3, clicking LayerReward0 sends "1". NowLayer itself changes only when the
    /// TurnPage reply arrives.
    /// </summary>
    private void on_layer_click(MVCPassObject _v)
    {
        if (_v.name == "LayerReward0")
        {
            if (this.NowLayer != 1)
            {
                this.ClickLayer = 1;
                (this).senMsg(1 + string.Empty,"TurnPage");
            }
        }
        if (_v.name == "LayerReward1")
        {
            if (this.NowLayer != 2)
            {
                this.ClickLayer = 2;
                (this).senMsg(2 + string.Empty,"TurnPage");
            }
        }
        if (_v.name == "LayerReward2")
        {
            if (this.NowLayer != 3)
            {
                this.ClickLayer = 3;
                (this).senMsg(3 + string.Empty,"TurnPage");
            }
        }
        if (_v.name == "LayerReward3")
        {
            if (this.NowLayer != 4)
            {
                this.ClickLayer = 4;
                (this).senMsg(4 + string.Empty,"TurnPage");
            }
        }
        if (_v.name == "LayerReward4")
        {
            if (this.NowLayer != 5)
            {
                this.ClickLayer = 5;
                (this).senMsg(5 + string.Empty,"TurnPage");
            }
        }
    }

    /// <summary>
    /// The notification data, turned into text, is taken as the chapter name.
    /// </summary>
    private void on_cheapter_click(Notification e)
    {
        this.CheapterName = (e.data) + string.Empty;
        if (this.GhostInprogress)
        {
            (this).sentEnterMsg(this.CheapterName);
        }
        else
        {
            this.Viewer.EnterPanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Comfirm closes the panel and sends Enter with the name stored by on_cheapter_click. Cancle
    /// only closes the panel.
    /// </summary>
    private void on_enter_click(MVCPassObject _v)
    {
        if (_v.name == "Comfirm")
        {
            this.Viewer.EnterPanel.gameObject.SetActive(false);
            (this).sentEnterMsg(this.CheapterName);
        }
        if (_v.name == "Cancle")
        {
            this.Viewer.EnterPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Comfirm sends BuyCount with a null parameter and closes the panel. The counters change only
    /// when the BuyCount reply reaches on_HxGhostlands_Init.
    /// </summary>
    private void on_buy_click(MVCPassObject _v)
    {
        if (_v.name == "Comfirm")
        {
            (this).senMsg(null,"BuyCount");
            this.Viewer.BuyCountPanel.gameObject.SetActive(false);
        }
        if (_v.name == "Cancle")
        {
            this.Viewer.BuyCountPanel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Closing the reward or rank panel resets its toggle flag, so the top button's next click
    /// requests the list again rather than a hide.
    /// </summary>
    private void on_alert_click(MVCPassObject _v)
    {
        if (_v.name == "RewardStarClose")
        {
            this.RewardListState = false;
            this.Viewer.RewardStarPanel.gameObject.SetActive(false);
        }
        if (_v.name == "RankClose")
        {
            this.RankListState = false;
            this.Viewer.RankPanel.gameObject.SetActive(false);
        }
        if (_v.name == "RewardTipsClose")
        {
            this.Viewer.RewardTips.SetActive(false);
        }
    }

    /// <summary>
    /// Power, Money and Gold are read by field name and shown as text. A missing field produces
    /// empty text.
    /// </summary>
    private void on_HxPlayer_Info(Notification e)
    {
        object HxPlayerInfo = Reflect.@field(e.data, "EventParam");
        string HxPlayerPower = Reflect.field(HxPlayerInfo, "Power") + string.Empty;
        string HxPlayerMoney = Reflect.field(HxPlayerInfo, "Money") + string.Empty;
        string HxPlayerGold = Reflect.field(HxPlayerInfo, "Gold") + string.Empty;
        this.Viewer.PlayerPower.text = "战斗力:" + HxPlayerPower;
        this.Viewer.PlayerCoins.text = HxPlayerMoney + string.Empty;
        this.Viewer.PlayerGolds.text = HxPlayerGold + string.Empty;
    }

    /// <summary>
    /// Builds a dynamic event object with fixed EventType, EventNode and EventFrom values, plus the
    /// given parameter and things name. It is posted on the default center as "main_on_event".
    /// _param may be null, as most callers pass.
    /// </summary>
    private void senMsg(string _param,string _things)
    {
        var obj = new haxe.lang.DynamicObject();
        Reflect.setField(obj, "EventType", "click");
        Reflect.setField(obj, "EventNode", "Ghostlands");
        Reflect.setField(obj, "EventFrom", "UIGhostlands");
        Reflect.setField(obj, "EventParam", _param);
        Reflect.setField(obj, "EventThingsName", _things);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
    }

    /// <summary>
    /// Has the same shape as senMsg, but the things name is fixed to "Enter" and the parameter is
    /// the chapter name.
    /// </summary>
    private void sentEnterMsg(string _param)
    {
        var obj = new haxe.lang.DynamicObject();
        Reflect.setField(obj, "EventType", "click");
        Reflect.setField(obj, "EventNode", "Ghostlands");
        Reflect.setField(obj, "EventFrom", "UIGhostlands");
        Reflect.setField(obj, "EventParam", _param);
        Reflect.setField(obj, "EventThingsName", "Enter");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", obj);
    }

    /// <summary>
    /// Destroys every chapter row, then clears the list. An empty list returns at once. c_cheapter
    /// is left pointing at the last row destroyed.
    /// </summary>
    private void destroyItem()
    {
        if (this.cheapterList.Count < 1)
        {
            return;
        }
        for (int i = 0; i < this.cheapterList.Count; i++)
        {
            this.c_cheapter = this.cheapterList[i] as C_GhostCheapter;
            (this.c_cheapter).Destroy();
        }
        this.cheapterList.Clear();
    }

    /// <summary>
    /// Destroys every reward row and clears the list. The reward-list handler calls this before
    /// each rebuild.
    /// </summary>
    private void destroyRewardItem()
    {
        if (this.rewardList.Count > 0)
        {
            for (int i = 0; i < this.rewardList.Count; i++)
            {
                this.c_reward = this.rewardList[i] as C_GhostRewardItem;
                (this.c_reward).Destroy();
            }
            this.rewardList.Clear();
        }
    }

    /// <summary>
    /// Destroys every rank row and clears the list. The ranking handler calls this before each
    /// rebuild.
    /// </summary>
    private void destroyRankItem()
    {
        if (this.rankList.Count > 0)
        {
            for (int i = 0; i < this.rankList.Count; i++)
            {
                this.c_rank = this.rankList[i] as C_GhostRankItem;
                (this.c_rank).Destroy();
            }
            this.rankList.Clear();
        }
    }

    /// <summary>
    /// Sets the reward title for layers 1 to 5. Any other value leaves the previous text in place.
    /// </summary>
    private void LayerRewardName(int _now)
    {
        if (_now == 1)
        {
            this.Viewer.LayerRewardText.text = "第一层奖励";
        }
        if (_now == 2)
        {
            this.Viewer.LayerRewardText.text = "第二层奖励";
        }
        if (_now == 3)
        {
            this.Viewer.LayerRewardText.text = "第三层奖励";
        }
        if (_now == 4)
        {
            this.Viewer.LayerRewardText.text = "第四层奖励";
        }
        if (_now == 5)
        {
            this.Viewer.LayerRewardText.text = "第五层奖励";
        }
    }

    /// <summary>
    /// Button i is lit when i+1 equals _now. For example, _now = 2 lights index 1 and darkens the
    /// rest, and a value outside 1 to 5 darkens all five.
    /// </summary>
    private void LayerBtnSprite(int _now)
    {
        for (int i = 0; i < 5; i++)
        {
            if (i + 1 == _now)
            {
                this.Viewer.LayerBtnsSp[i].spriteName = this.LayerLight;
            }
            else
            {
                this.Viewer.LayerBtnsSp[i].spriteName = this.LayerDark;
            }
        }
    }
}
