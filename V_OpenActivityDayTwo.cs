/*
 * Unlike the other activity-day views, keeps single ProgressText, ProgressBar, UnfinishBar and
 * BtnNode fields alongside arrays of content objects, title triggers and descriptions.
 */
using UnityEngine;
   

    [System.Serializable]
    public class V_OpenActivityDayTwo : ViewBase
    {
        public UILabel ProgressText;
        public UISprite ProgressBar;
        public GameObject UnfinishBar;
        
		
        public GameObject[] ContentObj;
        
		 
        public MVCEventTrigger[] TitleBtn;
        public Transform BtnNode;
        public UILabel[] ActivityDes;
        
		 
        public override void Awake(){
            base.Awake();
        }
    }
