/*
 * A small ViewBase view with a description label, a background trigger, a sprite and an object.
 */
using UnityEngine;
   

    [System.Serializable]
    public class V_ItemDes : ViewBase
    {
        public UILabel Des;
        public MVCEventTrigger BgBtn;
        
        
        public UISprite BgSprite;
        
		
        public GameObject DesObj;
        
		
        /// <summary>
        /// Only forwards to base.Awake, so the ViewBase setup still runs.
        /// </summary>
        public override void Awake(){
            base.Awake();
        }
    }
