/*
 * A ViewBase view with a description label and a background trigger. Its Awake only calls the
 * base.
 */
using UnityEngine;
   

    [System.Serializable]
    public class V_OAItemDes : ViewBase
    {
        public UILabel Des;
        public MVCEventTrigger BgBtn;
        
		 
        public override void Awake(){
            base.Awake();
        }
    }
