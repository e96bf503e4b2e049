/*
 * Fills one servant-list row from a reply record and turns its button click into a request about
 * that player. Init reads name, level, slaveIdentity, slaveSize, gender and playerId from the
 * record and writes the labels and icon. It keeps playerId for on_click, which posts main_on_event
 * with EventThingsName Dekaron and that id as EventParam.
 */
using UnityEngine;

[System.Serializable]
public class M_BlackShipCaptureItem : MonoBehaviour
{
    public V_BlackShipCaptureItem Viewer;
    public NotificationCenter Msger;
    /// <summary>
    /// Kept from Init as a double and sent unchanged on click.
    /// </summary>
    private double playerId;

    public M_BlackShipCaptureItem()
    {
    }

    public virtual void Init(haxe.lang.DynamicObject e)
    {
        Viewer.CaptureBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "CaptureBtn")));
        object playerName = Reflect.field(e, "name");
        object level = Reflect.field(e, "level");
        object slaveSize = Reflect.field(e, "slaveSize");
        playerId = Boo.Lang.Runtime.RuntimeServices.UnboxDouble(Reflect.field(e, "playerId"));
        object slaveIdentity = Reflect.field(e, "slaveIdentity");
        object gender = Reflect.field(e, "gender");
        Viewer.Name.text = (string)((playerName is string) ? playerName : Boo.Lang.Runtime.RuntimeServices.Coerce(playerName, typeof(string)));
        Viewer.LevelNum.text = "Lv." + level;
        // Any identity other than CIVY or SLAVE shows the third label.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(slaveIdentity, "CIVY"))
        {
            Viewer.CurIdentity.text = "自由";
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(slaveIdentity, "SLAVE"))
        {
            Viewer.CurIdentity.text = "佣人";
        }
        else
        {
            Viewer.CurIdentity.text = "主人";
        }
        // Concatenating with the empty string turns slaveSize into text, and null gives an empty
        // label.
        Viewer.CaptureNum.text = string.Empty + slaveSize;
        // Gender 0, 1 and 2 each pick a sprite. Any other value leaves the icon as it was.
        if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gender, 0))
        {
            Viewer.Icon.spriteName = "icons_1_r2_c2";
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gender, 1))
        {
            Viewer.Icon.spriteName = "icons_1_r2_c4";
        }
        else if (Boo.Lang.Runtime.RuntimeServices.EqualityOperator(gender, 2))
        {
            Viewer.Icon.spriteName = "icons_1_r2_c50";
        }
    }

    public virtual void on_click(MVCPassObject e)
    {
        if (e.name != "CaptureBtn")
        {
            return;
        }
        haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
        Reflect.setField(dynamicObject, "EventFrom", "UIGripServant");
        Reflect.setField(dynamicObject, "EventNode", "GripServant");
        Reflect.setField(dynamicObject, "EventType", "click");
        Reflect.setField(dynamicObject, "EventParam", playerId);
        Reflect.setField(dynamicObject, "EventThingsName", "Dekaron");
        NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
    }
}
