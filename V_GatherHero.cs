/*
 * Holds chapter menu and hero group arrays, per-chapter progress arrays, a UITableMy, four bonus
 * labels and three value labels.
 */
using System;
using UnityEngine;
using UnityEngine.Profiling;

[Serializable]
public class V_GatherHero : MonoBehaviour
{

	public MVCEventTrigger[] ChapterBtnMenu;
	public Transform HeroItemView;
	public GameObject ScrollViewObj;
	public Transform HeroItemGroup;
	public Transform[] HeroGroupMenu;

	/// <summary>
	/// These seven arrays, along with ChapterBtnMenu and HeroGroupMenu, are each sized in the
	/// Inspector, so reading them per chapter with one index depends on their lengths matching.
	/// </summary>
	public GameObject[] PerfectGatherObjGroup;
	public GameObject[] ArrowRightObjGroup;
	public GameObject[] ArrowDownObjGroup;
	public UISprite[] ChapterSpriteGroup;
	public UILabel[] ProgressExpGroup;
	public UISprite[] ProgressBarGroup;
	public GameObject[] ProgressObjGroup;

	public UITableMy UiTable;

	public UILabel GatherHeroBounsHp;
	public UILabel GatherHeroBounsAtc;
	public UILabel GatherHeroBounsDe;
	public UILabel GatherHeroBounsSp;

	public UILabel Geste;
	public UILabel Gold;
	public UILabel Copper;

	public virtual void Main()
    {

	}
}
