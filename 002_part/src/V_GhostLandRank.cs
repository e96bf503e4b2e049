using UnityEngine;
   
[System.Serializable]
public class V_GhostLandRank : MonoBehaviour{
    
     public override void Start(){
     }
		
        //Use this for initialization
        
	
     public override void Update(){
     }
        //Update is called once per frame
        
	
     public override void Main(){
     }
    }
