using UnityEngine;
   
[System.Serializable]
public class V_GhostLandRank : MonoBehaviour{
    
     public virtual void Start(){
     }
		
        //Use this for initialization
        
	
     public virtual void Update(){
     }
        //Update is called once per frame
        
	
     public virtual void Main(){
     }
    }
