/*
 * Queues notice texts that arrive by notification and scrolls them one at a time across the
 * viewer's label. The text starts on the right and moves off to the left. isCanFly allows only one
 * tween at a time, and flyFinished calls showNotice again to take the next queued text. Texts are
 * queued only while NoticeState is true, which on_Notice_Control sets.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class M_SystemNotice : MonoBehaviour
{
	public V_SystemNotice Viewer;

	public NotificationCenter Msger;

	private ArrayList NoticeArr;

	private bool isCanFly = true;

	private bool NoticeState;

	public virtual void Start()
	{
		NoticeArr = new ArrayList();
		NotificationCenter.DefaultCenter().AddObserver(this, "on_HxChat_Page_Fly");
		NotificationCenter.DefaultCenter().AddObserver(this, "on_Notice_Control");
	}

	public virtual void on_HxChat_Page_Fly(Notification e)
	{
		// Only notifications whose Prior field is true are displayed.
		if (RuntimeServices.UnboxBoolean(Reflect.field(e.data, "Prior")))
		{
			system_notice_show_text((string)Reflect.field(e.data, "Content"));
		}
	}

	public virtual void system_notice_show_text(string _text)
	{
		// While NoticeState is false the text is dropped, not kept for later.
		if (NoticeState)
		{
			NoticeArr.Add(_text);
			showNotice();
		}
	}

	private void showNotice()
	{
		if (isCanFly && NoticeArr.Count > 0)
		{
			isCanFly = false;
			Viewer.FlyNoticeText.transform.localPosition = new Vector3(320f, -15f, 0.0f);
			Viewer.FlyNoticeText.text = (string)NoticeArr[0];
			NoticeArr.RemoveAt(0);
			// The end point clears the label's full width, and the duration is distance divided by
			// 91 units per second, replacing the 2 passed to Begin. For a width of 200, endX is
			// -520, the distance is 840 and the duration is about 9.2 seconds.
			int endX = -320 - Viewer.FlyNoticeText.width;
			TweenPosition tweenPosition = TweenPosition.Begin(Viewer.FlyNoticeText.gameObject, 2f, new Vector3(endX, -20f, 0.0f));
			tweenPosition.duration = Mathf.Abs(endX - 320) / 91f;
			EventDelegate.Set(tweenPosition.onFinished, new EventDelegate.Callback(flyFinished));
		}
	}

	public virtual void flyFinished()
	{
		isCanFly = true;
		showNotice();
	}

	public virtual void on_Notice_Control(Notification e)
	{
		NoticeState = RuntimeServices.UnboxBoolean(Reflect.field(e.data, "OtherNotice"));
		Viewer.OtherNotice.SetActive(NoticeState);
	}
}
