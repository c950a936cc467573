/*
 * Builds a guild blessing panel that shows the guild battle champion, lets a member of the
 * champion guild claim a daily reward, and opens a second reward popup scaled by the champion's
 * win count. Awake wires the UI from AttributeList and then fills the panel once. While the panel
 * is enabled it listens for reward and assignment events, which redraw the claim buttons and the
 * red point. The champion leader's model is drawn by a FakeObject into a render texture. That
 * texture is shown one frame after the model finishes loading. Two static checks (IsLingQu,
 * CheckGuildBlessAlert) read global game state, so other code can call them without a panel
 * instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Shark;
using Games.Item;
using Games.Mission;
using Games.LogicObj;
using Games.GlobeDefine;
using Games.FakeObject;


/// <summary>
/// Item display modes are cached in m_BitNum01 (daily gift grid) and m_BitNum02 (popup grid). Every
/// widget reference is null until InitInspector runs.
/// </summary>
public class GuildBlessPanel : ComponentBase {
	////////////////成员部分////////////////////
	//礼包
	private GameObject m_GiftTypeObj=null;
	private GameObject LingquBtn=null;
	private GameObject NoLingqu=null;
	private GameObject m_WinRedPoint = null;
	private GameObject m_ShutDownPanel = null;
	private GameObject m_ShutDownGiftTypeObj=null;
	private UIGrid m_GiftGrid=null;
	private UIGrid m_ShutDownGiftGrid=null;

	private UIScrollView m_GiftScrollView=null;
	private UIScrollView m_ShutDownGiftScrollView=null;
	private UILabel m_InfoLabel = null;
	private UILabel m_GuildNameLabel = null;
	private UILabel m_VictoryLabel = null;
	private UILabel m_LeaderNameLabel = null;

	private UILabel m_buffInfo =null;
	private UILabel m_TipsTop =null;
	private UILabel m_WinInfo =null;
	private UILabel m_TipsButton =null;
	private UILabel m_TipInfo=null;
	//捏脸模型相关
	private UISprite m_Real=null;
	private UITexture m_TexFakeObj=null;
	public const int tip = 14201;
	public const int tip1 = 14034;
	public const int tip2 = 14035;

	public FakeObject m_BigIcon = null;
	private int m_BitNum01;
	private int m_BitNum02;
	/// <summary>
	/// Empty node created once under this panel and passed to NGUITools.GetChild when the popup
	/// grid is filled.
	/// </summary>
	GameObject itemRoot01;

	//初始化gameobject信息
	private void InitInspector() {
		// Widgets are fetched by fixed position in the AttributeList lists, so reordering those
		// lists in the prefab silently rebinds fields. Game object index 6 and label index 4 are
		// not read.
		AttributeList attriList = transform.GetComponent<AttributeList>();
		List<UIButton> lstUIButton = attriList.m_lstUIButton;
		List<GameObject> lstAttriGameObject = attriList.m_lstGameObj;
		List<UILabel> lstLabel = attriList.m_lstLabel;
		List<UITexture> lstTexture = attriList.m_lstTexture;
		List<UISprite> lstSprite = attriList.m_lstSprite;
		m_GiftTypeObj=lstAttriGameObject[0];
		LingquBtn=lstAttriGameObject[1];
		NoLingqu=lstAttriGameObject[2];
		m_WinRedPoint = lstAttriGameObject[3];
		m_ShutDownPanel=lstAttriGameObject[4];
		m_ShutDownGiftTypeObj=lstAttriGameObject[5];


		m_GiftGrid=lstAttriGameObject[7].GetComponent<UIGrid>();
		m_ShutDownGiftGrid=lstAttriGameObject[8].GetComponent<UIGrid>();
		m_GiftScrollView=lstAttriGameObject[9].GetComponent<UIScrollView>();
		m_ShutDownGiftScrollView=lstAttriGameObject[10].GetComponent<UIScrollView>();
		if (itemRoot01==null)
		{
			itemRoot01 = UIManager.CreateEmptyNode(gameObject);
		}

		m_InfoLabel = lstLabel[0];
		m_GuildNameLabel = lstLabel[1];
		m_VictoryLabel = lstLabel[2];
		m_LeaderNameLabel = lstLabel[3];
		m_buffInfo=lstLabel[5];
		m_TipsTop=lstLabel[6];
		m_WinInfo=lstLabel[7];
		m_TipsButton=lstLabel[8];
		m_TipInfo=lstLabel[9];

		m_Real=lstSprite[0];
		m_TexFakeObj=lstTexture[0];
		// Button order: 0 opens the popup, 1 opens the honor UI, 2 claims the daily reward, 3
		// closes the popup.
		lstUIButton[0].onClick.Add(new EventDelegate(OnClickShutDownBtn));
		lstUIButton[1].onClick.Add(new EventDelegate(OnClickVictoryBtn));
		lstUIButton[2].onClick.Add(new EventDelegate(OnClickDailyReward));
		lstUIButton[3].onClick.Add(new EventDelegate(OnClickCloseTips));
	}

	public override void Awake ()
	{
		//获取配置中奖励显示的背包模式
		m_BitNum01 = Utils.GetBitNumOfItemShowTypeList((int)EItemStoreType.ItemStoreType_GuildGiftGot);
		m_BitNum02 = Utils.GetBitNumOfItemShowTypeList((int)EItemStoreType.EItemStoreType_GuildWin);
 		InitInspector ();
		// Must follow InitInspector, since it writes to m_WinRedPoint.
		CheckGuildAssgin ();
		var championData = GameManager.gameManager.GuildManager.GuildBattle.Champion;
		var leaderData = championData.LeaderAvatarData;
		// The leader portrait sprite shows only when a champion guild exists (guid above 0) and
		// its leader data is loaded.
		if (championData.GuildGuid <= 0 || leaderData == null)
		{
			m_Real.gameObject.SetActive(false);
		}
		else
		{
			m_Real.gameObject.SetActive(true);
		}


		OnEnable ();


		InitBlessPanel ();
	}

	/// <summary>
	/// Registers both refresh handlers and rebuilds the leader model. OnDisable undoes each of
	/// these steps.
	/// </summary>
	public override void OnEnable ()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_RefreshChampionReward, RefreshLingqu);
		CEventManager.Instance.RegisterEvent (EEventType.Event_RefreshGuildBattleAssign, CheckGuildAssgin);
		InitFakeObj ();
	}

	public override void OnDisable ()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_RefreshChampionReward, RefreshLingqu);
		CEventManager.Instance.UnRegisterEvent (EEventType.Event_RefreshGuildBattleAssign, CheckGuildAssgin);

		// The model is dropped here, so the next OnEnable builds a fresh FakeObject.
		if (m_BigIcon != null) {
			m_BigIcon.HideFakeObj (true);
			m_BigIcon = null;
		}
	}
	public override void OnDestroy ()
	{
		OnDisable ();
	}

	//是否为当前英雄会武冠军
	public bool Flag = false;


	public void OnClickCloseTips()
	{
		m_ShutDownPanel.SetActive (false);
	}

	// 初始化捏脸模型
	private void InitFakeObj()
	{
		// An existing FakeObject is reused and re-initialised. Otherwise one is created.
		if(m_BigIcon == null)
		{
			m_BigIcon = new FakeObject ();
		}
		var leaderData = GameManager.gameManager.GuildManager.GuildBattle.Champion.LeaderAvatarData;
		// With no leader data, or leader data without a name, a default main-player model (id
		// 8100) is shown. The second case also hides the realm sprite.
		if (leaderData == null)
		{
			m_BigIcon.initFakeObject(8100, GameManager.gameManager.ActiveScene.FakeObjTrans,
				GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1,
				-1, -1, -1,
				-1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE,
				RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
			m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
		}
		else if (leaderData.Name == null)
		{
			m_BigIcon.initFakeObject(8100, GameManager.gameManager.ActiveScene.FakeObjTrans,
				GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1,
				-1, -1, -1,
				-1, -1, EFakeObjActivityAvatarType.Type_UIShow, null, null, -1, -1, MODEL_BG_TYPE.NONE,
				RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
			m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
			m_Real.gameObject.SetActive(false);
		}
		else
		{
			// The texture stays hidden until LoadFinish → DelayShow turns it on. If any of the
			// three lookups below fails, the method returns with the texture still hidden and no
			// leader model loaded.
			m_TexFakeObj.gameObject.SetActive(false);
			m_Real.gameObject.SetActive(true);

			//初始化头像信息
			if(leaderData.RealmLvl < 10)
			{
				m_Real.spriteName = "JJ0" + leaderData.RealmLvl.ToString();
			}
			else
			{
				m_Real.spriteName = "JJ" + leaderData.RealmLvl.ToString();
			}
			if(leaderData.ClothAvatarUnit == null)
			{
				return;
			}
			Tab_PlayerSkinBase Base = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(leaderData.ClothAvatarUnit.Id);
			if(Base == null)
			{
				return;
			}
			Tab_CharModel modelBase = DataInstance<Tab_CharModel>.Instance.GetDataById(Base.ModelID);
			if(modelBase == null)
			{
				return;
			}

			// Example: MenPai 3 and Sex 1 give 3*100 + 6 + 1 - 1 = 306.
			int globalId = leaderData.MenPai * 100 + 6 + leaderData.Sex - 1;

			m_BigIcon.initFakeObject(globalId, GameManager.gameManager.ActiveScene.FakeObjTrans,
				GameDefine_Globe.EFakeObjType.GuildLeader, -1, leaderData.WingId,
				leaderData.MenPai, leaderData.StartNum, leaderData.StartNum, -1, -1, EFakeObjActivityAvatarType.Type_UIShow,
				LoadFinish, leaderData.KneadFaceFinalData, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
		    m_TexFakeObj.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

		}

	}

	private void LoadFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
	{
		AddAndProcessCoroutine (DelayShow ());
	}

	/// <summary>
	/// Waits one frame after the load callback before showing the render texture.
	/// </summary>
	IEnumerator DelayShow()
	{
		yield return 0;
		m_TexFakeObj.gameObject.SetActive(true);
	}
	//检测是否可以红点条件
	public void CheckGuildAssgin() {


		// Drives the panel's red point from GuildBattleWSUI.CheckAssign. It also runs on
		// Event_RefreshGuildBattleAssign while the panel is enabled.
		if(GuildBattleWSUI.CheckAssign())
		{
			m_WinRedPoint.SetActive (true);
		}
		else
		{
			m_WinRedPoint.SetActive (false);	
		}

	}

	/// <summary>
	/// Static version of the alert: true if the daily reward can be claimed or a guild battle
	/// assignment is pending.
	/// </summary>
	public static bool CheckGuildBlessAlert()
	{
		//检测可领取
		if(IsLingQu()){
			return true;	
		}
		//检测工会战指派
		if(GuildBattleWSUI.CheckAssign ()){
			return true;	
		}

		return false;	
	}


	public void OnClickShutDownBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1.0f);

		// Runs before both reward loops, so each opening refills the popup grid after the earlier
		// slots are hidden.
		NGUITools.HideChildren(m_ShutDownGiftGrid,itemRoot01,0);
		m_TipsTop.text=StrDictionary.GetClientDictionaryString(tip1);
		m_TipsButton.text=StrDictionary.GetClientDictionaryString(tip2);

		// The win count shown is at least 2. It uses the champion's WinCount only when the leader
		// data is complete and WinCount is 2 or more. For example, WinCount 5 shows 5, and
		// WinCount 1 shows 2.
		int winNum = 2;
		var champion = GameManager.gameManager.GuildManager.GuildBattle.Champion;
		if (champion.LeaderAvatarData != null && champion.LeaderAvatarData.GuildName != null && champion.LeaderAvatarData.Name != null)
		{
			if (champion.WinCount >= winNum)
			{
				winNum = champion.WinCount;
			}	
		}
		m_WinInfo.text = StrDictionary.GetClientDictionaryString(1663075)+ winNum.ToString() + StrDictionary.GetClientDictionaryString(1663072);


		int buffId = 0;
		// The bless row id is 100 plus WinCount, never below 100. For example, 3 wins read row
		// 103, and a negative count reads row 100.
		buffId = champion.WinCount + 100;
		if (buffId < 100)
		{
			buffId = 100;
		}
		Tab_GuildBlessBase giftSingleBase = DataInstance<Tab_GuildBlessBase>.Instance.GetDataById(buffId);
		if (giftSingleBase != null) {
			m_buffInfo.text=StrDictionary.GetClientDictionaryString(giftSingleBase.DictID);
			// Reward ids of -1 are empty slots and are skipped. RewardNumList is read at the same
			// index as RewardIDList.
			for (int i = 0; i < giftSingleBase.RewardIDList.Count; i++) {
				if(giftSingleBase.RewardIDList[i] != -1)
				{
					GameObject giftObj=NGUITools.GetChild(m_ShutDownGiftGrid.gameObject,itemRoot01,m_ShutDownGiftTypeObj);
					UIItemCtrl itemCtrl=CheckAndAddComp<UIItemCtrl> (giftObj);
					CItem item = new CItem();
					item.ItemId = giftSingleBase.RewardIDList[i];
					item.ItemCount = giftSingleBase.RewardNumList[i];
					itemCtrl.ChangeItem(item,m_BitNum02);
					itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					m_ShutDownGiftGrid.Reposition();
				}
			}
		}

		// Extra popup rewards come from the server-level bonus row, at ParamList indices Gift46
		// through Gift47 inclusive. These items get no count.
		Tab_ActivityBonus activityBase =DataInstance<Tab_ActivityBonus>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.ServerLevel);
		if (activityBase != null) {
			for(int i=(int)EWelfareBonusIndex.Gift46;i <= (int)EWelfareBonusIndex.Gift47 ; i++){

				if(activityBase.ParamList[i] != -1)
				{
					GameObject giftObj=NGUITools.GetChild(m_ShutDownGiftGrid.gameObject,itemRoot01,m_ShutDownGiftTypeObj);
					UIItemCtrl itemCtrl=CheckAndAddComp<UIItemCtrl> (giftObj);
					CItem item = new CItem();
					item.ItemId =(int) activityBase.ParamList[i] ;
					itemCtrl.ChangeItem(item,m_BitNum02);
					itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					m_ShutDownGiftGrid.Reposition();
				}
			}

		}
		// The pop animation is added before the panel is activated.
		UIAnimationUtil.AddPopUIAnimation(EPopAnimationUIType.InOutForward, m_ShutDownPanel);
		m_ShutDownPanel.SetActive (true);

	}
	//点击荣耀按钮
	public void OnClickVictoryBtn()
	{
		GameManager.gameManager.SoundManager.PlaySoundEffect(22003,1.0f);
		UIManager.ShowUI (EUIType.GuildBattleHonor);

	}


	//判断能否领取
	public static bool IsLingQu()
	{
		// If CheckRefreshTime returns the stored timestamp unchanged, the reward counts as already
		// taken. Otherwise the player can claim only when in a guild (id not -1) whose id equals
		// the champion guild's guid.
		int timeStamp = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(EMissionDataId.EMDId_ChampionReward));
		int useResult = TimeCheckHelp.CheckRefreshTime(timeStamp,ERefreshType.Refresh_None);
		if (timeStamp == useResult)
		{
			return (false);
		}
		//至尊领取奖励
		var guildId=GameManager.gameManager.PlayerDataPool.GuildId;
		if (guildId != -1 && GameManager.gameManager.GuildManager.GuildBattle.Champion.GuildGuid == guildId)
		{
			return (true);	
		}

		return false;
	}

	/// <summary>
	/// Exactly one of the claim button and the "cannot claim" object is active at a time.
	/// </summary>
	public void RefreshLingqu()
	{
		var isLingQu = IsLingQu();

		LingquBtn.SetActive(isLingQu);
		NoLingqu.SetActive(!isLingQu);
	}

	//初始化礼包信息
	public void InitBlessPanel()
	{
		// Closing the popup here makes the panel always start with it hidden.
		RefreshLingqu();
		SetChampionInfo();
		OnClickCloseTips();



		// The daily gift list comes from bless row 1. AddChild creates new slots on every call, so
		// this fill is meant to run once, from Awake.
		Tab_GuildBlessBase giftSingleBase = DataInstance<Tab_GuildBlessBase>.Instance.GetDataById(1);
		if (giftSingleBase != null) {
			for (int i = 0; i < giftSingleBase.RewardIDList.Count; i++) {
				if(giftSingleBase.RewardIDList[i] != -1)
				{
					GameObject giftObj=NGUITools.AddChild(m_GiftGrid.gameObject,m_GiftTypeObj);
					UIItemCtrl itemCtrl=CheckAndAddComp<UIItemCtrl> (giftObj);
					CItem item = new CItem();
					item.ItemId = giftSingleBase.RewardIDList[i];
					item.ItemCount = giftSingleBase.RewardNumList[i];
					itemCtrl.ChangeItem(item,m_BitNum01);
					itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
					m_GiftGrid.Reposition();
				}
			}
		}

		//toptips

		m_TipInfo.text=StrDictionary.GetClientDictionaryString(tip);


		m_InfoLabel.text =StrDictionary.GetClientDictionaryString(giftSingleBase.DictID);
	}




	//设置工会王信息
	public void SetChampionInfo()
	{
		var championData = GameManager.gameManager.GuildManager.GuildBattle.Champion;
		var leaderData = championData.LeaderAvatarData;
		// Champion details are written only when leader data, guild name and leader name are all
		// present. Otherwise only the guild name label changes, to a dictionary placeholder, and
		// the victory and leader labels keep their previous text.
		if (leaderData != null && leaderData.GuildName != null && leaderData.Name != null)
		{
			m_GuildNameLabel.text = leaderData.GuildName;
			UIManager.SetLabelColor(m_GuildNameLabel, "[FFEAC5FF]");

				m_VictoryLabel.text = championData.WinCount.ToString() + StrDictionary.GetClientDictionaryString(1663074);
				UIManager.SetLabelColor(m_VictoryLabel, "[5FFFB9FF]");

			m_LeaderNameLabel.text = leaderData.Name;
			UIManager.SetLabelColor(m_LeaderNameLabel, "[FBFFFFFF]");
			m_LeaderNameLabel.transform.localPosition = new Vector3 (7.0f, 0.0f, 0.0f);
		}
		else
		{
			m_GuildNameLabel.text = StrDictionary.GetClientDictionaryString(2003007);
			UIManager.SetLabelColor(m_GuildNameLabel, "[FF5D6BFF]");
		}
	}


	//领取每日会武之祺
	public void OnClickDailyReward()
	{

			// The request is sent only when a claim is allowed. The buttons are redrawn by
			// RefreshLingqu when Event_RefreshChampionReward fires while the panel is enabled.
			if(IsLingQu()){
				CG_RequestChampionReward req = new CG_RequestChampionReward();
				NetworkSystem.Instance.SendMessage(req);
			}



	}



	//关闭
	public void OnClickCloseBtn()
	{
		UIManager.CloseUI(EUIType.GuildBlessPanel);
	}

}
