/*
 * Drives one card of the purchase-and-return activity for a single Tab_PurchaseAndRestitut row.
 * Init chooses by data.Type (1 to 4) how to preview the reward, which name to use and how to
 * compute a combat value, then calls UpdateState. UpdateState matches the row against the player's
 * LingYuanGouData records and switches between not bought, bought and waiting, and claimed. While
 * waiting, a timer runs UpdateTime until buy time plus RestituteTime days has passed, which sets
 * canGet. OnClick sends a purchase or claim message depending on that state, and EndActivity
 * blocks purchases after the activity ends.
 */
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Shark;
using System;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseAndRestitutItem : ComponentBase
{
    private UILabel name;
    private UISprite tipSprite;
    private UILabel timeLabel;
    private UISprite moneySprite1;
    private UISprite moneySprite2;

    private GameObject hasBuy;
    private GameObject hasGot;
    private GameObject button;
    private UISprite buttonSprite;
    private UILabel numLabel;
    private UILabel buttonLabel;
    private GameObject redPoint;


    /// <summary>
    /// TimerManager handle, -1 while no countdown timer exists; every removal resets it to -1.
    /// </summary>
    private int timerId = -1;
    /// <summary>
    /// Cleared only by EndActivity; OnClick refuses to buy when false.
    /// </summary>
    private bool canBuy = true;
    /// <summary>
    /// Set only when UpdateTime finds the return time reached; OnClick sends the claim only when
    /// true.
    /// </summary>
    private bool canGet = false;
    /// <summary>
    /// buyState means a server record exists for this row; getState means that record's state is 1.
    /// </summary>
    private bool buyState = false;
    private bool getState = false;
    /// <summary>
    /// Name read from the matched reward row and used in the purchase confirm text; the on-card
    /// label shows NameDesList instead.
    /// </summary>
    string nameStr = "";

    private FakeObject fakeObject;
    private UITexture texture;

    public Tab_PurchaseAndRestitut data;
    /// <summary>
    /// Null while the row is unbought; UpdateTime reads buytime from it and is only reached from
    /// the bought branch of UpdateState.
    /// </summary>
    SMDLingYuanGou serverData;

    private UIModel m_Model;
    CombatShow combatShow;

    private GameObject showTipsBtn;
    private GameObject bg;

    /// <summary>
    /// Unit suffixes filled from Utils in Awake and appended after each number of the countdown
    /// text.
    /// </summary>
    string d = "";
    string h = "";
    string m = "";
    string s = "";
    string effectName1 = "WSUIeffect/WS_UI_saoguang_02";
    string effectName2 = "WSUIeffect/WS_ui_0yuangou_01";

    public override void Awake()
    {
        var attr = GetAttrList();
        name = attr.m_lstGameObj[0].GetComponent<UILabel>();
        tipSprite = attr.m_lstGameObj[1].GetComponent<UISprite>();
        timeLabel = attr.m_lstGameObj[2].GetComponent<UILabel>();
        moneySprite1 = attr.m_lstGameObj[3].GetComponent<UISprite>();
        moneySprite2 = attr.m_lstGameObj[4].GetComponent<UISprite>();

        hasBuy = attr.m_lstGameObj[5];
        hasGot = attr.m_lstGameObj[6];
        button = attr.m_lstGameObj[7];
        buttonSprite = attr.m_lstGameObj[8].GetComponent<UISprite>();
        numLabel = attr.m_lstGameObj[9].GetComponent<UILabel>();
        buttonLabel = attr.m_lstGameObj[10].GetComponent<UILabel>();
        redPoint = attr.m_lstGameObj[11];

        m_Model = CheckAndAddComp<UIModel>(attr.m_lstGameObj[12]);
        combatShow = CheckAndAddComp<CombatShow>(attr.m_lstGameObj[14]);
        showTipsBtn = attr.m_lstGameObj[13];
        texture = attr.m_lstGameObj[15].GetComponent<UITexture>();
        bg = attr.m_lstGameObj[16];

        UIEventListener.Get(button).onClick = OnClick;
        UIEventListener.Get(showTipsBtn).onClick = ShowTips;

        d = Utils.Day;
        h = Utils.Hour;
        m = Utils.Minute;
        s = Utils.Second;

        EffectManager.Instance.CreateEffect(effectName1, name.gameObject);
        EffectManager.Instance.CreateEffect(effectName2, bg);
    }

    public void Init(Tab_PurchaseAndRestitut data)
    {
        this.data = data;
        // Per-job index, e.g. MenPai 30 gives 2; picks NameDesList for every type and also
        // ItemIDList and UIModelIDList for type 3.
        int MemPai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1;
        float combat = 0;
        switch (data.Type)
        {
            case 1:
                {
                    Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(data.UIModelIDList[0]);
                    m_Model.ShowUIModel(model.ResPath, model.Id);

                    List<Tab_PetMount> mounts = DataInstance<Tab_PetMount>.Instance.ListData;
                    Tab_PetMount mount = mounts.Find((a) =>
                    {
                        return a.UnLockParam == data.ItemIDList[0];
                    });

                    nameStr = mount.Name;
                    name.text = data.NameDesList[MemPai];

                    //计算战力
                    int petId = mount.UnLockParam;
                    var petData = DataInstance<Tab_PetBase>.Instance.GetDataById(petId);
                    // An unknown pet id returns from Init here, so the tip sprite, money icons and
                    // UpdateState below are not applied to this card.
                    if (petData==null)
                        return;
                    combat = 0;
                    for (int i = 0; i < petData.AttrIdList.Count; ++i)
                    {
                        var attinghAttrId = petData.AttrIdList[i];
                        var attghAttrValue = petData.AttrValueList[i];
                        // Pairs with a negative attribute id or a value of zero or less add
                        // nothing, e.g. ids {5, -1} with values {100, 50} count only the first
                        // pair.
                        if (attinghAttrId < 0 || attghAttrValue <= 0)
                            continue;
                        combat += Utils.GetAttrCombat(attinghAttrId, attghAttrValue);
                    }
                    //增加速度属性
                    if (petData.Speed > 0)
                    {
                        // Speed is counted as one more attribute whose id comes from the player's
                        // pet data.
                        int attrId = GameManager.gameManager.PlayerDataPool.PetData.GetPetSpeedAttrId();
                        combat += Utils.GetAttrCombat(attrId, (long)petData.Speed);
                    }

                    combatShow.SetCombat((long)combat, false, true, 0);
                }
                break;
            case 2:
                {
                    Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(data.UIModelIDList[0]);
                    m_Model.ShowUIModel(model.ResPath, model.Id);

                    List<Tab_StarSoulUnitBase> starSouls = DataInstance<Tab_StarSoulUnitBase>.Instance.ListData;
                    Tab_StarSoulUnitBase starSoul = starSouls.Find((a) =>
                    {
                        return a.UnLockParamList[0] == data.ItemIDList[0];
                    });

                    nameStr = starSoul.Name;
                    name.text = data.NameDesList[MemPai];

                    // Level row id is ID * 100 + 1, e.g. star soul 7 reads row 701.
                    Tab_StarSoulUnitLevel starSoulLevel = DataInstance<Tab_StarSoulUnitLevel>.Instance.GetDataById(starSoul.ID * 100 + 1);
                    combat = Utils.GetAttrCombat(48, starSoulLevel.Attack);
                    combatShow.SetCombat((long)combat, false, true, 0);
                }
                break;
            case 3:
                {
                    // MemPai * 10 + 10 gives MenPai rounded down to a multiple of ten, e.g. MenPai
                    // 23 gives 1 and then 20.
                    Tab_OccupationBase occupationBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(MemPai * 10 + 10);
                    Tab_CharModel model;
                    // Sex 1 takes DefaultModel; any other value takes FemaleModel.
                    if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1) model = DataInstance<Tab_CharModel>.Instance.GetDataById(occupationBase.DefaultModel);
                    else model = DataInstance<Tab_CharModel>.Instance.GetDataById(occupationBase.FemaleModel);
                    // Sex 1 keeps the listed id and Sex 2 adds one, e.g. 3000 becomes 3001.
                    int uiId = data.UIModelIDList[MemPai] + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;
                    m_Model.ShowMainPlayerUIModel(model.ResPath, uiId, TipsPreviewType.Fit, uiId);

                    List<Tab_FittingBase> theFitting = DataInstance<Tab_FittingBase>.Instance.ListData;
                    Tab_FittingBase theSuit = theFitting.Find((a) =>
                    {
                        return a.ItemID == data.ItemIDList[MemPai];
                    });

                    nameStr = theSuit.Name;
                    name.text = data.NameDesList[MemPai];

                    Tab_CommonItem commonitem = DataInstance<Tab_CommonItem>.Instance.GetDataById(theSuit.ItemID);
                    combat = commonitem.UseParamSec * 2;
                    combatShow.SetCombat((long)combat, false, true, 0);

                }
                break;
            case 4:
                {
                    // Created once and reused by later Init calls on this card.
                    if (fakeObject == null)
                        fakeObject = new FakeObject();

                    fakeObject.initFakeObject(data.UIModelIDList[0], GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, -1, -1, -1, -1, -1, EFakeObjActivityAvatarType.Type_UIShow, FakeObjLoadOver, null, -1, -1, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);

                    // The preview appears by showing the FakeObjRoot camera's target texture on
                    // this card.
                    texture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;

                    List<Tab_WingTransmog> wings = DataInstance<Tab_WingTransmog>.Instance.ListData;
                    Tab_WingTransmog theWing = wings.Find((a) =>
                    {
                        return a.UnLockItemId == data.ItemIDList[0];
                    });
                    nameStr = theWing.Name;
                    name.text = data.NameDesList[MemPai];

                    Tab_WingBase wingData = DataInstance<Tab_WingBase>.Instance.GetDataById(theWing.UnlockID);
                    // Combat is the sum of the three attribute pairs of the unlocked wing.
                    combat = Utils.GetAttrCombat(wingData.Attribute0ID, wingData.Attribute0Value);
                    combat += Utils.GetAttrCombat(wingData.Attribute1ID, wingData.Attribute1Value);
                    combat += Utils.GetAttrCombat(wingData.Attribute2ID, wingData.Attribute2Value);
                    combatShow.SetCombat((long)combat, false, true, 0);

                }
                break;
        }
        // Runs after every type, setting the tip sprite and the cost icon on both money sprites.
        tipSprite.spriteName = data.TipSprite;
        tipSprite.MakePixelPerfect();

        moneySprite1.spriteName = Utils.GetMoneyIcon((MONEYTYPE)data.CostType);
        moneySprite2.spriteName = Utils.GetMoneyIcon((MONEYTYPE)data.CostType);

        UpdateState();
    }

    /// <summary>
    /// Queues "ui_show_01" only when the loaded model's Animation has that clip.
    /// </summary>
    private void FakeObjLoadOver(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        Animation anim = resObj.GetComponentInChildren<Animation>();
        AnimationClip clip = anim.GetClip("ui_show_01");
        if (clip != null)
            anim.PlayQueued("ui_show_01");
    }

    public void UpdateState()
    {
        // A record is matched by Id equal to the row ID; having none means not bought.
        List<SMDLingYuanGou> data = GameManager.gameManager.PlayerDataPool.LingYuanGouData;
        serverData = data.Find((a) =>
        {
            return a.Id == this.data.ID;
        });
        if (serverData == null)
        {
            buyState = false;
            getState = false;
        }
        else
        {
            buyState = true;
            // State 1 means claimed; any other value means bought but not yet claimed.
            getState = (serverData.state == 1);
        }

        hasBuy.SetActive(buyState);
        button.SetActive(!getState);
        hasGot.SetActive(getState);

        timeLabel.gameObject.SetActive(!getState);

        if (!buyState)
        {
            // 未购买
            buttonSprite.spriteName = "1_public_Tab_Big2";
            numLabel.text = this.data.CostNum.ToString();
            buttonLabel.text = StrDictionary.GetClientDictionaryString(2080017);//购买
            timeLabel.text = StrDictionary.GetClientDictionaryString(2080011, this.data.RestituteTime, this.data.RestituteNum);//#W请于购买后#{1}日内#{2}日起返还#R#{3}

        }
        else if (!getState)
        {
            // 可领取
            buttonSprite.spriteName = "1_public_Tab_Big0";
            numLabel.text = this.data.RestituteNum.ToString();
            buttonLabel.text = StrDictionary.GetClientDictionaryString(2000049);//可领取

            // The timer is created only when none exists, so repeated UpdateState calls from the
            // window's event don't add timers.
            if (timerId < 0)
                timerId = TimerManager.Inst.CreateTimer(0, 1, -1, false, UpdateTime);

            // Called at once so the countdown label is filled without waiting for the first tick.
            UpdateTime(null);
        }
        else
        {
            // Once claimed the countdown is no longer shown, so its timer is stopped.
            TimerManager.Inst.RemoveTimer(timerId);
            timerId = -1;
        }
    }

    void UpdateTime(object obj)
    {
        // DateTime(long) counts 100-ns ticks, so multiplying by 10000 reads buytime as
        // milliseconds since 0001-01-01; RestituteTime days are then added.
        DateTime timeStart = new DateTime(serverData.buytime * 10000);
        timeStart = timeStart.AddDays(data.RestituteTime);
        DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
        if (curDateTime < timeStart)
        {
            System.TimeSpan ts = timeStart - curDateTime;
            string leftTimeStr = "";
            // E.g. 1 day 2 h 3 min 4 s gives "1"+d+"2"+h+"3"+m+"4"+s; leading zero units are
            // dropped but inner zeros stay, so 1 day 0 h still shows "0"+h.
            if (ts.Days > 0)
                leftTimeStr = ts.Days + d + ts.Hours + h + ts.Minutes + m + ts.Seconds + s;
            else if (ts.Hours > 0)
                leftTimeStr = ts.Hours + h + ts.Minutes + m + ts.Seconds + s;
            else if (ts.Minutes > 0)
                leftTimeStr = ts.Minutes + m + ts.Seconds + s;
            else
                leftTimeStr = ts.Seconds + s;

            timeLabel.text = StrDictionary.GetClientDictionaryString(2080005, leftTimeStr, data.RestituteNum);//#{0}后可领取#{1}
        }
        else
        {
            // Return time reached: the card becomes claimable, the label is hidden, the red point
            // shown and the timer stopped.
            canGet = true;
            buttonSprite.spriteName = "1_public_Tab_Big2";
            timeLabel.gameObject.SetActive(false);
            redPoint.SetActive(true);
            TimerManager.Inst.RemoveTimer(timerId);
            timerId = -1;
        }
    }

    public void EndActivity()
    {
        // Bought cards ignore the end of the activity so their return countdown continues.
        if(!buyState)
        {
            canBuy = false;
            buttonSprite.spriteName = "1_public_Tab_Big0";
        }
    }

    void OnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.VIEW_BUTTON_CLICK);
        if (!buyState)
        {
            if (canBuy)
            {
                long num = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(data.CostType);
                // With too little money of CostType the recharge prompt opens instead of the
                // confirm box.
                if (num >= data.CostNum)
                {
                    string showStr = StrDictionary.GetClientDictionaryString(2080006, data.CostNum, nameStr, data.RestituteTime, data.RestituteNum);//#W你是否花费#{0}#P{1}#W获得「当日购买#P{1}#W，如未通过#{2}日考验，在购买后#{3}天返还#{0}#P元宝#W」的权利？
                    MessageBoxLogic.OpenOKCancelBox(showStr, null, () =>
                    {
                        CG_Level2PwdShow netMsg = new CG_Level2PwdShow();
                        // The row ID is added to the base confirm type so the reply can name the
                        // row; the card itself changes only when UpdateState runs again.
                        netMsg.type = TipsConfirmType.PurchaseAndRestitut + data.ID;
                        NetworkSystem.Instance.SendMessage(netMsg);
                        
                    });
                }
                else
                {
                    UIManager.ShowUI(UIID.RECHARGE_REQUESTTIP);
                }
            }
            else
            {
                MessageTipManager.ShowTips(2080013);//活动已经结束，不能购买
            }
        }
        else if (!getState)
        {
            // Claiming is allowed only after UpdateTime has set canGet.
            if (canGet)
            {
                CG_LingYuanGouGetReward_Ask smChongzhi = new CG_LingYuanGouGetReward_Ask();
                smChongzhi.id = data.ID;
                NetworkSystem.Instance.SendMessage(smChongzhi);

            }
            else
            {
                MessageTipManager.ShowTips(2080012);//不能领取
            }
        }
    }

    void ShowTips(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SOUND_ID.VIEW_BUTTON_CLICK);
        Games.Item.CItem item = new Games.Item.CItem();
        int mempai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai/10 - 1;
        item.ItemId = data.ItemIDList[mempai];

        // Button position in UIRoot space; on the right half (x > 0) the tip is anchored half a
        // width left and the flag is false, e.g. width 100 at x 200 gives x 150; y moves to the
        // top edge.
        Vector3 temPos = UIRoot.list[0].transform.InverseTransformPoint(showTipsBtn.transform.position);
        UIWidget widget = showTipsBtn.GetComponent<UIWidget>();
        bool temLeft = true;
        if (temPos.x > 0)
        {
            temPos.x -= widget.width / 2;
            temLeft = false;
        }
        else
        {
            temPos.x += widget.width / 2;
        }
        temPos.y += widget.height / 2;
        temPos.z = 0;

        TipsManager.Instance.ShowCommonItemTips(item, temLeft, temPos, false, false);
    }

    public override void OnDestroy()
    {
        // Stops any countdown and hides the preview object when the card is destroyed.
        TimerManager.Inst.RemoveTimer(timerId);
        timerId = -1;
        if (fakeObject != null) fakeObject.HideFakeObj(true);
    }
}
