/*
 * Shows queued items from GuShenData.AutoEquipList one at a time, always working on the head of
 * the queue, and lets the player equip or skip each one. The equip button sends CG_EquipOldGod_Ask
 * for the head item, dequeues it and calls Init to show the next one. The close button only
 * dequeues and advances. Init also runs whenever Event_InitGuShenAutoEquip fires, and every path
 * that runs out of items or data fires Event_CloseGuShenAutoEquipUI. LastEquipItemId carries the
 * id of the item just requested, so Init can decide whether the next queued item is still worth
 * offering.
 */
using System;
using Shark;

public class GuShenAutoEquip : ComponentBase
{
    /// <summary>
    /// Read through the global data pool on every access, so it can be null; Init checks for that
    /// before using the queue.
    /// </summary>
    private GuShenData GuShenData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.GuShenData;
        }
    }

    private GuShenItemCtrl ItemCtrl = null;

    private UILabel NameLabel = null;

    private UILabel ButtonLabel;

    /// <summary>
    /// Table id (not the guid) of the item most recently sent for equipping; 0 means none, and
    /// every closing path resets it to 0.
    /// </summary>
    private int LastEquipItemId;

	public override void Awake()
	{
		AttributeList attrList = GetAttrList();
		this.ItemCtrl = this.CheckAndAddComp<GuShenItemCtrl>(attrList.m_lstGameObj[0], true, null);
		this.NameLabel = attrList.m_lstGameObj[1].GetComponent<UILabel>();
        this.ButtonLabel = attrList.m_lstLabel[0];

        // Clearing before adding keeps a repeated Awake from stacking duplicate handlers; button 0
        // equips and button 1 closes.
        attrList.m_lstUIButton[0].onClick.Clear();
		attrList.m_lstUIButton[1].onClick.Clear();
        EventDelegate.Add(attrList.m_lstUIButton[0].onClick, new EventDelegate.Callback(OnEquipBtnClick));
		EventDelegate.Add(attrList.m_lstUIButton[1].onClick, new EventDelegate.Callback(OnCloseBtnClick));
		// Called directly here so the Init listener is registered as soon as the component wakes.
		OnEnable();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
		// A new Action over the same Init method compares equal to the registered one (same target
		// and method), so unregistering works.
		OnDisable();
		this.ItemCtrl = null;
		this.NameLabel = null;
        this.ButtonLabel = null;
    }

	private void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_InitGuShenAutoEquip, new Action(Init));
	}

	private void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitGuShenAutoEquip, new Action(Init));
	}

	public void OnCloseBtnClick()
	{
		// Expects the shown item to still be at the head; Queue.Dequeue throws on an empty queue.
		this.GuShenData.AutoEquipList.Dequeue();
		if (this.GuShenData.AutoEquipList.Count > 0)
		{
			Init();
			return;
		}
		LastEquipItemId = 0;
		CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
	}

    public void OnEquipBtnClick()
    {
		long itemUnitGuid = GuShenData.AutoEquipList.Peek();
		SMDOldGodItemUnit itemUnit = GuShenData.GetItemUnitInBagByGuid(itemUnitGuid);
		if (itemUnit == null)
		{
			LastEquipItemId = 0;
			CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
			return;
		}

		Tab_OldGodItemBase itemData = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(itemUnit.Id);
		if (itemData == null)
		{
			LastEquipItemId = 0;
			CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
			return;
		}

		// Looks up what is already equipped in the same GodId and Component slot as the queued
		// item.
		SMDOldGodItemUnit itemUnitCurr = GuShenData.GetEquipUnitByComponent(itemData.GodId, itemData.Component);

		if (itemUnitCurr != null)
		{
			// itemData is replaced here, so the quality checks below test the currently equipped
			// item, not the queued one.
			itemData = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(itemUnitCurr.Id);
			if (itemData == null)
			{
				LastEquipItemId = 0;
				CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
				return;
			}

			// When the equipped item's quality is 4 or lower, the queued item is equipped at once;
			// when it is 5, the queue is dropped and GuShenUI is opened instead.
			if (itemData.Quality <= 4)
			{
				CG_EquipOldGod_Ask askInfo = new CG_EquipOldGod_Ask();
				askInfo.GodId = itemData.GodId;
				askInfo.Guid = itemUnitGuid;
				NetworkSystem.Instance.SendMessage(askInfo);
				LastEquipItemId = itemUnit.Id;
				// The queue still holds the head item that was just requested, so this removes it
				// and Init shows the next item or closes.
				if (this.GuShenData.AutoEquipList.Count > 0)
				{
					this.GuShenData.AutoEquipList.Dequeue();
					Init();
				}
				else
				{
					LastEquipItemId = 0;
					CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
				}
			}
			else if (itemData.Quality == 5)
            {
				LastEquipItemId = 0;
                GuShenData.AutoEquipList.Clear();
                CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
                // Once GuShenUI is shown, the callback selects the item this popup was displaying,
                // if it has a real guid.
                UIManager.ShowUI(UIInfo.GuShenUI, delegate (bool bSync, object[] vParam) {
                    if (ItemCtrl.ItemUnit.Guid > 0)
                    {
                        CEventManager.Instance.FireEvent<long>(EEventType.Event_GuShenSelectItem, ItemCtrl.ItemUnit.Guid);
                    }
                });
            }
		}
		else
		{
			// The slot is empty, so the item is equipped without any quality check.
			CG_EquipOldGod_Ask askInfo = new CG_EquipOldGod_Ask();
			askInfo.GodId = itemData.GodId;
			askInfo.Guid = itemUnitGuid;
			NetworkSystem.Instance.SendMessage(askInfo);
			LastEquipItemId = itemUnit.Id;
			if (this.GuShenData.AutoEquipList.Count > 0)
            {
                this.GuShenData.AutoEquipList.Dequeue();
                Init();
            }
            else
            {
                LastEquipItemId = 0;
                CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
            }
        }
    }

    private void Init()
	{
		if (GuShenData == null)
		{
			LastEquipItemId = 0;
			CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
			return;
		}

		if (GuShenData.AutoEquipList.Count <= 0)
		{
			LastEquipItemId = 0;
			CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
			return;
		}

		// Peek leaves the item queued; only the buttons or the skip logic below remove it.
		long itemUnitGuid = GuShenData.AutoEquipList.Peek();
		SMDOldGodItemUnit itemUnit = GuShenData.GetItemUnitInBagByGuid(itemUnitGuid);
		if (itemUnit == null)
		{
			// An item that is no longer in the bag is dropped from the queue, and the popup closes
			// instead of advancing.
			LastEquipItemId = 0;
			if (this.GuShenData.AutoEquipList.Count > 0)
			{
				this.GuShenData.AutoEquipList.Dequeue();
			}
			CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
			return;
		}

		Tab_OldGodItemBase itemData = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(itemUnit.Id);
		if (itemData == null)
		{
			LastEquipItemId = 0;
			CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);
			return;
		}

		SMDOldGodItemUnit itemUnitCurr = GuShenData.GetEquipUnitByComponent(itemData.GodId, itemData.Component);


		if (itemUnitCurr != null)
		{
			Tab_OldGodItemBase itemData2 = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(itemUnitCurr.Id);
			// The button text depends on the quality of the occupied slot's item; qualities other
			// than 4-or-lower and 5 leave the label unchanged.
			if (itemData2.Quality <= 4)
			{
				UIManager.SetLabel(this.ButtonLabel, StrDictionary.GetClientDictionaryString(1663403, new object[] { }));
			}
			else if (itemData2.Quality == 5)
			{
				UIManager.SetLabel(this.ButtonLabel, StrDictionary.GetClientDictionaryString(1662245, new object[] { }));
			}
		}
		else
		{
			UIManager.SetLabel(this.ButtonLabel, StrDictionary.GetClientDictionaryString(1663403, new object[] { }));
		}

		// The filter only applies after an equip; with LastEquipItemId at 0, the head item is
		// always shown.
		if (LastEquipItemId > 0)
		{
			bool canShow = false;
			bool bSameComponent = GuShenData.IsSameComponentById(LastEquipItemId, itemUnit.Id);
			if (bSameComponent)
			{
				// Same component: for example, after equipping id 101, item B is shown only if
				// CanShowAutoCombatArrow(101, B.Id) returns true.
				canShow = GuShenData.CanShowAutoCombatArrow(LastEquipItemId, itemUnit.Id);

                if (itemUnitCurr != null)
				{
                    Tab_OldGodItemBase lastData = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(LastEquipItemId);
					// The label follows the quality of the item just requested, overriding the
					// label set from the slot above.
					if (lastData.Quality <= 4)
					{
						UIManager.SetLabel(this.ButtonLabel, StrDictionary.GetClientDictionaryString(1663403, new object[] { }));
					}
					else if (lastData.Quality == 5)
					{
						UIManager.SetLabel(this.ButtonLabel, StrDictionary.GetClientDictionaryString(1662245, new object[] { }));
					}
				}
			}
			else
			{
				canShow = GuShenData.CanShowCombatArrow(itemUnit);
			}

			if (!canShow)
			{
				// Count is positive here because the head was peeked, so the skipped item is
				// dequeued and Init recurses until an item passes or the top-of-method empty check
				// closes the popup.
				if (this.GuShenData.AutoEquipList.Count > 0)
				{
					this.GuShenData.AutoEquipList.Dequeue();
					Init();
				}
				else
				{
					LastEquipItemId = 0;
					this.GuShenData.AutoEquipList.Clear();
					CEventManager.Instance.FireEvent(EEventType.Event_CloseGuShenAutoEquipUI, null);


                }

				return;
            }
        }

        this.ItemCtrl.ChangeItem(itemUnit);
		this.ItemCtrl.CanShowCombatArrow(GuShenData.CanShowCombatArrow(itemUnit));
		UIManager.SetLabel(this.NameLabel, itemData.Name);
		// The name colour is taken from ColorManager.ItemQualityColor, indexed by the quality the
		// item view reports.
		UIManager.SetLabelColor(this.NameLabel, ColorManager.ItemQualityColor[this.ItemCtrl.GetQuality()]);
	}
}
