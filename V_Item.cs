/*
 * Exposes an array of labels and a background click trigger for one item.
 */
using UnityEngine;

[System.Serializable]
public class V_Item : MonoBehaviour
{
	public UILabel[] label;
    public MVCEventTrigger BgBtn;

	public virtual void Main(){
    }
}
