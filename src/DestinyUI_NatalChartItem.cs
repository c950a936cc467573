/*
 * Drives one clickable entry in the destiny chart UI: it shows an icon, name, level text and red
 * dot for one Tab_DestinyBase row, and keeps a single selection shared by all entries through
 * static fields. The constructor finds child widgets, and the first entry built also creates the
 * shared selection effect. Init binds a row and callback, refreshes the level and reports unlock
 * state to the DestinyManager. A click moves the highlight to this entry and tells the
 * DestinyManager which target, transition mode, camera state and selection to show; Unselect
 * clears it all.
 */
using System;
using System.Text;
using Shark;
using UnityEngine;

public class DestinyUI_NatalChartItem
{
	private GameObject obj;
	private UISprite bg;
	private UISprite sprite;
	private UILabel normalName;
	private UILabel selectName;
	private UILabel lvDes;
	private GameObject redPoint;
	/// <summary>
	/// Shared by every entry; it is reparented under the selected entry's Bg rather than created
	/// per entry.
	/// </summary>
	private static GameObject selectEffect;
	public int itemId;
	public int level;
	public Tab_DestinyBase destinyBase;
	/// <summary>
	/// The one highlighted entry across all instances, or null when nothing is selected.
	/// </summary>
	public static DestinyUI_NatalChartItem selectItem = null;
	/// <summary>
	/// Set once a leveled entry is chosen, or when the current entry is clicked again, and only
	/// cleared by Unselect.
	/// </summary>
	public static bool select = false;
	/// <summary>
	/// Whether the previous selection was a leveled entry with select set; it picks the transition
	/// mode passed to ChangeTarget.
	/// </summary>
	private static bool lastSelect = false;
	private Action action;

	public DestinyUI_NatalChartItem(GameObject obj)
	{
		this.obj = obj;
		this.bg = obj.transform.Find("Bg").GetComponent<UISprite>();
		this.sprite = obj.transform.Find("Sprite").GetComponent<UISprite>();
		this.normalName = obj.transform.Find("NormalName").GetComponent<UILabel>();
		this.selectName = obj.transform.Find("SelectName").GetComponent<UILabel>();
		this.lvDes = obj.transform.Find("LvDes").GetComponent<UILabel>();
		this.redPoint = obj.transform.Find("RedPoint").gameObject;
		// Only the first entry constructed builds the effect, so it starts hidden under that
		// entry's Bg.
		if (DestinyUI_NatalChartItem.selectEffect == null)
		{
			DestinyUI_NatalChartItem.selectEffect = new GameObject("selectEffect");
			DestinyUI_NatalChartItem.selectEffect.transform.SetParent(this.bg.transform);
			DestinyUI_NatalChartItem.selectEffect.transform.localPosition = Vector3.zero;
			DestinyUI_NatalChartItem.selectEffect.transform.localScale = Vector3.one;
			DestinyUI_NatalChartItem.selectEffect.SetActive(false);
			string @effectPath = "WSUIeffect/WS_UI_tianming_03";
			EffectManager.Instance.CreateEffect(@effectPath, DestinyUI_NatalChartItem.selectEffect, 0, @effectPath, -1, null, false);
		}
		UIEventListener.Get(obj).onClick = new UIEventListener.VoidDelegate(this.OnClick);
	}

	public void Init(Tab_DestinyBase destinyBase, Action action)
	{
		this.itemId = destinyBase.Id;
		this.destinyBase = destinyBase;
		this.action = action;
		DestinyManager destinyManager = GameManager.gameManager.TheDestinyManager;
		StringBuilder builder = MyStrBuilder.Get();
		builder.Append("NatalIconNormal_");
		builder.Append(this.itemId);
		string iconName = builder.ToString();
		MyStrBuilder.Recycle(builder);
		this.sprite.spriteName = iconName;
		this.normalName.text = destinyBase.Name;
		this.selectName.text = destinyBase.Name;
		// Must run before the unlock check because it refreshes level.
		this.UpdateItem();
		// A leveled entry is reported unlocked unless it is the manager's UnlockId; unleveled
		// entries and the UnlockId entry are reported false.
		if (this.level > 0 && this.itemId != destinyManager.UnlockId)
		{
			destinyManager.SetNatalChartUnlock(this.itemId, true, destinyBase.Class);
		}
		else
		{
			destinyManager.SetNatalChartUnlock(this.itemId, false, destinyBase.Class);
		}
	}

	public void UpdateItem()
	{
		// A level of 0 shows dictionary string 161000; any higher level is passed into string
		// 160000.
		this.level = GameManager.gameManager.TheDestinyManager.GetNatalChatLevel(this.itemId);
		if (this.level > 0)
		{
			this.lvDes.text = StrDictionary.GetClientDictionaryString(160000, new object[]
			{
				this.level
			});
		}
		else
		{
			this.lvDes.text = StrDictionary.GetClientDictionaryString(161000, new object[0]);
		}
		bool isActive = false;
		if (this.destinyBase != null)
		{
			// Each Class asks a different panel for its red-dot condition; other classes or a null
			// destinyBase leave the dot hidden.
			switch (this.destinyBase.Class)
			{
			case 1:
				isActive = DestinyUI_NatalChart.IsMeetCondition(this.itemId);
				break;
			case 2:
				isActive = DestinyUI_Galaxy.IsMeetCondition(this.itemId);
				break;
			case 3:
				isActive = DestinyUI_Spirit.IsMeetCondition(this.itemId);
				break;
			}
		}
		this.redPoint.SetActive(isActive);
	}

	public void OnClick(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
		// While the manager is unlocking, the click only plays the sound. The callback runs only
		// when the selection ends with select set.
		if (!GameManager.gameManager.TheDestinyManager.Unlocking)
		{
			this.OnClick();
			if (DestinyUI_NatalChartItem.select)
			{
				this.action();
			}
		}
	}

	public void OnClick()
	{
		// For Class 2 the previous entry is captured before it is cleared, so its id can go to
		// ChangeTarget; otherwise -1 is sent.
		DestinyUI_NatalChartItem destinyUI_NatalChartItem = (this.destinyBase.Class == 2) ? DestinyUI_NatalChartItem.selectItem : null;
		if (DestinyUI_NatalChartItem.selectItem != null)
		{
			// Read before select can change, so it describes the previous selection. Clicking the
			// already selected entry then forces select on, even at level 0.
			DestinyUI_NatalChartItem.lastSelect = (DestinyUI_NatalChartItem.select && DestinyUI_NatalChartItem.selectItem.level > 0);
			if (DestinyUI_NatalChartItem.selectItem == this)
			{
				DestinyUI_NatalChartItem.select = true;
			}
			DestinyUI_NatalChartItem.selectItem.bg.spriteName = "NormalBg";
			StringBuilder normalBuilder = MyStrBuilder.Get();
			normalBuilder.Append("NatalIconNormal_");
			normalBuilder.Append(DestinyUI_NatalChartItem.selectItem.itemId);
			string spriteName = normalBuilder.ToString();
			MyStrBuilder.Recycle(normalBuilder);
			DestinyUI_NatalChartItem.selectItem.sprite.spriteName = spriteName;
			DestinyUI_NatalChartItem.selectItem.normalName.gameObject.SetActive(true);
			DestinyUI_NatalChartItem.selectItem.selectName.gameObject.SetActive(false);
			DestinyUI_NatalChartItem.selectItem = null;
		}
		DestinyUI_NatalChartItem.selectItem = this;
		this.bg.spriteName = "SelectBg";
		DestinyUI_NatalChartItem.selectEffect.transform.SetParent(this.bg.transform);
		DestinyUI_NatalChartItem.selectEffect.transform.localPosition = Vector3.zero;
		DestinyUI_NatalChartItem.selectEffect.SetActive(true);
		StringBuilder selectBuilder = MyStrBuilder.Get();
		selectBuilder.Append("NatalIconSelect_");
		selectBuilder.Append(this.itemId);
		string spriteName2 = selectBuilder.ToString();
		MyStrBuilder.Recycle(selectBuilder);
		this.sprite.spriteName = spriteName2;
		this.normalName.gameObject.SetActive(false);
		this.selectName.gameObject.SetActive(true);
		if (this.level > 0)
		{
			DestinyUI_NatalChartItem.select = true;
		}
		// Target id: Class 1 and 3 use itemId * 10 when leveled, e.g. id 7 at level 2 gives 70,
		// and id 7 at level 0 gives 7; Class 2 always uses itemId; other classes send -1.
		int num = -1;
		if (this.destinyBase.Class == 1)
		{
			num = ((this.level <= 0) ? this.itemId : (this.itemId * 10));
		}
		else if (this.destinyBase.Class == 2)
		{
			num = this.itemId;
		}
		else if (this.destinyBase.Class == 3)
		{
			num = ((this.level <= 0) ? this.itemId : (this.itemId * 10));
		}
		// Mode 1 only when moving from a selected leveled entry to another leveled entry; every
		// other case uses mode 2.
		int num2 = (!DestinyUI_NatalChartItem.lastSelect || this.level <= 0) ? 2 : 1;
		DestinyCamera.CameraState cameraState = (!DestinyUI_NatalChartItem.select) ? DestinyCamera.CameraState.Normal : DestinyCamera.CameraState.MainViewSelect;
		GameManager.gameManager.TheDestinyManager.ChangeTarget(num, num2, (destinyUI_NatalChartItem == null) ? -1 : destinyUI_NatalChartItem.itemId);
		GameManager.gameManager.TheDestinyManager.ChangeState(cameraState);
		GameManager.gameManager.TheDestinyManager.SelectTarget(DestinyUI_NatalChartItem.select);
		// Leveled Class 1 and Class 3 entries also tell the manager to show their own selection.
		if (this.level > 0 && this.destinyBase.Class == 1)
		{
			GameManager.gameManager.TheDestinyManager.SelectNatalChart(this.itemId, this.destinyBase.Class);
		}
		if (this.level > 0 && this.destinyBase.Class == 3)
		{
			GameManager.gameManager.TheDestinyManager.SelectSpirit(this.itemId, this.destinyBase.Class);
		}
	}

	public void Unselect()
	{
		// Does nothing with no selection. It restores the normal look and hides the effect, which
		// stays parented under the old entry until the next click.
		if (DestinyUI_NatalChartItem.selectItem != null)
		{
			DestinyUI_NatalChartItem.select = false;
			DestinyUI_NatalChartItem.lastSelect = false;
			DestinyUI_NatalChartItem.selectItem.bg.spriteName = "NormalBg";
			StringBuilder builder = MyStrBuilder.Get();
			builder.Append("NatalIconNormal_");
			builder.Append(DestinyUI_NatalChartItem.selectItem.itemId);
			string spriteName = builder.ToString();
			MyStrBuilder.Recycle(builder);
			DestinyUI_NatalChartItem.selectItem.sprite.spriteName = spriteName;
			DestinyUI_NatalChartItem.selectItem.normalName.gameObject.SetActive(true);
			DestinyUI_NatalChartItem.selectItem.selectName.gameObject.SetActive(false);
			DestinyUI_NatalChartItem.selectEffect.SetActive(false);
			DestinyUI_NatalChartItem.selectItem = null;
		}
	}
}
