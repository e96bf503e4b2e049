/*
 * Runs a window around hero ids and a fixed reward: it sends init, start, change and reward
 * requests to the server, keeps the replies in shared fields, and pushes display data out through
 * root's event_out. initPointHero starts the chain; DinitPointHero either only flashes the menu
 * button on a first-in call or stores the reply and opens the window, first loading the sample
 * data, which arrives in DataReady, when the pattern table is empty. UICreated then sends init
 * data and the reward list and shows the window. UI actions arrive in event_in, and the start,
 * change and reward handlers resend init data on success.
 */
using System;
using System.Text;
using Generic = System.Collections.Generic;
using StringBuilder = System.Text.StringBuilder;
using haxe.lang;

public class HxPointHero : haxe.lang.HxObject
{
	/// <summary>
	/// Shared instance created lazily by instance(); the constructors don't set it, so an object
	/// made with new is separate from it.
	/// </summary>
	public static    global::HxPointHero m_instance;
	
	/// <summary>
	/// Set by initPointHero; when true, DinitPointHero only decides whether to flash the menu
	/// button and stores nothing, and no loading overlay is registered or released for that call.
	/// </summary>
	public    bool isFirstIn;
	
	/// <summary>
	/// Id of the current fixed reward, looked up by the "id" field of generalpattersample rows;
	/// setServerData keeps the old value when a reply carries none.
	/// </summary>
	public    string rewardFixed;
	
	/// <summary>
	/// Gold cost sent to the UI as CostGold; like rewardFixed, it is kept when a reply leaves it
	/// out.
	/// </summary>
	public    int expendGolds;
	
	/// <summary>
	/// Count from the server; zero stops the menu button flashing, and it is sent to the UI as
	/// Residue.
	/// </summary>
	public    int residue;
	
	/// <summary>
	/// Hero ids from the server: empty means Type 1 init data, non-empty means Type 2 with the
	/// matched heroes. It stays null until setServerData runs, so sendUIdatainit must come after a
	/// stored reply.
	/// </summary>
	public    Array<object> generalNums;
	
	/// <summary>
	/// Reward table rows with id, resName, desc, copper and geste; init sets it empty and DataReady
	/// fills it.
	/// </summary>
	public    Array generalpattersample;
	
	/// <summary>
	/// Hero table rows, matched by their id field against generalNums.
	/// </summary>
	public    Array generalsample;
	
	/// <summary>
	/// Receiver of every event_out call in pointHeroOut; no method here assigns it, so it must be
	/// set from outside before any UI output.
	/// </summary>
	public    object root;
	
	public    HxPointHero()
	{
		global::HxPointHero.__hx_ctor(this);
	}
	
	
	public  HxPointHero(haxe.lang.EmptyObject empty)
	{
	}
	
	
	public static    void __hx_ctor(global::HxPointHero __temp_me264)
	{
	}
	
	
	/// <summary>
	/// Creates the shared instance on first call and returns the same one afterwards; init is not
	/// called here, so the sample tables stay null until someone calls it.
	/// </summary>
	public static    global::HxPointHero instance()
	{
		if ((global::HxPointHero.m_instance == default(global::HxPointHero)))
		{
			global::HxPointHero.m_instance = new global::HxPointHero();
		}
		
		return global::HxPointHero.m_instance;
	}
	
	
	public static new    object __hx_createEmpty()
	{
		return new global::HxPointHero(haxe.lang.EmptyObject.EMPTY);
	}
	
	
	public static new    object __hx_create(Array arr)
	{
		return new global::HxPointHero();
	}
	
	
	/// <summary>
	/// Routes a finished data load by the Id inside EventThingsName; both branches take EventParam
	/// as the loaded table, and an Id matching neither constant is ignored.
	/// </summary>
	public virtual    void DataReady(object _v)
	{
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true), global::HxDataManager.LOAD_Generalsample))
		{
			this.generalsample = ((Array) (haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
		}
		else
		{
			if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Id", 16379, true), global::HxDataManager.LOAD_Generalpatternsample))
			{
				// Only the pattern table opens the window; getPointHeroData later matches against
				// whatever hero table is stored when it runs.
				this.generalpattersample = ((Array) (haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)) );
				this.MenuOpen();
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Sends the init data (mark 1), then the reward list (mark 4), releases the loading overlay,
	/// and only then shows the window (mark 2), so the window holds its data before it appears.
	/// </summary>
	public virtual    void UICreated(object Mark)
	{
		this.sendUIdatainit();
		this.pointHeroOut(4, this.getRewardArr());
		global::HxLoading.Release(global::HxLoading.Common, default(haxe.lang.Null<bool>));
		this.pointHeroOut(2, default(object));
	}
	
	
	public virtual    void MenuOpen()
	{
		// The dynamic object carries this instance and the window id as its two fields.
		object createParam = new haxe.lang.DynamicObject(new Array<int>(new int[]{3955238}), new Array<object>(new object[]{this}), new Array<int>(new int[]{1570215671}), new Array<double>(new double[]{(global::HxWinIds.WIN_PointHero)}));
		global::HxCreate.Create(createParam, default(haxe.lang.Null<bool>));
	}
	
	
	/// <summary>
	/// Type 1 carries only Type and Residue; Type 2 starts from getPointHeroData, so it also
	/// carries the reward, hero list and cost. For example, an empty generalNums with residue 3
	/// gives {Type:1, Residue:3}.
	/// </summary>
	public virtual    void sendUIdatainit()
	{
		object obj = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
		if (( this.generalNums.length == 0 ))
		{
			haxe.lang.Runtime.setField(obj, "Type", 937565914, 1);
		}
		else
		{
			obj = this.getPointHeroData();
			haxe.lang.Runtime.setField(obj, "Type", 937565914, 2);
		}
		
		haxe.lang.Runtime.setField(obj, "Residue", 817094699, this.residue);
		this.pointHeroOut(1, obj);
	}
	
	
	/// <summary>
	/// Maps each pattern row, in table order, to an object with RewardName, RewardDesc,
	/// RewardCopper and RewardGeste; an empty table gives an empty list.
	/// </summary>
	public virtual    Array getRewardArr()
	{
		Array rewardArr = new Array<object>(new object[]{});
		{
			int i = 0;
			Array patterns = this.generalpattersample;
			while (( i < ((int) (haxe.lang.Runtime.getField_f(patterns, "length", 520590566, true)) )))
			{
				object item = patterns[i];
				i++;
				object obj = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
				haxe.lang.Runtime.setField(obj, "RewardName", 96969082, haxe.lang.Runtime.getField(item, "resName", 1367844811, true));
				haxe.lang.Runtime.setField(obj, "RewardDesc", 2133757312, haxe.lang.Runtime.getField(item, "desc", 1114005073, true));
				haxe.lang.Runtime.setField(obj, "RewardCopper", 1807872008, haxe.lang.Runtime.getField(item, "copper", 1227642649, true));
				haxe.lang.Runtime.setField(obj, "RewardGeste", 62983991, haxe.lang.Runtime.getField(item, "geste", 291501382, true));
				haxe.lang.Runtime.callField(rewardArr, "push", 1247875546, new Array<object>(new object[]{obj}));
			}
			
		}
		
		return rewardArr;
	}
	
	
	/// <summary>
	/// Builds the Type 2 payload: the hero ids from generalNums that have a row in generalsample,
	/// plus the fixed reward's fields, its index and the gold cost.
	/// </summary>
	public virtual    object getPointHeroData()
	{
		object obj = new haxe.lang.DynamicObject(new Array<int>(new int[]{}), new Array<object>(new object[]{}), new Array<int>(new int[]{}), new Array<double>(new double[]{}));
		Array heroArr = new Array<object>(new object[]{});
		{
			int i = 0;
			Array<object> drawn = this.generalNums;
			// The outer loop keeps generalNums order, and each id, turned into a string, is
			// compared through the runtime with every row's id. For example, ids 5, 9, 7 against
			// rows with ids 9 and 5 push the row ids for 5, then 9; 7 has no row and is dropped,
			// and a repeated id is pushed again.
			while (( i < drawn.length ))
			{
				string heroId = haxe.lang.Runtime.toString(drawn[i]);
				i++;
				{
					int j = 0;
					Array heroes = this.generalsample;
					while (( j < ((int) (haxe.lang.Runtime.getField_f(heroes, "length", 520590566, true)) )))
					{
						object item = heroes[j];
						j++;
						if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(item, "id", 23515, true), heroId))
						{
							// The row's own id value is pushed, not the string built from
							// generalNums.
							haxe.lang.Runtime.callField(heroArr, "push", 1247875546, new Array<object>(new object[]{haxe.lang.Runtime.getField(item, "id", 23515, true)}));
						}
						
					}
					
				}
				
			}
			
		}
		
		// The row whose id equals rewardFixed supplies all four reward fields, and its index is
		// sent as RewardIndex; it matches the position in getRewardArr's list because both walk
		// the same table in order.
		int rewardIndex = global::HxArraySort.GetArrayIndex(this.generalpattersample, this.rewardFixed, "id");
		haxe.lang.Runtime.setField(obj, "RewardName", 96969082, haxe.lang.Runtime.getField(this.generalpattersample[rewardIndex], "resName", 1367844811, true));
		haxe.lang.Runtime.setField(obj, "RewardDesc", 2133757312, haxe.lang.Runtime.getField(this.generalpattersample[rewardIndex], "desc", 1114005073, true));
		haxe.lang.Runtime.setField(obj, "RewardCopper", 1807872008, haxe.lang.Runtime.getField(this.generalpattersample[rewardIndex], "copper", 1227642649, true));
		haxe.lang.Runtime.setField(obj, "RewardGeste", 62983991, haxe.lang.Runtime.getField(this.generalpattersample[rewardIndex], "geste", 291501382, true));
		haxe.lang.Runtime.setField(obj, "RewardIndex", 813020419, rewardIndex);
		haxe.lang.Runtime.setField(obj, "HeroArr", 22240871, heroArr);
		haxe.lang.Runtime.setField(obj, "CostGold", 1959453613, this.expendGolds);
		return obj;
	}
	
	
	/// <summary>
	/// generalNums and residue are always replaced, while expendGolds and rewardFixed change only
	/// when the reply carries them, so a partial reply keeps the earlier values.
	/// </summary>
	public virtual    void setServerData(object content)
	{
		this.generalNums = ((Array) (haxe.lang.Runtime.getField(content, "generalNums", 467397301, true)) ).cast<object>();
		this.residue = haxe.lang.Runtime.toInt(haxe.lang.Runtime.getField(content, "residue", 1667414091, true));
		// Zero residue turns the flash off; a positive value doesn't turn it on here, which
		// DinitPointHero's first-in path does.
		if (( this.residue == 0 ))
		{
			global::HxMainMenu.instance().MenuButtonFlash(((int) (global::HxWinIds.WIN_PointHero) ), false);
		}
		
		if ((haxe.lang.Runtime.getField(content, "expendGolds", 1513799061, true) != null))
		{
			this.expendGolds = haxe.lang.Runtime.toInt(haxe.lang.Runtime.getField(content, "expendGolds", 1513799061, true));
		}
		
		if ((haxe.lang.Runtime.getField(content, "rewardFixed", 248544133, true) != null))
		{
			this.rewardFixed = haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(content, "rewardFixed", 248544133, true));
		}
		
	}
	
	
	/// <summary>
	/// Releases the overlay registered in event_in before checking the code, so it goes away on
	/// both success and failure.
	/// </summary>
	public virtual    void DreceiveReward(object _v)
	{
		global::HxLoading.Release(global::HxLoading.Common, new haxe.lang.Null<bool>(false, true));
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "code", 1103409453, true), 0))
		{
			global::HxRoleUser.instance().refreshPurse(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "content", 427265337, true), "purse", 1250808991, true));
			// The notices look up copper and geste of the claimed reward before the server's new
			// fixed reward replaces it.
			int rewardIndex = global::HxArraySort.GetArrayIndex(this.generalpattersample, this.rewardFixed, "id");
			this.rewardFixed = haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "content", 427265337, true), "rewardFixed", 248544133, true));
			global::HxMessageManager.Notice(global::HxTEXT.OneString(628), default(haxe.lang.Null<bool>));
			global::HxMessageManager.Notice(haxe.lang.Runtime.concat(global::Std.@string(haxe.lang.Runtime.getField(this.generalpattersample[rewardIndex], "copper", 1227642649, true)), global::HxTEXT.OneString(43)), default(haxe.lang.Null<bool>));
			global::HxMessageManager.Notice(haxe.lang.Runtime.concat(global::Std.@string(haxe.lang.Runtime.getField(this.generalpattersample[rewardIndex], "geste", 291501382, true)), global::HxTEXT.OneString(44)), default(haxe.lang.Null<bool>));
			// Clearing the list makes the following sendUIdatainit send Type 1 with the current
			// residue.
			this.generalNums = new Array<object>(new object[]{});
			this.sendUIdatainit();
		}
		else
		{
			// Any non-zero code gives this same notice, and the stored state stays as it was.
			global::HxMessageManager.Notice(global::HxTEXT.OneString(39), default(haxe.lang.Null<bool>));
		}
		
	}
	
	
	/// <summary>
	/// Code 0 stores the reply, refreshes the purse from it and resends init data; -2 shows a
	/// notice and calls HxCharge.CallCharge; -3 only shows a notice; any other code does nothing
	/// beyond releasing the overlay.
	/// </summary>
	public virtual    void DchangePointHero(object _v)
	{
		global::HxLoading.Release(global::HxLoading.Common, new haxe.lang.Null<bool>(false, true));
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "code", 1103409453, true), 0))
		{
			// setServerData runs before sendUIdatainit so the new ids, residue and cost are what
			// get sent.
			this.setServerData(haxe.lang.Runtime.getField(_v, "content", 427265337, true));
			global::HxRoleUser.instance().refreshPurse(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "content", 427265337, true), "purse", 1250808991, true));
			this.sendUIdatainit();
		}
		else
		{
			object code = haxe.lang.Runtime.getField(_v, "code", 1103409453, true);
			if (haxe.lang.Runtime.eq(code, -2))
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(130), default(haxe.lang.Null<bool>));
				global::HxCharge.CallCharge();
			}
			else if (haxe.lang.Runtime.eq(code, -3))
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(957), default(haxe.lang.Null<bool>));
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Same shape as DchangePointHero without the purse refresh: code 0 stores the reply and
	/// resends init data, -1 shows a notice, and other codes only release the overlay.
	/// </summary>
	public virtual    void DstartPointHero(object _v)
	{
		global::HxLoading.Release(global::HxLoading.Common, new haxe.lang.Null<bool>(false, true));
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "code", 1103409453, true), 0))
		{
			this.setServerData(haxe.lang.Runtime.getField(_v, "content", 427265337, true));
			this.sendUIdatainit();
		}
		else
		{
			object code = haxe.lang.Runtime.getField(_v, "code", 1103409453, true);
			if (haxe.lang.Runtime.eq(code, -1))
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(956), default(haxe.lang.Null<bool>));
			}
			
		}
		
	}
	
	
	/// <summary>
	/// On a first-in call, code 0 flashes the menu button only when the reply's residue is above 0
	/// and CheckOpen passes, then returns without storing anything. Otherwise code 0 stores the
	/// reply and opens the window.
	/// </summary>
	public virtual    void DinitPointHero(object _v)
	{
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "code", 1103409453, true), 0))
		{
			if (this.isFirstIn)
			{
				if (haxe.lang.Runtime.compare(haxe.lang.Runtime.getField(haxe.lang.Runtime.getField(_v, "content", 427265337, true), "residue", 1667414091, true), 0) > 0)
				{
					if (global::HxMainMenu.CheckOpen("dianjiang,72", new haxe.lang.Null<bool>(false, true), default(haxe.lang.Null<int>)))
					{
						global::HxMainMenu.instance().MenuButtonFlash(((int) (global::HxWinIds.WIN_PointHero) ), true);
					}
					
				}
				
				return;
			}
			
			this.setServerData(haxe.lang.Runtime.getField(_v, "content", 427265337, true));
			// Reading length needs init to have set generalpattersample; an empty table sends the
			// load request, and DataReady calls MenuOpen once that table arrives.
			if (( ((int) (haxe.lang.Runtime.getField_f(this.generalpattersample, "length", 520590566, true)) ) == 0 ))
			{
				global::HxDataManager.instance().loadGeneralsample();
			}
			else
			{
				this.MenuOpen();
			}
			
		}
		else if (!this.isFirstIn)
		{
			// The overlay is released only here, because the success path keeps it until
			// UICreated; a silent first-in call registered none and shows no notice.
			global::HxLoading.Release(global::HxLoading.Common, default(haxe.lang.Null<bool>));
			global::HxMessageManager.Notice(global::HxTEXT.OneString(594), default(haxe.lang.Null<bool>));
		}
		
	}
	
	
	public virtual    void receiveReward()
	{
		// Sends a message with only its code set; event_in has already registered the loading
		// overlay before this call.
		global::HxMessage gameMsg = new global::HxMessage();
		gameMsg.code = global::HxMessageCode.POINTHERO_REWARD;
		global::HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(haxe.lang.Null<bool>));
	}
	
	
	public virtual    void changePointHero(string changeStr)
	{
		global::HxMessage gameMsg = new global::HxMessage();
		gameMsg.code = global::HxMessageCode.POINTHERO_CHANGE;
		// For example, changeStr "1" gives serverData {"changeStatus":"1"}.
		gameMsg.serverData = haxe.lang.Runtime.concat(haxe.lang.Runtime.concat("{\"changeStatus\":\"", changeStr), "\"}");
		global::HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(haxe.lang.Null<bool>));
	}
	
	
	public virtual    void startPointHero()
	{
		// Like receiveReward, the message carries only its code.
		global::HxMessage gameMsg = new global::HxMessage();
		gameMsg.code = global::HxMessageCode.POINTHERO_START;
		global::HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(haxe.lang.Null<bool>));
	}
	
	
	public virtual    void initPointHero(bool isFirst)
	{
		// Stored before the message goes out, so the later DinitPointHero call sees the matching
		// mode; the overlay is registered only for a non-first call, to match its release in
		// UICreated or in DinitPointHero's failure branch.
		this.isFirstIn = isFirst;
		if ((!this.isFirstIn))
		{
			global::HxLoading.Register(global::HxLoading.Common, default(haxe.lang.Null<bool>));
		}
		
		global::HxMessage gameMsg = new global::HxMessage();
		gameMsg.code = global::HxMessageCode.POINTHERO_INIT;
		global::HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(haxe.lang.Null<bool>));
	}
	
	
	public virtual    void event_in(object _v)
	{
		// Acts only on events whose EventNode is PointHero and EventFrom is UIPointHero; any other
		// action name is ignored.
		if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "PointHero"))
		{
			if (haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIPointHero"))
			{
				object action = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
				if (haxe.lang.Runtime.eq(action, "Hide"))
				{
					this.pointHeroOut(3, default(object));
				}
				else
				{
					if (haxe.lang.Runtime.eq(action, "StartPoint"))
					{
						// Each request action registers the loading overlay before sending, and
						// the reply handler for that request releases it.
						global::HxLoading.Register(global::HxLoading.Common, new haxe.lang.Null<bool>(false, true));
						this.startPointHero();
					}
					else
					{
						if (haxe.lang.Runtime.eq(action, "ChangeHero"))
						{
							global::HxLoading.Register(global::HxLoading.Common, new haxe.lang.Null<bool>(false, true));
							// EventParam is turned into a string and becomes the changeStatus
							// value.
							this.changePointHero(haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)));
						}
						else
						{
							if (haxe.lang.Runtime.eq(action, "ReceiveReward"))
							{
								global::HxLoading.Register(global::HxLoading.Common, new haxe.lang.Null<bool>(false, true));
								this.receiveReward();
							}
							
						}
						
					}
					
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Sends one event to root's event_out with fixed sender and node names and the given param;
	/// mark picks the action: 1 Init, 2 Show, 3 Hide, 4 RewardInit. Any other mark sends nothing.
	/// </summary>
	public virtual    void pointHeroOut(int mark, object param)
	{
		switch (mark)
		{
			case 1:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxPointHero", "PointHero", "click", param, "Init"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 2:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxPointHero", "PointHero", "click", param, "Show"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 3:
			{
				// Hide also calls the main menu's cameraCloseOrOpen before the event goes out.
				global::HxMainMenu.instance().cameraCloseOrOpen("SHmain");
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxPointHero", "PointHero", "click", param, "Hide"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 4:
			{
				haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new Array<object>(new object[]{"HxPointHero", "PointHero", "click", param, "RewardInit"}), new Array<int>(new int[]{}), new Array<double>(new double[]{}))}));
				break;
			}
			
		}
		
	}
	
	
	public virtual    void init()
	{
		// Resets both sample tables to empty lists, which makes the next successful non-first init
		// reply request the sample data again.
		this.generalsample = new Array<object>(new object[]{});
		this.generalpattersample = new Array<object>(new object[]{});
	}
	
	
	/// <summary>
	/// Does nothing, though it can still be reached by name through __hx_getField and
	/// __hx_invokeField.
	/// </summary>
	public virtual    void destory()
	{
	}
	
	/// <summary>
	/// Numeric path of the dynamic setter: residue and expendGolds take the value truncated to int,
	/// so 2.9 becomes 2, and root receives the boxed double; other hashes go to the base class.
	/// </summary>
	public override   double __hx_setField_f(string field, int hash, double @value, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return haxe.lang.Runtime.toDouble(this.root = @value);
			}
			
			
			case 1667414091:
			{
				return this.residue = ((int) (@value) );
			}
			
			
			case 1513799061:
			{
				return this.expendGolds = ((int) (@value) );
			}
			
			
			default:
			{
				return base.__hx_setField_f(field, hash, @value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Matches the field by hash, converts the value to that field's type (toInt, toString, a bool
	/// cast or an Array cast) and returns the stored value; unknown hashes go to the base class.
	/// </summary>
	public override   object __hx_setField(string field, int hash, object @value, bool handleProperties)
	{
		switch (hash)
		{
			case 1667414091:
			{
				return this.residue = haxe.lang.Runtime.toInt(@value);
			}
			
			
			case 1513799061:
			{
				return this.expendGolds = haxe.lang.Runtime.toInt(@value);
			}
			
			
			case 248544133:
			{
				return this.rewardFixed = haxe.lang.Runtime.toString(@value);
			}
			
			
			case 17736043:
			{
				return this.isFirstIn = ((bool) (@value) );
			}
			
			
			case 467397301:
			{
				return this.generalNums = ((Array) (@value) ).cast<object>();
			}
			
			
			case 793529904:
			{
				return this.generalpattersample = ((Array) (@value) );
			}
			
			
			case 31627602:
			{
				return this.generalsample = ((Array) (@value) );
			}
			
			
			case 1269755426:
			{
				return this.root = @value;
			}
			
			
			default:
			{
				return base.__hx_setField(field, hash, @value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Method names return a new Closure bound to this object on each lookup, data fields return
	/// their current value, and unknown hashes fall back to the base class.
	/// </summary>
	public override   object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash)
		{
			case 1316815289:
			{
				return new haxe.lang.Closure(this, "DataReady", 1316815289);
			}
			
			
			case 944129524:
			{
				return new haxe.lang.Closure(this, "UICreated", 944129524);
			}
			
			
			case 701820201:
			{
				return new haxe.lang.Closure(this, "MenuOpen", 701820201);
			}
			
			
			case 701998038:
			{
				return new haxe.lang.Closure(this, "sendUIdatainit", 701998038);
			}
			
			
			case 315606716:
			{
				return new haxe.lang.Closure(this, "getRewardArr", 315606716);
			}
			
			
			case 713238846:
			{
				return new haxe.lang.Closure(this, "getPointHeroData", 713238846);
			}
			
			
			case 310126799:
			{
				return new haxe.lang.Closure(this, "setServerData", 310126799);
			}
			
			
			case 1939350254:
			{
				return new haxe.lang.Closure(this, "DreceiveReward", 1939350254);
			}
			
			
			case 1037176086:
			{
				return new haxe.lang.Closure(this, "DchangePointHero", 1037176086);
			}
			
			
			case 1283309292:
			{
				return new haxe.lang.Closure(this, "DstartPointHero", 1283309292);
			}
			
			
			case 1266051190:
			{
				return new haxe.lang.Closure(this, "DinitPointHero", 1266051190);
			}
			
			
			case 1032715698:
			{
				return new haxe.lang.Closure(this, "receiveReward", 1032715698);
			}
			
			
			case 1426530522:
			{
				return new haxe.lang.Closure(this, "changePointHero", 1426530522);
			}
			
			
			case 967266216:
			{
				return new haxe.lang.Closure(this, "startPointHero", 967266216);
			}
			
			
			case 359416634:
			{
				return new haxe.lang.Closure(this, "initPointHero", 359416634);
			}
			
			
			case 17736043:
			{
				return this.isFirstIn;
			}
			
			
			case 248544133:
			{
				return this.rewardFixed;
			}
			
			
			case 1513799061:
			{
				return this.expendGolds;
			}
			
			
			case 1667414091:
			{
				return this.residue;
			}
			
			
			case 467397301:
			{
				return this.generalNums;
			}
			
			
			case 793529904:
			{
				return this.generalpattersample;
			}
			
			
			case 31627602:
			{
				return this.generalsample;
			}
			
			
			case 313554500:
			{
				return new haxe.lang.Closure(this, "pointHeroOut", 313554500);
			}
			
			
			case 1169898256:
			{
				return new haxe.lang.Closure(this, "init", 1169898256);
			}
			
			
			case 1269755426:
			{
				return this.root;
			}
			
			
			case 1088435754:
			{
				return new haxe.lang.Closure(this, "event_in", 1088435754);
			}
			
			
			case 612624596:
			{
				return new haxe.lang.Closure(this, "destory", 612624596);
			}
			
			
			default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
			
		}
		
	}
	
	
	public override   double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		switch (hash)
		{
			case 1513799061:
			{
				return ((double) (this.expendGolds) );
			}
			
			
			case 1667414091:
			{
				return ((double) (this.residue) );
			}
			
			
			case 1269755426:
			{
				return haxe.lang.Runtime.toDouble(this.root);
			}
			
			
			default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Calls a method by hash with arguments taken from dynargs; getRewardArr and getPointHeroData
	/// return their result, and the other methods here end with a null return. pointHeroOut takes
	/// toInt of the first argument and the second as is.
	/// </summary>
	public override   object __hx_invokeField(string field, int hash, Array dynargs)
	{
		switch (hash)
		{
			case 944129524:
			{
				this.UICreated(dynargs[0]);
				break;
			}
			
			
			case 1316815289:
			{
				this.DataReady(dynargs[0]);
				break;
			}
			
			
			case 701820201:
			{
				this.MenuOpen();
				break;
			}
			
			
			case 701998038:
			{
				this.sendUIdatainit();
				break;
			}
			
			
			case 315606716:
			{
				return this.getRewardArr();
			}
			
			
			case 713238846:
			{
				return this.getPointHeroData();
			}
			
			
			case 310126799:
			{
				this.setServerData(dynargs[0]);
				break;
			}
			
			
			case 1939350254:
			{
				this.DreceiveReward(dynargs[0]);
				break;
			}
			
			
			case 1037176086:
			{
				this.DchangePointHero(dynargs[0]);
				break;
			}
			
			
			case 1283309292:
			{
				this.DstartPointHero(dynargs[0]);
				break;
			}
			
			
			case 1266051190:
			{
				this.DinitPointHero(dynargs[0]);
				break;
			}
			
			
			case 1032715698:
			{
				this.receiveReward();
				break;
			}
			
			
			case 1426530522:
			{
				this.changePointHero(haxe.lang.Runtime.toString(dynargs[0]));
				break;
			}
			
			
			case 967266216:
			{
				this.startPointHero();
				break;
			}
			
			
			case 359416634:
			{
				this.initPointHero(((bool) (dynargs[0]) ));
				break;
			}
			
			
			case 313554500:
			{
				this.pointHeroOut(haxe.lang.Runtime.toInt(dynargs[0]), dynargs[1]);
				break;
			}
			
			
			case 1169898256:
			{
				this.init();
				break;
			}
			
			
			case 1088435754:
			{
				this.event_in(dynargs[0]);
				break;
			}
			
			
			case 612624596:
			{
				this.destory();
				break;
			}
			
			
			default:
			{
				return base.__hx_invokeField(field, hash, dynargs);
			}
			
		}
		
		return default(object);
	}
	
	
	/// <summary>
	/// Adds the eight instance field names ahead of the base class's; the methods and the static
	/// m_instance are not listed.
	/// </summary>
	public override   void __hx_getFields(Array<object> baseArr)
	{
		baseArr.push("root");
		baseArr.push("generalsample");
		baseArr.push("generalpattersample");
		baseArr.push("generalNums");
		baseArr.push("residue");
		baseArr.push("expendGolds");
		baseArr.push("rewardFixed");
		baseArr.push("isFirstIn");
		base.__hx_getFields(baseArr);
	}
	
}
