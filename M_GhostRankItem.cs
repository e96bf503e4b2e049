/*
 * Fills one ranking row: SetInfo reads rank, player name, level, strength and total stars from a
 * record and writes each as text. Convert.ToInt32 turns a missing numeric field into 0, and
 * appending "" turns a missing name into an empty string.
 */
using UnityEngine;

[System.Serializable]
public class M_GhostRankItem : MonoBehaviour {
	
	public V_GhostRankItem Viewer;
	public NotificationCenter Msger;

	private int Rank;
	private string Name;
	private int Level;
	private int Power;
	private int StarNum;

	/// <summary>
	/// Nothing to wire; SetInfo can be used right away.
	/// </summary>
	public virtual void init () {
	}
	
	public virtual void SetInfo(object _info) {
		Rank = System.Convert.ToInt32(Reflect.field(_info, "rank"));
		Name = Reflect.field(_info, "PlayerName") + "";
		Level = System.Convert.ToInt32(Reflect.field(_info, "playerLevel"));
		Power = System.Convert.ToInt32(Reflect.field(_info, "playerStrength"));
		StarNum = System.Convert.ToInt32(Reflect.field(_info, "totalStar"));
		
		Viewer.RankNum.text = Rank + "";
		Viewer.Name.text = Name + "";
		Viewer.Level.text = Level + "";
		Viewer.Power.text = Power + "";
		Viewer.StarNum.text = StarNum + "";
	}
}
