/*
 * Runs a two-slot quiz activity. It sends init and answer requests through HxMessageManager and
 * takes the server replies in DinitGuessAcivity, D_Guess and DsetGuessStatus. It passes results to
 * a UI object held in root as GuessOut events. The single instance from instance() holds the
 * session state (start, answered, current question id, end time); each reply overwrites that
 * state, and OpenGuess checks it before opening. To show a question, the code shuffles the four
 * answer numbers in IntArr and pushes the answers in that order, and event_in maps the picked
 * position back through IntArr before startGuess sends it.
 */
using System;
using haxe.lang;

public class HxGuessActivity : HxObject
{
	
	/// <summary>
	/// Shared object built on first call to instance(), so every handler reads and writes one
	/// common session state.
	/// </summary>
	public static HxGuessActivity m_instance;
	
	/// <summary>
	/// Order of the answer numbers 1 to 4: entry i tells which answer field the option shown in
	/// position i+1 came from. The shuffle works in place and the order is kept between questions,
	/// so each shuffle starts from the previous order.
	/// </summary>
	public global::Array<int> IntArr;
	
	/// <summary>
	/// Sent as activityId in the request that startGuess builds; this class assigns it only through
	/// __hx_setField.
	/// </summary>
	public string _currentQuess;
	
	/// <summary>
	/// Hours of the second slot, copied as text from starhour and endhour in DinitGuessAcivity.
	/// </summary>
	public string EndTwo;
	
	public string StartTwo;
	
	/// <summary>
	/// Hours of the first slot, filled the same way as the second slot's.
	/// </summary>
	public string EndOne;
	
	public string StartOne;
	
	/// <summary>
	/// Set by initGuessAcivity. When true, the next DinitGuessAcivity reply opens the question UI,
	/// and the handler clears the flag first, so one request opens the UI at most once.
	/// </summary>
	public bool Show;
	
	/// <summary>
	/// Copied from server replies; true makes OpenGuess and DinitGuessAcivity refuse to open the
	/// question.
	/// </summary>
	public bool answered;
	
	/// <summary>
	/// Copied from server replies; false makes OpenGuess and DinitGuessAcivity refuse to open the
	/// question.
	/// </summary>
	public bool start;
	
	/// <summary>
	/// Answer texts in the order shown, rebuilt for each question and sent to the UI under the
	/// Answers key.
	/// </summary>
	public global::Array Answers;
	
	public string rewardsResult;
	
	/// <summary>
	/// Sent to the UI as Time together with the question.
	/// </summary>
	public int endTime;
	
	/// <summary>
	/// Question id used both to request the question model and to look it up; a null id from a
	/// reply is replaced by "".
	/// </summary>
	public string currenQuestion;
	
	/// <summary>
	/// Set to 2 by __hx_ctor; this class otherwise reads and writes it only through the reflective
	/// accessors.
	/// </summary>
	public int m_status;
	
	/// <summary>
	/// UI object whose event_out receives every GuessOut event, so it has to be set before any
	/// reply handler reaches GuessOut.
	/// </summary>
	public object root;
	
	/// <summary>
	/// Runs __hx_ctor, so the defaults below apply.
	/// </summary>
	public HxGuessActivity()
	{
		global::HxGuessActivity.__hx_ctor(this);
	}
	
	
	/// <summary>
	/// Skips __hx_ctor, so the strings and IntArr stay null, the flags stay false and m_status
	/// stays 0.
	/// </summary>
	public HxGuessActivity(global::haxe.lang.EmptyObject empty)
	{
	}
	
	
	/// <summary>
	/// Sets the defaults: empty slot hours, all flags false, m_status 2, and IntArr in plain order
	/// 1, 2, 3, 4.
	/// </summary>
	public static void __hx_ctor(global::HxGuessActivity __temp_me184)
	{
		__temp_me184.EndTwo = "";
		__temp_me184.StartTwo = "";
		__temp_me184.EndOne = "";
		__temp_me184.StartOne = "";
		__temp_me184.Show = false;
		__temp_me184.answered = false;
		__temp_me184.start = false;
		__temp_me184.m_status = 2;
		__temp_me184.IntArr = new global::Array<int>(new int[]{1, 2, 3, 4});
	}
	
	
	/// <summary>
	/// Builds the object on the first call and returns that same object on every later call.
	/// </summary>
	public static global::HxGuessActivity instance()
	{
		if (global::HxGuessActivity.m_instance == null)
		{
			global::HxGuessActivity.m_instance = new global::HxGuessActivity();
		}
		
		return global::HxGuessActivity.m_instance;
	}
	
	
	public static new object __hx_createEmpty()
	{
		return new global::HxGuessActivity(global::haxe.lang.EmptyObject.EMPTY);
	}
	
	
	/// <summary>
	/// Ignores the argument array and runs the full constructor.
	/// </summary>
	public static new object __hx_create(global::Array arr)
	{
		return new global::HxGuessActivity();
	}
	
	
	/// <summary>
	/// Exchanges two entries in place; for example, [1,2,3,4] with indices 0 and 2 becomes
	/// [3,2,1,4].
	/// </summary>
	public virtual void swap(global::Array arr, int index1, int index2)
	{
		object first = arr[index1];
		arr[index1] = arr[index2];
		arr[index2] = first;
	}
	
	
	/// <summary>
	/// Handles the init reply and does nothing unless code is 0. The first pass over content sets
	/// status and hours for the entries whose id names one of the two slots. The second pass copies
	/// session state from every started entry, so with two started entries the later one's values
	/// remain. The second pass also requests that entry's question model. Only then, if Show was
	/// set, does it open the question UI or end with a notice.
	/// </summary>
	public virtual void DinitGuessAcivity(object msg)
	{
		if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(msg, "code", 1103409453, true), 0))
		{
			int i = 0;
			int slotCount = global::HxArray.getLength(((global::Array) (global::haxe.lang.Runtime.getField(msg, "content", 427265337, true)) ));
			while (i < slotCount)
			{
				object slot = global::HxArray.getChildByIndex(((global::Array) (global::haxe.lang.Runtime.getField(msg, "content", 427265337, true)) ), i++);
				// The two id checks are separate, so an entry with neither slot id changes nothing
				// in this pass; the status is open when start is true and timeout otherwise.
				if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(slot, "id", 23515, true), global::HxActivity.GUESS_ACTIVITY))
				{
					if (((bool) (global::haxe.lang.Runtime.getField(slot, "start", 67859554, true)) ))
					{
						global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY, global::HxActivity.STATUS_OPEN);
					}
					else
					{
						global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY, global::HxActivity.STATUS_TIMEOUT);
					}
					
					this.StartOne = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(slot, "starhour", 985794038, true));
					this.EndOne = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(slot, "endhour", 1012817535, true));
				}
				
				
				if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(slot, "id", 23515, true), global::HxActivity.GUESS_ACTIVITY_TWO))
				{
					if (((bool) (global::haxe.lang.Runtime.getField(slot, "start", 67859554, true)) ))
					{
						global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY_TWO, global::HxActivity.STATUS_OPEN);
					}
					else
					{
						global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY_TWO, global::HxActivity.STATUS_TIMEOUT);
					}
					
					this.StartTwo = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(slot, "starhour", 985794038, true));
					this.EndTwo = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(slot, "endhour", 1012817535, true));
				}
				
			}
			
			
			int j = 0;
			int entryCount = global::HxArray.getLength(((global::Array) (global::haxe.lang.Runtime.getField(msg, "content", 427265337, true)) ));
			while (j < entryCount)
			{
				object entry = global::HxArray.getChildByIndex(((global::Array) (global::haxe.lang.Runtime.getField(msg, "content", 427265337, true)) ), j++);
				// Only started entries write session state; if none is started, start, answered,
				// currenQuestion, endTime and rewardsResult keep their earlier values.
				if (((bool) (global::haxe.lang.Runtime.getField(entry, "start", 67859554, true)) ))
				{
					this.start = ((bool) (global::haxe.lang.Runtime.getField(entry, "start", 67859554, true)) );
					this.answered = ((bool) (global::haxe.lang.Runtime.getField(entry, "answered", 1294545245, true)) );
					this.currenQuestion = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(entry, "currentQuestion", 2063750271, true));
					if (object.ReferenceEquals(this.currenQuestion, null))
					{
						this.currenQuestion = "";
					}
					
					
					this.endTime = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(entry, "endTime", 790726024, true));
					this.rewardsResult = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(entry, "rewardsResult", 1984689697, true));
					// The load passes no callback, and getGuessSO below is read in the same call.
					// If the model is not there yet, the flow ends with the missing-question
					// notice and a Hide.
					global::HxDataManager.instance().loadGuessModelByIds(new global::Array<object>(new object[]{this.currenQuestion}), null);
				}
				
			}
			
			// Without a pending open request the reply only refreshes state. Show is cleared
			// before the checks, so a failed open also uses up the request.
			if (!( this.Show ))
			{
				return;
			}
			
			this.Show = false;
			// Each early exit shows its own notice and sends mark 4, which GuessOut turns into a
			// Hide event.
			if (!( this.start ))
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(473), null);
				this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
				return;
			}
			
			if (( this.answered ))
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(479), null);
				this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
				return;
			}
			
			// Empty dynamic object that collects Question, Time and Answers for the Init event.
			object data = new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{}), new global::Array<object>(new object[]{}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}));
			object question = global::HxDataManager.instance().getGuessSO(this.currenQuestion);
			if (question == null)
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(480), null);
				this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
				return;
			}
			
			// The question is forced to text by joining "" with Std.string of the model's question
			// field.
			global::haxe.lang.Runtime.setField(data, "Question", 6444870, global::haxe.lang.Runtime.concat("", global::Std.@string(global::haxe.lang.Runtime.getField(question, "question", 649108262, true))));
			global::haxe.lang.Runtime.setField(data, "Time", 936769581, this.endTime);
			this.Answers = new global::Array<object>(new object[]{});
			// Shuffles IntArr with 30 random swaps, each chosen from the six index pairs.
			// Std.random(6) yields 0 to 5, so the default branch is never taken. For example, from
			// [1,2,3,4], case 0 and then case 5 give [2,1,3,4] and then [2,1,4,3].
			int swaps = 0;
			while (swaps < 30)
			{
				swaps++;
				switch (global::Std.random(6))
				{
					case 0:
					{
						this.swap(this.IntArr, 0, 1);
						break;
					}
					
					
					case 1:
					{
						this.swap(this.IntArr, 0, 2);
						break;
					}
					
					
					case 2:
					{
						this.swap(this.IntArr, 0, 3);
						break;
					}
					
					
					case 3:
					{
						this.swap(this.IntArr, 1, 2);
						break;
					}
					
					
					case 4:
					{
						this.swap(this.IntArr, 1, 3);
						break;
					}
					
					
					case 5:
					{
						this.swap(this.IntArr, 2, 3);
						break;
					}
					
					
					default:
					{
						break;
					}
					
				}
				
			}
			
			// Reads the model fields named "anser" plus each IntArr value. With IntArr [2,1,4,3]
			// the options are anser2, anser1, anser4 and anser3, in that order. Reflect.field is
			// used because each name is built at run time.
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[0])))}));
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[1])))}));
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[2])))}));
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[3])))}));
			global::haxe.lang.Runtime.setField(data, "Answers", 272562453, this.Answers);
			// Sends Init with the data first and then Show with no data, in that order.
			this.GuessOut(new global::haxe.lang.Null<int>(1, true), data);
			this.GuessOut(new global::haxe.lang.Null<int>(3, true), null);
		}
		
	}
	
	
	/// <summary>
	/// Status push with no code check: it always copies start and answered into the session. It
	/// sets the named slot open when started and timeout otherwise; an id matching neither slot
	/// changes only the flags.
	/// </summary>
	public virtual void DsetGuessStatus(object msg)
	{
		this.start = ((bool) (global::haxe.lang.Runtime.getField(msg, "start", 67859554, true)) );
		this.answered = ((bool) (global::haxe.lang.Runtime.getField(msg, "answered", 1294545245, true)) );
		if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(msg, "id", 23515, true), global::HxActivity.GUESS_ACTIVITY))
		{
			if (((bool) (global::haxe.lang.Runtime.getField(msg, "start", 67859554, true)) ))
			{
				global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY, global::HxActivity.STATUS_OPEN);
			}
			else
			{
				global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY, global::HxActivity.STATUS_TIMEOUT);
			}
			
		}
		
		if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(msg, "id", 23515, true), global::HxActivity.GUESS_ACTIVITY_TWO))
		{
			if (((bool) (global::haxe.lang.Runtime.getField(msg, "start", 67859554, true)) ))
			{
				global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY_TWO, global::HxActivity.STATUS_OPEN);
			}
			else
			{
				global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY_TWO, global::HxActivity.STATUS_TIMEOUT);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Handles the reply to a submitted answer. With a content field and code 0, it copies session
	/// state, deals the rewards, gives the correct or wrong notice and sets the slot status. It
	/// then either closes the activity when it has ended or builds the next question exactly as
	/// DinitGuessAcivity does. Any other reply shows a notice only for code -1 or -2.
	/// </summary>
	public virtual void D_Guess(object _v)
	{
		if (global::Reflect.hasField(_v, "content") && global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "code", 1103409453, true), 0))
		{
			object content = global::haxe.lang.Runtime.getField(_v, "content", 427265337, true);
			// A content field that is present but null ends handling with no notice and no UI
			// change.
			if (content == null)
			{
				return;
			}
			
			this.endTime = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(content, "endTime", 790726024, true));
			this.start = ((bool) (global::haxe.lang.Runtime.getField(content, "start", 67859554, true)) );
			this.answered = ((bool) (global::haxe.lang.Runtime.getField(content, "answered", 1294545245, true)) );
			this.currenQuestion = global::haxe.lang.Runtime.toString(global::haxe.lang.Runtime.getField(content, "currentQuestion", 2063750271, true));
			// Rewards come straight from the reply's rewardsResult; the rewardsResult field of
			// this object is left unchanged here.
			global::HxRewardsResult rewards = new global::HxRewardsResult();
			rewards.setRewards(global::haxe.lang.Runtime.getField(content, "rewardsResult", 1984689697, true));
			if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(content, "correct", 1707042922, true), true))
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(475), null);
			}
			else
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(476), null);
			}
			
			rewards.Deal(default(global::haxe.lang.Null<int>));
			// Any id other than GUESS_ACTIVITY updates the second slot, whereas DsetGuessStatus
			// ignores ids that match neither slot.
			if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(content, "id", 23515, true), global::HxActivity.GUESS_ACTIVITY))
			{
				if (((bool) (global::haxe.lang.Runtime.getField(content, "start", 67859554, true)) ))
				{
					global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY, global::HxActivity.STATUS_OPEN);
				}
				else
				{
					global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY, global::HxActivity.STATUS_TIMEOUT);
				}
				
			}
			else
			{
				if (((bool) (global::haxe.lang.Runtime.getField(content, "start", 67859554, true)) ))
				{
					global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY_TWO, global::HxActivity.STATUS_OPEN);
				}
				else
				{
					global::HxActivity.instance().setActivityStatus(global::HxActivity.GUESS_ACTIVITY_TWO, global::HxActivity.STATUS_TIMEOUT);
				}
				
			}
			
			// If the activity has ended, the handler hides the UI, shows a notice and calls
			// activityOut with 1 and the current activity object before returning.
			if (!( ((bool) (global::haxe.lang.Runtime.getField(content, "start", 67859554, true)) ) ))
			{
				this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
				global::HxMessageManager.Notice(global::HxTEXT.OneString(471), null);
				global::HxActivity.instance().activityOut(1, global::HxActivity.instance().getActivityObj());
				return;
			}
			
			// Only reached with start true, so the question model is always requested before the
			// lookup below.
			if (( ((bool) (global::haxe.lang.Runtime.getField(content, "start", 67859554, true)) ) ))
			{
				if (object.ReferenceEquals(this.currenQuestion, null))
				{
					this.currenQuestion = "";
				}
				
				global::HxDataManager.instance().loadGuessModelByIds(new global::Array<object>(new object[]{this.currenQuestion}), null);
			}
			
			// Question build, shuffle and Init/Show order match DinitGuessAcivity, so a change to
			// one belongs in both.
			object data = new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{}), new global::Array<object>(new object[]{}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}));
			object question = global::HxDataManager.instance().getGuessSO(this.currenQuestion);
			if (question == null)
			{
				global::HxMessageManager.Notice(global::HxTEXT.OneString(480), null);
				this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
				return;
			}
			
			global::haxe.lang.Runtime.setField(data, "Question", 6444870, global::haxe.lang.Runtime.concat("", global::Std.@string(global::haxe.lang.Runtime.getField(question, "question", 649108262, true))));
			global::haxe.lang.Runtime.setField(data, "Time", 936769581, this.endTime);
			this.Answers = new global::Array<object>(new object[]{});
			int swaps = 0;
			while (swaps < 30)
			{
				swaps++;
				switch (global::Std.random(6))
				{
					case 0:
					{
						this.swap(this.IntArr, 0, 1);
						break;
					}
					
					
					case 1:
					{
						this.swap(this.IntArr, 0, 2);
						break;
					}
					
					
					case 2:
					{
						this.swap(this.IntArr, 0, 3);
						break;
					}
					
					
					case 3:
					{
						this.swap(this.IntArr, 1, 2);
						break;
					}
					
					
					case 4:
					{
						this.swap(this.IntArr, 1, 3);
						break;
					}
					
					
					case 5:
					{
						this.swap(this.IntArr, 2, 3);
						break;
					}
					
					
					default:
					{
						break;
					}
					
				}
				
			}
			
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[0])))}));
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[1])))}));
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[2])))}));
			global::haxe.lang.Runtime.callField(this.Answers, "push", 1247875546, new global::Array<object>(new object[]{global::Reflect.field(question, global::haxe.lang.Runtime.concat("anser", global::Std.@string(this.IntArr[3])))}));
			global::haxe.lang.Runtime.setField(data, "Answers", 272562453, this.Answers);
			this.GuessOut(new global::haxe.lang.Null<int>(1, true), data);
			this.GuessOut(new global::haxe.lang.Null<int>(3, true), null);
		}
		else
		{
			// A code 0 reply with no content field also lands here and shows nothing, as does any
			// code other than -1 and -2.
			object code = global::haxe.lang.Runtime.getField(_v, "code", 1103409453, true);
			{
				if (global::haxe.lang.Runtime.eq(code, -1))
				{
					global::HxMessageManager.Notice(global::HxTEXT.OneString(473), null);
				}
				else if (global::haxe.lang.Runtime.eq(code, -2))
				{
					global::HxMessageManager.Notice(global::HxTEXT.OneString(477), null);
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Sends the answer number; 0 shows a notice and sends nothing. The body is JSON text built by
	/// joining strings. For example, _currentQuess "7" and answer 3 give
	/// {"activityId":"7","answer":"3"}, with both values quoted as strings.
	/// </summary>
	public virtual void startGuess(int answer)
	{
		if (answer == 0)
		{
			global::HxMessageManager.Notice(global::HxTEXT.OneString(474), null);
			return;
		}
		
		global::HxMessage gameMsg = new global::HxMessage();
		gameMsg.code = global::HxMessageCode.U_GUESS;
		gameMsg.serverData = global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat(global::haxe.lang.Runtime.concat("{", "\"activityId\":\""), this._currentQuess), "\",\"answer\":\""), global::haxe.lang.Runtime.toString(answer)), "\"}");
		global::HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(global::haxe.lang.Null<bool>));
	}
	
	
	/// <summary>
	/// A missing argument counts as false. Show is stored before the request goes out, so the reply
	/// handler knows whether to open the UI.
	/// </summary>
	public virtual void initGuessAcivity(global::haxe.lang.Null<bool> __temp_show182)
	{
		bool show = ( ( ! (__temp_show182.hasValue) ) ? (false) : (__temp_show182.value) );
		this.Show = show;
		global::HxMessage gameMsg = new global::HxMessage();
		gameMsg.code = global::HxMessageCode.U_INIT_GUESS_NEW;
		global::HxMessageManager.instance().sendMessage(gameMsg.gcontent(), default(global::haxe.lang.Null<bool>));
	}
	
	
	/// <summary>
	/// Checks the cached flags first: an answered or not-started session shows a notice and hides.
	/// Otherwise UICreated asks the server for a fresh init with Show set, so the UI opens only
	/// when DinitGuessAcivity handles the reply.
	/// </summary>
	public virtual void OpenGuess()
	{
		if (( this.answered ))
		{
			global::HxMessageManager.Notice(global::HxTEXT.OneString(472), null);
			this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
			return;
		}
		
		if (!( this.start ))
		{
			global::HxMessageManager.Notice(global::HxTEXT.OneString(473), null);
			this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
			return;
		}
		
		object createParam = new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{3955238}), new global::Array<object>(new object[]{this}), new global::Array<int>(new int[]{1570215671}), new global::Array<double>(new double[]{global::HxWinIds.WIN_Answer}));
		this.UICreated(null);
	}
	
	
	/// <summary>
	/// Mark is ignored; this always requests init with show set to true.
	/// </summary>
	public virtual void UICreated(object Mark)
	{
		this.initGuessAcivity(new global::haxe.lang.Null<bool>(true, true));
	}
	
	
	/// <summary>
	/// Acts only on events whose EventNode is Answer and whose EventFrom is UIAnswer. TimeOut hides
	/// and shows a notice, Hide only hides, and SelectSure submits the pick; other names do
	/// nothing.
	/// </summary>
	public virtual void event_in(object _v)
	{
		if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "Answer"))
		{
			if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIAnswer"))
			{
				if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "TimeOut"))
				{
					this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
					global::HxMessageManager.Notice(global::HxTEXT.OneString(471), null);
				}
				else if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "Hide"))
				{
					this.GuessOut(new global::haxe.lang.Null<int>(4, true), null);
				}
				else if (global::haxe.lang.Runtime.eq(global::haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true), "SelectSure"))
				{
					// EventParam is the shown position counted from 1, and IntArr maps it back to
					// the answer number; with IntArr [2,1,4,3], position 3 sends answer 4.
					int position = global::haxe.lang.Runtime.toInt(global::haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true));
					this.startGuess(this.IntArr[position - 1]);
				}
				
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Sends one event to root's event_out with EventFrom HxAnswer, EventNode Answer, a further
	/// field set to click, EventParam as param, and EventThingsName picked by mark: 1 gives Init, 3
	/// gives Show, 4 gives Hide. A missing mark counts as 1, and any other mark sends nothing.
	/// </summary>
	public virtual void GuessOut(global::haxe.lang.Null<int> __temp_mark183, object param)
	{
		int mark = ( ( ! (__temp_mark183.hasValue) ) ? (1) : (__temp_mark183.value) );
		switch (mark)
		{
			case 1:
			{
				global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxAnswer", "Answer", "click", param, "Init"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 3:
			{
				global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxAnswer", "Answer", "click", param, "Show"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
				break;
			}
			
			
			case 4:
			{
				global::haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new global::Array<object>(new object[]{new global::haxe.lang.DynamicObject(new global::Array<int>(new int[]{346197636, 434762524, 501799892, 811699763, 1171064394}), new global::Array<object>(new object[]{"HxAnswer", "Answer", "click", param, "Hide"}), new global::Array<int>(new int[]{}), new global::Array<double>(new double[]{}))}));
				break;
			}
			
			
			default:
			{
				break;
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Resets only the two flags; the question id, hours, end time and IntArr order are kept.
	/// </summary>
	public virtual void init()
	{
		this.answered = false;
		this.start = false;
	}
	
	
	/// <summary>
	/// Numeric setter by field hash for root, m_status and endTime; the int casts truncate, so 3.9
	/// stores 3, and any other hash goes to the base class.
	/// </summary>
	public override double __hx_setField_f(string field, int hash, double value, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return global::haxe.lang.Runtime.toDouble(this.root = value);
			}
			
			
			case 1324191748:
			{
				return this.m_status = ((int) (value) );
			}
			
			
			case 790726024:
			{
				return this.endTime = ((int) (value) );
			}
			
			
			default:
			{
				return base.__hx_setField_f(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Object setter by field hash. Text fields pass through Runtime.toString, IntArr goes through
	/// cast&lt;int&gt;, and any hash not listed goes to the base class.
	/// </summary>
	public override object __hx_setField(string field, int hash, object value, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return this.root = value;
			}
			
			
			case 1324191748:
			{
				return this.m_status = global::haxe.lang.Runtime.toInt(value);
			}
			
			
			case 1439297057:
			{
				return this.currenQuestion = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 790726024:
			{
				return this.endTime = global::haxe.lang.Runtime.toInt(value);
			}
			
			
			case 1984689697:
			{
				return this.rewardsResult = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 272562453:
			{
				return this.Answers = ((global::Array) (value) );
			}
			
			
			case 67859554:
			{
				return this.start = ((bool) (value) );
			}
			
			
			case 1294545245:
			{
				return this.answered = ((bool) (value) );
			}
			
			
			case 925630749:
			{
				return this.Show = ((bool) (value) );
			}
			
			
			case 474612548:
			{
				return this.StartOne = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 789142891:
			{
				return this.EndOne = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 474863210:
			{
				return this.StartTwo = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 789393553:
			{
				return this.EndTwo = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 124060615:
			{
				return this._currentQuess = global::haxe.lang.Runtime.toString(value);
			}
			
			
			case 1392483538:
			{
				return this.IntArr = ((global::Array) (value) ).cast<int>();
			}
			
			
			default:
			{
				return base.__hx_setField(field, hash, value, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// For a data field hash it returns the value; for a method hash it returns a Closure bound to
	/// this, so the runtime can call the method later by name. Other hashes go to the base class.
	/// </summary>
	public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return this.root;
			}
			
			
			case 1169898256:
			{
				return new global::haxe.lang.Closure(this, "init", 1169898256);
			}
			
			
			case 1135408663:
			{
				return new global::haxe.lang.Closure(this, "GuessOut", 1135408663);
			}
			
			
			case 1088435754:
			{
				return new global::haxe.lang.Closure(this, "event_in", 1088435754);
			}
			
			
			case 944129524:
			{
				return new global::haxe.lang.Closure(this, "UICreated", 944129524);
			}
			
			
			case 1324191748:
			{
				return this.m_status;
			}
			
			
			case 1439297057:
			{
				return this.currenQuestion;
			}
			
			
			case 790726024:
			{
				return this.endTime;
			}
			
			
			case 1984689697:
			{
				return this.rewardsResult;
			}
			
			
			case 272562453:
			{
				return this.Answers;
			}
			
			
			case 67859554:
			{
				return this.start;
			}
			
			
			case 1294545245:
			{
				return this.answered;
			}
			
			
			case 925630749:
			{
				return this.Show;
			}
			
			
			case 474612548:
			{
				return this.StartOne;
			}
			
			
			case 789142891:
			{
				return this.EndOne;
			}
			
			
			case 474863210:
			{
				return this.StartTwo;
			}
			
			
			case 789393553:
			{
				return this.EndTwo;
			}
			
			
			case 124060615:
			{
				return this._currentQuess;
			}
			
			
			case 820055693:
			{
				return new global::haxe.lang.Closure(this, "OpenGuess", 820055693);
			}
			
			
			case 102023512:
			{
				return new global::haxe.lang.Closure(this, "initGuessAcivity", 102023512);
			}
			
			
			case 939497237:
			{
				return new global::haxe.lang.Closure(this, "startGuess", 939497237);
			}
			
			
			case 917569852:
			{
				return new global::haxe.lang.Closure(this, "D_Guess", 917569852);
			}
			
			
			case 1236729899:
			{
				return new global::haxe.lang.Closure(this, "DsetGuessStatus", 1236729899);
			}
			
			
			case 1392483538:
			{
				return this.IntArr;
			}
			
			
			case 1322813852:
			{
				return new global::haxe.lang.Closure(this, "DinitGuessAcivity", 1322813852);
			}
			
			
			case 1281239699:
			{
				return new global::haxe.lang.Closure(this, "swap", 1281239699);
			}
			
			
			default:
			{
				return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Numeric getter for the same three fields that __hx_setField_f writes.
	/// </summary>
	public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties)
	{
		switch (hash)
		{
			case 1269755426:
			{
				return global::haxe.lang.Runtime.toDouble(this.root);
			}
			
			
			case 1324191748:
			{
				return this.m_status;
			}
			
			
			case 790726024:
			{
				return this.endTime;
			}
			
			
			default:
			{
				return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
			}
			
		}
		
	}
	
	
	/// <summary>
	/// Calls the method for the hash with arguments taken from dynargs in order, and returns null
	/// because every method here is void. GuessOut and initGuessAcivity get their optional values
	/// through Null.ofDynamic.
	/// </summary>
	public override object __hx_invokeField(string field, int hash, global::Array dynargs)
	{
		switch (hash)
		{
			case 1169898256:
			{
				this.init();
				break;
			}
			
			
			case 1135408663:
			{
				this.GuessOut(global::haxe.lang.Null<object>.ofDynamic<int>(dynargs[0]), dynargs[1]);
				break;
			}
			
			
			case 1088435754:
			{
				this.event_in(dynargs[0]);
				break;
			}
			
			
			case 944129524:
			{
				this.UICreated(dynargs[0]);
				break;
			}
			
			
			case 820055693:
			{
				this.OpenGuess();
				break;
			}
			
			
			case 102023512:
			{
				this.initGuessAcivity(global::haxe.lang.Null<object>.ofDynamic<bool>(dynargs[0]));
				break;
			}
			
			
			case 939497237:
			{
				this.startGuess(global::haxe.lang.Runtime.toInt(dynargs[0]));
				break;
			}
			
			
			case 917569852:
			{
				this.D_Guess(dynargs[0]);
				break;
			}
			
			
			case 1236729899:
			{
				this.DsetGuessStatus(dynargs[0]);
				break;
			}
			
			
			case 1322813852:
			{
				this.DinitGuessAcivity(dynargs[0]);
				break;
			}
			
			
			case 1281239699:
			{
				this.swap(((global::Array) (dynargs[0]) ), global::haxe.lang.Runtime.toInt(dynargs[1]), global::haxe.lang.Runtime.toInt(dynargs[2]));
				break;
			}
			
			
			default:
			{
				return base.__hx_invokeField(field, hash, dynargs);
			}
			
		}
		
		return null;
	}
	
	
	/// <summary>
	/// Adds only the data field names, not the methods, and then lets the base class add its own.
	/// </summary>
	public override void __hx_getFields(global::Array<object> baseArr)
	{
		baseArr.push("root");
		baseArr.push("m_status");
		baseArr.push("currenQuestion");
		baseArr.push("endTime");
		baseArr.push("rewardsResult");
		baseArr.push("Answers");
		baseArr.push("start");
		baseArr.push("answered");
		baseArr.push("Show");
		baseArr.push("StartOne");
		baseArr.push("EndOne");
		baseArr.push("StartTwo");
		baseArr.push("EndTwo");
		baseArr.push("_currentQuess");
		baseArr.push("IntArr");
		base.__hx_getFields(baseArr);
	}
	
}
