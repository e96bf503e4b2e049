using UnityEngine;

[System.Serializable]
public class V_Item : MonoBehaviour
{
	[Prefab(Count = 11)] public UILabel[] label;
    public MVCEventTrigger BgBtn;

	public virtual void Main(){
    }
}
