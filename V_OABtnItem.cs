/*
 * A ViewBase row that holds a receive trigger with its button, text and sprite.
 */
using UnityEngine;
   

    [System.Serializable]
    public class V_OABtnItem : ViewBase
    {
        public MVCEventTrigger RecieveBtn;
        
        public UIButton RecieveUIBtn;
        
		
        public UILabel RecieveText;
        
		
        public UISprite RecieveSprite;
        
		
        /// <summary>
        /// Only forwards to base.Awake.
        /// </summary>
        public override void Awake(){
            base.Awake();
        }
    }
