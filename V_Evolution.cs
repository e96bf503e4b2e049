/*
 * Holds before and after views, each made of a name label, a model parent object and four stat
 * labels, plus lock and requirement labels, evolve and close triggers, and the evolve button's
 * sprite and text.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_Evolution : MonoBehaviour
{
    public UILabel BeforeName;
	public GameObject BeforeModelParent;
	public UILabel BeforeHp;
	public UILabel BeforeAt;
	public UILabel BeforeDe;
	public UILabel BeforeSp;
	public UILabel AfterName;
	public GameObject AfterModelParent;
	public UILabel AfterHp;
	public UILabel AfterAt;
	public UILabel AfterDe;
	public UILabel AfterSp;
	public UILabel EvoLock;
	public UILabel EvoRequire;
	public MVCEventTrigger EvoBtn;
	public MVCEventTrigger EvoClose;

    public UISprite EvoBtnSprite;
    public UILabel EvoBtnText;

	public virtual void Main()
    {

	}
}
