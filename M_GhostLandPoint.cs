/*
 * Drives a scrollable list of stage rows for one chapter, plus the header panel with chapter name,
 * star rating, free refreshes, first-kill records and reward icons. init registers for three
 * global events and a local row channel, then wires the buttons. Chapter data and the row list
 * arrive as named events on on_HxGhostlands_Init, which builds one C_GhostPointItem wrapper per
 * row into pointList. Later refresh and node events update stars and row states in place. Button
 * presses become "main_on_event" notifications built by the three sent* helpers.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class M_GhostLandPoint : MonoBehaviour {
	
	/// <summary>
	/// View holding every label, sprite, panel and button this class writes to; it must be assigned
	/// before init runs.
	/// </summary>
	public V_GhostLandPoint Viewer;
	/// <summary>
	/// Local channel shared with the rows; it carries a row's index back here, separately from the
	/// global DefaultCenter traffic.
	/// </summary>
	public NotificationCenter Msger;

	private string gateName;
	private string cheapterId;
	private int freeRefresh;
	private int refreshCost;
	private int fiveStarCost;
	private int currentStar;
	private int currentNode;
	private int itemAmount;
	/// <summary>
	/// Sprite names swapped onto star slots: lit for earned stars, dark for the rest.
	/// </summary>
	private string lightStar = "b_0002_bigstar";
	private string darkStar = "b_0001_bigstar2";
	/// <summary>
	/// Scratch slot reused by every loop that walks pointList, so after any such loop it holds the
	/// last row touched.
	/// </summary>
	private C_GhostPointItem c_item;
	private ArrayList pointList;
	/// <summary>
	/// Node tracking for changeItemState: oldNode is the last row reported through
	/// ghost_item_communite, newNode the last CurrentNode received; both start at -1, meaning none.
	/// </summary>
	private int oldNode;
	private int newNode;
	/// <summary>
	/// Set by the return button so Destroy sends "PointHide" rather than "Hide".
	/// </summary>
	private bool UsualReturn;

	public virtual void init () {
		// The list and the node markers are reset before observers are added, because any handler
		// may touch them once registered.
		pointList = new ArrayList();
		initNodeNum();
		UsualReturn = false;
		
		// init Facade
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxPlayer_Info");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostlands_Init");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxGhostScence_Init_Init");
		
		// Posted only after the three observers are in place, so events sent in answer to it can
		// already be received.
		NotificationCenter.DefaultCenter().PostNotification(this, "CreatePerfabDone");
		
		// init self
		Msger.AddObserver(this, "ghost_item_communite");
		AddListener();
	}
	
	public virtual void on_HxGhostlands_Init(Notification e) {
		// Every event carries an envelope: "EventThingsName" picks the branch and "EventParam"
		// holds that branch's payload.
		object data = Reflect.field(e.data, "EventParam");
		string name = Reflect.field(e.data, "EventThingsName") as string;
		
		if(name == "LandsPointInit") {
			gateName = Reflect.field(data, "gateName") + "";
			cheapterId = Reflect.field(data, "cheapterId") + "";
			// Convert.ToInt32 turns a missing (null) field into 0, so absent counts show as 0
			// rather than throwing.
			freeRefresh = System.Convert.ToInt32(Reflect.field(data, "freeRefresh"));
			fiveStarCost = System.Convert.ToInt32(Reflect.field(data, "fiveStarCost"));
			currentStar = System.Convert.ToInt32(Reflect.field(data, "currentStar"));
			itemAmount = System.Convert.ToInt32(Reflect.field(data, "itemAmount"));
			object firstKill = Reflect.field(data, "firstKill");
			object firstFiveKill = Reflect.field(data, "firstFiveKill");
			
			// change text
			Viewer.CheapterName.text = gateName;
			Viewer.FreeRefresh.text = freeRefresh + "";
			Viewer.ItemAmount.text = itemAmount + "";
			
			// set info
			setStarNum();
			setKillInfo(firstKill, firstFiveKill);
			setReward(Reflect.field(data, "rewardItems"));
		}
		else if(name == "add_point_to_scence") {
			UIPanel panelView = Viewer.PointScroll.transform.GetComponent<UIPanel>();
			// Depth 0 keeps the panel out of view while rows are rebuilt; init_point_item raises
			// it to 11 when done.
			panelView.depth = 0; // do not need to show when init
			
			// Old rows are destroyed and pointList cleared first, so the new rows' indices start
			// again at 0 and match pointList positions.
			item_Destroy();
			StartCoroutine(init_point_item(data));
		}
	}
	
	public virtual IEnumerator init_point_item(object _initInfo) {
		// Expects an array of row records; with zero rows no row is built and no "add_finish" is
		// sent, yet the panel is still shown below.
		int pointLength = HxArray.getLength((Array)_initInfo);
		
		if(pointLength > 0) {
			for(int i = 0; i < pointLength; i++) {
				object itemInfo = HxArray.getChildByIndex((Array)_initInfo, i);
				// The position is written into each record as "Index" so the row can later report
				// which entry it is.
				Reflect.setField(itemInfo, "Index", i);

				Transform item = null;
				item = Instantiate(Viewer.PointItem, new Vector3(0,0,0), Quaternion.identity) as Transform;
				item.parent = Viewer.PointScroll.transform;
				// confirm scale
				item.localScale = new Vector3(1,1,1);
				// Rows step down 120 units from y 255: row 0 at 255, row 1 at 135, row 2 at 15.
				item.localPosition = new Vector3(0, 255 - 120*i, 0);
			
				c_item = new C_GhostPointItem();
				c_item.Build(Msger, item.gameObject, this.transform);
				c_item.SetInfo(itemInfo);
				pointList.Add(c_item);
	
				// Only a row whose state is "OPEN" moves the shine marker; if several are open,
				// the last one wins.
				init_shine_pos(item.localPosition, itemInfo);
			}
			
			sentFinishMsg(null, "add_finish");
		}
		
		UIScrollView scrollView = Viewer.PointScroll.transform.GetComponent<UIScrollView>();
		// Two end-of-frame waits pass before the scroll view is reset, so the reset happens after
		// the new rows have existed for a couple of frames.
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();
		scrollView.ResetPosition();
		
		Viewer.AnchorObject.gameObject.SetActive(true);
		UIPanel panelView = Viewer.PointScroll.transform.GetComponent<UIPanel>();
		panelView.depth = 11;
    }
    
	public virtual void on_HxGhostScence_Init_Init(Notification e) {
		object data = Reflect.field(e.data, "EventParam");
		string name = Reflect.field(e.data, "EventThingsName") as string;
		
		if(name == "RefreshStar") {
			setReward(Reflect.field(data, "itemReward"));
			currentStar = System.Convert.ToInt32(Reflect.field(data, "currentStarLv"));
			freeRefresh = System.Convert.ToInt32(Reflect.field(data, "freeCount"));
			
			// Per-row stars are refreshed only when the payload includes a star array.
			if(Reflect.field(data, "starLvArr") != null) setItemStarNum(Reflect.field(data, "starLvArr"));
			object refreshReward = Reflect.field(data, "itemReward");
			setReward(refreshReward);
			
			Viewer.FreeRefresh.text = freeRefresh + "";
			setStarNum();
		}
		else if(name == "FiveStarTips") {
			string text = data as string;
			Viewer.FiveStarText.text = text;
			Viewer.FiveStarPanel.gameObject.SetActive(true);
		}
		else if(name == "RefreshLevelTips") {
			string text = data as string;
			Viewer.RefreshText.text = text;
			Viewer.RefreshPanel.gameObject.SetActive(true);
		}
		else if(name == "CurrentNode") {
			// Here the payload is the node number itself, read straight from "EventParam".
			currentNode = System.Convert.ToInt32(Reflect.field(e.data, "EventParam"));
			setCurrentNode(currentNode);
			changeItemState(currentNode);
		}
	}
	
	public virtual void on_HxPlayer_Info(Notification e) {
		object data = Reflect.field(e.data, "EventParam");
		string PlayerPower = Reflect.field(data, "Power") + "";
		string PlayerCoins = Reflect.field(data, "Money") + "";
		string PlayerGolds = Reflect.field(data, "Gold") + "";
		
		Viewer.PlayerPower.text = "战斗力:" + PlayerPower;
		Viewer.PlayerCoins.text = PlayerCoins + "";
		Viewer.PlayerGolds.text = PlayerGolds + "";
	}

	public virtual void ghost_item_communite(Notification e) {
		// Receives a row's index, such as the one M_GhostPointItem.noticeState posts when an open
		// row's fight button is pressed.
		oldNode = System.Convert.ToInt32(e.data);
	}
	
	// ========== deal UI ===========
	void init_shine_pos(Vector3 _transformPos, object _initInfo) {
		// The shine offset (2, -55) puts it on the row: row 0 at y 255 gives y 200, the same spot
		// setCurrentNode computes for node 0.
		string state = Reflect.field(_initInfo, "state") as string;
		
		if(state == "OPEN") {
			Viewer.PointShine.gameObject.SetActive(true);
			Viewer.PointShine.transform.localPosition = _transformPos + new Vector3(2f, -55f, 0);
		}
	}
	
	void setStarNum() {
		// Five fixed slots: with currentStar 3, slots 0 to 2 are lit and 3 to 4 dark; values above
		// 5 light all slots, 0 or below light none.
		for(int i = 0; i < 5; i++) {
			if(i < currentStar) Viewer.Stars[i].spriteName = lightStar;
			else Viewer.Stars[i].spriteName = darkStar;
		}
	}

	void setItemStarNum(object _starArr) {
		// The i-th value of the array goes to the i-th row, so the array needs at least as many
		// entries as pointList.
		for(int i = 0; i < pointList.Count; i++) {
			c_item = pointList[i] as C_GhostPointItem;
			c_item.freshStar(System.Convert.ToInt32(HxArray.getChildByIndex((Array)_starArr, i)));
		}
	}
	
	void setKillInfo(object _first, object _five) {
		// A null record means nobody holds that first kill yet; the date label is then left as it
		// was.
		if(_first != null) {
			string playerName = Reflect.field(_first, "playerName") + "";
			// The timestamp is passed to HxDate.time_to_string_e8 for display text.
			double date = System.Convert.ToDouble(Reflect.field(_first, "date"));
			string dateStr = HxDate.time_to_string_e8(date);
			Viewer.NormalKill.text = playerName;
			Viewer.NormalDate.text = dateStr;
		}
		else Viewer.NormalKill.text = "尚无首杀玩家";
		
		if(_five != null) {
			string playerName = Reflect.field(_five, "playerName") + "";
			double date = System.Convert.ToDouble(Reflect.field(_five, "date"));
			string dateStr = HxDate.time_to_string_e8(date);
			Viewer.FiveStarKill.text = playerName;
			Viewer.FiveStarDate.text = dateStr;
		}
		else Viewer.FiveStarKill.text = "尚无五星首杀玩家";
	}
	
	void setReward(object _reward) {
		int length = HxArray.getLength((Array)_reward);
		// Only the first two reward entries are used: entry 0's "point" names the role icon, entry
		// 1's the item icon, so at least two entries are expected.
		object item1 = HxArray.getChildByIndex((Array)_reward, 0);
		object item2 = HxArray.getChildByIndex((Array)_reward, 1);
		string iconName1 = Reflect.field(item1, "point") as string;
		string iconName2 = Reflect.field(item2, "point") as string;
		Viewer.RewardRole.spriteName = iconName1;
		Viewer.RewardItem.spriteName = iconName2;
	}
	
	void setCurrentNode(int _current) {
		// Same 120-unit row step as the list, offset to the shine position: node 0 at y 200, node
		// 3 at y -160.
		Viewer.PointShine.localPosition = new Vector3(2, 200 - 120 * _current, 0);
	}
	
	/// <summary>
	/// Only forward moves change rows: the old row becomes "PASSED" and the new one "OPEN"; equal
	/// or backward moves do nothing. Before any fight click (oldNode -1) only the new row opens.
	/// </summary>
	void changeItemState(int _newNode) {
		// Both node values must be valid indices into pointList when a forward move is applied.
		newNode = _newNode;
		if(oldNode == newNode) return;
		else if(oldNode < newNode) {
			if(oldNode >= 0) {
				c_item = pointList[oldNode] as C_GhostPointItem;
				c_item.changeState("PASSED");
			}
			c_item = pointList[newNode] as C_GhostPointItem; 
			c_item.changeState("OPEN");
		}
	}
	
	// =========== deal Button ============
	void on_top_click(MVCPassObject _v) {
		// Button handlers compare the tag that AddListener stored in each MVCPassObject.
		if(_v.name == "ReturnBtn") {
			sentMsg(null, "PointHide");
			UsualReturn = true;
		}
		// These only ask the scene for prompt text; the confirm panels open when the FiveStarTips
		// or RefreshLevelTips branch of on_HxGhostScence_Init_Init runs.
		if(_v.name == "FiveStarRefresh") sentSceneMsg(null, "FiveStarTips");
		if(_v.name == "StarRefresh") sentSceneMsg(null, "RefreshLevelTips");
	}

	void on_five_click(MVCPassObject _v) {
		// "Comfirm" and "Cancle" are shared tags; on_five_click and on_fresh_click tell the two
		// panels apart by being separate handlers.
		if(_v.name == "Comfirm") {
			sentSceneMsg(null, "FiveStar");
			Viewer.FiveStarPanel.gameObject.SetActive(false);
		}
		if(_v.name == "Cancle") Viewer.FiveStarPanel.gameObject.SetActive(false);
	}
	
	void on_fresh_click(MVCPassObject _v) {
		if(_v.name == "Comfirm") {
			Viewer.RefreshPanel.gameObject.SetActive(false);
			sentSceneMsg(null, "RefreshLevel");
		}
		if(_v.name == "Cancle") Viewer.RefreshPanel.gameObject.SetActive(false);
	}
	
	// ========== deal others ==========
	void initNodeNum() {
		// -1 means no node yet, which changeItemState treats as nothing to mark as passed.
		oldNode = -1;
		newNode = -1;
	}
	
	// ========== deal destory ============
	public virtual void Destroy() {
		// A return through the button closes with "PointHide"; any other teardown sends "Hide".
		if(UsualReturn)	sentMsg(null, "PointHide");
		else sentMsg(null, "Hide");
		
		if(c_item != null) c_item.Destroy();
	}
	
	public virtual void item_Destroy() {
		Viewer.AnchorObject.gameObject.SetActive(false);
		
		// Each wrapper is destroyed before the list is cleared, leaving pointList empty for the
		// next build.
		if(pointList.Count > 0) {
			for(int i = 0; i < pointList.Count; i++) {
				c_item = pointList[i] as C_GhostPointItem;
				c_item.Destroy();
			}
			pointList.Clear();
		}
	}
	

	// ======== send notification ============
	void AddListener() {
		// Each button calls a handler by method name and passes an MVCPassObject whose name is the
		// tag the handler checks.
		Viewer.ReturnBtn.onClick.Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "ReturnBtn")));
		Viewer.FiveStar.onClick.Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "FiveStarRefresh")));
		Viewer.RefreshStar.onClick.Add(new EventDelegate(this, "on_top_click", new MVCPassObject(this, "StarRefresh")));
		
		// comfirm the prompt
		Viewer.FiveStarComfirm.onClick.Add(new EventDelegate(this, "on_five_click", new MVCPassObject(this, "Comfirm")));
		Viewer.FiveStarCancle.onClick.Add(new EventDelegate(this, "on_five_click", new MVCPassObject(this, "Cancle")));
		Viewer.RefreshComfirm.onClick.Add(new EventDelegate(this, "on_fresh_click", new MVCPassObject(this, "Comfirm")));
		Viewer.RefreshCancle.onClick.Add(new EventDelegate(this, "on_fresh_click", new MVCPassObject(this, "Cancle")));
	}
	
	void sentMsg(string _param, string _thing) {
		// Event envelope read by the "main_on_event" listener: type, target node, source, payload
		// and action name.
		haxe.lang.DynamicObject data = new haxe.lang.DynamicObject();
		Reflect.setField(data, "EventType", "click");
		Reflect.setField(data, "EventNode", "Ghostlands");
		Reflect.setField(data, "EventFrom", "UIGhostlands");
		
		Reflect.setField(data, "EventParam", _param);
		Reflect.setField(data, "EventThingsName", _thing);

		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
	}
	
	void sentSceneMsg(string _param, string _thing) {
		haxe.lang.DynamicObject data = new haxe.lang.DynamicObject();
		Reflect.setField(data, "EventType", "click");
		// Differs from sentMsg only in EventNode and EventFrom, addressing the scene rather than
		// the chapter view.
		Reflect.setField(data, "EventNode", "GhostlandScene");
		Reflect.setField(data, "EventFrom", "UIGhostlandScene");
		
		Reflect.setField(data, "EventParam", _param);
		Reflect.setField(data, "EventThingsName", _thing);

		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
	}
	
	void sentFinishMsg(string _param, string _thing) {
		haxe.lang.DynamicObject data = new haxe.lang.DynamicObject();
		Reflect.setField(data, "EventType", "click");
		// Uses the same target and source as the row fight messages in M_GhostPointItem.sentMsg.
		Reflect.setField(data, "EventNode", "MainTaskScence");
		Reflect.setField(data, "EventFrom", "UIDuplicate");
		
		Reflect.setField(data, "EventParam", _param);
		Reflect.setField(data, "EventThingsName", _thing);

		NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", data);
	}

}
