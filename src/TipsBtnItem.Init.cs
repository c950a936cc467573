/*
 * Binds the use button of an item tips panel to the click handler that fits the selected item.
 * Init stores the item and sets a default button label. It then switches on the ItemButtonID from
 * the item's common table row, and each case passes one handler to SetItemUsedBtn. Some cases
 * first check player level, advancement or a function-open gate; when the check fails they bind
 * TipBtnOnClick and leave a message ID in m_StrId. Skill cases also fill m_SkillIndex and
 * m_ShenTongIndex, and several cases read m_CommonData.UseParamList, so that field must already
 * hold those parameters. The two handlers at the end close the popup, then either path-find to a
 * point and use the item there, or open the batch-use popup.
 */
using Shark;
using UnityEngine;
using UnityEngine.UI;

public partial class TipsBtnItem : ComponentBase
{
    /// <summary>
    /// The item must be non-null, because it is stored and then dereferenced at once in the switch,
    /// so null throws NullReferenceException. Init does not clear m_StrId, m_Message, m_SkillIndex
    /// or m_ShenTongIndex. A branch that sets none of them leaves the values from an earlier call
    /// in place. An ItemButtonID with no matching case, and case 2, bind no handler here.
    /// </summary>
    public void Init(Tab_ItemButtonLogic m_vItemBtn, Games.Item.CItem vCItem)
    {
        m_SelectItem = vCItem;
        // This default label applies to every ID. Cases 20 and 400 overwrite it below, and case 1
        // sets the same string again through UIManager.SetLabel.
        m_Lab.text = StrDictionary.GetClientDictionaryString(1662147);
        // The case labels are not in numeric order. C# matches by value, so their order does not
        // matter, but each label must be unique or the switch will not compile.
        switch (m_SelectItem.GetCommonItemTab.ItemButtonID)
        {
            case 1:  //人物升级
                UIManager.SetLabel(m_Lab,StrDictionary.GetClientDictionaryString(1662147));
                // Level and advancement ID are read once, when Init runs. The handler chosen from
                // them stays bound until Init is called again.
                int Lvl = GameManager.gameManager.PlayerDataPool.AttrData.Level;
                int AdvId = GameManager.gameManager.PlayerDataPool.RealmData.AdvancedData.ID;
                // Both requirements must hold to get the normal use handler. Example: with
                // MinLevelRequire 60 and MinAdvRequire 3, a player at level 65 and advancement 2
                // fails here. The level branch is then skipped because 65 >= 60, and the
                // advancement branch is taken.
                if (Lvl >= m_SelectItem.GetCommonItemTab.MinLevelRequire && AdvId >= m_SelectItem.GetCommonItemTab.MinAdvRequire)
                {
                    // Only this passing path binds UsedBtnOnClick. Every other path in case 1
                    // binds the tip handler or nothing.
                    SetItemUsedBtn(UsedBtnOnClick);
                }
                else
                {
                    // Level is checked before advancement, so when both fall short the tip is
                    // about level only.
                    if (Lvl < m_SelectItem.GetCommonItemTab.MinLevelRequire)
                    {
                        m_StrId = 37001;
                        // The required level goes through Utils.GetLvlString with true, and the
                        // result is stored as the tip text. m_StrId and m_Message are set as a
                        // pair before the tip handler is bound.
                        m_Message = Utils.GetLvlString(m_SelectItem.GetCommonItemTab.MinLevelRequire, true);
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                    else if (AdvId < m_SelectItem.GetCommonItemTab.MinAdvRequire)
                    {
                        // Looks up the advancement table row whose ID equals the required
                        // advancement, so its Name can fill the tip text.
                        Tab_AdvancedBase CurData = Shark.DataInstance<Tab_AdvancedBase>.Instance.GetDataById(m_SelectItem.GetCommonItemTab.MinAdvRequire);
                        // If the table has no such row, this path binds no handler, and m_StrId
                        // and m_Message keep whatever they held.
                        if (CurData != null)
                        {
                            m_StrId = 37000;
                            m_Message = CurData.Name;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                    }
                }
                break;
            // Case 2 binds no handler and sets no field.
            case 2:  //技能升级
                break;
            // The skill cases all bind SkillUsedBtnOnClick and differ only in the two indices.
            // m_SkillIndex is 0 for cases 32 to 34. It is then 4, 3, 2 and 1 for skills one to
            // four (cases 3 to 5, 6 to 8, 9 to 11, 12 to 14), counting down as the skill number
            // rises. Within each group, m_ShenTongIndex is 0 for level-up, 2 for star-up and 3 for
            // the variety upgrade; no case uses 1. Example: case 10 gives m_SkillIndex 2 and
            // m_ShenTongIndex 2.
            case 32://神通升级
                m_SkillIndex = 0;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 33://神通升星
                m_SkillIndex = 0;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 34://神通品种提升
                m_SkillIndex = 0;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            // Skill one maps to index 4, not 1, so a new skill case must follow the descending
            // mapping rather than the skill number.
            case 3://一技能升级
                m_SkillIndex = 4;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 4://一技能升星
                m_SkillIndex = 4;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 5://一技能品种提升
                m_SkillIndex = 4;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 6://二技能升级
                m_SkillIndex = 3;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 7://二技能升星
                m_SkillIndex = 3;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 8://二技能品种提升
                m_SkillIndex = 3;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 9://三技能升级
                m_SkillIndex = 2;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 10://三技能升星
                m_SkillIndex = 2;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 11://三技能品种提升
                m_SkillIndex = 2;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 12://四技能升级
                m_SkillIndex = 1;
                m_ShenTongIndex = 0;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 13://四技能升星
                m_SkillIndex = 1;
                m_ShenTongIndex = 2;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 14://四技能品种提升
                m_SkillIndex = 1;
                m_ShenTongIndex = 3;
                SetItemUsedBtn(SkillUsedBtnOnClick);
                break;
            case 15: //使用发言道具
                SetItemUsedBtn(ShoutBtnOnClick);
                break;
            // Case 16 uses the same gate, handler and tip as cases 1000 to 1014: a legend weapon
            // function check, or else tip 2459.
            case 16://神兵升级
                if (CheckUseLogic(EFunctionOpenID.EM_Button_LegendWeapon))
                {
                    SetItemUsedBtn(ShenBingBtnOnClick);
                }
                else
                {
                    // On this tip path m_StrId is set but m_Message is not, so any m_Message from
                    // an earlier Init call remains.
                    m_StrId = 2459;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 17://寻  宝
                SetItemUsedBtn(XunZhangBtnOnClick);
                break;
            case 18://装备洗炼
                SetItemUsedBtn(ItemXiLianBtnOnClick);
                break;
            case 19://装备注灵
                SetItemUsedBtn(ItemQiLingBtnOnClick);
                break;
            case 20://装备镶嵌
                // Case 20 replaces the default label text before binding its handler.
                m_Lab.text = StrDictionary.GetClientDictionaryString(1662153);
                SetItemUsedBtn(ItemXiangQianBtnOnClick);
                break;
            case 21://装备时装
                {
                    // Reads the FunctionOpen bit field directly instead of calling CheckUseLogic,
                    // using the EM_Button_Face enum value minus one as the bit index. Case 44 and
                    // the inner 171 case run the same test, each with its own handler or tip ID.
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(EFunctionOpenID.EM_Button_Face - 1)))
                    {
                        SetItemUsedBtn(ItemShiZhuangBtnOnClick);
                    }
                    else
                    {
                        // The failure tip 1662148 is shared by cases 21 and 44.
                        m_StrId = 1662148;
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                }
                break;
            case 44://开启时装
                {
                    if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(EFunctionOpenID.EM_Button_Face - 1)))
                    {
                        SetItemUsedBtn(OpenShiZhuangBtnOnClick);
                    }
                    else
                    {
                        m_StrId = 1662148;
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                }
                break;
            // Cases 27 to 31, 35 to 37 and 22 to 24 each bind a single handler with no gate.
            case 27:
                SetItemUsedBtn(ItemZongZiBtnOnClick);
                break;
            case 28:
                SetItemUsedBtn(ZhuHunBtnOnClick);
                break;
            case 29:
                SetItemUsedBtn(ItemRandShopItemBtnOnClick);
                break;
            case 30:
                SetItemUsedBtn(LuckyRollBtnOnClick1);
                break;
            case 31:
                SetItemUsedBtn(LuckyRollBtnOnClick2);
                break;
            case 37:
                SetItemUsedBtn(BaoYuBtnOnClick);
                break;
            case 35:
                SetItemUsedBtn(CardTreausreCommonClick);
                break;
            case 36:
                SetItemUsedBtn(CardShopCommonClick);
                break;
            case 22:
                SetItemUsedBtn(ItemHuanYiBtnOnClick);
                break;
            case 23:
                SetItemUsedBtn(ItemFriendBtnOnClick);
                break;
            case 24:
                SetItemUsedBtn(ItemCollectBtnOnClick);
                break;
            // Cases 39 and 40 bind the same HuaShenBtnOnClick handler.
            case 39://化生道具直达面板
                SetItemUsedBtn(HuaShenBtnOnClick);
                break;
            case 42://神装合成道具直达面板
                SetItemUsedBtn(EquipShenZhuangHeChengBtnOnClick);
                break;
            case 40://化神道具直达面板
                SetItemUsedBtn(HuaShenBtnOnClick);
                break;
            case 100://道具使用寻路
                SetItemUsedBtn(AutoFindWayBtnOnClick);
                break;
            // These five IDs share one branch that chooses by the first use parameter rather than
            // by the button ID. m_CommonData must be non-null with at least one UseParamList
            // entry, or this access throws.
            case 200:
            case 201:
            case 202:
            case 203:
            case 299:
                // Starts false, so a first parameter with no inner case, or a failed gate, leaves
                // OpenUIBtnOnClick unbound.
                bool bCanOpen = false;
                switch (m_CommonData.UseParamList[0])
                {
                    case 171:
                        {
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(EFunctionOpenID.EM_Button_Face - 1)))
                            {
                                bCanOpen = true;
                            }
                            else
                            {
                                // A failed gate binds the tip handler right here and leaves
                                // bCanOpen false, so the shared open binding below is skipped.
                                m_StrId = 37002;
                                SetItemUsedBtn(TipBtnOnClick);
                            }
                        }
                        break;
                    case 46://玩法
                        bCanOpen = true;
                        break;
                    case 48://试炼大厅
                        {
                            // Value 48 is gated on the EM_Button_ExpScene bit and shows tip 37003
                            // when the bit is not set.
                            if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(EFunctionOpenID.EM_Button_ExpScene - 1)))
                            {
                                bCanOpen = true;
                            }
                            else
                            {
                                m_StrId = 37003;
                                SetItemUsedBtn(TipBtnOnClick);
                            }
                        }
                        break;
                    case 92:// 远征副本
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(EFunctionOpenID.EM_Button_WarWelfare - 1)))
                        {
                            bCanOpen = true;
                        }
                        else
                        {
                            m_StrId = 37009;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                        break;
                    case 151://征战
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)(EFunctionOpenID.EM_Button_Warwelfare - 1)))
                        {
                            bCanOpen = true;
                        }
                        else
                        {
                            m_StrId = 37004;
                            SetItemUsedBtn(TipBtnOnClick);
                        }
                        break;
                    case 158:
                        bCanOpen = true;
                        break;
                    // Value 142 binds its own handler directly and leaves bCanOpen false, so
                    // OpenUIBtnOnClick is not bound after it.
                    case 142://打开活动
                        SetItemUsedBtn(JumpActivityUIBtnOnClick);
                        break;
                }
                // Every passing inner case shares this one OpenUIBtnOnClick binding. Failed gates
                // and value 142 have already bound something else and skip it.
                if (bCanOpen)
                {
                    SetItemUsedBtn(OpenUIBtnOnClick);
                }
                break;
            case 204:
                SetItemUsedBtn(OpenSevenStarPanel);//七星面板
                break;
            case 206:
                SetItemUsedBtn(OpenLingYuUI);//灵羽直达面板
                break;
            case 207:
                SetItemUsedBtn(OpenHuanMoUI);//幻魔直达面板
                break;
            // Eleven IDs from 300 to 312 go to CopySceneBtnOnClick. The two left out, 303 and 306,
            // have their own handlers below.
            case 300:
            case 301:
            case 302:
            case 304:
            case 305:
            case 307:
            case 308:
            case 309:
            case 310:
            case 311:
            case 312:
                SetItemUsedBtn(CopySceneBtnOnClick);
                break;
            case 303://洗练界面
                SetItemUsedBtn(XiLianSCBtnOnClick);
                break;
            case 306://仙界
                SetItemUsedBtn(CoinSceneBtnOnClick);
                break;
            case 400:
                {
                    // Case 400 also replaces the default label before binding.
                    m_Lab.text = StrDictionary.GetClientDictionaryString(2010003);
                    SetItemUsedBtn(HeChengBtnOnClick);
                }
                break;
            case 401:
                {
                    SetItemUsedBtn(EquipHeChengBtnOnClick);
                }
                break;
            case 402:
                {
                    SetItemUsedBtn(TouXiangKuangBtnOnClick);
                }
                break;
            case 403:
                {
                    SetItemUsedBtn(DuiHuaPaoBtnOnClick);
                }
                break;
            case 404:
                {
                    SetItemUsedBtn(GoldPetEquipHeChengBtnOnClick);
                }
                break;
            // The star soul gate is chosen by UseParamList[1], not by which of 500 to 510 matched,
            // so UseParamList needs at least two entries. The four ifs are separate, but a single
            // value can match only one of them. Example: a value of 3 with the third gate closed
            // sets m_StrId 37005 and binds the tip handler.
            case 500:
            case 501:
            case 502:
            case 503:
            case 504:
            case 505:
            case 506:
            case 507:
            case 508:
            case 509:
            case 510:
                if (m_CommonData.UseParamList[1] == 1)
                {
                    if (CheckUseLogic(EFunctionOpenID.EM_Button_StarSoul1))
                    {
                        SetItemUsedBtn(StarSoulBtnOnClick);
                    }
                    else
                    {
                        m_StrId = 37007;
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                }
                // For value 2, a closed gate binds no handler and sets no tip ID. A value outside
                // 1 to 4 also binds nothing in this branch.
                if (m_CommonData.UseParamList[1] == 2)
                {
                    if (CheckUseLogic(EFunctionOpenID.EM_Button_StarSoul2))
                    {
                        SetItemUsedBtn(StarSoulBtnOnClick);
                    }
                }
                if (m_CommonData.UseParamList[1] == 3)
                {
                    if (CheckUseLogic(EFunctionOpenID.EM_Button_StarSoul3))
                    {
                        SetItemUsedBtn(StarSoulBtnOnClick);
                    }
                    else
                    {
                        m_StrId = 37005;
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                }
                if (m_CommonData.UseParamList[1] == 4)
                {
                    if (CheckUseLogic(EFunctionOpenID.EM_Button_StarSoul4))
                    {
                        SetItemUsedBtn(StarSoulBtnOnClick);
                    }
                    else
                    {
                        m_StrId = 37006;
                        SetItemUsedBtn(TipBtnOnClick);
                    }
                }

                break;
            // Cases 600 to 604 all use the mount gate and tip 37009 when it is closed. 600 to 602
            // bind PetBtnOnClick, while 603 and 604 each bind their own handler.
            case 600:
            case 601:
            case 602:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_Mount))
                {
                    SetItemUsedBtn(PetBtnOnClick);
                }
                else
                {
                    m_StrId = 37009;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 603:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_Mount))
                {
                    SetItemUsedBtn(ZuoJiShouHunBtnOnClick);
                }
                else
                {
                    m_StrId = 37009;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 604:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_Mount))
                {
                    SetItemUsedBtn(ZuoJiJiNengBtnOnClick);
                }
                else
                {
                    m_StrId = 37009;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // Gated on the fashion function. The failure tip 37002 is the same ID the inner 171
            // case uses.
            case 605:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_Fashion))
                {
                    SetItemUsedBtn(FittingPetBtnOnClick);
                }
                else
                {
                    m_StrId = 37002;
                    SetItemUsedBtn(TipBtnOnClick);
                }

                break;
            case 700:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_BloodTalk))
                {
                    SetItemUsedBtn(BloodLevelUpBtnOnClick);
                }
                else
                {
                    m_StrId = 37010;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // The gate here is a function-open ID written as a number cast to EFunctionOpenID. The
            // failure tip 37010 matches case 700.
            case 701:
            case 702:
                if (CheckUseLogic((EFunctionOpenID)519))
                {
                    SetItemUsedBtn(BloodMixBtnOnClick);
                }
                else
                {
                    m_StrId = 37010;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // Cases 800 to 802 share WorldBossBtnClick with no gate.
            case 800:
            case 801:
            case 802:
                SetItemUsedBtn(WorldBossBtnClick);
                break;
            case 803:
                SetItemUsedBtn(OnYiLuoZhanTelvarelBtnClick);
                break;
            // From 900 to 908, each ID binds its own treasure-hunt handler, except 904, which goes
            // to WishStarBtnOnClick.
            case 900:
                SetItemUsedBtn(XunBaoBtnOnClick);
                break;
            case 901:
                SetItemUsedBtn(RuneXunbaoBtnOnClick);
                break;
            case 902:
                SetItemUsedBtn(EquipXunBaoBtnOnClick);
                break;
            case 903:
                SetItemUsedBtn(ShenpuXunBaoBtnOnClick);
                break;
            case 905:
                SetItemUsedBtn(ChaoFanXunBaoBtnOnClick);
                break;
            case 906:
                SetItemUsedBtn(HuaShenXunBaoBtnOnClick);
                break;
            case 907:
                SetItemUsedBtn(LingBaoXunBaoBtnOnClick);
                break;
            case 908:
                SetItemUsedBtn(ZhanHunXunBaoBtnOnClick);
                break;
            case 904:
                SetItemUsedBtn(WishStarBtnOnClick);
                break;
            // These fifteen IDs, 1000 to 1014, share case 16's legend weapon gate, handler and
            // tip.
            case 1000:
            case 1001:
            case 1002:
            case 1003:
            case 1004:
            case 1005:
            case 1006:
            case 1007:
            case 1008:
            case 1009:
            case 1010:
            case 1011:
            case 1012:
            case 1013:
            case 1014:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_LegendWeapon))
                {
                    SetItemUsedBtn(ShenBingBtnOnClick);
                }
                else
                {
                    m_StrId = 2459;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // Cases 1015 to 1032 bind the same ShenBingBtnOnClick as the legend weapon cases. They
            // are gated on the spirit cavity function instead and show tip 2002345 when it is
            // closed.
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1019:
            case 1020:
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1026:
            case 1027:
            case 1028:
            case 1029:
            case 1030:
            case 1031:
            case 1032:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_SpiritCavity))
                {
                    SetItemUsedBtn(ShenBingBtnOnClick);
                }
                else
                {
                    m_StrId = 2002345;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // Case 1101 is gated on the first star soul function, and 1102 and 1103 on the person
            // function. All three set tip 37007 on failure.
            case 1101:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_StarSoul1))
                {
                    SetItemUsedBtn(SuiCongTelvarelPoBtnOnClick);
                }
                else
                {
                    m_StrId = 37007;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 1102:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_Person))
                {
                    SetItemUsedBtn(SuiCongShenHunBtnOnClick);
                }
                else
                {
                    m_StrId = 37007;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            case 1103:
                if (CheckUseLogic(EFunctionOpenID.EM_Button_Person))
                {
                    SetItemUsedBtn(SuiCongTelvarelYanDanBtnOnClick);
                }
                else
                {
                    m_StrId = 37007;
                    SetItemUsedBtn(TipBtnOnClick);
                }
                break;
            // Cases 1104, 2801, 2802, 2805, 1105 and 1106 bind one handler each with no gate.
            case 1104:
                SetItemUsedBtn(SuiCongShuiPianBtnOnClick);
                break;
            case 2801:
                SetItemUsedBtn(SuiCongKuoZhanKaOnClick);
                break;
            case 2802:
                SetItemUsedBtn(SuiCongJiBanOnClick);
                break;
            case 2805:
                SetItemUsedBtn(SuiCongQiShenOnClick);
                break;
            case 1105:
                SetItemUsedBtn(VipProbationOnClick);
                break;
            case 1106:
                SetItemUsedBtn(GiftsOnClick);
                break;
            case 25:
                SetItemUsedBtn(GuildBossItemBtnOnClick);
                break;
            case 26:
                SetItemUsedBtn(TianFuBtnClick);
                break;
            case 1200:
                SetItemUsedBtn(ChangJobBtnOnClick);
                break;
            case 1201:
                SetItemUsedBtn(ChangeJob5BtnOnClick);
                break;
            case 1202:
                SetItemUsedBtn(ChangeJob6BtnOnClick);
                break;
            // Case 41 sits among the job-change IDs and binds ChangeJob7BtnOnClick.
            case 41:
                SetItemUsedBtn(ChangeJob7BtnOnClick);
                break;
            case 1107:
                SetItemUsedBtn(ShowChangeMenPaiUI);
                break;
            case 1108:
                SetItemUsedBtn(ShowShenShouAddSelectCountPanel);
                break;
            case 1109:
                SetItemUsedBtn(ShowChangeNameUI);
                break;
            case 1110:
                SetItemUsedBtn(ShowArtifactLevelUpUI);
                break;
            case 1111:
                {
                    SetItemUsedBtn(ShowArtifactUI);
                }
                break;
            case 1300:
                SetItemUsedBtn(BenYuanHeChengBtnOnClick);
                break;
            case 1301:
                SetItemUsedBtn(BenYuanStepUpBtnOnClick);
                break;
            case 1400:
                SetItemUsedBtn(LingBaoItemDecompose);
                break;
            case 1401:
                SetItemUsedBtn(LingBaoItemSelect);
                break;
            case 1402:
                SetItemUsedBtn(LingBaoQiLingItemSelect);
                break;
            case 1500:
                SetItemUsedBtn(FlowerBtnOnClick);
                break;
            case 1501:
                SetItemUsedBtn(MarryXinWuBtnOnClick);
                break;
            case 1600:
                SetItemUsedBtn(QiLingQHBtnOnClick);
                break;
            case 1601:
                SetItemUsedBtn(SanShengQHBtnOnClick);
                break;
            // IDs 1602 to 1611 map in order to handler suffixes _0 to _9. The 1810 to 1818 and
            // 1850 to 1853 blocks below follow the same pattern.
            case 1602:
                SetItemUsedBtn(ShengLingJieBtnOnClick_0);
                break;
            case 1603:
                SetItemUsedBtn(ShengLingJieBtnOnClick_1);
                break;
            case 1604:
                SetItemUsedBtn(ShengLingJieBtnOnClick_2);
                break;
            case 1605:
                SetItemUsedBtn(ShengLingJieBtnOnClick_3);
                break;
            case 1606:
                SetItemUsedBtn(ShengLingJieBtnOnClick_4);
                break;
            case 1607:
                SetItemUsedBtn(ShengLingJieBtnOnClick_5);
                break;
            case 1608:
                SetItemUsedBtn(ShengLingJieBtnOnClick_6);
                break;
            case 1609:
                SetItemUsedBtn(ShengLingJieBtnOnClick_7);
                break;
            case 1610:
                SetItemUsedBtn(ShengLingJieBtnOnClick_8);
                break;
            case 1611:
                SetItemUsedBtn(ShengLingJieBtnOnClick_9);
                break;
            case 1810:
                SetItemUsedBtn(JieSoulBtnOnClick_0);
                break;
            case 1811:
                SetItemUsedBtn(JieSoulBtnOnClick_1);
                break;
            case 1812:
                SetItemUsedBtn(JieSoulBtnOnClick_2);
                break;
            case 1813:
                SetItemUsedBtn(JieSoulBtnOnClick_3);
                break;
            case 1814:
                SetItemUsedBtn(JieSoulBtnOnClick_4);
                break;
            case 1815:
                SetItemUsedBtn(JieSoulBtnOnClick_5);
                break;
            case 1816:
                SetItemUsedBtn(JieSoulBtnOnClick_6);
                break;
            case 1817:
                SetItemUsedBtn(JieSoulBtnOnClick_7);
                break;
            case 1818:
                SetItemUsedBtn(JieSoulBtnOnClick_8);
                break;
            case 1700:
                SetItemUsedBtn(PeiShiUsedBtnOnClick);
                break;
            case 1900:
                {
                    SetItemUsedBtn(BlessingBtnOnClick);
                }
                break;
            case 1850:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_0);
                break;
            case 1851:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_1);
                break;
            case 1852:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_2);
                break;
            case 1853:
                SetItemUsedBtn(JieYuanCompoundBtnOnClick_3);
                break;
            case 2000:
                {
                    SetItemUsedBtn(XingHunLevelUpBtnOnClick);
                }
                break;
            case 2001:
                {
                    SetItemUsedBtn(ItemZhuanTelvarelBtnOnClick);
                }
                break;
            case 2002:
                {
                    SetItemUsedBtn(ItemZhuanTelvarelResetBtnOnClick);
                }
                break;
            case 2003:
                {
                    SetItemUsedBtn(KneadFaceBtnOnClick);
                }
                break;
            case 3002:
                SetItemUsedBtn(EquipQuickChangePanelBtnOnClick);
                break;
            case 2400:
                {
                    SetItemUsedBtn(OnLingGangFenJieBtnClick);
                }
                break;
            case 2405:
                {
                    SetItemUsedBtn(OnLingGangTrainBtnClick);
                }
                break;
            case 2406:
                SetItemUsedBtn(OnLingGangSetupBtnClick);
                break;
            case 2407:
                SetItemUsedBtn(OnLingGangResetSkillBtnClick);
                break;
            case 2408:
                SetItemUsedBtn(OnLingGangZhiXinBtnClcik);
                break;
            // The three grades share one OnLingGangXuLing handler.
            case 2402: //初级灵骨
            case 2403: //中级灵骨
            case 2404: //高级灵骨
                SetItemUsedBtn(OnLingGangXuLing);
                break;
            // The 3100s are split into ranges, each sharing one handler. 3109 to 3111 join 3150 to
            // 3157 under OnPeiYuanItemClick, and 3112 joins 3140 to 3148 under
            // OnMingHunSpiritItemClick, so check both blocks before adding an ID here.
            case 3100:
            case 3101:
            case 3102:
            case 3103:
            case 3104:
            case 3105:
                SetItemUsedBtn(OnMingHunLevelUItemClick);
                break;
            case 3106:
            case 3107:
            case 3108:
                SetItemUsedBtn(OnChuiLianItemClick);
                break;
            case 3109:
            case 3110:
            case 3111:
            case 3150:
            case 3151:
            case 3152:
            case 3153:
            case 3154:
            case 3155:
            case 3156:
            case 3157:
                SetItemUsedBtn(OnPeiYuanItemClick);
                break;
            case 3120:
            case 3121:
            case 3122:
            case 3123:
            case 3124:
            case 3125:
            case 3126:
            case 3127:
                SetItemUsedBtn(OnMingHunZhuItemClick);
                break;
            case 3130:
            case 3131:
            case 3132:
            case 3133:
            case 3134:
            case 3135:
            case 3136:
            case 3137:
            case 3138:
                SetItemUsedBtn(OnMingHunGalaxyItemClick);
                break;
            case 3160:
            case 3161:
            case 3162:
            case 3163:
            case 3164:
            case 3165:
            case 3166:
            case 3167:
            case 3168:
                SetItemUsedBtn(OnMingYuanGalaxyItemClick);
                break;
            case 3112:
            case 3140:
            case 3141:
            case 3142:
            case 3143:
            case 3144:
            case 3145:
            case 3146:
            case 3147:
            case 3148:
                SetItemUsedBtn(OnMingHunSpiritItemClick);
                break;
            case 3180:
            case 3181:
            case 3182:
            case 3183:
            case 3184:
            case 3185:
            case 3186:
            case 3187:
            case 3188:
                SetItemUsedBtn(OnMingYuanSpiritItemClick);
                break;
            // Cases 3200 and 3201 share RealmPracticeItemSelect, and 3301 to 3304 share
            // OnBtnAcTreasHuntItemUse.
            case 3200:
            case 3201:
                SetItemUsedBtn(RealmPracticeItemSelect);
                break;
            case 3301:
            case 3302:
            case 3303:
            case 3304:
                SetItemUsedBtn(OnBtnAcTreasHuntItemUse);
                break;
            case 1113:
                SetItemUsedBtn(OnBtnChangeGuildName);
                break;
            case 1114:
                SetItemUsedBtn(OnBtnCreateGuild);
                break;
            case 38:
                SetItemUsedBtn(OnBtnAcWGQiBaoItemUse);
                break;
            case 3401:
                SetItemUsedBtn(OnBtnAcWarPetLevelUp);
                break;
            case 3402:
                SetItemUsedBtn(OnBtnAcWarPetTianFu);
                break;
            case 3403:
                SetItemUsedBtn(OnBtnAcWarPetSkill);
                break;
            case 3404:
                SetItemUsedBtn(OnBtnAcWarPetDecomposes);
                break;
            case 3405:
                SetItemUsedBtn(OnBtnAcWarPetEvolve);
                break;
            case 3406:
                SetItemUsedBtn(OnBtnAcWarPetTacticalLevelUp);
                break;
            case 3407:
                SetItemUsedBtn(OnBtnAcWarPetTacticalLanWei);
                break;
            // Compound handlers _0 to _4 map to 3410 and to 3412 through 3415. 3411 goes to the
            // star upgrade handler instead.
            case 3410:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_0);
                break;
            case 3412:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_1);
                break;
            case 3413:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_2);
                break;
            case 3414:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_3);
                break;
            case 3415:
                SetItemUsedBtn(OnBtnWarPetCompoundClick_4);
                break;
            case 3411:
                SetItemUsedBtn(OnBtnWarPetStarUpgradeClick);
                break;
            case 3500:
                SetItemUsedBtn(OnBtnSoulPanelClick);
                break;
            case 3501:
                SetItemUsedBtn(OnBtnSoulLevelUpPanelClick);
                break;
            case 3502:
                SetItemUsedBtn(OnBtnSoulJieUpPanelClick);
                break;
            case 3503:
                SetItemUsedBtn(OnBtnSoulLevelUpPanelClick2);
                break;
            case 3504:
                SetItemUsedBtn(SoulPowerCompoundBtnOnClick);
                break;
            // All twenty-four IDs from 3600 to 3623 bind CardExpandItemBtnOnClick.
            case 3600:
            case 3601:
            case 3602:
            case 3603:
            case 3604:
            case 3605:
            case 3606:
            case 3607:
            case 3608:
            case 3609:
            case 3610:
            case 3611:
            case 3612:
            case 3613:
            case 3614:
            case 3615:
            case 3616:
            case 3617:
            case 3618:
            case 3619:
            case 3620:
            case 3621:
            case 3622:
            case 3623:
                SetItemUsedBtn(CardExpandItemBtnOnClick);
                break;
            case 3700:
                SetItemUsedBtn(JiLingAddAttr);
                break;
            case 4000:
                SetItemUsedBtn(OnBtnShouHuangXi);
                break;
            case 4100:
                SetItemUsedBtn(DianCuiLian);
                break;
            case 4101:
                SetItemUsedBtn(DiaGongZhen);
                break;
            case 43://收集解锁品质道具
                SetItemUsedBtn(CollectUnlockItemSelect);
                break;
            // These five item IDs share ShenWangDianItemSelect.
            case 5000://荣耀道具使用
            case 5001://会武勋章使用
            case 5002://x天梯积分
            case 5003://x勇气积分
            case 5004://x深渊积分
                SetItemUsedBtn(ShenWangDianItemSelect);
                break;
            case 6001://求学卷使用
                SetItemUsedBtn(JumpToMiJuan);
                break;
            case 6002://秘宝守护
                SetItemUsedBtn(JumpToMiBao);
                break;
            case 6003://侍读之器
                SetItemUsedBtn(JumpToQiYuanBaoGe);
                break;
            case 6004://心悟兑换
                SetItemUsedBtn(JumpToXinWuDuiHuan);
                break;
            case 6005://戮魂兵器解锁专用道具
                // The this. prefix makes no difference; these are instance methods like every
                // other handler here.
                SetItemUsedBtn(this.OpenLongHunUI);
                break;
            case 6006://熔曜装备解锁专用
                SetItemUsedBtn(this.OpenRongYaoSuitUI);
                break;
            case 205://回忆录
                SetItemUsedBtn(OpenHuiJiUI);
                break;
        }
    }

    /// <summary>
    /// A path-finding item (button logic 100): its use parameters give the scene and the point
    /// (scene, x, z). The player walks there and the item is used on arrival.
    /// </summary>
    private void AutoFindWayBtnOnClick(GameObject go)
    {
        // The guard runs before ClosePopUI, so when data is missing or UseParamList has fewer than
        // three entries, the click does nothing and the popup stays open. All three entries are
        // read by index to build the point.
        if (m_CommonData == null || m_CommonData.UseParamList.Count < 3 || m_SelectItem == null)
        {
            return;
        }
        // The popup is closed before the path is built, so it is gone while the player moves.
        ClosePopUI();
        // The item is copied into a local so the lambda captures this variable rather than the
        // field. A later Init that changes m_SelectItem before the callback runs does not change
        // which item gets used.
        Games.Item.CItem item = m_SelectItem;
        AutoSearchPoint point = new AutoSearchPoint(m_CommonData.UseParamList[0], m_CommonData.UseParamList[1], m_CommonData.UseParamList[2]);
        GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2f, (param) =>
        {
            // The main player is fetched inside the callback, at the time it runs. If none exists
            // then, the null check skips the use.
            Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
            if (mainPlayer != null)
            {
                mainPlayer.UseItem(item);
            }
        });
    }

    /// <summary>Batch use: the batch popup picks how many to use.</summary>
    private void BatchUsedBtnOnClick(GameObject go)
    {
        // Unlike the path-finding handler, this one needs the main player before it can do
        // anything, because that player's UseItem is passed as a delegate.
        Games.LogicObj.Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null || m_SelectItem == null)
        {
            return;
        }
        ClosePopUI();
        // mainPlayer.UseItem as a method group binds to this player object, so the popup calls
        // UseItem on it even if ObjManager's main player changes later.
        PopBatchUsed.OpenPopBatchUsedUI(m_SelectItem, mainPlayer.UseItem, PopBatchUsed.BatchTipType.Use);
    }
}
