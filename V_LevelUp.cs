/*
 * Holds a background trigger and labels for the old level, the new level and four stats.
 */
using UnityEngine;

[System.Serializable]
public class V_LevelUp : MonoBehaviour {

	public MVCEventTrigger Bgbtn;
	public UILabel LastLevel;
	public UILabel NowLevel;
	public UILabel Hp;
	public UILabel Attack;
	public UILabel Armor;
	public UILabel Speed;
}
