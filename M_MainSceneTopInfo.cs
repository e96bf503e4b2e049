/*
 * Drives the top bar of the main scene. It listens on the global NotificationCenter and on its own
 * Msger for server and menu events. It writes player stats, hero slots, buff icons, button
 * highlights and a scrolling notice into the view held in Viewer, and turns button clicks into
 * "main_on_event" requests. Awake registers the two guide handlers, and Start registers the rest
 * and wires the buttons, so Viewer and Msger must be set before Start. Popups such as the buy,
 * level-up, mission, reward, new-system and activity tips are built lazily, kept in fields, and
 * released by Destroy handlers that null the field so the next event builds a fresh one.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang.Runtime;
using haxe.lang;

[Serializable]
public class M_MainSceneTopInfo : MonoBehaviour{
	/// <summary>
	/// View component whose buttons, labels, sprites and effect objects the handlers write to; it
	/// must be assigned before Start, since addEventLentener uses it at once.
	/// </summary>
	public V_MainSceneTopInfo Viewer;
	/// <summary>
	/// Per-instance notification channel, separate from NotificationCenter.DefaultCenter(); popups
	/// are built with it, and it carries the Destroy requests back to this class.
	/// </summary>
	public NotificationCenter Msger;
	/// <summary>
	/// The attribute covers only Drug_Length, which counts the buff icons created so far and bounds
	/// the loop in on_HxBuffDrug_show.
	/// </summary>
	[NonSerialized]
	int Drug_Length;
	/// <summary>
	/// Pool of buff icon transforms; it only grows, and surplus entries are parked off screen
	/// rather than destroyed.
	/// </summary>
	UnityScript.Lang.Array Drug_Arrlist = new UnityScript.Lang.Array();
	C_BuyHP c_buyHp;
	C_BuyStamina c_buyStamina;
	C_MissionCompleteEffect missionCompleteEffect;
	C_LevelUp levelUpEffect;
	C_OpenSystem newSystem;
	C_TaskReward taskReward;
	C_ActivityStartTips activityStart;
	/// <summary>
	/// FIFO queue of notice texts waiting to scroll; it is created in Start, so notices can only be
	/// queued after Start has run.
	/// </summary>
	System.Collections.ArrayList NoticeArr;
	/// <summary>
	/// Gate for the scrolling notice: false while a tween runs and reset by flyFinished, so only
	/// one notice moves at a time.
	/// </summary>
	bool isCanFly=true;
	/// <summary>
	/// Visibility flags for the activity buttons in Viewer.Btns, where 1 means shown. Index 0 is
	/// set by LimitBtn, 1 by ChargeGift (cleared on a RechargePackage click), 2 by LuckyTurnBtn and
	/// 3 by service pack info.
	/// </summary>
	public int[] BtnType = new int[4];
	/// <summary>
	/// Slot positions for visible activity buttons, filled from right to left; listActivity gives
	/// slot k to the k-th visible button.
	/// </summary>
	public Vector3[] PointArry = new Vector3[]{new Vector3(251, 90, 0),new Vector3(144, 90, 0),new Vector3(35, 90, 0),new Vector3(-72, 90, 0)};
	/// <summary>
	/// Set after the first LuckyTurnBtn event, so that event lays out the activity buttons only
	/// once.
	/// </summary>
	public bool hasListActivity;
	/// <summary>
	/// The guide handlers are registered here, before Start adds the others, so guide requests are
	/// heard as soon as the object wakes.
	/// </summary>
	public virtual void Awake(){
		NotificationCenter.DefaultCenter().AddObserver(this,"getGuidePos");
		NotificationCenter.DefaultCenter().AddObserver(this,"GuideClick");
	}
	/// <summary>
	/// Needs a GameObject tagged UIRoot that carries a UIRoot component; otherwise go or ur is null
	/// and the next access throws.
	/// </summary>
	public virtual void Start(){		
		addEventLentener();
		NoticeArr=new System.Collections.ArrayList();
		GameObject go = GameObject.FindWithTag("UIRoot");
		UIRoot ur = go.GetComponent<UIRoot>();
		UtilTools.manualHeight = ur.manualHeight;
	}
	/// <summary>
	/// Answers a guide's position query by posting setGuidePos with the world position of a button.
	/// Type 1 maps the param name to a top-bar button, with logintable and tattoo both pointing at
	/// ActivityBtn. Type 13 uses the Goto button of the new-system popup and posts nothing if that
	/// popup is not built. Any other type or param posts nothing.
	/// </summary>
	void getGuidePos(Notification e){		
		int type = RuntimeServices.UnboxInt32((Reflect.field(e.data,"type")));
		if(type == 1){
			object paramValue = Reflect.field(e.data,"param");
			// The param may arrive as a non-string value, so it is coerced before the cast.
			if(!(paramValue is string)) paramValue = RuntimeServices.Coerce(paramValue, typeof(string));
			string param = (string)paramValue;
			if(param == "card"){
				NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",Viewer.CardBtn.transform.position);
			}else if(param == "logintable"){
				NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",Viewer.ActivityBtn.transform.position);
			}else if(param == "boat"){
				NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",Viewer.BoatBtn.transform.position);
			}else if(param == "tattoo"){
				NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",Viewer.ActivityBtn.transform.position);
			}else if(param == "task"){
				NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",Viewer.MissionContentBtn.transform.position);
			}
		}else if(type == 13){
			if(newSystem != (null)){
				M_OpenSystem mos = newSystem.modeler.GetComponent<M_OpenSystem>();
				NotificationCenter.DefaultCenter().PostNotification(this,"setGuidePos",mos.Viewer.GotoBtn.transform.position);
			}
		}
	}
	/// <summary>
	/// Performs the click that a guide step asks for. Type 1 reuses on_click or sendmsg, and
	/// on_click switches only on the name in the MVCPassObject, not on the button passed. Type 13
	/// runs only while the new-system popup exists.
	/// </summary>
	void GuideClick(Notification e){
		int type = RuntimeServices.UnboxInt32((Reflect.field(e.data,"type")));
		if(type == 1){
			object paramValue = Reflect.field(e.data,"param");
			if(!(paramValue is string)) paramValue = RuntimeServices.Coerce(paramValue, typeof(string));
			string param = (string)paramValue;
			if(param == "card"){
				on_click(new MVCPassObject(Viewer.CardBtn,"card"));
			}else if(param == "logintable"){
				sendmsg(null,"Menu","UIDiamondsTable","Show");
			}else if(param == "boat"){
				on_click(new MVCPassObject(Viewer.CardBtn,"boat"));
			}else if(param == "tattoo"){
				sendmsg(null,"Menu","UIMenuTattoo","Show");
			}else if(param == "task"){
				on_click(new MVCPassObject(Viewer.CardBtn,"mission"));
			}
		}else if(type == 13){
			if(newSystem != (null)){
				// The menu tab is reset and the hero window requested before the popup is
				// destroyed, and the guide check is sent last, after the popup is gone.
				M_GameMenu.currentTab = 0;
				NotificationCenter.DefaultCenter().PostNotification(this,"show_hide_maincore",true);
				NotificationCenter.DefaultCenter().PostNotification(this,"SwitchState",WIN_ID.HERO);
				// DestroyNewSystem ignores its argument; this clears the field so the next
				// NewSystemInit builds a new popup.
				DestroyNewSystem(null);		
				sendmsg("main","Guide","UIGuide","UICheck");
			}
		}
	}
	/// <summary>
	/// Builds the standard request record (EventType click, node, target, action name and
	/// parameter) and posts it synchronously as main_on_event; on_click builds the same shape but
	/// posts it asynchronously.
	/// </summary>
	void sendmsg(object _param,string _node,string _eventFrom,string _eventName){
		DynamicObject tempInfo = new DynamicObject();
		Reflect.setField(tempInfo,"EventType","click");
		Reflect.setField(tempInfo,"EventNode",_node);
		Reflect.setField(tempInfo,"EventThingsName",_eventName);
		Reflect.setField(tempInfo,"EventParam",_param);
		Reflect.setField(tempInfo,"EventFrom",_eventFrom);
		NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",tempInfo); //发送请求	
	}
	/***
	 * 添加事件监听
	 */
	virtual public void addEventLentener(){
		// Server and menu events arrive on the shared default center.
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxPlayer_Info");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxMission");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameMenuFlash");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGameMenuAccept");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxLeft_Info");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxServicePacksInfo");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxBuffDrug");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGangPrestige");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxGangAddition");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_MainSceneTopInfo_Buy_Accept");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxPeoplePropertySelectInit");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxUnlockHeroEffect");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_HxChat_Page_Fly");
		NotificationCenter.DefaultCenter().AddObserver(this,"on_Notice_Control");

		// Popup close requests come through Msger; each name matches a method below that releases
		// its popup and nulls the field.
		Msger.AddObserver(this,"BuyHideClickEvent");
		Msger.AddObserver(this,"DestroyMissionEffect");
		Msger.AddObserver(this,"DestroyLevelUpEffect");
		Msger.AddObserver(this,"DestroyNewSystem");
		Msger.AddObserver(this,"DestroyTaskReward");
		Msger.AddObserver(this,"DestroyActivityStart");
		
		// Each button calls on_click with an MVCPassObject whose name selects the window to open.
		Viewer.RechargeBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.RechargeBtn,"recharge")));	
		Viewer.MissionContentBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.MissionContentBtn,"mission")));	
		Viewer.BagBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.BagBtn,"bag")));	
		Viewer.MailBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.MailBtn,"mail")));
		Viewer.BoatBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.BoatBtn,"boat")));
		Viewer.CardBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.CardBtn,"card")));
		Viewer.SettingBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.SettingBtn,"setting")));
		Viewer.ActivityBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.ActivityBtn,"activity")));
		Viewer.ChatBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.ChatBtn,"chat")));
		Viewer.SoulChangeBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(Viewer.SoulChangeBtn,"SoulChange")));
		Viewer.BecomeStrongBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"becomestrong")));
		Viewer.RankBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"rank")));
		Viewer.BuyHpBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"BuyHp")));
		Viewer.BuyStaminaBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"BuyStamina")));
		Viewer.BuyHealthBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"BuyHealth")));
		Viewer.OnlineRewardBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"OnlineReward")));
		Viewer.ChargeBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"RechargePackage")));
		Viewer.SobriquetBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Sobriquet")));
		Viewer.ArtifactBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Artifact")));
		Viewer.XianShiBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"XianShi")));
		Viewer.ZheKouBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"ZheKou")));
		Viewer.TurnTableBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"TurnTable")));
		Viewer.DivineBtn.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"Divine")));
		Viewer.OpenActivity.onClick.Add(new EventDelegate(this,"on_click",new MVCPassObject(this,"OpenActivity")));
		// Each hero slot gets three delegates, and the two add-hero buttons share the name
		// AddHeroClick plus the index, so they behave the same. The index i is built into the name
		// and recovered in on_hero_click.
		int length = Viewer.HeroHead.Length;
		for (int i = 0; i < length; i++) {
			Viewer.HeroHead[i].ClickEvent.onClick.Add(new EventDelegate(this,"on_hero_click",new MVCPassObject(this,("HeroInfoClick" + i))));
			Viewer.HeroHead[i].AddHeroClickEvent.onClick.Add(new EventDelegate(this,"on_hero_click",new MVCPassObject(this,("AddHeroClick" + i))));
			Viewer.HeroHead[i].AddHeroClickEvent2.onClick.Add(new EventDelegate(this,"on_hero_click",new MVCPassObject(this,("AddHeroClick" + i))));
		}
	}
		/// <summary>
		/// Recovers the slot index by rebuilding each name and comparing it with e.name. An info
		/// click sets M_PeoplePropertyIconContainer.addIndex to -1 and opens the property window on
		/// slot i+1. An add click stores i+1 as addIndex and opens slot 1. For example,
		/// AddHeroClick2 sets addIndex to 3 and requests index 1.
		/// </summary>
		virtual public void on_hero_click(MVCPassObject e)
		{
			
			int length = Viewer.HeroHead.Length;
			for (int i = 0; i < length; i++) {
				if(("HeroInfoClick" + i)== e.name){
					M_PeoplePropertyIconContainer.addIndex = -1;
					changeSelectedHeroIcon(i + 1);
				}else if(("AddHeroClick" + i) == e.name){
					M_PeoplePropertyIconContainer.addIndex = i + 1;
					changeSelectedHeroIcon(1);
				}
			}
			
		}
		/// <summary>
		/// Fills the hero slots from the payload's Info array, one entry per Viewer.HeroHead slot,
		/// so the array must not be longer than HeroHead. A filled slot gets a card background by
		/// quality, head sprite, border, career text, strengthen suffix and stars. A blank slot is
		/// reset to the empty look.
		/// </summary>
		void SetInfo(object _param){
			object objs = Reflect.field(_param,"Info");
			object Info = objs;
			if(!(objs is Array)) Info = RuntimeServices.Coerce(Info, typeof(Array));
			int large = HxArray.getLength((Array)Info);
			object temp = null;
			bool IsBlank = default(bool);
			// Only the first blank slot shows the second add button; every later blank slot shows
			// the first one.
			bool second = true;
			for(int i = 0;i < large;i++){
				object infoList = objs;
				if(!(objs is Array)) infoList = RuntimeServices.Coerce(infoList, typeof(Array));
				temp = HxArray.getChildByIndex((Array)infoList,i);
				IsBlank = RuntimeServices.UnboxBoolean((Reflect.field(temp,"IsBlank")));
				if(IsBlank == false){
					Viewer.HeroHead[i].HeroHeadBmpObj.active = true;
					Viewer.HeroHead[i].EmptyObj.active = false;
					object qualityValue = Reflect.field(temp,"Quality");
					if(!(qualityValue is string)) qualityValue = RuntimeServices.Coerce(qualityValue, typeof(string));
					string Quality = (string)qualityValue;
					if("Gold" == Quality){
						Viewer.HeroHead[i].BgSprite.spriteName = "t_0002_jincard";
					}else{
						Viewer.HeroHead[i].BgSprite.spriteName = "t_0009_othercard";
					}
					UISprite HeroHeadBmpSprite = Viewer.HeroHead[i].HeroHeadBmpSprite;
					object headMapValue = Reflect.field(temp,"HeadMap");
					if(!(headMapValue is string)) headMapValue = RuntimeServices.Coerce(headMapValue, typeof(string));
					HeroHeadBmpSprite.spriteName = (string)headMapValue;
					UIButton HeadBtn = Viewer.HeroHead[i].HeadBtn;
					object headBtnMapValue = Reflect.field(temp,"HeadMap");
					if(!(headBtnMapValue is string)) headBtnMapValue = RuntimeServices.Coerce(headBtnMapValue, typeof(string));
					HeadBtn.normalSprite = (string)headBtnMapValue;
					UISprite HeadBorderSprite = Viewer.HeroHead[i].HeadBorderSprite;
					object borderQualityValue = Reflect.field(temp,"Quality");
					if(!(borderQualityValue is string)) borderQualityValue = RuntimeServices.Coerce(borderQualityValue, typeof(string));
					HeadBorderSprite.spriteName = UtilTools.GetMapBorderByQuality((string)borderQualityValue);
					UILabel HeroSkillsLabel = Viewer.HeroHead[i].HeroSkillsLabel;
					object careerValue = Reflect.field(temp,"Career");
					if(!(careerValue is string)) careerValue = RuntimeServices.Coerce(careerValue, typeof(string));
					HeroSkillsLabel.text = (string)careerValue;
					int StrengthenLevel = RuntimeServices.UnboxInt32((Reflect.field(temp,"StrengthenLevel")));
					// A positive level shows as a suffix, so 4 gives +4; zero or a negative level
					// clears the label.
					if(0 < StrengthenLevel) Viewer.HeroHead[i].StrengthenLevel.text = "+" + StrengthenLevel;else Viewer.HeroHead[i].StrengthenLevel.text=string.Empty;
					int HeroStarLabel = RuntimeServices.UnboxInt32((Reflect.field(temp,"StarLv")));
					// There are three star sprites. StarLv 2 lights stars 0 and 1 and dims star 2;
					// values above 3 light all three, and 0 or less lights none.
					for(int j = 0;j < 3;j++){
						if(j < HeroStarLabel)Viewer.HeroHead[i].HeroStarSprite[j].spriteName = "b_0002_bigstar";
						else Viewer.HeroHead[i].HeroStarSprite[j].spriteName = "b_0001_bigstar2";
					}
				}else{
					Viewer.HeroHead[i].EmptyObj.active = true;
					Viewer.HeroHead[i].BgSprite.spriteName = "t_0009_othercard";
					Viewer.HeroHead[i].HeroHeadBmpObj.active = false;
					Viewer.HeroHead[i].HeadBorderSprite.spriteName = "xxx";
					Viewer.HeroHead[i].HeroSkillsLabel.text=string.Empty;
					for(int j = 0;j < 3;j++){
						Viewer.HeroHead[i].HeroStarSprite[j].spriteName = "b_0001_bigstar2";
					}
					Viewer.HeroHead[i].StrengthenLevel.text = string.Empty;
					if(second){
						Viewer.HeroHead[i].AddHeroClickEvent.gameObject.active = false;
						Viewer.HeroHead[i].AddHeroClickEvent2.gameObject.active = true;
						second = false;
					}else{
						Viewer.HeroHead[i].AddHeroClickEvent.gameObject.active = true;
						Viewer.HeroHead[i].AddHeroClickEvent2.gameObject.active = false;
					}								
				}
			}
		}
		/// <summary>
		/// Handles menu state changes by EventThingsName. LimitBtn only sets BtnType[0] and never
		/// clears it here, so the button appears at the next listActivity call. ChargeGift and
		/// LuckyTurnBtn lay out the activity buttons immediately.
		/// </summary>
		virtual public void on_HxGameMenuAccept(Notification e){
			object nameValue = Reflect.field(e.data,"EventThingsName");
			if(!(nameValue is string)) nameValue = RuntimeServices.Coerce(nameValue, typeof(string));
			string value = (string)nameValue;
			if(value == "ChargeGift")
			{
				BtnType[1] = 1;
				listActivity();
			}
			else if(value == "OnlineGift")
			{				
				Viewer.OnlineRewardBtn.gameObject.SetActive(false);
			}
			else if(value == "ActivityStart"){
				object paramValue = Reflect.field(e.data,"EventParam");
				if(!(paramValue is DynamicObject)) paramValue = RuntimeServices.Coerce(paramValue, typeof(DynamicObject));
				DynamicObject Param = (DynamicObject)paramValue;
				int status = RuntimeServices.UnboxInt32((Reflect.field(Param,"Status")));
				if(status==0){//0 更新  1 删除
					// While a window with id 29, 18, 33 or 28 is open, the start tip is not shown.
					int winId = Und3WindowId.Get_WIN_id();
					if(winId == 29||winId == 18||winId == 33||winId == 28){
						return;
					}
					object typeValue = Reflect.field(Param,"ActivityType");
					if(!(typeValue is string)) typeValue = RuntimeServices.Coerce(typeValue, typeof(string));
					string type = (string)typeValue;
					// The tip popup is built once and reused; later starts only call SetInfo on
					// it.
					if(activityStart==null){
						activityStart = new C_ActivityStartTips();
						activityStart.Build(Msger);
					}
					activityStart.SetInfo(type);
				}else{
					// A close that names a type lets the existing tip decide through CloseCheck.
					// Without a type, or with no tip open, DestroyActivityStart runs, and it does
					// nothing when the field is already null.
					if(Reflect.hasField(Param,"ActivityType") && null != activityStart){
						C_ActivityStartTips tips = activityStart;
						object closeType = Reflect.field(Param,"ActivityType");
						if(!(closeType is string)) closeType = RuntimeServices.Coerce(closeType, typeof(string));
						tips.CloseCheck((string)closeType);
					}
					else{
						DestroyActivityStart(null);
					}
				}
			}
			else if(value == "LimitBtn")
			{
				if(RuntimeServices.ToBool((Reflect.field(e.data,"EventParam")))){
					BtnType[0] = 1;
				}
			}
			else if(value == "DiscountBtn")
			{
				if(RuntimeServices.ToBool((Reflect.field(e.data,"EventParam")))){
					Viewer.ZheKouBtn.gameObject.SetActive(true);
				}else{
					Viewer.ZheKouBtn.gameObject.SetActive(false);
				}
			}
			else if(value == "LimitEffect"){
				// Unlike LimitBtn, this flag is applied directly, both on and off.
				Viewer.XianShiEffect.gameObject.SetActive(RuntimeServices.UnboxBoolean((Reflect.field(e.data,"EventParam"))));
			}
			else if(value == "LuckyTurnBtn")
			{
				// The turntable flag needs a true parameter and player level 30 or higher. The
				// layout still runs on the first LuckyTurnBtn event even when the flag stays 0.
				if(RuntimeServices.ToBool((Reflect.field(e.data,"EventParam"))) && HxRoleUser.instance().getLevel()>=30){
					BtnType[2] = 1;
				}
				if(!hasListActivity){
					listActivity();
					hasListActivity = true;
				}
			}
		} 
		/// <summary>
		/// Packs the visible activity buttons into PointArry slots in index order and hides the
		/// rest. For example, BtnType {1,0,1,1} puts Btns[0] at (251,90), Btns[2] at (144,90) and
		/// Btns[3] at (35,90), and hides Btns[1]. Viewer.Btns needs at least BtnType.Length
		/// entries.
		/// </summary>
		void listActivity(){
			int index = 0;
			for(int i=0;i<BtnType.Length;i++){
				if(BtnType[i] == 1){
					Viewer.Btns[i].SetActive(true);
					Viewer.Btns[i].transform.localPosition = PointArry[index];
					index++;
					continue;
				}
				Viewer.Btns[i].SetActive(false);
			}
		}
		/// <summary>
		/// Reads a list whose entry 2 holds the online-reward timer and entry 4 the boat timer.
		/// Each Time string fills a label, and an empty string hides that label's container
		/// instead.
		/// </summary>
		void on_HxLeft_Info(Notification e){
			object data = Reflect.field(e.data,"EventParam");
			object recordList = data;
			if(!(data is Array)) recordList = RuntimeServices.Coerce(recordList, typeof(Array));
			object recordValue = HxArray.getChildByIndex((Array)recordList,2);
			if(!(recordValue is DynamicObject)) recordValue = RuntimeServices.Coerce(recordValue, typeof(DynamicObject));
			DynamicObject recordData = (DynamicObject)recordValue;
			object boatList = data;
			if(!(data is Array)) boatList = RuntimeServices.Coerce(boatList, typeof(Array));
			object boatValue = HxArray.getChildByIndex((Array)boatList,4);
			if(!(boatValue is DynamicObject)) boatValue = RuntimeServices.Coerce(boatValue, typeof(DynamicObject));
			DynamicObject dataBoat = (DynamicObject)boatValue;
			object timeValue = Reflect.field(recordData,"Time");
			if(!(timeValue is string)) timeValue = RuntimeServices.Coerce(timeValue, typeof(string));
			string timeText = (string)timeValue;
			object time2Value = Reflect.field(dataBoat,"Time");
			if(!(time2Value is string)) time2Value = RuntimeServices.Coerce(time2Value, typeof(string));
			string time2Text = (string)time2Value;
			if(timeText==string.Empty){
				Viewer.OnlineTimeObj.SetActive(false);}
			else{
				Viewer.OnlineTime.text = timeText;
				Viewer.OnlineTimeObj.SetActive(true);}						
			if(time2Text == string.Empty){
				Viewer.BoatTipsObj.SetActive(false);}
			else{
				Viewer.BoatTips.text = time2Text;
				Viewer.BoatTipsObj.SetActive(true);}
		}
		/// <summary>
		/// Closes whichever buy popups exist and nulls both references, so the next Init request
		/// builds them again.
		/// </summary>
		void BuyHideClickEvent(Notification e){
			if(null != c_buyHp){
				c_buyHp.Destroy();
				c_buyHp = null;
			}
			if(null != c_buyStamina){
				c_buyStamina.Destroy();
				c_buyStamina = null;
			}
		}
		/// <summary>
		/// Spawns the unlock-hero effect prefab under the view and passes it the reward data.
		/// </summary>
		void on_HxUnlockHeroEffect(Notification e){
			object type = Reflect.field(e.data,"EventThingsName");
			if(RuntimeServices.EqualityOperator(type, "ShowGetHeroEffect")){
				Transform temp = CreatePerfab.create_from_resource("V_UnlockHeroEffect");
				temp.parent = Viewer.transform;
				// Assigning parent keeps the world transform, so the local scale is reset to 1 to
				// match the view.
				temp.localScale = new Vector3(1,1,1);
				UnlockHero uh = (UnlockHero) temp.GetComponent("UnlockHero");
				object rewards = Reflect.field(e.data,"EventParam");
				if(!(rewards is DynamicObject)) rewards = RuntimeServices.Coerce(rewards, typeof(DynamicObject));
				uh.setRewards((DynamicObject)rewards);
			}
		}
		void on_HxPeoplePropertySelectInit(Notification e){
			// Ignores every action except SelectInit.
			if(!RuntimeServices.EqualityOperator("SelectInit", Reflect.field(e.data,"EventThingsName")))return;
			SetInfo(Reflect.field(e.data,"EventParam"));
		}
		/// <summary>
		/// Asks the menu to show the people property window, with the 1-based slot index as
		/// EventParam.
		/// </summary>
		void changeSelectedHeroIcon(int index){

			DynamicObject tempInfo = new DynamicObject();
			Reflect.setField(tempInfo,"EventType","click");
			Reflect.setField(tempInfo,"EventNode","Menu");
			Reflect.setField(tempInfo,"EventThingsName","Show");
			Reflect.setField(tempInfo,"EventParam",index);
			Reflect.setField(tempInfo,"EventFrom","UIMenuPeopleProperty");
			NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",tempInfo); //发送请求
		}
		/// <summary>
		/// TaskCompleteHide is sent only if an effect was open, so a repeated destroy request sends
		/// nothing.
		/// </summary>
		void DestroyMissionEffect(Notification e){
			if(missionCompleteEffect != (null)){
				missionCompleteEffect.Destroy();
				missionCompleteEffect = null;
				taskCompleteHide();
			}
		}
		void taskCompleteHide(){
			DynamicObject tempInfo = new DynamicObject();
			Reflect.setField(tempInfo,"EventType","click");
			Reflect.setField(tempInfo,"EventNode","Mission");
			Reflect.setField(tempInfo,"EventParam",null);
			Reflect.setField(tempInfo,"EventThingsName","TaskCompleteHide");
			Reflect.setField(tempInfo,"EventFrom","UIMission");
			NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",tempInfo); //发送请求
		}
		void DestroyTaskReward(Notification e){
			if(null != taskReward){
				taskReward.Destroy();
				taskReward = null;
			}
		}
		void DestroyActivityStart(Notification e){
			if(null != activityStart){
				activityStart.Destroy();
				activityStart = null;
			}
		}
		/// <summary>
		/// Writes the player stats into the top bar. Hp is shown alone, while health and stamina
		/// are shown as value/max. The gold, money and exploit texts are then joined with | and
		/// posted asynchronously as all_info_right_up_refresh, for example 1200|350|80.
		/// </summary>
		virtual public void on_HxPlayer_Info(Notification e){
			object paramValue = Reflect.field(e.data,"EventParam");
			if(!(paramValue is DynamicObject)) paramValue = RuntimeServices.Coerce(paramValue, typeof(DynamicObject));
			DynamicObject data = (DynamicObject)paramValue;
			float hp = RuntimeServices.UnboxSingle((Reflect.field(data,"Hp")));
			float maxHp = RuntimeServices.UnboxSingle((Reflect.field(data,"MaxHp")));
			float health = RuntimeServices.UnboxSingle((Reflect.field(data,"Health")));
			float maxHealth = RuntimeServices.UnboxSingle((Reflect.field(data,"MaxHealth")));
			float stamina = RuntimeServices.UnboxSingle((Reflect.field(data,"Stamina")));
			float maxStamina = RuntimeServices.UnboxSingle((Reflect.field(data,"MaxStamina")));
			//战力			
			Viewer.PowerText.text = Reflect.field(data,"Power").ToString();
			//等级人名			
			Viewer.NameLevleText.text = Reflect.field(data,"Name").ToString() + "  Lv." + Reflect.field(data,"Level").ToString();;
			//元宝			
			Viewer.GoldText.text = Reflect.field(data,"Gold").ToString();
			//绑定元宝			
			Viewer.MoneyText.text = Reflect.field(data,"Money").ToString();
			//成就			
			Viewer.GesteText.text = Reflect.field(data,"Exploit").ToString();
			//生命			
			Viewer.HpText.text = hp.ToString();
			//体力			
			Viewer.HealthText.text = health.ToString() + "/" + maxHealth.ToString();
			//耐力			
			Viewer.StaminaText.text = stamina.ToString() + "/" + maxStamina.ToString();
											
			object typeValue = Reflect.field(data,"Type");
			if(!(typeValue is string)) typeValue = RuntimeServices.Coerce(typeValue, typeof(string));
			Viewer.CampText.text = (string)typeValue;
						  
			// VIP_Level is concatenated as an object, so a null value yields just VIP.
			Viewer.VipText.text = "VIP" + Reflect.field(data,"VIP_Level");		
						
			string refreshText = Viewer.GoldText.text+"|"+Viewer.MoneyText.text+"|"+Viewer.GesteText.text;			
			NotificationCenter.DefaultCenter().AsynPostNotification(this,"all_info_right_up_refresh",refreshText);
		}
		/// <summary>
		/// Routes by EventFrom. Completion tips and task rewards each reuse one lazily built popup,
		/// so back-to-back events refresh the same popup.
		/// </summary>
		virtual public void on_HxMission(Notification e){
			object fromValue = Reflect.field(e.data,"EventFrom");
			if(!(fromValue is string)) fromValue = RuntimeServices.Coerce(fromValue, typeof(string));
			string value = (string)fromValue;
			if(value == "HxMission_CompleteTips"){
				if(missionCompleteEffect == (null)){
					missionCompleteEffect = new C_MissionCompleteEffect();
					missionCompleteEffect.Build(Msger);
				}
				C_MissionCompleteEffect effect = missionCompleteEffect;
				object effectParam = Reflect.field(e.data,"EventParam");
				if(!(effectParam is DynamicObject)) effectParam = RuntimeServices.Coerce(effectParam, typeof(DynamicObject));
				effect.SetInfo((DynamicObject)effectParam);
			}else if(value == "HxTaskReward"){
				if(null == taskReward){
					taskReward = new C_TaskReward();
					taskReward.Build(Msger);
				}
				C_TaskReward reward = taskReward;
				object rewardParam = Reflect.field(e.data,"EventParam");
				if(!(rewardParam is DynamicObject)) rewardParam = RuntimeServices.Coerce(rewardParam, typeof(DynamicObject));
				reward.SetInfo((DynamicObject)rewardParam);
			}						
		}

		/// <summary>
		/// Maps the click name to a target window in EventFrom and posts a Menu Show request
		/// asynchronously. Most names change only EventFrom, and chat also changes the node. The
		/// three buy names target the settings page with InitHp, InitStamina or InitHealth, the
		/// same names handled in on_MainSceneTopInfo_Buy_Accept.
		/// </summary>
		virtual public void on_click(MVCPassObject e){
			DynamicObject tempInfo = new DynamicObject();
			Reflect.setField(tempInfo,"EventType","click");
			Reflect.setField(tempInfo,"EventNode","Menu");
			Reflect.setField(tempInfo,"EventParam",null);
			Reflect.setField(tempInfo,"EventThingsName","Show");
			string clickName = e.name;
			if(clickName == "recharge"){
				Reflect.setField(tempInfo,"EventFrom","UIRecharge");				
			}else if(clickName == "mission"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuDaily");
			}else if(clickName == "bag"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuBagFrame");
			}else if(clickName == "mail"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuMail");
			}else if(clickName == "boat"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuBlackShop");
			}else if(clickName == "card"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuGatherHero");
			}else if(clickName == "setting"){
				Reflect.setField(tempInfo,"EventFrom","UISettingPage");
			}else if(clickName == "activity"){
				Reflect.setField(tempInfo,"EventFrom","UIActivityCommon");
			}else if(clickName == "chat"){
				Reflect.setField(tempInfo,"EventNode","Chat_Page");
				Reflect.setField(tempInfo,"EventFrom","UIChat_Page");
			}else if(clickName == "SoulChange"){
				Reflect.setField(tempInfo,"EventFrom","UISoul");
			}else if(clickName == "becomestrong"){
				Reflect.setField(tempInfo,"EventFrom","UIBecomeStrong");
			}else if(clickName == "rank"){
				Reflect.setField(tempInfo,"EventFrom","UIRanking");	
			}else if(clickName == "BuyHp"){
				Reflect.setField(tempInfo,"EventFrom","UIPersonInfo");
				Reflect.setField(tempInfo,"EventNode","SettingPage");
				Reflect.setField(tempInfo,"EventThingsName","InitHp");
			}else if(clickName == "BuyStamina"){
				Reflect.setField(tempInfo,"EventFrom","UIPersonInfo");
				Reflect.setField(tempInfo,"EventNode","SettingPage");
				Reflect.setField(tempInfo,"EventThingsName","InitStamina");
			}else if(clickName == "BuyHealth")
			{
				Reflect.setField(tempInfo,"EventFrom","UIPersonInfo");
				Reflect.setField(tempInfo,"EventNode","SettingPage");
				Reflect.setField(tempInfo,"EventThingsName","InitHealth");
			}
			else if(clickName == "OnlineReward")
			{
				Reflect.setField(tempInfo,"EventFrom","UIOnlineReward");
			}
			else if(clickName == "RechargePackage")
			{
				Reflect.setField(tempInfo,"EventFrom","UIRechargePackage");
				// Opening the recharge package clears its button flag and lays out the activity
				// row again at once.
				BtnType[1] = 0;
				listActivity();
			}else if(clickName == "Sobriquet"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuNickName");
			}else if(clickName == "Artifact"){
				Reflect.setField(tempInfo,"EventFrom","UIArtifact");
			}else if(clickName == "XianShi"){
				Reflect.setField(tempInfo,"EventFrom","UILimitActivity");
			}else if(clickName == "ZheKou"){
				// The discount shop opens only from level 70; below that a tip text is posted and
				// no target is set.
				if(HxRoleUser.instance().getLevel()>=70){
					Reflect.setField(tempInfo,"EventFrom","UIDiscountShop");
				}else{
					NotificationCenter.DefaultCenter().PostNotification(this,"system_tip_show_text","[ffff00]等级到达70级以后开启折扣商店!");
				}
			}else if(clickName == "TurnTable"){
				Reflect.setField(tempInfo,"EventFrom","UITurnTable");
			}else if(clickName == "OpenActivity"){
				Reflect.setField(tempInfo,"EventFrom","UIMenuServicePacks");
			}else if(clickName == "Divine"){
				Reflect.setField(tempInfo,"EventFrom","UIPointHero");
			}
			NotificationCenter.DefaultCenter().AsynPostNotification(this,"main_on_event",tempInfo); //发送请求	
		}
		/// <summary>
		/// Health and stamina share one C_BuyStamina popup; the second argument selects the mode, 2
		/// for stamina and 1 for health.
		/// </summary>
		virtual public void on_MainSceneTopInfo_Buy_Accept(Notification e){
			object eventType = Reflect.field(e.data,"EventThingsName");
			if(RuntimeServices.EqualityOperator(eventType, "InitHp"))
			{
				if(null == c_buyHp){
					c_buyHp = new C_BuyHP();
					c_buyHp.Build(Msger);	
				}
				c_buyHp.SetInfo(Reflect.field(e.data,"EventParam"));				
			}
			else if(RuntimeServices.EqualityOperator(eventType, "InitStamina"))
			{
				if(null == c_buyStamina){
					c_buyStamina = new C_BuyStamina();
					c_buyStamina.Build(Msger);	
				}
				c_buyStamina.SetInfo(Reflect.field(e.data,"EventParam"),2);				
			}
			else if(RuntimeServices.EqualityOperator(eventType, "InitHealth"))
			{
				if(null == c_buyStamina){
					c_buyStamina = new C_BuyStamina();
					c_buyStamina.Build(Msger);	
				}
				c_buyStamina.SetInfo(Reflect.field(e.data,"EventParam"),1);				
			}
		}	
		/// <summary>
		/// Flash toggles a button highlight through setFlash. LevelUp and NewSystemInit each reuse
		/// one lazily built popup, which the Destroy handlers close later through Msger.
		/// </summary>
		void on_HxGameMenuFlash(Notification e){
			object nameValue = Reflect.field(e.data,"EventThingsName");
			if(!(nameValue is string)) nameValue = RuntimeServices.Coerce(nameValue, typeof(string));
			string thingsName = (string)nameValue;
			object paramValue = Reflect.field(e.data,"EventParam");
			if(!(paramValue is DynamicObject)) paramValue = RuntimeServices.Coerce(paramValue, typeof(DynamicObject));
			DynamicObject param = (DynamicObject)paramValue;
			if(thingsName == "Flash")
			{
				setFlash(RuntimeServices.UnboxInt32((Reflect.field(param,"WinId"))),RuntimeServices.UnboxBoolean((Reflect.field(param,"Flash"))));				 
			}
			else if(thingsName == "LevelUp")
			{
				if(null == levelUpEffect){
					levelUpEffect = new C_LevelUp();
					levelUpEffect.Build(Msger);					
				}
				levelUpEffect.SetInfo(param);
			}
			else if(thingsName == "NewSystemInit")
			{
				if(null == newSystem){
					newSystem = new C_OpenSystem();
					newSystem.Build(Msger);					
				}
				newSystem.SetInfo(param);
			}			
		}
		/// <summary>
		/// Maps a window id to its highlight objects, and ids not listed are ignored. Id 65 toggles
		/// two effects.
		/// </summary>
		void setFlash(int winId,bool _active){
			if(winId == 22)
			{
				Viewer.MissionEffect.SetActive(_active);
			}
			else if(winId == 83)
			{
				Viewer.ActivityEffect.SetActive(_active);
			}
			else if(winId == 7)
			{
				Viewer.BagEffect.SetActive(_active);
			}
			else if(winId == 65)
			{
				Viewer.BecomeStrongEffect.SetActive(_active);
				Viewer.OtherBtnEffect.SetActive(_active);
			}
			else if(winId == 3)
			{
				Viewer.CardEffect.SetActive(_active);
			}
			else if(winId == 25)
			{
				Viewer.MailInEffect.SetActive(_active);
			}
			else if(winId == 5)
			{
				Viewer.BoatEffect.SetActive(_active);
			}
			else if(winId == 46)
			{
				Viewer.ChatEffect.SetActive(_active);
			}
			else if(winId == 44)
			{
				Viewer.OnlineEffect.SetActive(_active);
				// The online button also pulses in scale. Turning the scaler off leaves the button
				// at whatever scale it had reached, so the scale is reset to one.
				Viewer.OnlineScaleEffect.enabled = _active;
				if(!_active)Viewer.OnlineRewardBtn.transform.localScale = Vector3.one;
			}
			else if(winId == 72)
			{
				Viewer.DivineEffect.SetActive(_active);
			}
		} 
		/// <summary>
		/// Also called from GuideClick with null.
		/// </summary>
		void DestroyNewSystem(Notification e){
			if(null != newSystem){
				newSystem.Destroy();
				newSystem = null;
			}
		}
		/// <summary>
		/// Once the level-up popup closes, posts checkUnlockHero to the MainTaskScence node;
		/// nothing is sent if no popup was open.
		/// </summary>
		void DestroyLevelUpEffect(Notification e){
			if(null != levelUpEffect){
				levelUpEffect.Destroy();
				levelUpEffect = null;
				DynamicObject tempInfo = new DynamicObject();
				Reflect.setField(tempInfo,"EventType","click");
				Reflect.setField(tempInfo,"EventNode","MainTaskScence");
				Reflect.setField(tempInfo,"EventParam",null);
				Reflect.setField(tempInfo,"EventThingsName","checkUnlockHero");
				Reflect.setField(tempInfo,"EventFrom","UIDuplicate");
				NotificationCenter.DefaultCenter().PostNotification(this,"main_on_event",tempInfo); //发送请求	
			}
		}
		virtual public void on_HxBuffDrug(Notification e){
			object type = Reflect.field(e.data,"EventThingsName");
			if(RuntimeServices.EqualityOperator(type, "Show")){
				on_HxBuffDrug_show(Reflect.field(e.data,"EventParam"));
			}
		}		
		/// <summary>
		/// Sets a global flag in UtilTools; any name other than Show or Hide leaves it unchanged.
		/// </summary>
		void on_HxGangAddition(Notification e){
			object type = Reflect.field(e.data,"EventThingsName");
			if(RuntimeServices.EqualityOperator(type, "Show")){
				UtilTools.GangWei = true;
			}else if(RuntimeServices.EqualityOperator(type, "Hide")){
				UtilTools.GangWei = false;
			}
		}
		/// <summary>
		/// Same pattern as on_HxGangAddition, for the UtilTools.GangLi flag.
		/// </summary>
		void on_HxGangPrestige(Notification e){
			object type = Reflect.field(e.data,"EventThingsName");
			if(RuntimeServices.EqualityOperator(type, "Show")){
				UtilTools.GangLi = true;
			}else if(RuntimeServices.EqualityOperator(type, "Hide")){
				UtilTools.GangLi = false;
			}			
		}
		/// <summary>
		/// Grows the icon pool up to large, creating only the indices from Drug_Length on, and
		/// never shrinks it. Icon i sits at x = -290 + 40*i and y -335, so icon 3 is at x -170.
		/// </summary>
		virtual public void on_HxBuffDrug_Create(int large){
			SceneConfig sc = SceneConfig.instance();
				GameObject temp = null;
				for(int i = Drug_Length;i < large;i++){
					temp = (GameObject) (UnityEngine.Object.Instantiate(sc.LoadView("V_DrugBuffIcon")));	
					temp.transform.parent = Viewer.DrugInfo;
					temp.transform.localPosition = new Vector3(-290 + i * 40,-335,0);		
					temp.name = "Game_Drug_pc_" + i;						
					Drug_Arrlist.Add(temp.transform);
				}
				// Drug_Length must match the pool size for the show loop to index safely.
				Drug_Length = Drug_Arrlist.length;
		}
		/// <summary>
		/// Shows the first large pooled icons with the given sprite names and moves the rest to y
		/// -10000 to hide them. For example, with a pool of 5 and a list of 3 names, icons 0 to 2
		/// get sprites and Num 0 to 2, and icons 3 and 4 go off screen.
		/// </summary>
		virtual public void on_HxBuffDrug_show(object uv){
			object sizeList = uv;
			if(!(uv is Array)) sizeList = RuntimeServices.Coerce(sizeList, typeof(Array));
			int large = HxArray.getLength((Array)sizeList);
			on_HxBuffDrug_Create(large);			
			for(int i = 0;i < Drug_Length;i++){
				Transform temp = Drug_Arrlist[i] as Transform;
				if(i < large){
					object iconList = uv;
					if(!(uv is Array)) iconList = RuntimeServices.Coerce(iconList, typeof(Array));
					object iconValue = HxArray.getChildByIndex((Array)iconList,i);
					if(!(iconValue is string)) iconValue = RuntimeServices.Coerce(iconValue, typeof(string));
					string str = (string)iconValue;
					DrugBuffIcon dbi = (DrugBuffIcon) temp.GetComponent("DrugBuffIcon");					
					// Num records the icon's position in the current list.
					dbi.Icon.spriteName = string.Empty + str;
					dbi.Num = i;
					Vector3 position = temp.localPosition;
					position.y = -335;
					temp.localPosition = position;
				}else{
					Vector3 position = temp.localPosition;
					position.y = -10000;
					temp.localPosition = position;
				}
			}
		}
		virtual public void on_HxChat_Page_Fly(Notification e){
			// Only messages flagged Prior become scrolling notices.
			if (RuntimeServices.UnboxBoolean((Reflect.field(e.data,"Prior")))) {
				object content = Reflect.field(e.data,"Content");
				if(!(content is string)) content = RuntimeServices.Coerce(content, typeof(string));
				system_notice_show_text((string)content);
			}
		}
		/// <summary>
		/// Queues the text and starts it at once if no notice is moving; otherwise flyFinished
		/// picks it up later.
		/// </summary>
		virtual public void system_notice_show_text(string _text){
			NoticeArr.Add(_text);
			showNotice();
		}
		/// <summary>
		/// Scrolls the oldest queued notice from x 320 to -320 minus its own width, at 91 units per
		/// second. For example, a width of 200 gives tarX -520, a distance of 840 and a duration of
		/// about 9.2 seconds. The duration of 2 passed to Begin is replaced on the next line.
		/// </summary>
		void showNotice(){
			if(isCanFly && NoticeArr.Count > 0){
				isCanFly = false;
				Viewer.FlyNotice.transform.localPosition = new Vector3(320, -14, 0);
				object notice = NoticeArr[0];
				if(!(notice is string)) notice = RuntimeServices.Coerce(notice, typeof(string));
				Viewer.FlyNotice.text = (string)notice;
				NoticeArr.RemoveAt(0);
				int tarX = -320 - Viewer.FlyNotice.width;
				TweenPosition tween = TweenPosition.Begin(Viewer.FlyNotice.gameObject,2,new Vector3(tarX, -14, 0));
				tween.duration = (Mathf.Abs(tarX-320)/91f);
				// Set replaces any callback left from the previous notice on the same tween, so
				// flyFinished is called once per notice.
				EventDelegate.Set(tween.onFinished, new EventDelegate.Callback(flyFinished)); 
			}
		}
		/// <summary>
		/// Reopens the gate and starts the next queued notice, chaining until the queue is empty.
		/// </summary>
		virtual public void flyFinished(){
			isCanFly = true;
			showNotice();
		}
		/// <summary>
		/// Only records the flag; the button is laid out the next time listActivity runs.
		/// </summary>
		virtual public void on_HxServicePacksInfo(Notification e){
			if(RuntimeServices.ToBool((Reflect.field(e.data,"EventParam"))))BtnType[3] = 1;
			else BtnType[3] = 0;
		}
}
