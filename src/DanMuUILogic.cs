/*
 * Runs three lanes of scrolling "danmu" messages, one for each king NPC. Each lane has a root
 * whose children are reusable message items with position tweens, a pool of free items, and a list
 * of messages. A king's guid is mapped to a lane through the NPC's RoleBaseId modulo 10.
 * GetAllDanMu loads the stored messages and starts one repeating timer per lane. Each timer tick
 * takes a random free item, fills in the king's name and the next message, and plays its tween.
 * The tween's finish callback puts the item back in the pool, and UpdateDanMu adds live messages.
 */
using System;
using System.Collections.Generic;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class DanMuUILogic : ComponentBase
{
	/// <summary>
	/// Read position in each lane's message list. It points at the next message to show and goes
	/// back to 0 on the tick after the last message.
	/// </summary>
	private int nKing1Count = 0;
	private int nKing2Count = 0;
	private int nKing3Count = 0;
	/// <summary>
	/// Set to false once a lane's repeating timer exists, so later GetAllDanMu calls never create a
	/// second timer for that lane.
	/// </summary>
	private bool m_bIsFirst_King1 = true;
	private bool m_bIsFirst_King2 = true;
	private bool m_bIsFirst_King3 = true;

	GameObject m_King1Root;
	GameObject m_King2Root;
	GameObject m_King3Root;

	/// <summary>
	/// Free pools holding the items that are not flying. A start method removes an item when it
	/// launches it, and the matching TweenEnd method adds it back.
	/// </summary>
	List<Transform> m_King1List;
	List<Transform> m_King2List;
	List<Transform> m_King3List;

	/// <summary>
	/// Messages for each lane, appended by GetAllDanMu and UpdateDanMu. UpdateDanMu trims a list to
	/// its newest 20.
	/// </summary>
	List<string> m_King1MsgList;
	List<string> m_King2MsgList;
	List<string> m_King3MsgList;

    public override void Awake()
	{
		// Attribute slots 0, 1 and 2 must hold the three lane roots in lane order, because the
		// lane index from GetKingIndex selects among them.
		AttributeList tempAttrList = GetAttrList();
		m_King1Root = tempAttrList.m_lstGameObj[0];
		m_King2Root = tempAttrList.m_lstGameObj[1];
		m_King3Root = tempAttrList.m_lstGameObj[2];

		m_King1List = new List<Transform>();
		m_King2List = new List<Transform>();
		m_King3List = new List<Transform>();

		m_King1MsgList = new List<string>();
		m_King2MsgList = new List<string>();
		m_King3MsgList = new List<string>();

		TweenPosition tempTweenPosition = null;
		for (int i = 0; i < m_King1Root.transform.childCount; i++)
		{
			Transform tempT = m_King1Root.transform.GetChild(i);
			m_King1List.Add(tempT);
			tempTweenPosition = tempT.GetComponent<TweenPosition>();
			if (tempTweenPosition != null)
			{
				// Clearing first makes the return-to-pool handler the only finish callback. tempT
				// is declared inside the loop, so each closure keeps its own child.
				tempTweenPosition.onFinished.Clear();
				tempTweenPosition.AddOnFinished(() =>
				{
					if(tempT != null)
						King1TweenEnd(tempT);
				});
			}
		}
		for (int i = 0; i < m_King2Root.transform.childCount; i++)
		{
			Transform tempT = m_King2Root.transform.GetChild(i);
			m_King2List.Add(tempT);
			tempTweenPosition = tempT.GetComponent<TweenPosition>();
			if (tempTweenPosition != null)
			{
				tempTweenPosition.onFinished.Clear();
				tempTweenPosition.AddOnFinished(() => 
				{
					if(tempT != null)
					King2TweenEnd(tempT); 
				});
			}
		}
		for (int i = 0; i < m_King3Root.transform.childCount; i++)
		{
			Transform tempT = m_King3Root.transform.GetChild(i);
			m_King3List.Add(tempT);
			tempTweenPosition = tempT.GetComponent<TweenPosition>();
			if (tempTweenPosition != null)
			{
				tempTweenPosition.onFinished.Clear();
				tempTweenPosition.AddOnFinished(()=> 
				{
					if(tempT!= null)
					King3TweenEnd(tempT);
				});
			}	
		}

		// Registers the mask and both events during setup, so the lane lists must already exist
		// before any event arrives.
		OnEnable();
	}

	public override void OnEnable()
	{
		UIManager.AddMask(UIPathData.GetUIPathData((int)UIInfo.DanMuTouMingUI));
		CEventManager.Instance.RegisterEvent(EEventType.Event_GetAllDanMu, GetAllDanMu);
		CEventManager.Instance.RegisterEvent<long, string>(EEventType.Event_UpdateDanMu, UpdateDanMu);
	}	
	
	public override void OnDisable()
	{
		UIManager.RemoveMask(UIPathData.GetUIPathData((int)UIInfo.DanMuTouMingUI));
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_GetAllDanMu, GetAllDanMu);
		CEventManager.Instance.UnRegisterEvent<long, string>(EEventType.Event_UpdateDanMu, UpdateDanMu);
	}



	/// <summary>
	/// Moves a finished item back to x 0 and keeps its row height y. It then rewinds the tween so
	/// the next PlayForward starts from the beginning, and returns the item to the free pool.
	/// </summary>
	public void King1TweenEnd(Transform vTf)
	{
		if(vTf != null)
		{
			Vector3 tempV = new Vector3(0, vTf.localPosition.y, 0);
			vTf.localPosition = tempV;
			vTf.GetComponent<TweenPosition>().ResetToBeginning();
			m_King1List.Add(vTf);
		}

	}

	public void King2TweenEnd(Transform vTf)
	{
		Vector3 tempV = new Vector3(0, vTf.localPosition.y, 0);
		vTf.localPosition = tempV;
		vTf.GetComponent<TweenPosition>().ResetToBeginning();
		m_King2List.Add(vTf);
	}

	public void King3TweenEnd(Transform vTf)
	{
		Vector3 tempV = new Vector3(0, vTf.localPosition.y, 0);
		vTf.localPosition = tempV;
		vTf.GetComponent<TweenPosition>().ResetToBeginning();
		m_King3List.Add(vTf);
	}

	/// <summary>
	/// Timer tick for lane 0. With 3 messages, the ticks show messages 0, 1 and 2, then one tick
	/// only resets the counter, then message 0 shows again. If no item is free, the counter stays
	/// put and the same message is tried on the next tick.
	/// </summary>
	private void King1DanMuStart(object obj)
	{
		if (nKing1Count < m_King1MsgList.Count)
		{
			if (m_King1List.Count != 0)
			{
				int tRandomIndex = RandomHelper.Instance.Range(0, m_King1List.Count);
				Transform tempGo = m_King1List[tRandomIndex];
				m_King1List.RemoveAt(tRandomIndex);

				// Returns null when no king NPC matches, and the label then reads just "To ".
				string tempKingName = GetKingName(0);
				tempGo.Find("KingName").GetComponent<UILabel>().text = "To "+ tempKingName;
				tempGo.Find("Message").GetComponent<UILabel>().text = m_King1MsgList[nKing1Count];
				var tempTweenPosition = tempGo.GetComponent<TweenPosition>();
				tempTweenPosition.enabled = true;
				tempTweenPosition.PlayForward();
				nKing1Count++;
			}
		}
		else
		{
			nKing1Count = 0;
		}
	}

	private void King2DanMuStart(object obj)
	{
		if (nKing2Count < m_King2MsgList.Count)
		{
			if (m_King2List.Count != 0)
			{
				int tRandomIndex = RandomHelper.Instance.Range(0, m_King2List.Count);
				Transform tempGo = m_King2List[tRandomIndex];
				m_King2List.RemoveAt(tRandomIndex);

				string tempKingName = GetKingName(1);
				tempGo.Find("KingName").GetComponent<UILabel>().text = "To "+tempKingName;
				tempGo.Find("Message").GetComponent<UILabel>().text = m_King2MsgList[nKing2Count];
				var tempTweenPosition = tempGo.GetComponent<TweenPosition>();
				tempTweenPosition.enabled = true;
				tempTweenPosition.PlayForward();
				nKing2Count++;
			}
		}
		else
		{
			nKing2Count = 0;
		}
	}

	private void King3DanMuStart(object obj)
	{
		if (nKing3Count < m_King3MsgList.Count)
		{
			if (m_King3List.Count != 0)
			{
				int tRandomIndex = RandomHelper.Instance.Range(0, m_King3List.Count);
				Transform tempGo = m_King3List[tRandomIndex];
				m_King3List.RemoveAt(tRandomIndex);

				string tempKingName = GetKingName(2);
				tempGo.Find("KingName").GetComponent<UILabel>().text = "To "+tempKingName;
				tempGo.Find("Message").GetComponent<UILabel>().text = m_King3MsgList[nKing3Count];
				var tempTweenPosition = tempGo.GetComponent<TweenPosition>();
				tempTweenPosition.enabled = true;
				tempTweenPosition.PlayForward();
			}
			// In this lane the counter advances whether or not an item was free. A message whose
			// tick finds the pool empty is passed over.
			nKing3Count++;
		}
		else
		{
			nKing3Count = 0;
		}
	}

	private int nTimeId1 = -1;
	private int nTimeId2 = -1;
	private int nTimeId3 = -1;
	/// <summary>
	/// Copies every stored message into its lane's list, routed by the sender guid. It appends
	/// without clearing. Guids that match no king give -1 and fall through the switch.
	/// </summary>
	private void GetAllDanMu()
	{
		Dictionary<long, List<SMDKingMsgUnit>> tKingMsgInfo_Dict = GameManager.gameManager.ChatManager.GetAllKingMsg();
		foreach (var tKingMsg in tKingMsgInfo_Dict.Keys)
		{
			int nIndex = GetKingIndex(tKingMsg);
			List<SMDKingMsgUnit> tGotList = tKingMsgInfo_Dict[tKingMsg];
			switch (nIndex)
			{
				case 0:
					for (int i = 0; i < tGotList.Count; i++)
					{
						m_King1MsgList.Add(tGotList[i].Message);
					}
					break;
				case 1:
					for (int i = 0; i < tGotList.Count; i++)
					{
						m_King2MsgList.Add(tGotList[i].Message);
					}
					break;
				case 2:
					for (int i = 0; i < tGotList.Count; i++)
					{
						m_King3MsgList.Add(tGotList[i].Message);
					}
					break;
			}
		}

		if (m_King1MsgList.Count > 0)
		{
			if (m_bIsFirst_King1)
			{
				// The three lanes' timers share 1.5 as the second argument and differ in the first
				// (0, 0.5, 1), so their launches are offset.
				nTimeId1 = CreateAndAddTimer(0f,1.5f,-1,false,King1DanMuStart);
				m_bIsFirst_King1 = false;
			}
		}
		if (m_King2MsgList.Count > 0)
		{
			if (m_bIsFirst_King2)
			{
				nTimeId2 = CreateAndAddTimer(0.5f,1.5f,-1,false,King2DanMuStart);
				m_bIsFirst_King2 = false;
			}
		}
		if (m_King3MsgList.Count > 0)
		{
			if (m_bIsFirst_King3)
			{
				nTimeId3 = CreateAndAddTimer(1,1.5f,-1,false,King3DanMuStart);
				m_bIsFirst_King3 = false;
			}
		}
	}
	
	/// <summary>
	/// Appends a live message to its lane. On the 21st message the oldest is removed, and every
	/// index shifts down by one under the lane's read counter.
	/// </summary>
	private void UpdateDanMu(long lGuid, string vMessage)
	{
		int tempIndex = GetKingIndex(lGuid);
		switch(tempIndex)
		{
			case 0:
				m_King1MsgList.Add(vMessage);
				if(m_King1MsgList.Count > 20)
				{
					m_King1MsgList.RemoveAt(0);
				}
				break;
			case 1:
				m_King2MsgList.Add(vMessage);
				if(m_King2MsgList.Count > 20)
				{
					m_King2MsgList.RemoveAt(0);
				}
				break;
			case 2:
				m_King3MsgList.Add(vMessage);
				if(m_King3MsgList.Count > 20)
				{
					m_King3MsgList.RemoveAt(0);
				}
				break;
		}
	}

	/// <summary>
	/// Maps a guid to a lane. For example, a matching NPC with RoleBaseId 1232 gives 1232 % 10 = 2,
	/// the third lane. The loop does not break, so the last match wins. No match gives -1.
	/// </summary>
	private int GetKingIndex(long lGuid)
	{
		List<Obj_NPC> tempLst = Singleton<ObjManager>.Instance.FindNpcLstByType(NPCType.NPCTYPE_KING);
		int tempIndex = -1;
        for (int i = 0; i < tempLst.Count; i++)
        {
            Obj_NPC tempNpc = tempLst[i];
            if (tempNpc.m_KingAvatarData != null && tempNpc.m_KingAvatarData.Guid == lGuid)
            {
                tempIndex = tempNpc.RoleBaseId % 10;
            }
        }
        // The NPC list goes back to MyListPool once scanned, so it is not kept past this call.
        MyListPool<Games.LogicObj.Obj_NPC>.Recycle(tempLst);
		return tempIndex;
	}

	/// <summary>
	/// Returns the name of the first king NPC whose RoleBaseId % 10 equals nIndex, or null.
	/// </summary>
	private string GetKingName(int nIndex)
	{
		List<Obj_NPC> tempLst = Singleton<ObjManager>.Instance.FindNpcLstByType(NPCType.NPCTYPE_KING);
		string tempValue = null;
		for (int i = 0; i < tempLst.Count; i++)
		{
			Obj_NPC tempNpc = tempLst[i];
			if (tempNpc.m_KingAvatarData != null && tempNpc.RoleBaseId % 10 == nIndex)
			{
				tempValue = tempNpc.m_KingAvatarData.Name;
				break;
			}
		}
        MyListPool<Games.LogicObj.Obj_NPC>.Recycle(tempLst);
		return tempValue;
		
	}
}
