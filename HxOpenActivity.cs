/*
 * Runs the service-packs activity panel by passing events between the UI and an activity-data
 * manager. MenuOpen asks HxCreate to build the window. UICreated then sends the first activity's
 * data and a Show event out through root's event_out. event_in accepts only events that come from
 * UIServicePacks on the ServicePacks node, maps each EventThingsName to a manager query or action,
 * and sends the result on through activityOut, which turns a mark number into a named outgoing
 * event. init must run first to bind activityManager, and root must be set through the dynamic
 * field setters before any event is sent.
 */
using System;
using System.IO;
using haxe.lang;
using UnityEngine;

/// <summary>
/// The __hx_ overrides at the end let the Haxe runtime read, write and call these members by name
/// hash instead of by static reference.
/// </summary>
public class HxOpenActivity : haxe.lang.HxObject {
    /// <summary>
    /// Shared instance that instance() creates on its first call; it stays null until then.
    /// </summary>
    public static HxOpenActivity m_instance;

    /// <summary>
    /// Null until init runs, so UICreated and every event_in branch that queries or acts on the
    /// manager need init first.
    /// </summary>
    public HxOpenActivityManager activityManager;

    /// <summary>
    /// Receiver of every outgoing event, reached by a dynamic call to its event_out. In this class
    /// it is assigned only through __hx_setField or __hx_setField_f.
    /// </summary>
    public object root;

    /// <summary>
    /// __hx_ctor does nothing, so a new instance starts with both fields null.
    /// </summary>
    public HxOpenActivity() {
        __hx_ctor(this);
    }

    /// <summary>
    /// Skips __hx_ctor entirely; __hx_createEmpty uses this path.
    /// </summary>
    public HxOpenActivity(haxe.lang.EmptyObject empty) {
    }

    public static void __hx_ctor(HxOpenActivity __temp_me243) {
    }

    /// <summary>
    /// The first call creates the shared instance and later calls return that same one. Objects
    /// made with new or __hx_create are separate from it.
    /// </summary>
    public static HxOpenActivity instance() {
        if (m_instance == null) {
            m_instance = new HxOpenActivity();
        }
        return m_instance;
    }

    public static object __hx_createEmpty() {
        return new HxOpenActivity(haxe.lang.EmptyObject.EMPTY);
    }

    /// <summary>
    /// The argument array is ignored, and the result is the same as the plain constructor.
    /// </summary>
    public static object __hx_create(Array arr) {
        return new HxOpenActivity();
    }

    public virtual void MenuOpen() {
        // Builds a dynamic object with one object field holding this instance and one numeric
        // field holding HxWinIds.WIN_ServicePacks. HxCreate.Create receives it with a null
        // Nullable bool.
        object createParam = new haxe.lang.DynamicObject(new Array<int>(new int[] { 3955238 }), new Array<object>(new object[] { this }), new Array<int>(new int[] { 1570215671 }), new Array<double>(new double[] { (HxWinIds.WIN_ServicePacks) }));
        HxCreate.Create(createParam, default(haxe.lang.Null<bool>));
    }

    public virtual void UICreated(object Mark) {
        // Mark is ignored. The data for activity 1 goes out first as CelebrateOpen, then Show goes
        // out with a null parameter, then the main menu is told ActivityCommon(7).
        activityOut(1, activityManager.getActivityData(new haxe.lang.Null<int>(1, true)));
        activityOut(2, null);
        HxMainMenu.instance().ActivityCommon(7);
    }

    public virtual void RefreshRedPot() {
        Array resData = HxOpenActivityManager.instance().redPot;
        // The keys use the same hashes event_in reads, so this carries EventFrom
        // "HxServicePacksRedPot", EventNode "ServicePacks", EventParam set to the manager's redPot
        // array and EventThingsName "RedPot", plus one more field set to "click".
        object msg = new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacksRedPot", "ServicePacks", "click", resData, "RedPot" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }));
        // callField looks up event_out on root by name and hash and calls it with the single
        // message as its argument list.
        haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{msg}));
    }

    public virtual void event_in(object _v) {
        // Both EventNode and EventFrom must match. Any other event is ignored completely,
        // including the red-dot refresh at the end.
        if ((global::haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventNode", 434762524, true), "ServicePacks") && global::haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventFrom", 346197636, true), "UIServicePacks"))) {
            // EventThingsName picks the branch. An id that matches no branch does nothing here but
            // still triggers the refresh below.
            object id = haxe.lang.Runtime.getField(_v, "EventThingsName", 1171064394, true);
            if (global::haxe.lang.Runtime.eq(id, "Hide")) {
                activityOut(3, null);
            } else if (global::haxe.lang.Runtime.eq(id, "CelebrateOpen")) {
                activityOut(1, activityManager.getActivityData(new haxe.lang.Null<int>(1, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "RegisteTwo")) {
                activityOut(4, activityManager.getActivityData(new haxe.lang.Null<int>(2, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "RegisteThree")) {
                activityOut(5, activityManager.getActivityData(new haxe.lang.Null<int>(3, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "RegisteSeven")) {
                activityOut(6, activityManager.getActivityData(new haxe.lang.Null<int>(4, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "RegisteTwentyFirst")) {
                activityOut(7, activityManager.getActivityData(new haxe.lang.Null<int>(5, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "RegisteTwentyEighth")) {
                activityOut(8, activityManager.getActivityData(new haxe.lang.Null<int>(6, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "GainReward")) {
                // EventParam is converted to a string and handed to the manager, and nothing is
                // sent out directly.
                activityManager.activityFinish(haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)));
            } else if (global::haxe.lang.Runtime.eq(id, "GainCardReward")) {
                // An empty EventParam shows notice text 260 instead of asking the manager for a
                // card.
                if (global::haxe.lang.Runtime.eq(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true), string.Empty)) {
                    HxMessageManager.Notice(HxTEXT.OneString(260), null);
                } else {
                    activityManager.getNewCard(haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)));
                }
            } else if (global::haxe.lang.Runtime.eq(id, "CheckVIPInfo")) {
                // CheckVIPInfo and CheckInfo both send mark 9. They differ only in the second
                // argument to giftTips, which is 1 here and 2 below.
                activityOut(9, activityManager.giftTips(haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)), 1));
            } else if (global::haxe.lang.Runtime.eq(id, "CheckInfo")) {
                activityOut(9, activityManager.giftTips(haxe.lang.Runtime.toString(haxe.lang.Runtime.getField(_v, "EventParam", 811699763, true)), 2));
            }
            // Runs after every accepted event, so the red-dot state is sent again whichever branch
            // ran.
            Array resData = HxOpenActivityManager.instance().redPot;
            object msg = new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacksRedPot", "ServicePacks", "click", resData, "RedPot" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }));
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{msg}));
        }
    }

    /// <summary>
    /// Marks 1 to 10 each choose an EventThingsName, and param becomes EventParam. For example,
    /// mark 9 sends "CheckInfo". Any other mark sends nothing.
    /// </summary>
    public virtual void activityOut(int mark, object param) {
        switch (mark) {
        case 1:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "CelebrateOpen" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 2:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "Show" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 3:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "Hide" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 4:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "RegisteTwo" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 5:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "RegisteThree" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 6:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "RegisteSeven" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 7:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "RegisteTwentyFirst" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 8:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "RegisteTwentyEighth" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 9:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "CheckInfo" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;

        case 10:
            haxe.lang.Runtime.callField(this.root, "event_out", 55820969, new Array<object>(new object[]{new haxe.lang.DynamicObject(new Array<int>(new int[] { 346197636, 434762524, 501799892, 811699763, 1171064394 }), new Array<object>(new object[] { "HxServicePacks", "ServicePacks", "click", param, "MainMenuOpen" }), new Array<int>(new int[] { }), new Array<double>(new double[] { }))}));
            break;
        }
    }

    /// <summary>
    /// The order matters: the field is bound first, then the manager is initialised, then it gets a
    /// back-reference to this instance as openActivity.
    /// </summary>
    public virtual void init() {
        this.activityManager = HxOpenActivityManager.instance();
        this.activityManager.init();
        this.activityManager.openActivity = this;
    }

    public virtual void destory() {
    }

    /// <summary>
    /// Only root's hash is handled here. The double is boxed into root and read back as a double,
    /// and every other hash goes to the base class.
    /// </summary>
    public override double __hx_setField_f(string field, int hash, double value, bool handleProperties) {
        switch (hash) {
        case 1269755426:
            {
                return global::haxe.lang.Runtime.toDouble(this.root = value);
            }

        }
        return base.__hx_setField_f(field, hash, value, handleProperties);
    }

    /// <summary>
    /// Matches root and activityManager by hash. Assigning a non-null value of another type to
    /// activityManager fails at the C# cast.
    /// </summary>
    public override object __hx_setField(string field, int hash, object value, bool handleProperties) {
        switch (hash) {
        case 1269755426:
            {
                return this.root = value;
            }

        case 326792286:
            {
                return this.activityManager = ((HxOpenActivityManager) (value) );
            }

        default:
            {
                return base.__hx_setField(field, hash, value, handleProperties);
            }
        }
    }

    /// <summary>
    /// Methods come back as Closure objects bound to this instance, and fields come back as their
    /// current values. Unknown hashes go to the base class.
    /// </summary>
    public override object __hx_getField(string field, int hash, bool throwErrors, bool isCheck, bool handleProperties) {
        switch (hash) {
        case 612624596:
            {
                return new haxe.lang.Closure(this, "destory", 612624596);
            }

        case 1269755426:
            {
                return this.root;
            }

        case 1169898256:
            {
                return new haxe.lang.Closure(this, "init", 1169898256);
            }

        case 326792286:
            {
                return this.activityManager;
            }

        case 2100786687:
            {
                return new haxe.lang.Closure(this, "activityOut", 2100786687);
            }

        case 1088435754:
            {
                return new haxe.lang.Closure(this, "event_in", 1088435754);
            }

        case 1151932639:
            {
                return new haxe.lang.Closure(this, "RefreshRedPot", 1151932639);
            }

        case 944129524:
            {
                return new haxe.lang.Closure(this, "UICreated", 944129524);
            }

        case 701820201:
            {
                return new haxe.lang.Closure(this, "MenuOpen", 701820201);
            }

        default:
            {
                return base.__hx_getField(field, hash, throwErrors, isCheck, handleProperties);
            }
        }
    }

    /// <summary>
    /// root is converted to a double, so this works only when root holds a value the runtime can
    /// convert.
    /// </summary>
    public override double __hx_getField_f(string field, int hash, bool throwErrors, bool handleProperties) {
        switch (hash) {
        case 1269755426:
            {
                return global::haxe.lang.Runtime.toDouble(this.root);
            }

        default:
            {
                return base.__hx_getField_f(field, hash, throwErrors, handleProperties);
            }
        }
    }

    /// <summary>
    /// Arguments are taken from dynargs by position. activityOut reads two and event_in and
    /// UICreated read one. Each handled call returns null.
    /// </summary>
    public override object __hx_invokeField(string field, int hash, Array dynargs) {
        switch (hash) {
        case 612624596:
            {
                this.destory();
                break;
            }

        case 1169898256:
            {
                this.init();
                break;
            }

        case 2100786687:
            {
                this.activityOut(global::haxe.lang.Runtime.toInt(dynargs[0]), dynargs[1]);
                break;
            }

        case 1088435754:
            {
                this.event_in(dynargs[0]);
                break;
            }

        case 1151932639:
            {
                this.RefreshRedPot();
                break;
            }

        case 944129524:
            {
                this.UICreated(dynargs[0]);
                break;
            }

        case 701820201:
            {
                this.MenuOpen();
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
    /// Only the two data fields are listed, and they come ahead of the base class's fields.
    /// </summary>
    public override void __hx_getFields(Array<object> baseArr) {
        baseArr.push("root");
        baseArr.push("activityManager");
        {
            base.__hx_getFields(baseArr);
        }
    }
}
