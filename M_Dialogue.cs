/// <summary>
/// Drives a scene dialogue panel from notifications on the default NotificationCenter. Init must
/// run first: it binds the skip button, registers for on_HxSenceDialogueAccept and then posts
/// CreatePerfabDone. An accepted Init event fills the side named by the speaker's Type, Left or
/// Right, with the text and a portrait loaded from Resources under story/. A Hide event reports
/// Done through main_on_event and asks for window WIN_ID_SENCE_DIALOG to be destroyed. The skip
/// button reports Skip through main_on_event. Every outgoing event is a Haxe DynamicObject with the
/// same five fields: EventFrom, EventNode, EventType, EventParam and EventThingsName.
/// </summary>
[System.Serializable]
public class M_Dialogue : UnityEngine.MonoBehaviour {
	public V_Dialogue Viewer ;
	public NotificationCenter Msger ;
	public M_Dialogue () {
	}
	public virtual void  Init (){
		Viewer.SkipBtn.onClick.Add (new EventDelegate (this , "on_click" , new MVCPassObject (this , "SkipBtn" ) ) );
		NotificationCenter.DefaultCenter ().AddObserver (this , "on_HxSenceDialogueAccept" );
		NotificationCenter.DefaultCenter ().PostNotification (this , "CreatePerfabDone" );
	}
	public virtual void  on_HxSenceDialogueAccept ( Notification  e  ){
		var _d  = e.data ;
		var _evThingNm  = Reflect.field (_d , "EventThingsName" ) ;
		if (Equals (_evThingNm , "Init" ) ){
			var _evc  = Reflect.field (_d , "EventParam" ) ;
			var _ctt  = Reflect.field (_evc , "Des" ) ;
			var _pRole  = Reflect.field (_evc , "Name" ) ;
			var _pPos  = Reflect.field (_evc , "Type" ) ;
			var _pTex  = Reflect.field (Reflect.field (_evc , "HeadPoint" ) , "Page" ) ;
			// Resources.Load returns null when nothing is found at story/ plus the HeadPoint Page
			// value, so the portrait is then given a null texture.
			var _t  = UnityEngine.Resources.Load ("story/" +_pTex , typeof ( UnityEngine.Texture ) ) as UnityEngine.Texture ;
			// Only one side is shown at a time; a Type other than Left or Right leaves the panel
			// as it was.
			if (Equals (_pPos , "Left" ) ){
				Viewer.RightObj.gameObject.SetActive (false );
				Viewer.LeftObj.gameObject.SetActive (true );
				Viewer.LeftText.text = (string) _ctt ;
				Viewer.LeftPic.mainTexture = _t ;
				Viewer.LeftPic.MakePixelPerfect ();
			}
			else if (Equals (_pPos , "Right" ) ){
				Viewer.LeftObj.gameObject.SetActive (false );
				Viewer.RightObj.gameObject.SetActive (true );
				Viewer.RightText.text = (string) _ctt ;
				Viewer.RightPic.mainTexture = _t ;
				Viewer.RightPic.MakePixelPerfect ();
			}
		}
		else if (Equals (_evThingNm , "Hide" ) ){
			var _dyo  = new haxe.lang.DynamicObject () ;
			Reflect.setField (_dyo , "EventType" , "click" ) ;
			Reflect.setField (_dyo , "EventNode" , "SenceDialogue" ) ;
			Reflect.setField (_dyo , "EventFrom" , "UISenceDialogue" ) ;
			Reflect.setField (_dyo , "EventThingsName" , "Done" ) ;
			Reflect.setField (_dyo , "EventParam" , null ) ;
			NotificationCenter.DefaultCenter ().PostNotification (this , "main_on_event" , _dyo );
			NotificationCenter.DefaultCenter ().PostNotification (this , "DestroyNormalControl" , WIN_ID.WIN_ID_SENCE_DIALOG );
		}
	}
	public virtual void  on_click ( MVCPassObject  e  ){
		var _v  = e.name ;
		if (_v == "SkipBtn" ){
			var _dd  = new haxe.lang.DynamicObject () ;
			Reflect.setField (_dd , "EventFrom" , "UISkip" ) ;
			Reflect.setField (_dd , "EventNode" , "SenceDialogue" ) ;
			Reflect.setField (_dd , "EventType" , "click" ) ;
			Reflect.setField (_dd , "EventParam" , null ) ;
			Reflect.setField (_dd , "EventThingsName" , "Skip" ) ;
			NotificationCenter.DefaultCenter ().PostNotification (this , "main_on_event" , _dd );
		}
	}
}
