/*
 * Shows the given HP text in the given colour and starts a coroutine that waits for the
 * "NewHpDrop" clip's length, then destroys Viewer's object and this component's object.
 */
using System;
using haxe.lang;


[System.Serializable]
public class M_FightDrop : UnityEngine.MonoBehaviour {
	
	public V_FightDrop Viewer;
	public global::NotificationCenter Msger;
	
	public virtual void Init(string _hp, UnityEngine.Color _color){
		Viewer.HpText.text = _hp;
		Viewer.HpText.color = _color;
		StartCoroutine_Auto(DestroyAll());
	}
	
	public virtual System.Collections.IEnumerator DestroyAll() {
		yield return new UnityEngine.WaitForSeconds(Viewer.HpAnim["NewHpDrop"].clip.length);
		UnityEngine.Object.Destroy(Viewer.gameObject);
		UnityEngine.Object.Destroy(this.gameObject);
	}
}
