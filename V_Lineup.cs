/*
 * Holds a close trigger, lineup slot transforms, a head template and a drag panel.
 */
using UnityEngine;

[System.Serializable]
public class V_Lineup : MonoBehaviour
{
	public MVCEventTrigger CloseBtn;
	public Transform[] HeroLineupObj;
	public Transform HeroHead;
	public Transform DragDropPanel;
}
