/*
 * Holds two triggers and two labels for a completion notice.
 */
using UnityEngine;

[System.Serializable]
public class V_MissionCompleteEffect : MonoBehaviour {

    public MVCEventTrigger MissionListBtn;
    public MVCEventTrigger ReciveBtn;
    public UILabel MissionName;
    public UILabel MissionContent;
}
