/*
 * One ranking row: name, level, rank count and three description labels, a count background, two
 * hero icons and a click trigger.
 */
using UnityEngine;

[System.Serializable]
public class V_RankingItem : MonoBehaviour
{
	public UILabel Name;
	public UISprite RankingCountBg;
	public UILabel RankingCount;
	public UILabel Des1;
	public UILabel Des2;
	public UILabel Des3;
	public UISprite HeroIcon;
	public UISprite HeroIcon2;
	public UILabel Level;
	public MVCEventTrigger ViewClickEvent;
}
