/*
 * Drives one row of a lucky-packet list. SetGuildLuckyPacketUnit copies a packet's sender, text
 * and id into the row and switches on the state objects that match the packet's State and the main
 * player's part in it. The clickable Send, Open and Check objects all call OnClickOpBtn, which
 * picks its action from whichever of them is active, so a click depends on the last
 * SetGuildLuckyPacketUnit call. The m_Type stored there also picks which player-data list
 * GetLuckyPacketByGuid searches when an event needs the full packet.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class GuildLuckyPacketUnit : ComponentBase
{
	private int m_Type;
	public UILabel m_NameLabel;
	public UISprite m_HeadIcon;
	public UILabel m_ContentLabel;
	public UILabel m_DescLabel;
	public GameObject m_Send;
	public GameObject m_None;
	public GameObject m_Open;
	public GameObject m_Already;
	public GameObject m_Miss;
	public GameObject m_Check;

	public GameObject m_SendBG = null;

	public UILabel m_lbCount = null;

	/// <summary>
	/// Id of the packet last shown, kept so a click can send or look it up after the packet object
	/// is gone.
	/// </summary>
	private long m_Guid;

	private string m_OpenEffectName = "WSUIeffect/WS_UI_kaihongbao_01_shili";

	public override void Awake()
	{
		this.m_Send = base.transform.Find("State/Send").gameObject;
		this.m_None = base.transform.Find("State/None").gameObject;
		this.m_Open = base.transform.Find("State/Open").gameObject;
		this.m_Already = base.transform.Find("State/Already").gameObject;
		this.m_Miss = base.transform.Find("State/Miss").gameObject;
		this.m_Check = base.transform.Find("State/Check").gameObject;
		this.m_SendBG = base.transform.Find("Send").gameObject;
		// AttributeList indices 0 to 4 must stay in this order: name, head icon, content,
		// description, count.
		AttributeList component = base.transform.GetComponent<AttributeList>();
		this.m_NameLabel = component.m_lstGameObj[0].GetComponent<UILabel>();
		this.m_HeadIcon = component.m_lstGameObj[1].GetComponent<UISprite>();
		this.m_ContentLabel = component.m_lstGameObj[2].GetComponent<UILabel>();
		this.m_DescLabel = component.m_lstGameObj[3].GetComponent<UILabel>();
		this.m_lbCount = component.m_lstGameObj[4].GetComponent<UILabel>();
		// All three buttons share one handler; OnClickOpBtn tells them apart by which one is
		// active, not by the clicked object.
		UIEventListener.Get(this.m_Send).onClick = new UIEventListener.VoidDelegate(this.OnClickOpBtn);
		UIEventListener.Get(this.m_Open).onClick = new UIEventListener.VoidDelegate(this.OnClickOpBtn);
		UIEventListener.Get(this.m_Check).onClick = new UIEventListener.VoidDelegate(this.OnClickOpBtn);
		EffectManager.Instance.CreateEffect(this.m_OpenEffectName, this.m_Send, 0, this.m_OpenEffectName, -1, null, false);
	}

	public void SetGuildLuckyPacketUnit(SMDGuildLuckyPacket LuckyPacket, int type)
	{
		this.m_Guid = LuckyPacket.Guid;
		// 0 means the guild list and any other value the global list, both in GetLuckyPacketByGuid
		// and in the open request.
		this.m_Type = type;
		this.m_NameLabel.text = LuckyPacket.SenderName;
		GameManager.Instance.SetHeadIcon(this.m_HeadIcon, LuckyPacket.SenderMemPai, LuckyPacket.Sex);
		this.m_ContentLabel.text = LuckyPacket.Content;
		this.m_DescLabel.text = LuckyPacket.Desc;
		long guid = Singleton<ObjManager>.Instance.MainPlayer.GUID;
		// Every state object is hidden first, so reusing a row for another packet leaves none of
		// the old state showing.
		this.m_Send.SetActive(false);
		this.m_None.SetActive(false);
		this.m_Open.SetActive(false);
		this.m_Already.SetActive(false);
		this.m_Check.SetActive(false);
		this.m_SendBG.SetActive(false);
		this.m_Miss.SetActive(false);
		this.m_DescLabel.gameObject.SetActive(true);
		// State 2: the sender sees Send with the money count, and everyone else sees None.
		if (LuckyPacket.State == 2) {
			if (LuckyPacket.SenderGuid == guid) {
				this.m_Send.SetActive(true);
				this.m_SendBG.SetActive(true);
				this.m_lbCount.text = LuckyPacket.MoneyNum.ToString();
				return;
			}
			this.m_SendBG.SetActive(false);
			this.m_None.SetActive(true);
			return;
		} else if (LuckyPacket.State == 1) {
			if (LuckyPacket.CopyReceiverGuid.Contains(guid)) {
				this.m_Already.SetActive(true);
				this.m_Check.SetActive(true);
				this.m_DescLabel.gameObject.SetActive(false);
				return;
			}
			this.m_Open.SetActive(true);
			// The effect is added only while m_Open has no children, so calling this again on the
			// same row does not stack effects.
			if (this.m_Open.transform.childCount == 0) {
				EffectManager.Instance.CreateEffect(this.m_OpenEffectName, this.m_Open, 0, this.m_OpenEffectName, -1, null, false);
				return;
			}
		} else if (LuckyPacket.State == 3) {
			if (LuckyPacket.CopyReceiverGuid.Contains(guid)) {
				this.m_Already.SetActive(true);
			} else {
				this.m_Miss.SetActive(true);
			}
			this.m_Check.SetActive(true);
			this.m_DescLabel.gameObject.SetActive(false);
		}
	}

	public void OnClickOpBtn(GameObject go)
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
		// Checked in order Send, Open, Check; the first active one decides the action.
		if (this.m_Send.activeSelf) {
			// The packet is looked up again by id and may be null if it has left the list.
			CEventManager.Instance.FireEvent<SMDGuildLuckyPacket>(EEventType.Event_ShareGuildLuckyPacket, this.GetLuckyPacketByGuid(this.m_Guid), null);
			return;
		}
		if (this.m_Open.activeSelf) {
			CG_OpGuildLuckyPacket cg_OpGuildLuckyPacket = new CG_OpGuildLuckyPacket();
			cg_OpGuildLuckyPacket.Guid = this.m_Guid;
			// Op 3 asks the server to open the packet; the row itself does not change until it is
			// set again.
			cg_OpGuildLuckyPacket.Op = 3;
			cg_OpGuildLuckyPacket.LuckyPacketType = this.m_Type;
			NetworkSystem.Instance.SendMessage(cg_OpGuildLuckyPacket);
			return;
		}
		if (this.m_Check.activeSelf) {
			CEventManager.Instance.FireEvent<SMDGuildLuckyPacket>(EEventType.Event_CheckGuildLuckyPacket, this.GetLuckyPacketByGuid(this.m_Guid), null);
		}
	}

	/// <summary>
	/// Linear search that returns the first packet whose Guid matches, or null when the list is
	/// null or has no match.
	/// </summary>
	private SMDGuildLuckyPacket GetLuckyPacketByGuid(long Guid)
	{
		List<SMDGuildLuckyPacket> list;
		if (this.m_Type == 0) {
			list = GameManager.gameManager.PlayerDataPool.GuildLuckyPacketList;
		} else {
			list = GameManager.gameManager.PlayerDataPool.GlobalLuckyPacketList;
		}
		if (list != null) {
			for (int i = 0; i < list.Count; i++) {
				if (Guid == list[i].Guid) {
					return list[i];
				}
			}
		}
		return null;
	}
}
