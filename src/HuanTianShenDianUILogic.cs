/*
 * Shows the stage label for an instance panel: a title, one fixed line, and a stage line. OnEnable
 * resets the stage line to 1 and subscribes to stage updates. Awake calls OnEnable by hand after
 * binding the labels.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class HuanTianShenDianUILogic : ComponentBase
{
	public UILabel Title;

	public UILabel Label_1;

	public UILabel Label_2;

	public override void Awake()
	{
		AttributeList attrList = GetAttrList();
		List<UILabel> lstLabel = attrList.m_lstLabel;
		Title = lstLabel[0];
		Label_1 = lstLabel[1];
		Label_2 = lstLabel[2];
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateHuanTianShenDianStage, UpdateStage);
		Init();
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateHuanTianShenDianStage, UpdateStage);
	}

	public void Init()
	{
		Title.text = StrDictionary.GetClientDictionaryString(2003118);
		Label_1.text = StrDictionary.GetClientDictionaryString(100000);
		Label_2.text = StrDictionary.GetClientDictionaryString(100001, 1);
	}

	public void UpdateStage(int nStage)
	{
		// Stages above 4 display as 4; smaller values pass through unchanged.
		if (nStage > 4)
		{
			nStage = 4;
		}
		Label_2.text = StrDictionary.GetClientDictionaryString(100001, nStage);
	}
}
