/*
 * Drives an upgrade screen for an artifact with four phases. Start wires the V_Artifact buttons to
 * handlers by method name and subscribes to notifications, then posts CreatePerfabDone. Incoming
 * on_HxArtifact_Init events are routed by EventThingsName to initInfor, setItem, Reflesh_ball or
 * RefreshMagicValue, which push the values into the viewer. Shared fields tie these steps
 * together: initInfor caches MaxMagicValue for later refreshes, setPhase fills statue to gate
 * on_btn, and the ball setters fill ball_statu, Specialball_statu and ballIndex, which on_globeBtn
 * and setItem read. Every user action leaves through sendMessage as a main_on_event notification.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public class M_Artifact : MonoBehaviour
{

	public V_Artifact Viewer;//view file
	/// <summary>
	/// Local notification hub. It must be assigned before Start, which registers Close and
	/// CloseIcon on it, and it is passed to C_Item and C_ItemIcon when they are built.
	/// </summary>
	public NotificationCenter Msger = null;
	
	public C_Item c_item;
    public C_ItemIcon c_itemIcon;
    
    public float MagicValue = 0.0f;//神兵点数
    /// <summary>
    /// A MaxMagicValue of zero is treated as the top level. In that case initInfor and
    /// RefreshMagicValue both show a full bar and the top-level text instead of a ratio.
    /// </summary>
    public float MaxMagicValue = 0.0f;//最大神兵点数
	
    /// <summary>
    /// Selected phase, from 1 to 4, equal to the btn index plus one. on_btn ignores clicks on the
    /// phase that is already selected.
    /// </summary>
    public int curSelect = 1;
    /// <summary>
    /// Item that on_iconBtn asks the market about. setPhase resets it on every call and replaces it
    /// only for phase 4.
    /// </summary>
    public string ItemId = "it:shanggushenshi";
    
    /// <summary>
    /// One-based number of the ball from the last accepted globe click. setItem reads
    /// ballIndex[Temp - 1], so the value must stay between 1 and 6.
    /// </summary>
    public int Temp = 1;
    
    /// <summary>
    /// Per-ball codes from LevelStatue: 0 disables the ball's button, 1 enables it with shine, and
    /// any other value enables it without shine.
    /// </summary>
    public int[]  ballIndex = new int[6];
    /// <summary>
    /// True for balls whose code is nonzero. on_globeBtn sends clicks only for these.
    /// </summary>
    public bool[]  ball_statu = new bool[6];
    public bool Specialball_statu  = false;
	
    /// <summary>
    /// Unlock flags for the four phase buttons. setPhase sets them for phases 1 up to the current
    /// phase.
    /// </summary>
    public bool[] statue = new bool[4];
    
    public virtual void  Start()
	{
		addEventListener();
		Msger.AddObserver(this, "Close");
		Msger.AddObserver(this, "CloseIcon");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxArtifact_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxDesInstructAccept");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPlayer_Info");
		// CreatePerfabDone is posted last, after every button handler and observer is in place.
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
	}
	//响应事件过程	
	public virtual void  addEventListener()
	{
		// Each handler is bound by method name. The MVCPassObject name is the value that on_click
		// compares against.
		Viewer.intruBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "intruBtn")));
		Viewer.hideBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "hideBtn")));
		Viewer.beginBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "beginBtn")));
		Viewer.autoBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "autoBtn")));
		Viewer.cancelBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "cancelBtn")));
		Viewer.certainBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "certainBtn")));
		Viewer.iconBtn.onClick.Add(new EventDelegate(this, "on_iconBtn", new MVCPassObject(this, "iconBtn")));
		Viewer.kuangBtn.onClick.Add(new EventDelegate(this, "on_kuangBtn", new MVCPassObject(this, "kuangBtn")));
		int i = 0;
		for (; i < Viewer.globeBtn.Length; i++)
			//global的按钮点击
			{
			// Names are built as "globeBtn" plus the index, the same expression on_globeBtn
			// rebuilds to find which button fired. For example, the fourth button gets "globeBtn"
			// plus 3.
			Viewer.globeBtn[i].onClick.Add(new EventDelegate(this, "on_globeBtn", new MVCPassObject(this, RuntimeServices.op_Addition("globeBtn", i))));
			}
		i = 0;
		for (; i < Viewer.btn.Length; i++)
			//4rank的按钮点击
			{
			Viewer.btn[i].onClick.Add(new EventDelegate(this, "on_btn", new MVCPassObject(this, RuntimeServices.op_Addition("btn", i))));
			}
	}
	//ui表现逻辑及网络 事件监听
	public virtual void  on_HxArtifact_Init(Notification e)
	{
		//初始信息
		object thingsName = Reflect.field(e.data, "EventThingsName");
		object result = Reflect.field(e.data, "EventParam");
		// Dispatch depends on EventThingsName, and any other name is ignored.
		if (RuntimeServices.EqualityOperator(thingsName, "Init"))
		
			{
			initInfor(result);
			return;
			}
		if (RuntimeServices.EqualityOperator(thingsName, "BallTips"))
		
			{
			setItem(result);
			return;
			}
		if (RuntimeServices.EqualityOperator(thingsName, "ArtifactInit"))
		
			{
			Reflesh_ball(result);
			return;
			}
		if (RuntimeServices.EqualityOperator(thingsName, "RefreshMagicValue"))
		
			{
			RefreshMagicValue(result);
			}
	}
	public virtual void  RefreshMagicValue(System.Object info)
	{
        // Skips the refresh entirely when info is null or false.
        if (RuntimeServices.ToBool(info))
		{
			// This check uses the MaxMagicValue cached by initInfor, so an Init event must arrive
			// first. Before that the field is zero and the top-level text is shown.
			if (this.MaxMagicValue != 0)
			{
				float v = 0;
                MagicValue = RuntimeServices.UnboxSingle(Reflect.field(info, "MagicValue"));
                // For MagicValue 30 and MaxMagicValue 120, v is 0.25 and the bar is scaled to a
                // quarter of its width.
                v = MagicValue / (RuntimeServices.UnboxSingle((float)this.MaxMagicValue));
                Viewer.curMagic.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition("当前神兵点数：", Reflect.field(info, "MagicValue")), string.Empty);
					(Viewer.bar).transform.localScale = new Vector3(v, 1, 1);
			}
			else
			{
					(Viewer.bar).transform.localScale = new Vector3(1, 1, 1);
                    Viewer.curMagic.text = "该神器已达到最高等级";
			}
			// The item count label is updated in both branches.
			Viewer.rock_num.text = RuntimeServices.op_Addition(Reflect.field(info, "ItemNum"), string.Empty);
		}
	}
	public virtual void  on_HxDesInstructAccept(Notification e)
	{
		object thingsName = Reflect.field(e.data, "EventThingsName");
		object result = Reflect.field(e.data, "EventParam");
		if (RuntimeServices.EqualityOperator(thingsName, "Operate"))
		
		{
			
		}
	}
	public virtual void  setIcon(System.Object info)
	{
		// Only one icon popup exists at a time. CloseIcon destroys it and clears the field, so the
		// next setIcon call can build a new one.
		if (RuntimeServices.EqualityOperator(c_itemIcon, null))
		{
			c_itemIcon = new C_ItemIcon();
			c_itemIcon.Build(Msger);
			c_itemIcon.Init(info);
		}
	}
	public virtual void  Close(Notification e)
	{
		// Clearing the field after Destroy lets setItem build a fresh tip on the next BallTips
		// event.
		if (c_item != null)
		{
			c_item.Destroy();
			c_item = null;
		}
	}
	public virtual void  CloseIcon(Notification e)
	{
		if (c_itemIcon != null)
		{
			c_itemIcon.Destroy();
			c_itemIcon = null;
		}
	}
	
	//点击事件
	public virtual void  on_click(MVCPassObject e)
	{
		if (e.name == "hideBtn")
		{
			Viewer.instruPanel.active = false;
			return;
		}
		if (e.name == "intruBtn")
		{
			Viewer.instruPanel.active = true;
			return;
		}
		 if (e.name == "beginBtn")
		{
			// Sends a single upgrade request with a null parameter.
			sendMessage(null, "Artifact", "UIArtifact", "Upgrade");
			return;
		}
		if (e.name == "autoBtn")
		{
			Viewer.autoPanel.active=true;
			return;
		}
		if (e.name == "certainBtn")
		{
			// The auto-upgrade request is sent only from the confirm panel that autoBtn opens, and
			// that panel is closed afterwards.
			sendMessage(null, "Artifact", "UIArtifact", "AutoUpgrade");
			Viewer.autoPanel.active = false;
			return;
		}
		 if (e.name == "cancelBtn")
		{
			Viewer.autoPanel.active = false;
            return;
		}
	}
	public virtual void  on_iconBtn(MVCPassObject e)
	{
		sendMessage(ItemId, "Market", "UIMarket", "CheckInfo");
	}
    public virtual void on_kuangBtn(MVCPassObject e)
    {
        // The checkbox state is forwarded as the CostGold parameter, true when the box is ticked.
        if (Viewer.gou_kuang.value)
        {
            sendMessage(true, "Artifact", "UIArtifact", "CostGold");
        }
        else
        {
            sendMessage(false, "Artifact", "UIArtifact", "CostGold");
        }
    }
	public virtual void  on_btn(MVCPassObject e)
	{
		int i = 0;
		for (; i < Viewer.btn.Length; i++)
		{
			if (e.name == RuntimeServices.op_Addition("btn", i))
			{
				// A phase switches only if setPhase has unlocked it and it is not already
				// selected; otherwise the click is dropped. For example, with curSelect 1 and
				// statue[2] true, clicking btn2 sets curSelect to 3, shows title shangguSB_2,
				// moves the frame to x 80 and sends 3.
				if (curSelect != i + 1 && statue[i])
				{
					curSelect = i + 1;
					if (i == 0)
					
					{
						Viewer.yuanPanel.active = true;
						(Viewer.sprite).active = false;
						Viewer.titlePanel.spriteName = "shangguSB_3";
						int x = -230;
						Vector3 p = (Viewer.kuangSprite).transform.localPosition;
						p.x = x;
						(Viewer.kuangSprite).transform.localPosition = p;
						sendMessage(1, "Artifact", "UIArtifact", "ClickArtifact");
						return;
					}
					else if (i == 1)
					
						{
						Viewer.yuanPanel.active = true;
						(Viewer.sprite).active = false;
						Viewer.titlePanel.spriteName = "shangguSB_4";
						int x1 = -76;
						Vector3 p1 = (Viewer.kuangSprite).transform.localPosition;
						p1.x = x1;
						(Viewer.kuangSprite).transform.localPosition = p1;
						sendMessage(2, "Artifact", "UIArtifact", "ClickArtifact");
						return;
					}
					else if (i == 2)
					
							{
						Viewer.yuanPanel.active = true;
						(Viewer.sprite).active = false;
						Viewer.titlePanel.spriteName = "shangguSB_2";
						int x2 = 80;
						Vector3 p2 = (Viewer.kuangSprite).transform.localPosition;
						p2.x = x2;
						(Viewer.kuangSprite).transform.localPosition = p2;
						sendMessage(3, "Artifact", "UIArtifact", "ClickArtifact");
						return;
					}
					else if (i == 3)
					
						{
						// The fourth phase hides yuanPanel and shows the single special-ball
						// sprite instead.
						Viewer.yuanPanel.active = false;
						(Viewer.sprite).active = true;
						Viewer.titlePanel.spriteName = "shangguSB_16";
						int x3 = 234;
						Vector3 p3 = (Viewer.kuangSprite).transform.localPosition;
						p3.x = x3;
						(Viewer.kuangSprite).transform.localPosition = p3;
							sendMessage(4, "Artifact", "UIArtifact", "ClickArtifact");
						}
				}
				// The scan stops once the matching button is found, whether or not the click was
				// accepted.
				return;
			}
		}
	}
	public virtual void  on_globeBtn(MVCPassObject e)
	{
		int i = 0;
		for (; i < Viewer.globeBtn.Length; i++)
		{
			if (e.name == RuntimeServices.op_Addition("globeBtn", i))
			{
				// Index 6 is the special ball, and indices 0 to 5 map to ball_statu. For example,
				// globeBtn2 with ball_statu[2] true sets Temp to 3 and sends 2.
				if (i != 6)
				{
					if (ball_statu[i])
					
						{
						// Temp is one-based while the index sent is zero-based.
						Temp = i + 1;
						sendMessage(i, "Artifact", "UIArtifact", "BallClick");
					}
				}
				else if (Specialball_statu)
				{
					// The special ball's state is kept in slot 1.
					Temp = 1;
					sendMessage(0, "Artifact", "UIArtifact", "BallClick");
				}
			}
		}
	}
	public virtual void  initInfor(System.Object info)
	{
		float v = 1f;
		System.Object arr1 = null;
		(Viewer.costLabel).text = (string)RuntimeServices.Coerce(Reflect.field(info, "Desc"), typeof(string));
		(Viewer.curLevel).text = (string)RuntimeServices.Coerce(Reflect.field(info, "Name"), typeof(string));
		// curSelect is overwritten with the server's phase before setPhase redraws the tabs and
		// unlocks.
		this.curSelect = RuntimeServices.UnboxInt32(Reflect.field(info, "CurPhase"));
		this.setPhase(this.curSelect);
		MagicValue = RuntimeServices.UnboxSingle(Reflect.field(info, "MagicValue"));
		MaxMagicValue = RuntimeServices.UnboxSingle(Reflect.field(info, "MaxMagicValue"));
		// The ratio is computed before the zero check, but it is displayed only when MaxMagicValue
		// is nonzero.
		v = MagicValue / ((float)MaxMagicValue);
		Viewer.rock_num.text = RuntimeServices.op_Addition(Reflect.field(info, "ItemNum"), string.Empty);
		if (MaxMagicValue != 0)
		{
			(Viewer.bar).transform.localScale = new Vector3(v, 1, 1);
			Viewer.curMagic.text = RuntimeServices.op_Addition("当前神兵点数：", Reflect.field(info, "MagicValue"));
		}
		else
		{
			(Viewer.bar).transform.localScale = new Vector3(1, 1, 1);
            Viewer.curMagic.text = "该神器已达到最高等级";
		}
		// LevelStatue goes to the special-ball setter in phase 4 and to the six-ball setter
		// otherwise.
		arr1 = Reflect.field(info, "LevelStatue");
		if (this.curSelect == 4)
		
			set_Specialball_statu(arr1, this.curSelect);
		else
		
			set_ball_statu(arr1, this.curSelect);
	}
	
	public virtual void  on_HxPlayer_Info(Notification e)
	{
        var info = Reflect.field(e.data, "EventParam");
        Viewer.fightLabel.text = RuntimeServices.op_Addition("总战斗力：" , Reflect.field(info, "Power"));
        Viewer.diamondLabel.text = RuntimeServices.op_Addition(Reflect.field(info, "Gold") , string.Empty);
        Viewer.goldLabel.text = RuntimeServices.op_Addition(Reflect.field(info, "Money") , string.Empty);
	}
	
	public virtual void  set_ball_statu(object ballArr, int currentNum)
	{
		// All six flags and all seven shine effects are cleared first, so ball_statu ends up true
		// only for balls listed in ballArr with a nonzero code.
		int i = 0;
		for (; i < 6; i++)
			ball_statu[i] = false;
		i = 0;
		for (; i < 7; i++)
			(Viewer.globeShine[i]).active = false;
		int j = 0;
		// ballArr must hold at most six entries, because ballIndex, ball_statu and globeBtn are
		// all indexed by the same j.
		for (; j < HxArray.getLength((Array)RuntimeServices.Coerce(ballArr, typeof(Array))); j++)
		
		{
			ballIndex[j] = RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(ballArr, typeof(Array)), j));
			var widget = (UIButton) ((Viewer.globeBtn[j]).GetComponent("UIButton"));
			if (currentNum == 4)
				return;
			// Code 0 tints the ball blue and disables its button; code 1 enables it and lights its
			// shine; any other code enables it without shine.
			if (ballIndex[j] == 0)
			
			{
				((Viewer.globeSprite[j])).color = new Color(0, 0, 1);
				widget.enabled = false;
				ball_statu[j] = false;
			}
			else  if (ballIndex[j] == 1)
			
				{
				((Viewer.globeSprite[j])).color = new Color(1, 1, 1);
				widget.enabled = true;
				ball_statu[j] = true;
                (Viewer.globeShine[j]).active = true;
			}
			else
			
				{
				((Viewer.globeSprite[j])).color = new Color(1, 1, 1);
				widget.enabled = true;
				ball_statu[j] = true;
				(Viewer.globeShine[j]).active = false;
			}
		}
	}
	public virtual void  set_Specialball_statu(object ballArr, int currentNum)
	{
        // Acts only in phase 4. It reads just the first LevelStatue entry and stores it in
        // ballIndex[0], which setItem reads when Temp is 1.
        if (currentNum != 4)
            return;
		int i = 0;
		for (; i < 7; i++)
			(Viewer.globeShine[i]).active = false;
		int spar = RuntimeServices.UnboxInt32(HxArray.getChildByIndex((Array)RuntimeServices.Coerce(ballArr, typeof(Array)), 0));
		ballIndex[0] = spar;
		// globeBtn[6] and globeShine[6] belong to the special ball.
		var widget = (UIButton) ((Viewer.globeBtn[6]).GetComponent("UIButton"));
		if (spar == 0)
		
			{
			Viewer.sprite.color = new Color(0, 0, 1);
			widget.enabled = false;
			Specialball_statu = false;
		}
		else if (spar == 1)
				{
			Viewer.sprite.color = new Color(1, 1, 1);
			widget.enabled = true;
			Specialball_statu = true;
            (Viewer.globeShine[6]).active = true;
		}
		else
		
		{
			Viewer.sprite.color = new Color(1, 1, 1);
			widget.enabled = true;
			Specialball_statu = true;
			(Viewer.globeShine[6]).active = false;
		}
	}
	public virtual void  setPhase(object phase)
	{
		
		// Every phase button is first greyed and locked, then phases 1 through phase are restored
		// and unlocked, so a drop in phase relocks the higher ones. For example, phase 2 ungreys
		// set_grey[0] and set_grey[1] and sets statue[0] and statue[1].
		int i = 0;
		for (; i < 4; i++)
			{
			statue[i] = false;
			Viewer.set_grey[i].ChangeGrey();
		}
        UIButton icon = (UIButton)(Viewer.iconBtn.GetComponent("UIButton"));
        // The purchase item, label and icon are reset to the default on every call, and only phase
        // 4 replaces them below.
        ItemId = "it:shanggushenshi";
        Viewer.buyLabel.text = "自动购买玄石\n(30钻石/个)";
        Viewer.icon.spriteName = "items_icons_01_r40_c48";
        icon.normalSprite = "items_icons_01_r40_c48";
		// phase is compared as a boxed value against 1 to 4. Any other value leaves all four
		// phases greyed and locked.
		if (RuntimeServices.EqualityOperator(phase, 1))
		
			{
			Viewer.yuanPanel.active = true;
			(Viewer.sprite).active = false;
			Viewer.titlePanel.spriteName = "shangguSB_3";
			int x = -230;
			Vector3 p = (Viewer.kuangSprite).transform.localPosition;
			p.x = x;
			(Viewer.kuangSprite).transform.localPosition = p;
			Viewer.set_grey[0].ResetColor();
			statue[0] = true;
		}
		else if (RuntimeServices.EqualityOperator(phase, 2))
		
			{
			Viewer.yuanPanel.active = true;
			(Viewer.sprite).active = false;
			Viewer.titlePanel.spriteName = "shangguSB_4";
			int x1 = -76;
			Vector3 p1 = (Viewer.kuangSprite).transform.localPosition;
			p1.x = x1;
			(Viewer.kuangSprite).transform.localPosition = p1;
			Viewer.set_grey[0].ResetColor();
			Viewer.set_grey[1].ResetColor();
			statue[0] = true;
			statue[1] = true;
		}
		else if (RuntimeServices.EqualityOperator(phase, 3))
		
				{
			Viewer.yuanPanel.active = true;
			(Viewer.sprite).active = false;
			Viewer.titlePanel.spriteName = "shangguSB_2";
			int x2 = 80;
			Vector3 p2 = (Viewer.kuangSprite).transform.localPosition;
			p2.x = x2;
			(Viewer.kuangSprite).transform.localPosition = p2;
			Viewer.set_grey[0].ResetColor();
			Viewer.set_grey[1].ResetColor();
			Viewer.set_grey[2].ResetColor();
			statue[0] = true;
			statue[1] = true;
			statue[2] = true;
		}
		else if (RuntimeServices.EqualityOperator(phase, 4))
		
			{
			Viewer.yuanPanel.active = false;
			(Viewer.sprite).active = true;
			Viewer.titlePanel.spriteName = "shangguSB_16";
			int x3 = 234;
			Vector3 p3 = (Viewer.kuangSprite).transform.localPosition;
			p3.x = x3;
			(Viewer.kuangSprite).transform.localPosition = p3;
			Viewer.set_grey[0].ResetColor();
			Viewer.set_grey[1].ResetColor();
			Viewer.set_grey[2].ResetColor();
			Viewer.set_grey[3].ResetColor();
			statue[0] = true;
			statue[1] = true;
			statue[2] = true;
			statue[3] = true;
            Viewer.buyLabel.text = "自动购买精华\n(30钻石/个)";
            Viewer.icon.spriteName = "items_icons_01_r40_c50";
            icon.normalSprite = "items_icons_01_r40_c50";
            ItemId = "it:shenyuxianshi";
		}
	}
	
	public virtual void  setItem(System.Object info)
	{
		// Builds the item tip only if none is open. The ball number comes from Temp and its code
		// from ballIndex[Temp - 1], set by the last globe click and the last ball refresh.
		if (RuntimeServices.EqualityOperator(c_item, null))
		{
			c_item = new C_Item();
			c_item.Build(Msger);
			c_item.Init(info, this.Temp, this.ballIndex[this.Temp - 1]);
		}
	}
	public virtual void  Reflesh_ball(System.Object info)
	{
		System.Object temp1 = null;
		temp1 = Reflect.field(info, "LevelStatue");
		// Updates curSelect and the ball states without calling setPhase, so tab greying, title
		// and frame position stay as last drawn.
		this.curSelect = RuntimeServices.UnboxInt32(Reflect.field(info, "CurPhase"));
		if (this.curSelect == 4)
			set_Specialball_statu(temp1, this.curSelect);
		else
			set_ball_statu(temp1, this.curSelect);
	}
	
	public virtual void  sendMessage( object _param, string _node, string _from, string _thingsName)
	{
		// Wraps a request in a dynamic object holding the EventType click, target node, source and
		// action name, then posts it as main_on_event on the default center. _param may be null or
		// any boxed value.
		var objs = new haxe.lang.DynamicObject();
		Reflect.setField(objs, "EventType", "click");
		Reflect.setField(objs, "EventNode", _node);
		Reflect.setField(objs, "EventFrom", _from);
		Reflect.setField(objs, "EventThingsName", _thingsName);
		Reflect.setField(objs, "EventParam", _param);
		
		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", objs);
	}
}
