/*
 * Holds one chapter entry's star sprites, labels, picture, entry trigger and state objects for
 * Inspector wiring. Main is empty.
 */
using UnityEngine;

 
[System.Serializable]
public class V_GhostCheapter : MonoBehaviour {

    public  UISprite[] starSprite;
    
	 
    public UILabel cheapterName;
    
	 
    public UILabel cheapterNum;
    
	 
    public UISprite cheapterSprite;
    
	 
    public MVCEventTrigger enterCheapter;
    
	 
    public Transform passStatus;
    
	 
    public GameObject shine;


    public virtual void Main(){
        
		
    }
}
