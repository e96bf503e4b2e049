/*
 * Holds scene references for one hero entry: name, gold, career, map sprite, buy and activate
 * triggers, and status labels; Main is empty.
 */
using UnityEngine;
   

[System.Serializable]
public class V_HeroList : MonoBehaviour
{
	public MVCEventTrigger HeroInstructionbtn;
	public UILabel Name;
	public UILabel Gold;
	public UISprite Map;
	public UILabel buyStatus;
	public MVCEventTrigger buyStatusbtn;
	public MVCEventTrigger activeStatusbtn;
	public GameObject GoldPanel;
	public UILabel list_num;
	public UILabel nonActive;
	public UISprite kuang;
	public UILabel Career;
		
		public virtual void Main ()
		{
		}
}
