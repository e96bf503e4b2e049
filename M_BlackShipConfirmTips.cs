/*
 * Holds one pending request, shows it as a confirmation tip and forwards it only if the player
 * confirms. on_UIConfirmTips, registered on Msger by Init, stores the request's name, source, node
 * and parameter and writes EventTips into the cost label. A later notification overwrites the
 * stored request. Confirm reposts the stored fields as main_on_event, and both buttons then ask
 * Msger to destroy the ConfirmTips controller.
 */
using UnityEngine;

[System.Serializable]
public class M_BlackShipConfirmTips : MonoBehaviour
{
    public V_BlackShipConfirmTips Viewer;
    public NotificationCenter Msger;
    private string EventThingsName;
    private string EventFrom;
    private string EventNode;
    /// <summary>
    /// Kept as an untyped object and passed back unchanged on Confirm.
    /// </summary>
    private object EventParam;

    public M_BlackShipConfirmTips()
    {
    }

    public virtual void Init()
    {
        Msger.AddObserver(this, "on_UIConfirmTips");
        Viewer.ConfirmBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Confirm")));
        Viewer.CancelBtn.onClick.Add(new EventDelegate(this, "on_click", new MVCPassObject(this, "Cancel")));
    }

    public virtual void on_UIConfirmTips(Notification e)
    {
        object data = e.data;
        EventParam = Reflect.field(data, "EventParam");
        object tips = Reflect.field(data, "EventTips");
        object thingsName = Reflect.field(data, "EventThingsName");
        // Non-string values are coerced to string before they are stored.
        this.EventThingsName = (string)((thingsName is string) ? thingsName : Boo.Lang.Runtime.RuntimeServices.Coerce(thingsName, typeof(string)));
        object from = Reflect.field(data, "EventFrom");
        this.EventFrom = (string)((from is string) ? from : Boo.Lang.Runtime.RuntimeServices.Coerce(from, typeof(string)));
        object node = Reflect.field(data, "EventNode");
        this.EventNode = (string)((node is string) ? node : Boo.Lang.Runtime.RuntimeServices.Coerce(node, typeof(string)));
        Viewer.CostNum.text = (string)((tips is string) ? tips : Boo.Lang.Runtime.RuntimeServices.Coerce(tips, typeof(string)));
    }

    public virtual void on_click(MVCPassObject e)
    {
        string name = e.name;
        if (name == "Confirm")
        {
            haxe.lang.DynamicObject dynamicObject = new haxe.lang.DynamicObject();
            // EventType is not taken from the notification, so the forwarded request is always a
            // click.
            Reflect.setField(dynamicObject, "EventType", "click");
            Reflect.setField(dynamicObject, "EventNode", EventNode);
            Reflect.setField(dynamicObject, "EventFrom", EventFrom);
            Reflect.setField(dynamicObject, "EventParam", EventParam);
            Reflect.setField(dynamicObject, "EventThingsName", EventThingsName);
            NotificationCenter.DefaultCenter().PostNotification(this, "main_on_event", dynamicObject);
            // Posted after the forward, so the request goes out before destruction is requested.
            Msger.PostNotification(this, "on_BlackShipDestroyController", "ConfirmTips");
        }
        else if (name == "Cancel")
        {
            Msger.PostNotification(this, "on_BlackShipDestroyController", "ConfirmTips");
        }
    }
}
