/*
 * Runs a divination screen: it listens for player-info and divination notifications, fills the
 * labels and five card sprites from their data, and sends the player's clicks back out as
 * "main_on_event" notifications. DivineType picks the mode: in mode 1 the main button sends
 * "StartPoint", and in mode 2 the player marks cards and the button sends "ChangeHero" with the
 * comma-joined IconState flags. IconState, drawnSprite and IsChange are shared by on_change_click,
 * judgeState, getChangeParam, DivineInit and createSingleEffect. init must run after Viewer is
 * assigned, and initPos must run before any effect is spawned, since the effects are placed at
 * iconPos.
 */
using UnityEngine;

using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class M_Divine : MVC_Script
{
    /// <summary>
    /// Assigned from outside before init runs; every handler below dereferences it without a null
    /// check.
    /// </summary>
    public V_Divine Viewer = null;
    public NotificationCenter Msger = null;
    
    /// <summary>
    /// Until an "Init" notification sets it, the field stays 0. At 0, StartDivine and ReceiveReward
    /// do nothing, and card clicks still toggle because on_change_click only returns early for 1.
    /// </summary>
    private int DivineType; //占卜类型 1为普通占卜 2为改命占卜 默认为普通
    private bool IsFirst; //是否为第一次进入
    private int TodayRemain; //今日剩余
    private int RewardGeste; //奖励卡牌魂力
    private string RewardName; //奖励类型
    private int RewardCoin; //奖励魂币
    private int RewardIndex; //奖励ICON坐标
    private int ChangeCost; //改命消耗
    /// <summary>
    /// Index 0 is the sprite shown on unmarked and reset slots, used by resetPic and
    /// on_change_click; DivineInit picks card faces from indexes 1 to 7.
    /// </summary>
    private string[] IconName;
    /// <summary>
    /// One entry per card slot, written only by DivineInit; on_change_click restores a slot's
    /// sprite from it when the slot is unmarked.
    /// </summary>
    private string[] drawnSprite;
    /// <summary>
    /// One 0/1 flag per slot; getChangeParam joins these flags into the "ChangeHero" parameter, and
    /// createSingleEffect reads them to place effects.
    /// </summary>
    private int[] IconState;
    private bool IsChange; //判断是否有想改命的卡牌，决定改命按钮状态
    private string IsChangeSprite; //改命按钮状态
    private string changeParam; //改命后的参数
    private Color TextGray;
    private Color TextYellow;
    private Color ButtonWhite;
    private Color ButtonGray;
    
    /// <summary>
    /// Slot positions captured once by initPos, so spawned effects line up with the cards.
    /// </summary>
    private Vector3[] iconPos;
    
    /// <summary>
    /// The per-slot arrays are sized five to match the five card sprites and buttons, while
    /// IconName holds eight sprite names.
    /// </summary>
    public M_Divine()
    {
        IconName = (new string[]{"zhanbu_qiu1", "zhanbu_qiu2", "zhanbu_qiu3", "zhanbu_qiu4", "zhanbu_qiu5", "zhanbu_qiu6", "zhanbu_qiu7", "zhanbu_qiu8"});
        drawnSprite = (new string[]{String.Empty, String.Empty, String.Empty, String.Empty, String.Empty});
        IconState = new int[5];
        TextGray = new Color(0.5f, 0.5f, 0.5f, 1f);
        TextYellow = new Color(1f, 1f, 0, 1f);
        ButtonWhite = new Color(1f, 1f, 1f, 1f);
        ButtonGray = new Color(0, 0, 1f, 1f);
        iconPos = new Vector3[5];
    }
    
    // Use this for initialization
    override public void  init()
    {
        // Must come first, because createEffect and createSingleEffect read iconPos.
        initPos();
        // The observer names are the same as the handler methods on_HxPlayer_Info and
        // on_HxPointHero below.
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPlayer_Info");
        NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPointHero");
        // Posted only after both observers are in place, so handlers already exist for anything
        // sent in reply.
        NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
        
        addBtnListener();
        changeListenre();
    }
    
    private void  addBtnListener()
    {
        // Each button passes its own tag string as the pass object's name, and on_click dispatches
        // on that tag.
        Viewer.DivineIntro.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.DivineIntro, "Introduction")));
        Viewer.DivineIntroClose.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.DivineIntro, "IntroductionClose")));
        Viewer.DivineBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.DivineIntro, "StartDivine")));
        Viewer.DivineReward.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(Viewer.DivineIntro, "ReceiveReward")));
    }
    
    private void  changeListenre()
    {
        // Tags run from "changeItem0" to "changeItem4", the names on_change_click matches, so the
        // tag index equals the slot index.
        for (var i = 0; i < 5; i++)
            Viewer.DivinePic[i].onClick.Add(new EventDelegate(this, "on_change_click", new MVCPassObject(Viewer.DivineIntro, "changeItem" + i)));
    }
    
    /// <summary>
    /// The checks are separate ifs, and each tag matches at most one of them. StartDivine sends
    /// "StartPoint" with a null parameter in mode 1; in mode 2 it builds the change parameter,
    /// which is sent only if a card is marked. ReceiveReward only acts in mode 2.
    /// </summary>
    private void  on_click(MVCPassObject e)
    {
        if (RuntimeServices.EqualityOperator(e.name, "Introduction"))
            Viewer.DivineIntroPanel.gameObject.SetActive(true);
        if (RuntimeServices.EqualityOperator(e.name, "IntroductionClose"))
            Viewer.DivineIntroPanel.gameObject.SetActive(false);
        if ((RuntimeServices.EqualityOperator(e.name, "StartDivine") && DivineType == 1))
            senCommitMsg("StartPoint", null);
        if ((RuntimeServices.EqualityOperator(e.name, "StartDivine") && DivineType == 2))
            getChangeParam();
        if ((RuntimeServices.EqualityOperator(e.name, "ReceiveReward") && DivineType == 2))
            senCommitMsg("ReceiveReward", null);
    }
    
    /// <summary>
    /// Card clicks are ignored in plain mode. Otherwise a click flips one slot, e.g. changeItem2
    /// twice: IconState[2] goes 0 to 1 (showing IconName[0]), then 1 to 0 (showing drawnSprite[2]).
    /// </summary>
    private void  on_change_click(MVCPassObject e)
    {
        if (DivineType == 1)
            return ;
        if (RuntimeServices.EqualityOperator(e.name, "changeItem0"))
        {
            // IconState is a per-card toggle: 1 marks the card for redraw and shows IconName[0]
            // over it, 0 restores the drawn card's sprite saved in drawnSprite.
            if (IconState[0] == 0)
            {
                IconState[0] = 1;
                Viewer.DivinePicSprite[0].spriteName = IconName[0];
            }
            else
            {
                IconState[0] = 0;
                Viewer.DivinePicSprite[0].spriteName = drawnSprite[0];
            }
        }
        if (RuntimeServices.EqualityOperator(e.name, "changeItem1"))
        {
            if (IconState[1] == 0)
            {
                IconState[1] = 1;
                Viewer.DivinePicSprite[1].spriteName = IconName[0];
            }
            else
            {
                IconState[1] = 0;
                Viewer.DivinePicSprite[1].spriteName = drawnSprite[1];
            }
        }
        if (RuntimeServices.EqualityOperator(e.name, "changeItem2"))
        {
            if (IconState[2] == 0)
            {
                IconState[2] = 1;
                Viewer.DivinePicSprite[2].spriteName = IconName[0];
            }
            else
            {
                IconState[2] = 0;
                Viewer.DivinePicSprite[2].spriteName = drawnSprite[2];
            }
        }
        if (RuntimeServices.EqualityOperator(e.name, "changeItem3"))
        {
            if (IconState[3] == 0)
            {
                IconState[3] = 1;
                Viewer.DivinePicSprite[3].spriteName = IconName[0];
            }
            else
            {
                IconState[3] = 0;
                Viewer.DivinePicSprite[3].spriteName = drawnSprite[3];
            }
        }
        if (RuntimeServices.EqualityOperator(e.name, "changeItem4"))
        {
            if (IconState[4] == 0)
            {
                IconState[4] = 1;
                Viewer.DivinePicSprite[4].spriteName = IconName[0];
            }
            else
            {
                IconState[4] = 0;
                Viewer.DivinePicSprite[4].spriteName = drawnSprite[4];
            }
        }
        // Runs after every toggle so IsChange and the button's look follow the current marks.
        judgeState();
    }
    
    /// <summary>
    /// The values are read by field name from the payload's EventParam and turned into text by
    /// appending an empty string; the power value gets a fixed "总战力" prefix.
    /// </summary>
    private void  on_HxPlayer_Info(Notification e)
    {
        var eventParam = Reflect.field(e.data, "EventParam");
        
        Viewer.UserPower.text = "总战力" + Reflect.field(eventParam, "Power") + String.Empty;
        Viewer.UserGold.text = Reflect.field(eventParam, "Gold") + String.Empty;
        Viewer.UserCoin.text = Reflect.field(eventParam, "Money") + String.Empty;
    }
    
    /// <summary>
    /// The handler acts only when EventThingsName is "Init" or "RewardInit" and ignores every other
    /// name.
    /// </summary>
    private void  on_HxPointHero(Notification e)
    {
        var eventParam = Reflect.field(e.data, "EventParam");
        var eventThingsName = Reflect.field(e.data, "EventThingsName") + String.Empty;
        
        if (RuntimeServices.EqualityOperator(eventThingsName, "Init"))
        {
            // UnboxInt32 expects "Type" and "Residue" to hold integer values.
            DivineType = RuntimeServices.UnboxInt32(Reflect.field(eventParam, "Type"));
            TodayRemain = RuntimeServices.UnboxInt32(Reflect.field(eventParam, "Residue"));
            Viewer.TodayRemain.text = TodayRemain + String.Empty;
            // The button is shown in blue with a gray gradient here; judgeState switches it to
            // white and yellow once a card is marked.
            if (DivineType == 2) //如果是改命占卜
            {
                DivineInit(eventParam);
                Viewer.DivineBtnSprite.color = Color.blue;
                Viewer.DivineBtnText.text = "改命";
                Viewer.DivineBtnText.gradientBottom = TextGray;
                Viewer.DivineRewardSprite.color = ButtonWhite;
            }
            else
            {
                // IsFirst is true only for the first Init after init(), so that first plain-mode
                // Init spawns no effects, and each later one spawns one effect per slot.
                if (!IsFirst) //如果不是第一次进入则改命占卜的特效清空
                    createEffect();
                resetPic();
                Viewer.DivineCost.text = "0";
                Viewer.DivineBtnSprite.color = Color.white;
                Viewer.DivineBtnText.text = "占卜";
                Viewer.DivineBtnText.gradientBottom = TextYellow;
                
                // Parks the reward highlight at x 8000 instead of over a reward item; DivineInit
                // moves it back onto the chosen item.
                Viewer.DivineAperture.localPosition = new Vector3(8000, 0, 0);
                Viewer.RewardType.text = String.Empty;
                Viewer.RewardCoin.text = String.Empty;
                Viewer.RewardSoul.text = String.Empty;
                Viewer.DivineRewardSprite.color = ButtonGray;
            }
            // Cleared after every Init of either mode.
            IsFirst = false;
        }
        else
        {
            if (RuntimeServices.EqualityOperator(eventThingsName, "RewardInit"))
            {
                // The payload is treated as an array, and element i fills RewardTypeLabel[i], so
                // it must not hold more entries than there are labels.
                for (var i = 0; i < HxArray.getLength((Array) RuntimeServices.Coerce(eventParam, typeof(Array))); i++)
                {
                    var rewardItemChild = HxArray.getChildByIndex((Array) RuntimeServices.Coerce(eventParam, typeof(Array)), i);
                    var rewardItemName = (string) RuntimeServices.Coerce(Reflect.field(rewardItemChild, "RewardName"), typeof(string));
                    Viewer.RewardTypeLabel[i].text = rewardItemName;
                }
            }
        }
    }
    
    /// <summary>
    /// Effects are chosen from the previous marks before resetState clears them at the end. For
    /// example, with slots 1 and 3 marked, createSingleEffect spawns two effects; with none marked,
    /// createEffect spawns five.
    /// </summary>
    public virtual void  DivineInit(object _DevineInfo)
    {
        if (IsChange) 
            createSingleEffect();
        else
            createEffect();
        
        RewardGeste = RuntimeServices.UnboxInt32(Reflect.field(_DevineInfo, "RewardGeste"));
        RewardName = (string) RuntimeServices.Coerce(Reflect.field(_DevineInfo, "RewardName"), typeof(string));
        RewardCoin = RuntimeServices.UnboxInt32(Reflect.field(_DevineInfo, "RewardCopper"));
        // Must be a valid index into Viewer.RewardItem, since it picks the item the highlight
        // moves onto.
        RewardIndex = RuntimeServices.UnboxInt32(Reflect.field(_DevineInfo, "RewardIndex"));
        
        // localPosition returns a Vector3 struct copy, so each axis is changed on the copy and
        // assigned back. x and y are taken from the reward item, and z keeps the aperture's own
        // value.
        var aperturePos = Viewer.DivineAperture.localPosition;
        aperturePos.x = Viewer.RewardItem[RewardIndex].localPosition.x;
        Viewer.DivineAperture.localPosition = aperturePos;
        aperturePos = Viewer.DivineAperture.localPosition;
        aperturePos.y = Viewer.RewardItem[RewardIndex].localPosition.y;
        Viewer.DivineAperture.localPosition = aperturePos;
        
        // The labels show the raw payload fields, and CostGold is only displayed, never stored.
        Viewer.RewardType.text = Reflect.field(_DevineInfo, "RewardName") + String.Empty;
        Viewer.RewardCoin.text = Reflect.field(_DevineInfo, "RewardCopper") + String.Empty;
        Viewer.RewardSoul.text = Reflect.field(_DevineInfo, "RewardGeste") + String.Empty;
        Viewer.DivineCost.text = Reflect.field(_DevineInfo, "CostGold") + String.Empty;
        
        // HeroArr is matched by position to the five card slots, so it must hold at most five
        // entries. An id not in the list below leaves that slot's sprite and drawnSprite unchanged
        // from before.
        var heroArr = Reflect.field(_DevineInfo, "HeroArr");
        
        var count = HxArray.getLength((Array) RuntimeServices.Coerce(heroArr, typeof(Array)));
        for (var i = 0; i < count; i++)
        {
            var item = HxArray.getChildByIndex((Array) RuntimeServices.Coerce(heroArr, typeof(Array)), i);
            // Each item is turned into a string and compared exactly with the known ids, so an id
            // that differs in any character matches no branch.
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:baihu"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[7];
                // drawnSprite keeps the drawn sprite so a card can be unmarked back to it.
                drawnSprite[i] = IconName[7];
            }
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:diaochan"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[1];
                drawnSprite[i] = IconName[1];
            }
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:qinglong"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[6];
                drawnSprite[i] = IconName[6];
            }
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:wangzhaojun"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[3];
                drawnSprite[i] = IconName[3];
            }
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:xuanwu"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[5];
                drawnSprite[i] = IconName[5];
            }
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:yandi"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[2];
                drawnSprite[i] = IconName[2];
            }
            if (RuntimeServices.EqualityOperator(item + String.Empty, "card:zhuque"))
            {
                Viewer.DivinePicSprite[i].spriteName = IconName[4];
                drawnSprite[i] = IconName[4];
            }
        }
        // Every slot starts unmarked for the new cards, but the button colors are not updated
        // here.
        resetState();
    }
    
    private void  initPos()
    {
        for (var i = 0; i < 5; i++)
        {
            // Read from the sprites' local positions at init, before any effect is parented under
            // the panel.
            iconPos[i] = Viewer.DivinePicSprite[i].transform.localPosition;
        }
        IsFirst = true;
    }
    
    /// <summary>
    /// Spawns one DivineEffect copy per slot under DivineEffectPanel; nothing in this class removes
    /// them.
    /// </summary>
    private void  createEffect()
    {
        for (var i = 0; i < 5; i++)
        {
            var createEffectObj = null as Transform;
            createEffectObj = UnityEngine.Object.Instantiate(Viewer.DivineEffect, new Vector3(0, 0, 0), Quaternion.identity) as Transform;
            // The copy is created at the origin, then reparented, and its scale and position are
            // set in the panel's local space.
            createEffectObj.parent = Viewer.DivineEffectPanel;
            createEffectObj.localScale = new Vector3(1, 1, 1);
            createEffectObj.localPosition = iconPos[i];
        }
    }
    
    /// <summary>
    /// Spawns effects only over slots whose IconState is 1.
    /// </summary>
    private void  createSingleEffect()
    {
        var createEffectObj = null as Transform;
        
        for (var i = 0; i < 5; i++)
        {
            if (IconState[i] == 1)
            {
                createEffectObj = UnityEngine.Object.Instantiate(Viewer.DivineEffect, new Vector3(0, 0, 0), Quaternion.identity) as Transform;
                createEffectObj.parent = Viewer.DivineEffectPanel;
                createEffectObj.localScale = new Vector3(1, 1, 1);
                createEffectObj.localPosition = iconPos[i];
            }
        }
    }
    
    private void  senCommitMsg(object evenThingsName, object evenParam)
    {
        // Builds the event payload field by field; EventThingsName and EventParam come from the
        // caller, and the other three fields are constant.
        var evenObj = new DynamicObject();
        Reflect.setField(evenObj, "EventFrom", "UIPointHero");
        Reflect.setField(evenObj, "EventNode", "PointHero");
        Reflect.setField(evenObj, "EventType", "click");
        Reflect.setField(evenObj, "EventThingsName", evenThingsName);
        Reflect.setField(evenObj, "EventParam", evenParam);
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", evenObj);
    }
    
    private void  resetPic()
    {
        for (var i = 0; i < 5; i++)
            Viewer.DivinePicSprite[i].spriteName = IconName[0];
    }
    
    /// <summary>
    /// Slots marked 1 and 4 give "0,1,0,0,1"; no comma follows the last flag. The string is built
    /// even when nothing is marked, but then it is not sent.
    /// </summary>
    private void  getChangeParam()
    {
        changeParam = String.Empty;
        for (var i = 0; i < 5; i++)
        {
            changeParam = changeParam + IconState[i];
            if (i != 4)
                changeParam = changeParam + ",";
        }
        if (IsChange)
            senCommitMsg("ChangeHero", changeParam);
    }
    
    /// <summary>
    /// IsChange ends up true if any slot is 1; the button then gets the white and yellow look,
    /// otherwise blue and gray.
    /// </summary>
    private void  judgeState()
    {
        IsChange = false;
        for (var i = 0; i < 5; i++)
        {
            if (IconState[i] == 1)
            {
                IsChange = true;
            }
        }
        if (IsChange)
        {
            Viewer.DivineBtnSprite.color = Color.white;
            Viewer.DivineBtnText.gradientBottom = TextYellow;
        }
        else
        {
            Viewer.DivineBtnSprite.color = Color.blue;
            Viewer.DivineBtnText.gradientBottom = TextGray;
        }
    }
    
    private void  resetState()
    {
        // A new zeroed array replaces the old marks, and IsChange is cleared to match.
        IconState = new int[5];
        IsChange = false;
    }
    
    virtual public void  Destroy()
    {
        
    }
}
