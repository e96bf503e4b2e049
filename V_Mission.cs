/*
 * A ViewBase view with two tab triggers and their sprites, buttons and labels. It also holds a
 * list-view transform, two item templates and an effect object, and defines no methods.
 */
using UnityEngine;
   

    [System.Serializable]
    public class V_Mission : ViewBase
    {
        public MVCEventTrigger CloseBtn;
        public MVCEventTrigger MissionTab;
        public MVCEventTrigger DailyTab;
        public UISprite MissionSprite;
        public UISprite DailySprite;
        public UIButton MissionButton;
        public UIButton DailyButton;
        public UILabel MissionLabel;
        public UILabel DailyLabel;
        public Transform Listview;
        public GameObject MissionItem;
        public GameObject DailyItem;
        public GameObject DailyEffect;
    }
