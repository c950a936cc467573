/*
 * Applies a server packet of changed character attributes to the local player's stored data and
 * tells the UI what changed. Execute casts the message, clears the damage board's attribute list,
 * then runs a long fixed sequence of independent blocks, one per optional field whose Specified
 * flag is set. Most blocks take the difference between the incoming and stored value, pass it with
 * a numeric property id to FlyProperty, store the new value and sometimes fire a property panel
 * refresh. One flag, set once from the packet, gates both FlyProperty and the final property
 * board.
 */
using Games.Scene;
using Shark;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 角色属性变化详情通知
/// </summary>
public class GCDetailAttribHandler
{
    /// <summary>
    /// Entry point for the detail attribute message. It takes a plain object so it can be
    /// registered with a generic message dispatcher. Blocks run top to bottom in a fixed order, and
    /// none depends on another having run, except that several share the locals declared below and
    /// the CurHp and HpMax blocks interact through the clamp. Order still matters inside a block:
    /// the difference must be read before the stored value is overwritten, or every difference
    /// would come out as zero.
    /// </summary>
    public static void Execute(object msg)
    {
        // The as cast yields null both for a null message and for an object of any other type, so
        // either case is turned into a silent return below rather than an exception.
        GC_DetailAttribute vDetailAttribute = msg as GC_DetailAttribute;
        // A wrong or missing message is ignored without logging, and no stored attribute or delay
        // value is touched, because the early return comes before the reset of
        // PropertyShowDelayTime.
        if (null == vDetailAttribute)
        {
            return;
        }
        // Everything after the null check sits inside one try block. If any step throws, the
        // fields already assigned earlier in the sequence keep their new values, every later field
        // keeps its old value, and the exception is only logged at the end of the method.
        try
        {
            // The active scene may be null, for example between scenes, so both it and its damage
            // board manager are checked before use.
            ActiveScene curActiveScene = GameManager.gameManager.ActiveScene;
            if (curActiveScene!=null && curActiveScene.DamageBoardManager!=null)
            {
                // The damage board's attribute list is cleared before any property change event
                // for this packet is fired, so nothing this packet adds is cleared away by it.
                curActiveScene.DamageBoardManager.ClearAttrList();
            }

            // Starts true, so by default every nonzero difference is floated and the property
            // board is shown at the end of Execute.
            bool bIsShowAttrBoard = true; //是否飘字属性变化
            //如果属性变化不为null
            if (vDetailAttribute.ShowAttrChangeSpecified)
            {
                // Only the presence of ShowAttrChange in the packet is tested, not its value. Any
                // packet that carries the field silences every FlyProperty call and the closing
                // ShowPropertyBoard call, while stored values and panel refresh events are still
                // updated as normal.
                bIsShowAttrBoard = false;
            }
            
            // Captured once here and used only at the very end, to show the property board. If no
            // main player exists, the stored data is still updated and only that last step is
            // skipped.
            Games.LogicObj.Obj_Character vMainPlayer = ObjManager.Instance.MainPlayer; 
            // Shared scratch value reused by every block. Each block assigns it before use, so
            // nothing leaks from one block to the next. It is long so large differences such as
            // combat power or max HP fit without narrowing.
            long nPropertyDiffValue = 0;
            // Holds float differences for the fields that arrive as floats: attack speed,
            // experience rate and the LingGang value. It is only read inside the block that
            // assigned it, which keeps C# definite assignment satisfied.
            float fPropertyDiffValue;
            // Numeric id handed to FlyProperty and carried on Event_PropertyChange. Each block
            // sets its own literal. Every literal in this method is zero or greater, so the id
            // check in FlyProperty never drops one of them.
            int nPropertyType = 0;
            // PlayerDataPool and its AttrData are the shared state that every block reads the old
            // value from and writes the new value into. The references are taken once, so all
            // blocks work on the same objects.
            PlayerData playerDataPool = GameManager.gameManager.PlayerDataPool;
            RoleAttrData curPlayerAttrData = playerDataPool.AttrData;
            // Reset on every valid packet. Only a combat power increase on a non-zero old value
            // raises it again below, so any other packet leaves the property display delay at
            // zero.
            playerDataPool.PropertyShowDelayTime = 0f;
            //相关参数
            if (vDetailAttribute.CombatPowerSpecified)
            {
                // The old combat value is kept so the change can be measured after the stored
                // value has already been replaced.
                long nOldVal = curPlayerAttrData.CombatValue;
                // Stored before any event is fired, so listeners reading CombatValue during those
                // events already see the new figure.
                curPlayerAttrData.CombatValue = vDetailAttribute.CombatPower;
                // The block inside runs only when combat power actually changed. A packet that
                // resends the same value skips it.
                if (nOldVal != vDetailAttribute.CombatPower)
                {
                    // Compares the connector's channel id as a string. Only for that one channel
                    // does a combat power change fire Event_Change2DMode with false, and only
                    // while a main player object exists.
                    if (ChanConnector.GetChannelId().Equals("1219"))
                    {
                        var player = ObjManager.Instance.MainPlayer;
                        if (player != null)
                        {
                            CEventManager.Instance.FireEvent(EEventType.Event_Change2DMode, false); //关闭3D展示相关ui
                        }
                        else
                        {
                            // Reached only on that channel, when combat power changed while no
                            // main player exists. The mode event is not fired in this case; the
                            // error is logged and processing goes on.
                            LogModule.ErrorLog("vMainPlayer Is Null.");
                        }
                    }
                }
                // The delayed path needs a non-zero old value and a strict rise. The first packet
                // after start (old 0), a drop and an unchanged value all go to the else branch,
                // which fires the same event without setting any delay.
                if (nOldVal != 0 && vDetailAttribute.CombatPower - nOldVal > 0)
                {
                    // Delays the property display until the combat power display has played. With
                    // CombatPowerDelayTime at 0.3, PropertyShowDelayTime becomes 0.7 seconds.
                    playerDataPool.PropertyShowDelayTime = 0.4f + playerDataPool.CombatPowerDelayTime;
                    // The level up effect is placed 0.1 seconds after the property display. With
                    // the numbers above it becomes 0.8 seconds.
                    playerDataPool.LevelUpEffectShowDelayTime = playerDataPool.PropertyShowDelayTime + 0.1f;
                    // Carries the old value and the signed change. From 5000 to 5600 the listener
                    // gets 5000 and 600.
                    CEventManager.Instance.FireEvent(EEventType.Event_CombatPower, nOldVal, vDetailAttribute.CombatPower - nOldVal);
                    // Reset after use so any extra delay stored in CombatPowerDelayTime is spent
                    // on one rise only and is not added again by the next packet.
                    playerDataPool.CombatPowerDelayTime = 0;
                }
                else
                {
                    // Same event with the old value and the signed change, which may be zero or
                    // negative. On the first packet, 0 to 5000 gives 0 and 5000; an unchanged
                    // value gives a change of 0.
                    CEventManager.Instance.FireEvent(EEventType.Event_CombatPower, nOldVal, vDetailAttribute.CombatPower - nOldVal);
                }
            }
            // Stored only. No difference is floated and no event is fired for this field.
            if (vDetailAttribute.BasePMDefenceSpecified)
            {
                curPlayerAttrData.BasePMDefence = vDetailAttribute.BasePMDefence;
            }
            // Current HP is stored without a fly, since it is not a stat change. Because this
            // block runs before the HpMax block, a packet that carries both sets CurHp first and
            // then lets the clamp below trim it to the new maximum.
            if (vDetailAttribute.CurHpSpecified)
            {
                curPlayerAttrData.CurHp = vDetailAttribute.CurHp;
                // Fired as soon as CurHp changes. If HpMax is also present, the HP event is fired
                // again further down after the maximum is applied.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
            }
            // Property id 0 is used for the max HP change. FlyProperty accepts it because its
            // check is for ids of zero or more.
            if (vDetailAttribute.HpMaxSpecified)
            {
                nPropertyType = 0;
                // The difference is read against the stored maximum before it is replaced. From
                // 1500 to 1800 gives +200, from 1500 to 1000 gives -500; negative values are
                // floated as well.
                nPropertyDiffValue = vDetailAttribute.HpMax - curPlayerAttrData.MaxHP;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                //进行刷新
                curPlayerAttrData.MaxHP = vDetailAttribute.HpMax;
                // Keeps current HP within the new maximum. With CurHp 1200 and a new HpMax of
                // 1000, CurHp drops to 1000. A rising maximum never raises CurHp.
                if (curPlayerAttrData.CurHp > vDetailAttribute.HpMax)
                {
                    curPlayerAttrData.CurHp = vDetailAttribute.HpMax;
                }
                // Refreshes the max HP entry on the normal section of the property panel with the
                // value just stored. The explicit object cast fixes the static type of the
                // argument passed to FireEvent.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyNormalPropertis,
                              MainPlayerPropertyPanel.eNormalPropIndex.NP_HpMax , (object)curPlayerAttrData.MaxHP);
                // Fired after both the maximum and the clamp are applied, so listeners see a
                // consistent pair of current and maximum HP.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPlayerHp);
            }
            // Stores PAttack and records a difference and an id of 1, but this block calls neither
            // FlyProperty nor a panel event.
            if (vDetailAttribute.PAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PAttack - curPlayerAttrData.PAttack;
                nPropertyType = 1;
                curPlayerAttrData.PAttack = vDetailAttribute.PAttack;
            }
            // Stored only. No fly and no panel event for this field.
            if (vDetailAttribute.MAttackSpecified)
            {
                curPlayerAttrData.MAttack = vDetailAttribute.MAttack;
            }
            // Hit, Miss and Critical blocks follow one pattern: read the difference, float it,
            // store the value, then refresh their own entry on the normal section of the panel.
            if (vDetailAttribute.HitSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.Hit - curPlayerAttrData.Hit;
                nPropertyType = 5;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.Hit = vDetailAttribute.Hit;
                // Hit is passed cast to long, so the panel event receives a long whatever type the
                // stored field has.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyNormalPropertis,
                              MainPlayerPropertyPanel.eNormalPropIndex.NP_Hit, (long)curPlayerAttrData.Hit);
            }
            // Same pattern as Hit, with property id 6 and the Miss panel entry.
            if (vDetailAttribute.MissSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.Miss - curPlayerAttrData.Miss;
                nPropertyType = 6;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.Miss = vDetailAttribute.Miss;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyNormalPropertis,
                              MainPlayerPropertyPanel.eNormalPropIndex.NP_Miss, (long)curPlayerAttrData.Miss);
            }
            // Same pattern, with property id 7. The panel value is passed without a cast, unlike
            // the Hit and Miss blocks.
            if (vDetailAttribute.CriticalSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.Critical - curPlayerAttrData.Critical;
                nPropertyType = 7;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.Critical = vDetailAttribute.Critical;

                // Refreshes the critical entry on the normal section of the panel with the value
                // just stored.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyNormalPropertis,
                              MainPlayerPropertyPanel.eNormalPropIndex.NP_Critical, curPlayerAttrData.Critical);
            }
            // From here on, many blocks only float and store; the field is not shown on the panel
            // through this handler, so no panel event follows.
            if (vDetailAttribute.DeCriticalSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.DeCritical - curPlayerAttrData.DeCritical;
                nPropertyType = 8;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.DeCritical = vDetailAttribute.DeCritical;
            }
            if (vDetailAttribute.PenetrateSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.Penetrate - curPlayerAttrData.Penetrate;
                nPropertyType = 9;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.Penetrate = vDetailAttribute.Penetrate;
            }
            if (vDetailAttribute.TenacitySpecified)
            {
                nPropertyDiffValue = vDetailAttribute.Tenacity - curPlayerAttrData.Tenacity;
                nPropertyType = 10;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.Tenacity = vDetailAttribute.Tenacity;
            }
            // The crit damage blocks refresh the advanced section of the panel instead of the
            // normal one, each with its own advanced index.
            if (vDetailAttribute.CritDamIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.CritDamInc - curPlayerAttrData.CritDamInc;
                nPropertyType = 11;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.CritDamInc = vDetailAttribute.CritDamInc;
                // Always fired when the field is present, even if the difference is zero, unlike
                // later advanced panel refreshes that check for a change first.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                             MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_CritDamInc, curPlayerAttrData.CritDamInc);
            }
            // Same as the block above, with property id 12 and the crit damage decrease index.
            if (vDetailAttribute.CritDamDecSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.CritDamDec- curPlayerAttrData.CritDamDec;
                nPropertyType = 12;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.CritDamDec = vDetailAttribute.CritDamDec;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                              MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_CritDamDec, curPlayerAttrData.CritDamDec);
            }
            // Move speed is a fractional value, so it is scaled by 20 and truncated for both the
            // floated difference and the panel value.
            if (vDetailAttribute.MoveSpeedSpecified)
            {
                // The difference is taken against MainPlayerBaseAttr.MoveSpeed, not AttrData. From
                // 6.0 to 6.5 the scaled difference is (0.5 * 20) = 10. Changes smaller than 0.05
                // truncate to 0 and are not floated.
                nPropertyDiffValue = (int)((vDetailAttribute.MoveSpeed - GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.MoveSpeed) * 20f);
                // Both copies of move speed, the base attribute and AttrData, are updated so they
                // stay equal after this packet.
                GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.MoveSpeed = vDetailAttribute.MoveSpeed;
                curPlayerAttrData.MoveSpeed = vDetailAttribute.MoveSpeed;
                // The live character object is told about the new speed only when it exists.
                // Without a main player, just the stored values change.
                if (ObjManager.GetInstance().MainPlayer != null)
                {
                    ObjManager.GetInstance().MainPlayer.OnMoveSpeedChange(vDetailAttribute.MoveSpeed);
                }
                // Panel value uses the same scaling as the difference. A speed of 6.5 is shown as
                // 130.
                int fMoveSpeed = (int)(GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.MoveSpeed * 20f);
                nPropertyType = 13;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                // The move speed panel entry is refreshed whenever the field is present, even when
                // the scaled difference is zero.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                              MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_MoveSpeed, fMoveSpeed);
            }
            // The percent blocks below follow the plain pattern: difference against the stored
            // field, fly, then store, with no panel refresh.
            if (vDetailAttribute.HpMaxPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.HpMaxPercent - curPlayerAttrData.HpMaxPercent;
                nPropertyType = 22;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.HpMaxPercent = vDetailAttribute.HpMaxPercent;
            }
            if (vDetailAttribute.PAttackPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PAttackPercent - curPlayerAttrData.PAttackPercent;
                nPropertyType = 23;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.PAttackPercent = vDetailAttribute.PAttackPercent;
            }
            if (vDetailAttribute.MAttackPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.MAttackPercent - curPlayerAttrData.MAttackPercent;
                nPropertyType = 25;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.MAttackPercent = vDetailAttribute.MAttackPercent;
            }
            // Unlike the plain blocks, the difference here is taken on GetDamageIncPercent, the
            // total the getter derives from the stored fields, not on the raw field alone.
            if (vDetailAttribute.DamageIncPercentSpecified)
            {
                // First holds the total before the change; the variable is then reused to hold the
                // difference once the field has been stored.
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                nPropertyType = 27;
                curPlayerAttrData.DamageIncPercent = vDetailAttribute.DamageIncPercent;
                // Total after minus total before. If the getter gave 1500 before and 1800 after,
                // 300 is floated. The field must be stored between the two reads, or the result
                // would always be zero.
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                // The damage increase panel entry is refreshed only when the total actually moved,
                // so a packet that leaves the total unchanged causes no redraw.
                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            // PMAttack refreshes the attack entry on the normal section of the panel, after the
            // value is stored and the difference floated.
            if (vDetailAttribute.PMAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PMAttack - curPlayerAttrData.PMAttack;
                nPropertyType = 30;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.PMAttack = vDetailAttribute.PMAttack;
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyNormalPropertis,
                              MainPlayerPropertyPanel.eNormalPropIndex.NP_Attack, curPlayerAttrData.PMAttack);
            }
            // Stored only. The existing note says the client shows the panel defence, which is why
            // no fly or panel event follows here.
            if (vDetailAttribute.RealPMDefenceSpecified)
            {
                //根据生存法则，实际防御只限制服务器使用，客户端取属性面板防御
                curPlayerAttrData.RealPMDefence = vDetailAttribute.RealPMDefence;
            }
            // PMDefence drives the defence entry on the normal section of the panel and is floated
            // with id 31.
            if (vDetailAttribute.PMDefenceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PMDefence - curPlayerAttrData.PMDefence;
                nPropertyType = 31;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.PMDefence = vDetailAttribute.PMDefence;
                // The stored defence is passed cast to long, matching the Hit and Miss refreshes.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyNormalPropertis,
                                  MainPlayerPropertyPanel.eNormalPropIndex.NP_Defence, (long)curPlayerAttrData.PMDefence);
            }
            if (vDetailAttribute.PMAttackPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PMAttackPercent - curPlayerAttrData.PMAttackPercent;
                nPropertyType = 32;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.PMAttackPercent = vDetailAttribute.PMAttackPercent;
            }
            if (vDetailAttribute.PMDefencePercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PMDefencePercent - curPlayerAttrData.PMDefencePercent;
                nPropertyType = 33;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.PMDefencePercent = vDetailAttribute.PMDefencePercent;
            }
            // Plain pattern: difference, fly, store. No panel event.
            if (vDetailAttribute.NormalBattleHealingSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.NormalBattleHealing - curPlayerAttrData.NormalBattleHealing;
                nPropertyType = 44;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.NormalBattleHealing = vDetailAttribute.NormalBattleHealing;
            }
            // Same before and after pattern as the damage increase total, using
            // GetPMDamageDecPercent and the damage decrease panel entry.
            if (vDetailAttribute.PMDamageDecPercentSpecified)
            {
                // The decrease total is read before the field changes. Storing first would make
                // the difference zero.
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                nPropertyType = 45;
                curPlayerAttrData.PMDamageDecPercent = vDetailAttribute.PMDamageDecPercent;
                // Total after minus total before. From 800 to 650 the fly gets -150.
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            // Here the value is stored before FlyProperty runs. That is fine because the
            // difference was already taken from the old value.
            if (vDetailAttribute.MissIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.MissIncPercent - curPlayerAttrData.MissIncPercent;
                curPlayerAttrData.MissIncPercent = vDetailAttribute.MissIncPercent;
                nPropertyType = 46;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Attack speed arrives as a float. The float difference decides whether the panel is
            // refreshed; the truncated integer decides the fly.
            if (vDetailAttribute.AttackSpeedSpecified)
            {
                // Kept as a float so fractional changes are not lost before the panel check below.
                fPropertyDiffValue = vDetailAttribute.AttackSpeed - curPlayerAttrData.AttackSpeed;
                curPlayerAttrData.AttackSpeed = vDetailAttribute.AttackSpeed;
                nPropertyType = 47;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, (int)fPropertyDiffValue, nPropertyType);

                // Tests the float difference, not the truncated one. A change of 0.8 floats
                // nothing (it truncates to 0) yet still refreshes the panel, which receives the
                // new speed truncated to int.
                if (fPropertyDiffValue != 0)
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                             MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_AttackSpeed, (int)curPlayerAttrData.AttackSpeed);
            }
            // Money and equipment drop rates use the plain pattern with no panel refresh.
            if (vDetailAttribute.MoneyDropPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.MoneyDropPercent - curPlayerAttrData.MoneyDropPercent;
                curPlayerAttrData.MoneyDropPercent = vDetailAttribute.MoneyDropPercent;
                nPropertyType = 49;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.EquipDropPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.EquipDropPercent - curPlayerAttrData.EquipDropPercent;
                curPlayerAttrData.EquipDropPercent = vDetailAttribute.EquipDropPercent;
                nPropertyType = 50;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Element attack and defence also refresh their advanced panel entries, but only when
            // the difference is nonzero.
            if (vDetailAttribute.ElemAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ElemAttack - curPlayerAttrData.ElemAttack;
                curPlayerAttrData.ElemAttack = vDetailAttribute.ElemAttack;
                nPropertyType = 60;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                // Passes the packet's value, which equals the stored one since it was assigned
                // just above.
                if (nPropertyDiffValue != 0)
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_ElemAttack, vDetailAttribute.ElemAttack);
            }
            // Same as element attack, with id 61 and the element defence panel entry.
            if (vDetailAttribute.ElemDefenceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ElemDefence - curPlayerAttrData.ElemDefence;
                curPlayerAttrData.ElemDefence = vDetailAttribute.ElemDefence;
                nPropertyType = 61;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                if (nPropertyDiffValue != 0)
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_ElemDefence, vDetailAttribute.ElemDefence);
            }
            // From here down to the OC minutes block, every block only floats and stores.
            if (vDetailAttribute.HuiXinHitRateSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.HuiXinHitRate - curPlayerAttrData.HuiXinHitRate;
                curPlayerAttrData.HuiXinHitRate = vDetailAttribute.HuiXinHitRate;
                nPropertyType = 62;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.HXDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.HXDamageIncPercent - curPlayerAttrData.HXDamageIncPercent;
                curPlayerAttrData.HXDamageIncPercent = vDetailAttribute.HXDamageIncPercent;
                nPropertyType = 64;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The following six blocks each pair one attack or defence field with its own id from
            // 101 to 106.
            if (vDetailAttribute.XuanMingAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XuanMingAttack - curPlayerAttrData.XuanMingAttack;
                curPlayerAttrData.XuanMingAttack = vDetailAttribute.XuanMingAttack;
                nPropertyType = 101;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.XuanMingDefenceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XuanMingDefence - curPlayerAttrData.XuanMingDefence;
                curPlayerAttrData.XuanMingDefence = vDetailAttribute.XuanMingDefence;
                nPropertyType = 102;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ChunYangAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ChunYangAttack - curPlayerAttrData.ChunYangAttack;
                curPlayerAttrData.ChunYangAttack = vDetailAttribute.ChunYangAttack;
                nPropertyType = 103;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ChunYangDefenceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ChunYangDefence - curPlayerAttrData.ChunYangDefence;
                curPlayerAttrData.ChunYangDefence = vDetailAttribute.ChunYangDefence;
                nPropertyType = 104;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.WuJiAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.WuJiAttack - curPlayerAttrData.WuJiAttack;
                curPlayerAttrData.WuJiAttack = vDetailAttribute.WuJiAttack;
                nPropertyType = 105;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.WuJiDefenceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.WuJiDefence - curPlayerAttrData.WuJiDefence;
                curPlayerAttrData.WuJiDefence = vDetailAttribute.WuJiDefence;
                nPropertyType = 106;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // OC minutes sit on the player data pool, not on AttrData, and are never floated.
            if (vDetailAttribute.OCMinutesSpecified)
            {
                // Written through GameManager.Instance; other code in this method reaches the same
                // pool through GameManager.gameManager.
                GameManager.Instance.PlayerDataPool.OCMinutes = vDetailAttribute.OCMinutes ;
                // Fires the item update event rather than a property event after the minutes
                // change.
                CEventManager.Instance.FireEvent(EEventType.Event_UpdateItem);

            }
            // The experience rate is a float kept on the player data pool, and its difference is
            // turned into a whole number before floating.
            if (vDetailAttribute.ExpRateSpecified)
            {
                // Float difference between the incoming and stored rate.
                fPropertyDiffValue = vDetailAttribute.ExpRate - GameManager.gameManager.PlayerDataPool.ExpRate;
                // Rounds the difference to two decimals through a string, then scales by 10000. A
                // change from 1.00 to 1.25 gives 2500; a change of 0.123 becomes 0.12 and then
                // 1200.
                nPropertyDiffValue = (int)(double.Parse(fPropertyDiffValue.ToString("0.00")) * 10000);
                nPropertyType = 53;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                // Stored after the fly, so the difference above was taken against the previous
                // rate.
                GameManager.Instance.PlayerDataPool.ExpRate = vDetailAttribute.ExpRate;
            }
            // A setting rather than a stat: stored only, with no fly and no event.
            if (vDetailAttribute.AutoPickUpSpecified)
            {
                curPlayerAttrData.AutoPickUp = vDetailAttribute.AutoPickUp;
            }
            // The blocks from here to PMAttackIncPercentByWeapon follow the plain pattern, each
            // with its own property id.
            if (vDetailAttribute.StarSoulAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.StarSoulAttack - curPlayerAttrData.StarSoulAttack;
                curPlayerAttrData.StarSoulAttack = vDetailAttribute.StarSoulAttack;
                nPropertyType = 48;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.DamageDecSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.DamageDec - curPlayerAttrData.DamageDec;
                curPlayerAttrData.DamageDec = vDetailAttribute.DamageDec;
                nPropertyType = 55;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.DamageIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.DamageInc - curPlayerAttrData.DamageInc;
                curPlayerAttrData.DamageInc = vDetailAttribute.DamageInc;
                nPropertyType = 54;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The by-armor and by-weapon percent fields are kept as separate stored fields with
            // their own ids 56, 57 and 59.
            if (vDetailAttribute.PMDefenceIncPercentByArmorSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PMDefenceIncPercentByArmor - curPlayerAttrData.PMDefenceIncPercentByArmor;
                curPlayerAttrData.PMDefenceIncPercentByArmor = vDetailAttribute.PMDefenceIncPercentByArmor;
                nPropertyType = 56;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.HpMaxIncPercentByArmorSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.HpMaxIncPercentByArmor - curPlayerAttrData.HpMaxIncPercentByArmor;
                curPlayerAttrData.HpMaxIncPercentByArmor = vDetailAttribute.HpMaxIncPercentByArmor;
                nPropertyType = 57;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.PMAttackIncPercentByWeaponSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PMAttackIncPercentByWeapon - curPlayerAttrData.PMAttackIncPercentByWeapon;
                curPlayerAttrData.PMAttackIncPercentByWeapon = vDetailAttribute.PMAttackIncPercentByWeapon;
                nPropertyType = 59;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Each numbered damage increase field below is measured through the total getter, so
            // the floated value is the change in the total, not in the single part.
            if (vDetailAttribute.DamageIncPercent1Specified)
            {
                // The numbered part is stored between the two getter calls. Moving the store
                // before this line would make every difference zero.
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent1 = vDetailAttribute.DamageIncPercent1;
                nPropertyType = 34;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                // Refreshes the shared damage increase panel entry with the new total. Parts 1 to
                // 6 and 9 to 13 all use this same entry and the same getter.
                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent2Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent2 = vDetailAttribute.DamageIncPercent2;
                nPropertyType = 35;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent3Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent3 = vDetailAttribute.DamageIncPercent3;
                nPropertyType = 36;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent4Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent4 = vDetailAttribute.DamageIncPercent4;
                nPropertyType = 37;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent5Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent5 = vDetailAttribute.DamageIncPercent5;
                nPropertyType = 15;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                             MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent6Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent6 = vDetailAttribute.DamageIncPercent6;
                nPropertyType = 16;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            // Parts 7 and 8, like 14 to 18 later, are measured through GetDamageUpPercent instead
            // of GetDamageIncPercent, and the panel gets that getter's value.
            if (vDetailAttribute.DamageIncPercent7Specified)
            {
                // Total before the change, read through the up-percent getter.
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent7 = vDetailAttribute.DamageIncPercent7;
                nPropertyType = 17;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent8Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent8 = vDetailAttribute.DamageIncPercent8;
                nPropertyType = 18;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                           MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }
            // Decrease parts 1 to 4 and 8 to 12 are measured through GetPMDamageDecPercent and
            // refresh the shared damage decrease panel entry.
            if (vDetailAttribute.PMDamageDecPercent1Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent1 = vDetailAttribute.PMDamageDecPercent1;
                nPropertyType = 38;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent2Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent2 = vDetailAttribute.PMDamageDecPercent2;
                nPropertyType = 39;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent3Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent3 = vDetailAttribute.PMDamageDecPercent3;
                nPropertyType = 40; 
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent4Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent4 = vDetailAttribute.PMDamageDecPercent4;
                nPropertyType = 41;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            // Parts 5 to 7 and 13 to 19 measure their difference through GetPMDamageDownPercent.
            if (vDetailAttribute.PMDamageDecPercent5Specified)
            {
                // The down total is taken before the numbered field is stored, so the difference
                // reflects only this part.
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent5 = vDetailAttribute.PMDamageDecPercent5;
                nPropertyType = 19;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    // The refresh here sends GetPMDamageDecPercent, while the difference above
                    // came from GetPMDamageDownPercent.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent6Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent6 = vDetailAttribute.PMDamageDecPercent6;
                nPropertyType = 20;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent7Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent7 = vDetailAttribute.PMDamageDecPercent7;
                nPropertyType = 21;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            // Plain pattern with id 14, placed after the numbered decrease blocks.
            if (vDetailAttribute.ShanBiLvSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShanBiLv - curPlayerAttrData.ShanBiLv;
                curPlayerAttrData.ShanBiLv = vDetailAttribute.ShanBiLv;
                nPropertyType = 14;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The block percent fields use ids 93 to 95 with no panel refresh.
            if (vDetailAttribute.BlockPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.BlockPercent - curPlayerAttrData.BlockPercent;
                curPlayerAttrData.BlockPercent = vDetailAttribute.BlockPercent;
                nPropertyType = 93;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.BlockIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.BlockIncPercent - curPlayerAttrData.BlockIncPercent;
                curPlayerAttrData.BlockIncPercent = vDetailAttribute.BlockIncPercent;
                nPropertyType = 94;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.BlockDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.BlockDecPercent - curPlayerAttrData.BlockDecPercent;
                curPlayerAttrData.BlockDecPercent = vDetailAttribute.BlockDecPercent;
                nPropertyType = 95;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // Plain pattern with id 96; the next block uses 97.
            if (vDetailAttribute.PenetrationPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PenetrationPercent - curPlayerAttrData.PenetrationPercent;
                curPlayerAttrData.PenetrationPercent = vDetailAttribute.PenetrationPercent;
                nPropertyType = 96;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.SkillDamageDelPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.SkillDamageDelPercent - curPlayerAttrData.SkillDamageDelPercent;
                curPlayerAttrData.SkillDamageDelPercent = vDetailAttribute.SkillDamageDelPercent;
                nPropertyType = 97;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // The two PVP percent blocks float with ids 42 and 43 and do not touch the panel.
            if (vDetailAttribute.PVPDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PVPDamageIncPercent - curPlayerAttrData.PVPDamageIncPercent;
                curPlayerAttrData.PVPDamageIncPercent = vDetailAttribute.PVPDamageIncPercent;
                nPropertyType = 42;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.PVPDamageDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PVPDamageDecPercent - curPlayerAttrData.PVPDamageDecPercent;
                curPlayerAttrData.PVPDamageDecPercent = vDetailAttribute.PVPDamageDecPercent;
                nPropertyType = 43;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The two blocks below use ids 99 and 98, in that order.
            if (vDetailAttribute.BaoShiPMAttackIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.BaoShiPMAttackIncPercent - curPlayerAttrData.BaoShiPMAttackIncPercent;
                curPlayerAttrData.BaoShiPMAttackIncPercent = vDetailAttribute.BaoShiPMAttackIncPercent;
                nPropertyType =99;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.BaoShiHpMaxIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.BaoShiHpMaxIncPercent - curPlayerAttrData.BaoShiHpMaxIncPercent;
                curPlayerAttrData.BaoShiHpMaxIncPercent = vDetailAttribute.BaoShiHpMaxIncPercent;
                nPropertyType = 98;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Plain pattern with id 4.
            if (vDetailAttribute.SkillDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.SkillDamageIncPercent - curPlayerAttrData.SkillDamageIncPercent;
                curPlayerAttrData.SkillDamageIncPercent = vDetailAttribute.SkillDamageIncPercent;
                nPropertyType = 4;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // Plain pattern with id 66; stored after the difference is taken.
            if (vDetailAttribute.AttackRecoverHpSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.AttackRecoverHp - curPlayerAttrData.AttackRecoverHp;
                curPlayerAttrData.AttackRecoverHp = vDetailAttribute.AttackRecoverHp;
                nPropertyType = 66;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // Damage increase parts 9 to 13 repeat the total-getter pattern of parts 1 to 6, with
            // ids 121 to 125.
            if (vDetailAttribute.DamageIncPercent9Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent9 = vDetailAttribute.DamageIncPercent9;
                nPropertyType = 121;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent10Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent10 = vDetailAttribute.DamageIncPercent10;
                nPropertyType = 122;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent11Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent11 = vDetailAttribute.DamageIncPercent11;
                nPropertyType = 123;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent12Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent12 = vDetailAttribute.DamageIncPercent12;
                nPropertyType = 124;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent13Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent();
                curPlayerAttrData.DamageIncPercent13 = vDetailAttribute.DamageIncPercent13;
                nPropertyType = 125;
                nPropertyDiffValue = curPlayerAttrData.GetDamageIncPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageIncPercent());
                }
            }
            // Parts 14 to 18 repeat the up-percent pattern of parts 7 and 8, with ids 131 to 135.
            if (vDetailAttribute.DamageIncPercent14Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent14 = vDetailAttribute.DamageIncPercent14;
                nPropertyType = 131;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent15Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent15 = vDetailAttribute.DamageIncPercent15;
                nPropertyType = 132;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent16Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent16 = vDetailAttribute.DamageIncPercent16;
                nPropertyType = 133;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                           MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent17Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent17 = vDetailAttribute.DamageIncPercent17;
                nPropertyType = 134;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                          MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }
            if (vDetailAttribute.DamageIncPercent18Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent();
                curPlayerAttrData.DamageIncPercent18 = vDetailAttribute.DamageIncPercent18;
                nPropertyType = 135;
                nPropertyDiffValue = curPlayerAttrData.GetDamageUpPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_DamageIncPercent, curPlayerAttrData.GetDamageUpPercent());
                }
            }

            // Decrease parts 8 to 12 repeat the decrease-getter pattern, with ids 126 to 130.
            if (vDetailAttribute.PMDamageDecPercent8Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent8 = vDetailAttribute.PMDamageDecPercent8;
                nPropertyType = 126;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent9Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent9 = vDetailAttribute.PMDamageDecPercent9;
                nPropertyType = 127;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent10Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent10 = vDetailAttribute.PMDamageDecPercent10;
                nPropertyType = 128;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent11Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent11 = vDetailAttribute.PMDamageDecPercent11;
                nPropertyType = 129;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent12Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent();
                curPlayerAttrData.PMDamageDecPercent12 = vDetailAttribute.PMDamageDecPercent12;
                nPropertyType = 130;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDecPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDecPercent());
                }
            }
            // Parts 13 to 19 repeat the down-getter pattern, and here the panel also receives the
            // down-getter value, with ids 136 to 141 and then 300.
            if (vDetailAttribute.PMDamageDecPercent13Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent13 = vDetailAttribute.PMDamageDecPercent13;
                nPropertyType = 136;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent14Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent14 = vDetailAttribute.PMDamageDecPercent14;
                nPropertyType = 137;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent15Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent15 = vDetailAttribute.PMDamageDecPercent15;
                nPropertyType = 138;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent16Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent16 = vDetailAttribute.PMDamageDecPercent16;
                nPropertyType = 139;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent17Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent17 = vDetailAttribute.PMDamageDecPercent17;
                nPropertyType = 140;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }
            if (vDetailAttribute.PMDamageDecPercent18Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent18 = vDetailAttribute.PMDamageDecPercent18;
                nPropertyType = 141;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }

            // The last numbered decrease part, sharing the down getter and panel entry of parts 13
            // to 18, with id 300.
            if (vDetailAttribute.PMDamageDecPercent19Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent();
                curPlayerAttrData.PMDamageDecPercent19 = vDetailAttribute.PMDamageDecPercent19;
                nPropertyType = 300;
                nPropertyDiffValue = curPlayerAttrData.GetPMDamageDownPercent() - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                  MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_PMDamageDecPercent, curPlayerAttrData.GetPMDamageDownPercent());
                }
            }

            // The three ShenTong blocks reuse the scratch variable to hold the old value, then
            // subtract it after the store.
            if (vDetailAttribute.ShenTongPVPDamageIncPercentSpecified)
            {
                // Old stored value, kept before the field is overwritten.
                nPropertyDiffValue = curPlayerAttrData.ShenTongPVPDamageIncPercent;
                curPlayerAttrData.ShenTongPVPDamageIncPercent = vDetailAttribute.ShenTongPVPDamageIncPercent;
                nPropertyType = 301;

                // New value minus old value. From 200 to 350 the fly gets 150.
                nPropertyDiffValue = curPlayerAttrData.ShenTongPVPDamageIncPercent - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.ShenTongPVEDamageIncPercent1Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.ShenTongPVEDamageIncPercent1;
                curPlayerAttrData.ShenTongPVEDamageIncPercent1 = vDetailAttribute.ShenTongPVEDamageIncPercent1;
                nPropertyType = 302;

                nPropertyDiffValue = curPlayerAttrData.ShenTongPVEDamageIncPercent1 - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.ShenTongPVEDamageIncPercent2Specified)
            {
                nPropertyDiffValue = curPlayerAttrData.ShenTongPVEDamageIncPercent2;
                curPlayerAttrData.ShenTongPVEDamageIncPercent2 = vDetailAttribute.ShenTongPVEDamageIncPercent2;
                nPropertyType = 303;

                nPropertyDiffValue = curPlayerAttrData.ShenTongPVEDamageIncPercent2 - nPropertyDiffValue;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // The packet's LingGangValue is stored as MaxLingGangValue, and its difference is a
            // float truncated to a whole number.
            if (vDetailAttribute.LingGangValueSpecified)
            {
                // The difference is taken against MaxLingGangValue, the field this block writes.
                fPropertyDiffValue = vDetailAttribute.LingGangValue - curPlayerAttrData.MaxLingGangValue;
                nPropertyDiffValue = (int)fPropertyDiffValue;
                nPropertyType = 180;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                // Stored after the fly, then the dedicated change event tells listeners to read
                // the new maximum.
                curPlayerAttrData.MaxLingGangValue = vDetailAttribute.LingGangValue;
                // Fired whenever the field is present, even if the value did not change.
                CEventManager.Instance.FireEvent(EEventType.Event_LingGangValueChange);
            }
            // The healing decrease parts 1 to 5 float with ids 155 to 159 and store after the fly.
            if (vDetailAttribute.HealingDecPercent1Specified)
            {
                nPropertyDiffValue = vDetailAttribute.HealingDecPercent1 - curPlayerAttrData.HealingDecPercent1;
                nPropertyType = 155;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                curPlayerAttrData.HealingDecPercent1 = vDetailAttribute.HealingDecPercent1;
            }
            if (vDetailAttribute.HealingDecPercent2Specified)
            {
                nPropertyDiffValue = vDetailAttribute.HealingDecPercent2 - curPlayerAttrData.HealingDecPercent2;
                nPropertyType = 156;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                curPlayerAttrData.HealingDecPercent2 = vDetailAttribute.HealingDecPercent2;
            }
            if (vDetailAttribute.HealingDecPercent3Specified)
            {
                nPropertyDiffValue = vDetailAttribute.HealingDecPercent3 - curPlayerAttrData.HealingDecPercent3;
                nPropertyType = 157;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                curPlayerAttrData.HealingDecPercent3 = vDetailAttribute.HealingDecPercent3;
            }
            if (vDetailAttribute.HealingDecPercent4Specified)
            {
                nPropertyDiffValue = vDetailAttribute.HealingDecPercent4 - curPlayerAttrData.HealingDecPercent4;
                nPropertyType = 158;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
                curPlayerAttrData.HealingDecPercent4 = vDetailAttribute.HealingDecPercent4;
            }
            if (vDetailAttribute.HealingDecPercent5Specified)
            {
                nPropertyDiffValue = vDetailAttribute.HealingDecPercent5 - curPlayerAttrData.HealingDecPercent5;
                nPropertyType = 159;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.HealingDecPercent5 = vDetailAttribute.HealingDecPercent5;
            }
            // Plain pattern, id 165, store after the fly.
            if (vDetailAttribute.DecAddHpDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.DecAddHpDecPercent - curPlayerAttrData.DecAddHpDecPercent;
                nPropertyType = 165;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.DecAddHpDecPercent = vDetailAttribute.DecAddHpDecPercent;
            }
            if (vDetailAttribute.RecoverLGValueIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.RecoverLGValueIncPercent - curPlayerAttrData.RecoverLGValueIncPercent;
                nPropertyType = 182;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                curPlayerAttrData.RecoverLGValueIncPercent = vDetailAttribute.RecoverLGValueIncPercent;
            }
            // The realm percent blocks use ids 306 and 307.
            if (vDetailAttribute.RealmSuppressPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.RealmSuppressPercent - curPlayerAttrData.RealmSuppressPercent;
                curPlayerAttrData.RealmSuppressPercent = vDetailAttribute.RealmSuppressPercent;
                nPropertyType = 306;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.RealmResistPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.RealmResistPercent - curPlayerAttrData.RealmResistPercent;
                curPlayerAttrData.RealmResistPercent = vDetailAttribute.RealmResistPercent;
                nPropertyType = 307;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            // The XingHuo, XingHui and XingHun blocks each float, store and refresh their own
            // advanced panel entry when the difference is nonzero.
            if (vDetailAttribute.XingHuoAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHuoAttack - curPlayerAttrData.XingHuoAttack;
                curPlayerAttrData.XingHuoAttack = vDetailAttribute.XingHuoAttack;
                nPropertyType = 309;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    // Sends the packet's value, which equals the freshly stored field.
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHuoAttack, vDetailAttribute.XingHuoAttack);
                }
            }
            if (vDetailAttribute.XingHuoDefenseSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHuoDefense - curPlayerAttrData.XingHuoDefense;
                curPlayerAttrData.XingHuoDefense = vDetailAttribute.XingHuoDefense;
                nPropertyType = 310;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHuoDefense, vDetailAttribute.XingHuoDefense);
                }
            }
            if (vDetailAttribute.XingHuiAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHuiAttack - curPlayerAttrData.XingHuiAttack;
                curPlayerAttrData.XingHuiAttack = vDetailAttribute.XingHuiAttack;
                nPropertyType = 311;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHuiAttack, vDetailAttribute.XingHuiAttack);
                }
            }
            if (vDetailAttribute.XingHuiDefenseSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHuiDefense - curPlayerAttrData.XingHuiDefense;
                curPlayerAttrData.XingHuiDefense = vDetailAttribute.XingHuiDefense;
                nPropertyType = 312;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHuiDefense, vDetailAttribute.XingHuiDefense);
                }
            }
            if (vDetailAttribute.XingHunAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHunAttack - curPlayerAttrData.XingHunAttack;
                curPlayerAttrData.XingHunAttack = vDetailAttribute.XingHunAttack;
                nPropertyType = 313;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHunAttack, vDetailAttribute.XingHunAttack);
                }
            }
            if (vDetailAttribute.XingHunDefenseSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHunDefense - curPlayerAttrData.XingHunDefense;
                curPlayerAttrData.XingHunDefense = vDetailAttribute.XingHunDefense;
                nPropertyType = 314;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHunDefense, vDetailAttribute.XingHunDefense);
                }
            }
            // The three increase percent fields follow the same pattern with ids 315 to 317.
            if (vDetailAttribute.XingHuoIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHuoIncPercent - curPlayerAttrData.XingHuoIncPercent;
                curPlayerAttrData.XingHuoIncPercent = vDetailAttribute.XingHuoIncPercent;
                nPropertyType = 315;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHuoIncPercent, vDetailAttribute.XingHuoIncPercent);
                }
            }
            if (vDetailAttribute.XingHuiIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHuiIncPercent - curPlayerAttrData.XingHuiIncPercent;
                curPlayerAttrData.XingHuiIncPercent = vDetailAttribute.XingHuiIncPercent;
                nPropertyType = 316;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHuiIncPercent, vDetailAttribute.XingHuiIncPercent);
                }
            }
            if (vDetailAttribute.XingHunIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.XingHunIncPercent - curPlayerAttrData.XingHunIncPercent;
                curPlayerAttrData.XingHunIncPercent = vDetailAttribute.XingHunIncPercent;
                nPropertyType = 317;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);

                if (nPropertyDiffValue != 0)
                {
                    CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainPropertyAdvancedPropertis,
                                    MainPlayerPropertyPanel.eAdvancedPropIndex.ADP_XingHunIncPercent, vDetailAttribute.XingHunIncPercent);
                }
            }

            //战将
            if (vDetailAttribute.ShenWangZhanJiaAttackSpecified)
            {
                // The ShenWangZhanJia blocks read and write the m_-prefixed fields of the
                // attribute data directly.
                nPropertyDiffValue = vDetailAttribute.ShenWangZhanJiaAttack - curPlayerAttrData.m_ShenWangZhanJiaAttack;
                curPlayerAttrData.m_ShenWangZhanJiaAttack = vDetailAttribute.ShenWangZhanJiaAttack;
                nPropertyType = 319;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenWangZhanJiaDefenseSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenWangZhanJiaDefense - curPlayerAttrData.m_ShenWangZhanJiaDefence;
                curPlayerAttrData.m_ShenWangZhanJiaDefence = vDetailAttribute.ShenWangZhanJiaDefense;
                nPropertyType = 320;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.ShenWangZhanJiaDamIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenWangZhanJiaDamInc - curPlayerAttrData.m_ShenWangZhanJiaDamInc;
                curPlayerAttrData.ShenWangZhanJiaDamInc = vDetailAttribute.ShenWangZhanJiaDamInc;
                nPropertyType = 324;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            //战宠
            if (vDetailAttribute.WarPetAttackSpecified)
            {
                // The three WarPet blocks use ids 321 to 323 and do not touch the panel.
                nPropertyDiffValue = vDetailAttribute.WarPetAttack - curPlayerAttrData.WarPetAttack;
                curPlayerAttrData.WarPetAttack = vDetailAttribute.WarPetAttack;
                nPropertyType = 321;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.WarPetAttDamIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.WarPetAttDamInc - curPlayerAttrData.WarPetAttDamInc;
                curPlayerAttrData.WarPetAttDamInc = vDetailAttribute.WarPetAttDamInc;
                nPropertyType = 322;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.WarPetCriticalSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.WarPetCritical - curPlayerAttrData.WarPetCritical;
                curPlayerAttrData.WarPetCritical = vDetailAttribute.WarPetCritical;
                nPropertyType = 323;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            //魂环
            if (vDetailAttribute.SoulRingAttackSpecified)
            {
                // The two SoulRing blocks use ids 325 and 326.
                nPropertyDiffValue = vDetailAttribute.SoulRingAttack - curPlayerAttrData.SoulRingAttack;
                curPlayerAttrData.SoulRingAttack = vDetailAttribute.SoulRingAttack;
                nPropertyType = 325;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.SoulRingDamIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.SoulRingDamInc - curPlayerAttrData.SoulRingDamInc;
                curPlayerAttrData.SoulRingDamInc = vDetailAttribute.SoulRingDamInc;
                nPropertyType = 326;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            //金装
            if (vDetailAttribute.GoldAttackElectricSpecified)
            {
                // The Gold blocks pair an attack and a defence field per element, with consecutive
                // ids from 245 to 256.
                nPropertyDiffValue = vDetailAttribute.GoldAttackElectric - curPlayerAttrData.GoldAttackElectric;
                curPlayerAttrData.GoldAttackElectric = vDetailAttribute.GoldAttackElectric;
                nPropertyType = 245;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.GoldDefenceElectricSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldDefenceElectric - curPlayerAttrData.GoldDefenceElectric;
                curPlayerAttrData.GoldDefenceElectric = vDetailAttribute.GoldDefenceElectric;
                nPropertyType = 246;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.GoldAttackForstSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldAttackForst - curPlayerAttrData.GoldAttackForst;
                curPlayerAttrData.GoldAttackForst = vDetailAttribute.GoldAttackForst;
                nPropertyType = 247;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.GoldDefenceForstSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldDefenceForst - curPlayerAttrData.GoldDefenceForst;
                curPlayerAttrData.GoldDefenceForst = vDetailAttribute.GoldDefenceForst;
                nPropertyType = 248;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GoldAttackSnowSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldAttackSnow - curPlayerAttrData.GoldAttackSnow;
                curPlayerAttrData.GoldAttackSnow = vDetailAttribute.GoldAttackSnow;
                nPropertyType = 249;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GoldDefenceSnowSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldDefenceSnow - curPlayerAttrData.GoldDefenceSnow;
                curPlayerAttrData.GoldDefenceSnow = vDetailAttribute.GoldDefenceSnow;
                nPropertyType = 250;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GoldAttackIceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldAttackIce - curPlayerAttrData.GoldAttackIce;
                curPlayerAttrData.GoldAttackIce = vDetailAttribute.GoldAttackIce;
                nPropertyType = 251;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GoldDefenceIceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldDefenceIce - curPlayerAttrData.GoldDefenceIce;
                curPlayerAttrData.GoldDefenceIce = vDetailAttribute.GoldDefenceIce;
                nPropertyType = 252;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GoldAttackFireSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldAttackFire - curPlayerAttrData.GoldAttackFire;
                curPlayerAttrData.GoldAttackFire = vDetailAttribute.GoldAttackFire;
                nPropertyType = 253;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.GoldDefenceFireSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldDefenceFire - curPlayerAttrData.GoldDefenceFire;
                curPlayerAttrData.GoldDefenceFire = vDetailAttribute.GoldDefenceFire;
                nPropertyType = 254;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GoldAttackThunderSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldAttackThunder - curPlayerAttrData.GoldAttackThunder;
                curPlayerAttrData.GoldAttackThunder = vDetailAttribute.GoldAttackThunder;
                nPropertyType = 255;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            if (vDetailAttribute.GoldDefenceThunderSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GoldDefenceThunder - curPlayerAttrData.GoldDefenceThunder;
                curPlayerAttrData.GoldDefenceThunder = vDetailAttribute.GoldDefenceThunder;
                nPropertyType = 256;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Plain pattern, ids 276 and 277 for the two blocks here.
            if (vDetailAttribute.HuiXinHitDecRateSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.HuiXinHitDecRate - curPlayerAttrData.HuiXinHitDecRate;
                curPlayerAttrData.HuiXinHitDecRate = vDetailAttribute.HuiXinHitDecRate;
                nPropertyType = 276;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.HuiXinDamageDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.HuiXinDamageDecPercent - curPlayerAttrData.HuiXinDamageDecPercent;
                curPlayerAttrData.HuiXinDamageDecPercent = vDetailAttribute.HuiXinDamageDecPercent;
                nPropertyType = 277;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The packet's PVPDamIncPercent is kept in the stored PVPDamIncPercent1, and the
            // difference is measured against that stored field.
            if (vDetailAttribute.PVPDamIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PVPDamIncPercent - curPlayerAttrData.PVPDamIncPercent1;
                curPlayerAttrData.PVPDamIncPercent1 = vDetailAttribute.PVPDamIncPercent;
                nPropertyType = 262;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Same mapping for PVPDamDelPercent into PVPDamDelPercent1.
            if (vDetailAttribute.PVPDamDelPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.PVPDamDelPercent - curPlayerAttrData.PVPDamDelPercent1;
                curPlayerAttrData.PVPDamDelPercent1 = vDetailAttribute.PVPDamDelPercent;
                nPropertyType = 266;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Plain pattern with id 283; this rate lives on AttrData, unlike ExpRate above.
            if (vDetailAttribute.YuanShenAddExpRateSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.YuanShenAddExpRate - curPlayerAttrData.YuanShenAddExpRate;
                curPlayerAttrData.YuanShenAddExpRate = vDetailAttribute.YuanShenAddExpRate;
                nPropertyType = 283;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The ShenYu and ShenJi blocks use ids 289 to 292 and 296 to 299.
            if (vDetailAttribute.ShenYuHitPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenYuHitPercent - curPlayerAttrData.ShenYuHitPercent;
                curPlayerAttrData.ShenYuHitPercent = vDetailAttribute.ShenYuHitPercent;
                nPropertyType = 289;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenYuMissPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenYuMissPercent - curPlayerAttrData.ShenYuMissPercent;
                curPlayerAttrData.ShenYuMissPercent = vDetailAttribute.ShenYuMissPercent;
                nPropertyType = 290;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenYuPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenYuPercent - curPlayerAttrData.ShenYuPercent;
                curPlayerAttrData.ShenYuPercent = vDetailAttribute.ShenYuPercent;
                nPropertyType = 291;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenYuIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenYuIncPercent - curPlayerAttrData.ShenYuIncPercent;
                curPlayerAttrData.ShenYuIncPercent = vDetailAttribute.ShenYuIncPercent;
                nPropertyType = 292;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenJiPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenJiPercent - curPlayerAttrData.ShenJiPercent;
                curPlayerAttrData.ShenJiPercent = vDetailAttribute.ShenJiPercent;
                nPropertyType = 296;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenJiDelPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenJiDelPercent - curPlayerAttrData.ShenJiDelPercent;
                curPlayerAttrData.ShenJiDelPercent = vDetailAttribute.ShenJiDelPercent;
                nPropertyType = 297;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenJiDamIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenJiDamIncPercent - curPlayerAttrData.ShenJiDamIncPercent;
                curPlayerAttrData.ShenJiDamIncPercent = vDetailAttribute.ShenJiDamIncPercent;
                nPropertyType = 298;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ShenJiDamDelPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ShenJiDamDelPercent - curPlayerAttrData.ShenJiDamDelPercent;
                curPlayerAttrData.ShenJiDamDelPercent = vDetailAttribute.ShenJiDamDelPercent;
                nPropertyType = 299;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The packet's GodAttackDamIncPercnet is stored in GodAttackDamIncPercnet1; the next
            // block maps GodDefenceDamDelPercent the same way.
            if (vDetailAttribute.GodAttackDamIncPercnetSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GodAttackDamIncPercnet - curPlayerAttrData.GodAttackDamIncPercnet1;
                curPlayerAttrData.GodAttackDamIncPercnet1 = vDetailAttribute.GodAttackDamIncPercnet;
                nPropertyType = 366;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.GodDefenceDamDelPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.GodDefenceDamDelPercent - curPlayerAttrData.GodDefenceDamDelPercent1;
                curPlayerAttrData.GodDefenceDamDelPercent1 = vDetailAttribute.GodDefenceDamDelPercent;
                nPropertyType = 370;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            //附加属性
            if (vDetailAttribute.ExHpMaxSpecified)
            {
                // The Ex fields from here to the end of the list follow the plain pattern with ids
                // from 501 up to 544, none contiguous with earlier ranges.
                nPropertyDiffValue = vDetailAttribute.ExHpMax - curPlayerAttrData.ExHpMax;
                curPlayerAttrData.ExHpMax = vDetailAttribute.ExHpMax;
                nPropertyType = 501;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExPMAttackSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPMAttack - curPlayerAttrData.ExPMAttack;
                curPlayerAttrData.ExPMAttack = vDetailAttribute.ExPMAttack;
                nPropertyType = 503;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExPMDefenceSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPMDefence - curPlayerAttrData.ExPMDefence;
                curPlayerAttrData.ExPMDefence = vDetailAttribute.ExPMDefence;
                nPropertyType = 505;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHitSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHit - curPlayerAttrData.ExHit;
                curPlayerAttrData.ExHit = vDetailAttribute.ExHit;
                nPropertyType = 507;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Ids skip numbers in this group, for example 509 follows 507 and 512 follows 510.
            if (vDetailAttribute.ExAbsoluteHitPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExAbsoluteHitPercent - curPlayerAttrData.ExAbsoluteHitPercent;
                curPlayerAttrData.ExAbsoluteHitPercent = vDetailAttribute.ExAbsoluteHitPercent;
                nPropertyType = 509;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExMissSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExMiss - curPlayerAttrData.ExMiss;
                curPlayerAttrData.ExMiss = vDetailAttribute.ExMiss;
                nPropertyType = 510;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExAbsoluteMissPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExAbsoluteMissPercent - curPlayerAttrData.ExAbsoluteMissPercent;
                curPlayerAttrData.ExAbsoluteMissPercent = vDetailAttribute.ExAbsoluteMissPercent;
                nPropertyType = 512;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExCriticalSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExCritical - curPlayerAttrData.ExCritical;
                curPlayerAttrData.ExCritical = vDetailAttribute.ExCritical;
                nPropertyType = 513;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDeCriticalSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDeCritical - curPlayerAttrData.ExDeCritical;
                curPlayerAttrData.ExDeCritical = vDetailAttribute.ExDeCritical;
                nPropertyType = 514;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExCritDamIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExCritDamInc - curPlayerAttrData.ExCritDamInc;
                curPlayerAttrData.ExCritDamInc = vDetailAttribute.ExCritDamInc;
                nPropertyType = 515;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExCritDamDecSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExCritDamDec - curPlayerAttrData.ExCritDamDec;
                curPlayerAttrData.ExCritDamDec = vDetailAttribute.ExCritDamDec;
                nPropertyType = 516;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHuiXinHitRateSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHuiXinHitRate - curPlayerAttrData.ExHuiXinHitRate;
                curPlayerAttrData.ExHuiXinHitRate = vDetailAttribute.ExHuiXinHitRate;
                nPropertyType = 517;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHuiXinHitDecRateSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHuiXinHitDecRate - curPlayerAttrData.ExHuiXinHitDecRate;
                curPlayerAttrData.ExHuiXinHitDecRate = vDetailAttribute.ExHuiXinHitDecRate;
                nPropertyType = 518;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHXDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHXDamageIncPercent - curPlayerAttrData.ExHXDamageIncPercent;
                curPlayerAttrData.ExHXDamageIncPercent = vDetailAttribute.ExHXDamageIncPercent;
                nPropertyType = 519;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHuiXinDamageDecPrecentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHuiXinDamageDecPrecent - curPlayerAttrData.ExHuiXinDamageDecPrecent;
                curPlayerAttrData.ExHuiXinDamageDecPrecent = vDetailAttribute.ExHuiXinDamageDecPrecent;
                nPropertyType = 520;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExPenetrationPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPenetrationPercent - curPlayerAttrData.ExPenetrationPercent;
                curPlayerAttrData.ExPenetrationPercent = vDetailAttribute.ExPenetrationPercent;
                nPropertyType = 521;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExBlockPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExBlockPercent - curPlayerAttrData.ExBlockPercent;
                curPlayerAttrData.ExBlockPercent = vDetailAttribute.ExBlockPercent;
                nPropertyType = 522;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExBlockIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExBlockIncPercent - curPlayerAttrData.ExBlockIncPercent;
                curPlayerAttrData.ExBlockIncPercent = vDetailAttribute.ExBlockIncPercent;
                nPropertyType = 523;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExBlockDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExBlockDecPercent - curPlayerAttrData.ExBlockDecPercent;
                curPlayerAttrData.ExBlockDecPercent = vDetailAttribute.ExBlockDecPercent;
                nPropertyType = 524;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The four Ex skill percent blocks use ids 525 to 528.
            if (vDetailAttribute.ExSkillDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExSkillDamageIncPercent - curPlayerAttrData.ExSkillDamageIncPercent;
                curPlayerAttrData.ExSkillDamageIncPercent = vDetailAttribute.ExSkillDamageIncPercent;
                nPropertyType = 525;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExSkillDamageDelPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExSkillDamageDelPercent - curPlayerAttrData.ExSkillDamageDelPercent;
                curPlayerAttrData.ExSkillDamageDelPercent = vDetailAttribute.ExSkillDamageDelPercent;
                nPropertyType = 526;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExSkillIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExSkillIncPercent - curPlayerAttrData.ExSkillIncPercent;
                curPlayerAttrData.ExSkillIncPercent = vDetailAttribute.ExSkillIncPercent;
                nPropertyType = 527;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExSkillDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExSkillDecPercent - curPlayerAttrData.ExSkillDecPercent;
                curPlayerAttrData.ExSkillDecPercent = vDetailAttribute.ExSkillDecPercent;
                nPropertyType = 528;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDefenceDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDefenceDecPercent - curPlayerAttrData.ExDefenceDecPercent;
                curPlayerAttrData.ExDefenceDecPercent = vDetailAttribute.ExDefenceDecPercent;
                nPropertyType = 529;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDefenceDecAntiPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDefenceDecAntiPercent - curPlayerAttrData.ExDefenceDecAntiPercent;
                curPlayerAttrData.ExDefenceDecAntiPercent = vDetailAttribute.ExDefenceDecAntiPercent;
                nPropertyType = 530;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // Ex damage and HP limit fields use ids 531 to 538.
            if (vDetailAttribute.ExDamageIncSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDamageInc - curPlayerAttrData.ExDamageInc;
                curPlayerAttrData.ExDamageInc = vDetailAttribute.ExDamageInc;
                nPropertyType = 531;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDamageDecSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDamageDec - curPlayerAttrData.ExDamageDec;
                curPlayerAttrData.ExDamageDec = vDetailAttribute.ExDamageDec;
                nPropertyType = 532;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHpDecMaxPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHpDecMaxPercent - curPlayerAttrData.ExHpDecMaxPercent;
                curPlayerAttrData.ExHpDecMaxPercent = vDetailAttribute.ExHpDecMaxPercent;
                nPropertyType = 533;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExHpDecAntiMaxPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExHpDecAntiMaxPercent - curPlayerAttrData.ExHpDecAntiMaxPercent;
                curPlayerAttrData.ExHpDecAntiMaxPercent = vDetailAttribute.ExHpDecAntiMaxPercent;
                nPropertyType = 534;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDamageIncPercent - curPlayerAttrData.ExDamageIncPercent;
                curPlayerAttrData.ExDamageIncPercent = vDetailAttribute.ExDamageIncPercent;
                nPropertyType = 535;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDamageDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDamageDecPercent - curPlayerAttrData.ExDamageDecPercent;
                curPlayerAttrData.ExDamageDecPercent = vDetailAttribute.ExDamageDecPercent;
                nPropertyType = 536;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDamageIncBuffPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDamageIncBuffPercent - curPlayerAttrData.ExDamageIncBuffPercent;
                curPlayerAttrData.ExDamageIncBuffPercent = vDetailAttribute.ExDamageIncBuffPercent;
                nPropertyType = 537;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExDamageDecBuffPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExDamageDecBuffPercent - curPlayerAttrData.ExDamageDecBuffPercent;
                curPlayerAttrData.ExDamageDecBuffPercent = vDetailAttribute.ExDamageDecBuffPercent;
                nPropertyType = 538;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The Ex PVP fields use ids 539 to 542.
            if (vDetailAttribute.ExPVPDamageIncPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPVPDamageIncPercent - curPlayerAttrData.ExPVPDamageIncPercent;
                curPlayerAttrData.ExPVPDamageIncPercent = vDetailAttribute.ExPVPDamageIncPercent;
                nPropertyType = 539;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExPVPDamageDecPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPVPDamageDecPercent - curPlayerAttrData.ExPVPDamageDecPercent;
                curPlayerAttrData.ExPVPDamageDecPercent = vDetailAttribute.ExPVPDamageDecPercent;
                nPropertyType = 540;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExPVPDamageIncBuffPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPVPDamageIncBuffPercent - curPlayerAttrData.ExPVPDamageIncBuffPercent;
                curPlayerAttrData.ExPVPDamageIncBuffPercent = vDetailAttribute.ExPVPDamageIncBuffPercent;
                nPropertyType = 541;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExPVPDamageDecBuffPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExPVPDamageDecBuffPercent - curPlayerAttrData.ExPVPDamageDecBuffPercent;
                curPlayerAttrData.ExPVPDamageDecBuffPercent = vDetailAttribute.ExPVPDamageDecBuffPercent;
                nPropertyType = 542;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            // The two ignore-defence fields close the sequence with ids 543 and 544.
            if (vDetailAttribute.ExIgnoreDefPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExIgnoreDefPercent - curPlayerAttrData.ExIgnoreDefPercent;
                curPlayerAttrData.ExIgnoreDefPercent = vDetailAttribute.ExIgnoreDefPercent;
                nPropertyType = 543;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }
            if (vDetailAttribute.ExIgnoreDefAntiPercentSpecified)
            {
                nPropertyDiffValue = vDetailAttribute.ExIgnoreDefAntiPercent - curPlayerAttrData.ExIgnoreDefAntiPercent;
                curPlayerAttrData.ExIgnoreDefAntiPercent = vDetailAttribute.ExIgnoreDefAntiPercent;
                nPropertyType = 544;
                //进行飘字
                FlyProperty(bIsShowAttrBoard, nPropertyDiffValue, nPropertyType);
            }

            //属性面板刷新
            if (bIsShowAttrBoard)
            {
                // Needs both the flag and a main player captured at the start; with either
                // missing, the stored data is still updated and only the board is skipped.
                if (vMainPlayer!=null)
                {
                    // Runs once per packet after every field has been applied, so the board
                    // reflects the full set of changes.
                    vMainPlayer.ShowPropertyBoard();
                }
            }
        }
        catch (System.Exception e)
        {
            // Logs the exception with its stack trace and returns normally. Fields already updated
            // before the failure are not rolled back.
            Debug.LogException(e);
        }
    }
    /// <summary>
    /// 飘字
    /// </summary>
    /// <param name="bIsShowAttrBoard">是否要飘字</param>
    /// <param name="nDiffValue">属性增幅</param>
    /// <param name="nPropertyId">属性Id</param>
    static void FlyProperty(bool bIsShowAttrBoard, long nDiffValue, int nPropertyId)
    {
        // When the packet carried ShowAttrChange the flag is false, and nothing is fired whatever
        // the difference.
        if (bIsShowAttrBoard)
        {
            // A difference of zero is dropped, so unchanged fields in a packet produce no floating
            // text. Negative differences pass and are fired. The id check passes every id used in
            // Execute, since all are zero or greater.
            if (0 != nDiffValue
                && nPropertyId >= 0)
            {
                // Carries the id and the signed difference. A max HP rise from 1500 to 1800
                // arrives as id 0 with 200.
                CEventManager.Instance.FireEvent(EEventType.Event_PropertyChange, nPropertyId, nDiffValue);
            }
        }
    }
}
