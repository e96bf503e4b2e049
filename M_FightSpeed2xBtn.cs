/*
 * A two-state speed button. Init sets the starting state and sprite, and each click flips
 * isClicked, repaints the button and posts "on_SpeedFightAnimationOnOff" on the default center.
 */
using System;
using haxe.lang;


[System.Serializable]
public class M_FightSpeed2xBtn : UnityEngine.MonoBehaviour {
	
	public V_FightSpeed2xBtn Viewer;
	public global::NotificationCenter Msger;
	public bool isClicked;
	
	public virtual void Init(bool _isClicked){
		Viewer.SpeedBtn.onClick.Add(new global::EventDelegate(this, "on_click", new MVCPassObject(this, "SpeedBtn")));
		isClicked = _isClicked;
		CheckBtnClick();
	}
	
	public virtual void on_click(global::MVCPassObject e) {
		if (e.name == "SpeedBtn") {
			if (isClicked) isClicked = false; else isClicked = true;
			CheckBtnClick();
			// The notification carries no data, so it only reports that a toggle happened, not the
			// new state.
			global::NotificationCenter.DefaultCenter().PostNotification(this, "on_SpeedFightAnimationOnOff");
		}
	}
	
	public virtual void CheckBtnClick() {
		if (isClicked) {
			Viewer.SpeedBtnSprite.spriteName = "bu_0001_x2-2";
			Viewer.SpeedBtnUIButton.normalSprite = "bu_0001_x2-2";
		}
		else {
			Viewer.SpeedBtnSprite.spriteName = "bu_0000_x2-1";
			Viewer.SpeedBtnUIButton.normalSprite = "bu_0000_x2-1";
		}
	}
}
