/*
 * Drives the player's interaction with collection points, the clickable gather spots in the scene.
 * It creates and tracks their scene objects, routes the player to them by auto-pathing, and starts
 * the collect skill and progress bar. It also plays and stops the effects around collecting, and
 * can walk through a queue of several points. A click or queued target becomes the current point
 * (m_CurrentGroupPoint and m_CurrentGroupPointId), and the path callback starts the skill through
 * ShowCollectProgressBar. The progress bar later calls OnProgressStart, then OnBreak or
 * OnFinish/OnSingleFinish, all of which read that shared current point. Scene objects live in
 * m_GroupDict, filled by InitGroupPoint and emptied by ClearSceneGroupPoint or
 * DestoryRandomGroupPoint.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;

namespace Shark
{
	public class GroupPointManager
    {
        /// <summary>
        /// Every object made by InitGroupPoint, grouped under the Id of its Tab_GroupPoint row.
        /// Several objects can share one key, and the lookups, hides, activations and clears below
        /// all work on whole lists taken from here.
        /// </summary>
        Dictionary<int, List<GameObject>> m_GroupDict = new Dictionary<int, List<GameObject>>();

		/// <summary>
		/// Queue of targets for multi-point auto collecting. GenerateOrderObj rebuilds it,
		/// FindNextGroupPoint consumes it from index 0, and FindOnNextFrame keeps consuming it
		/// after each OnFinish until it is empty.
		/// </summary>
		List<GameObject> m_cacheFindObjList = new List<GameObject>();

        // 所有存在的随机显示的采集点, Key：任务ID。Value相应的GameObject对象
        Dictionary<int, Obj_GroupPoint> m_RandomGroupDict = new Dictionary<int, Obj_GroupPoint>();

        // 所有激活的采集点(接到任务之后去点击采集点之后的状态)，Key：任务ID。Value: 采集点ID，用以寻找
        Dictionary<int, int> m_SceneGroupDict = new Dictionary<int, int>();

        /// <summary>
        /// Point most recently chosen by a click (PickUpGroupPoint) or by the queue
        /// (FindNextGroupPoint). The effect and finish handlers act on whatever is stored here when
        /// the progress bar calls them.
        /// </summary>
        public Games.LogicObj.Obj_GroupPoint m_CurrentGroupPoint;

        //当前点击的采集点对应的id
        public int m_CurrentGroupPointId;

        /// <summary>
        /// Skill id of the last collect started; the static ShowCollectProgressBar writes it on the
        /// manager held by GameManager, and StopEffect uses it to find the start-motion animation
        /// to stop.
        /// </summary>
        private int m_SkillId;
        //播放在主角身上的特效ID
        private int PlayerPlayEffectId = -1;
        /// <summary>
        /// Entry point for a click on a collection point; refused while a skill bar is running or
        /// when the point is hidden.
        /// </summary>
        public void PickUpGroupPoint(GameObject go)
        {
            //技能读条中，无法采集
            if ( Singleton<ObjManager>.Instance.MainPlayer.IsSkillProgressing )
            {
                return;
            }

            // Passing true presumably lets the factory create the Obj_GroupPoint wrapper when the
            // object has none yet; a null result ends the click silently.
            Obj_GroupPoint obj = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(go, true);
            if ( obj != null )
            {
                if ( obj.IsHide )
                {
                    return;
                }
                //天泽矿点、水晶矿点和钓鱼点的寻路显示选中光圈
                if (!(obj.ModelID != 980000 &&
                    obj.ModelID != 980001 &&
                    obj.ModelID != 999898 &&
                    obj.ModelID != 999899 &&
                    obj.GroupPointId != 6008 &&
                    obj.GroupPointId != 6009 &&
                    obj.GroupPointId != 6010 &&
                    obj.ModelID != 89003 &&
                    obj.ModelID != 89004) ||
                    obj.ModelID == 89005)
                {
                    // Reached when ModelID is one of the listed models, GroupPointId is 6008, 6009
                    // or 6010, or ModelID is 89005. Effect 304 is stopped on the previous current
                    // point first, so only one point shows it at a time.
                    if ( m_CurrentGroupPoint != null )
                    {
                        m_CurrentGroupPoint.StopEffect( 304, true );
                    }

                    obj.PlayEffect( 304, null, null, 1f );
                }

                // The current point is replaced even when the table row is missing or the type
                // below has no case, so later finish handlers would use this point.
                m_CurrentGroupPoint = obj;
                m_CurrentGroupPointId = obj.GroupPointId;

                // The destination is the clicked object's x/z in the running scene; y is not used
                // by AutoSearchPoint here.
                Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById( obj.GroupPointId );
                if (groupPointData != null)
				{
                    AutoSearchPoint point = new AutoSearchPoint( GameManager.gameManager.RunningScene, go.transform.position.x, go.transform.position.z );
                    // Types without a case fall through and nothing is pathed. The plain types
                    // always path with flying and mount allowed, while Mission and Pray take those
                    // flags from the mission table.
                    switch (groupPointData.Type)
					{
                        case (int)ELifeSkillType.ELifeSkillType_Normal:
                        case (int)ELifeSkillType.ELifeSkillType_Attach:
                        case (int)ELifeSkillType.ELifeSkillType_Help:
                        case (int)ELifeSkillType.ELifeSkillType_Artifact:
                        case (int)ELifeSkillType.ELifeSkillType_Crystal:
                        case (int)ELifeSkillType.ELifeSkillType_GrabBox:
                        case (int)ELifeSkillType.ELifeSkillType_Fish:
                            {
                                GotoPickupGroupPoint(point, true, true, obj);
                                break;
                            }
                        // In a destiny copy scene, mission points can only be collected during the
                        // Boss stage; outside copy scenes the check is skipped and the point is
                        // always pathed.
                        case (int)ELifeSkillType.ELifeSkillType_Mission:
                            {
                                //先判断是否为副本场景
                                if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene)
                                    //再判断当前副本场景是否为打Boss阶段
                                    && !(GameManager.gameManager.PlayerDataPool.CopySceneStage == (int)EDestinySceneType.Boss))
                                {
                                    break;
                                }
                                GotoPickUpMissionPoint(point, obj);
                                break;
                            }
                        case (int)ELifeSkillType.ELifeSkillType_Pray:
                            {
                                GotoPickUpMissionPoint(point, obj);
                                break;
                            }
                        
                        case (int)ELifeSkillType.ELifeSkillType_GuildBattle:
                            {
                                // 矿点
                                GotoPickUpGuildBattleFlag(point, obj, go);
                                break;
                            }
                        case (int)ELifeSkillType.ELifeSkillType_TuTeng:
                            {//图腾
                                GotoPickUpTuTeng(point, obj);
                                break;
                            }
                    }
                }
            }            
        }

        /// <summary>
        /// 根据服务器数据执行采集点
        /// </summary>
        /// <param name="ntype">采集点类型</param>
        /// <param name="vObjGroupPoint">场景物体对象</param>
        private void ExecGroupPoint( ELifeSkillType eLifeSkillType, Obj_GroupPoint vObjGroupPoint, ProgressBarLogic.ProgressDelegate breakDelegate, ProgressBarLogic.ProgressDelegate finishDelegate)
		{   
            int nDataId;
            ELifeSkillId eLifeSkillId;
            // Maps the table type to the skill to cast and the id sent with it. Mission points
            // send SceneGroupPointId, Pray points send MissionId, and every other handled type
            // sends the server object id. Artifact and Crystal share one skill id.
            switch (eLifeSkillType)
            {
                case ELifeSkillType.ELifeSkillType_Normal:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_NormalCollectItem;
                    break;

                case ELifeSkillType.ELifeSkillType_Mission:
                    nDataId = vObjGroupPoint.SceneGroupPointId;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_MissionCollectItem;
					break;

                case ELifeSkillType.ELifeSkillType_Pray:
                    nDataId = vObjGroupPoint.MissionId;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_PrayCollectItem;
                    break;

                case ELifeSkillType.ELifeSkillType_GuildBattle:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_GuildBattleFlag;
                    break;

                case ELifeSkillType.ELifeSkillType_Attach:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_AttachCollectItem;
                    break;

                case ELifeSkillType.ELifeSkillType_Help:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_HelpCollectItem;
                    break;

                case ELifeSkillType.ELifeSkillType_TuTeng:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_FootCollect;
                    break;
                case ELifeSkillType.ELifeSkillType_Artifact:
                case ELifeSkillType.ELifeSkillType_Crystal:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_ArtifactCollectItem;
                    break;
                case ELifeSkillType.ELifeSkillType_GrabBox:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_GrabBox;
                    break;
                case ELifeSkillType.ELifeSkillType_Fish:
                    nDataId = vObjGroupPoint.ServerID;
                    eLifeSkillId = ELifeSkillId.ELifeSkillId_CG_Fish;
                    break;
                // Unmapped types leave without casting. For handled types, OnProgressStart is
                // registered as the progress bar's init callback, so effects start only once the
                // bar actually opens.
                default: return;
            }
            //这里为采集物的多选框制作了初始化和完成后的回调函数
            GroupPointManager.ShowCollectProgressBar(eLifeSkillId, nDataId, breakDelegate, finishDelegate, new ProgressBarLogic.ProgressDelegate(OnProgressStart));
        }

        /// <summary>
        /// 采集任务点
        /// </summary>
        /// <param name="MissionId">任务对象ID</param>
        private void GotoPickUpMissionPoint(AutoSearchPoint endPoint, Obj_GroupPoint vObjGroupPoint)
		{
            int MissionId = vObjGroupPoint.MissionId;
            // A MissionId of -1 means the point has no mission attached, so nothing is pathed; a
            // missing mission row also stops here.
            if (MissionId == -1)
            {
                return;
            }

			Tab_MissionBase missionData = DataInstance<Tab_MissionBase>.Instance.GetDataById(MissionId);
			if (missionData != null)
			{
				GotoPickupGroupPoint(endPoint, missionData.IsUseFlyPath, missionData.IsUseMount, vObjGroupPoint);
			}
		}

        /// <summary>
        /// 采集公会战略地点
        /// </summary>
        /// <param name="endPoint"></param>
        ///  <param name="vObjGroupPoint"></param>
        private void GotoPickUpGuildBattleFlag(AutoSearchPoint endPoint, Obj_GroupPoint vObjGroupPoint, GameObject go = null)
        {
            // The point itself decides if the flag can be taken now; when it refuses, no path is
            // built and no message is shown from here.
            if (!vObjGroupPoint.CanPickUpGuildBattleFlag())
            {
                return;
            }

            GotoPickupGroupPoint(endPoint, true, true, vObjGroupPoint, go);
        }
        /// <summary>
        /// 采集图腾
        /// </summary>
        /// <param name="endPoint"></param>
        /// <param name="vObjGroupPoint"></param>
        private void GotoPickUpTuTeng(AutoSearchPoint endPoint, Obj_GroupPoint vObjGroupPoint)
        {
            // Same gate as the guild battle flag, using the point's own totem check.
            if (!vObjGroupPoint.CanPickUpTuTeng())
            {
                return;
            }
            GotoPickupGroupPoint(endPoint, true, true, vObjGroupPoint);
        }
        /// <summary>
        /// Common path-building step for every clicked or queued point. Callers pass fly before
        /// mount, while BuildPath takes mount before fly, so the arguments are swapped on purpose
        /// in both calls below.
        /// </summary>
        private void GotoPickupGroupPoint(AutoSearchPoint endPoint, bool bIsUseFly, bool bIsUseMount, Obj_GroupPoint vGroupPoint, GameObject go = null)
		{
            Obj_MainPlayer theMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            //判断是否组队坐骑
            if (theMainPlayer.IsInTeamShip() == true)
            {
                // Riding a team mount blocks collecting entirely.
                return;
            }

            // Everything below needs the table row; without it, tip 11408 is shown at the end of
            // this method.
            Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vGroupPoint.GroupPointId);            
			if ( groupPointData != null && vGroupPoint != null )
            {
                //天泽和水晶的采集者限制
                if (vGroupPoint.GroupPointId == 6008
                    || vGroupPoint.GroupPointId == 6009
                    || vGroupPoint.GroupPointId == 6010
                    )
                {
                    // 如果角色处于临时发射阶段，则不能采集
                    if (GameManager.gameManager.PlayerDataPool.MissionEventId >= 200
                        && GameManager.gameManager.PlayerDataPool.MissionEventId <= 300)
                    {
                        return;
                    }

                    //3种配额的和记录
                    int ttztTempNum = 7;
                    // Base per-type caps: 7, 5 and 2. The VIP rows below add per-level extras,
                    // indexed by the player's VIP level, when that level is inside the row's list.
                    int ttztPtNum = 5;
                    int ttztXjNum = 2;
                    int numTemp = 0;

                    //司天台额外的
                    Tab_VIPLimit stt_tempVipNum = DataInstance<Tab_VIPLimit>.Instance.GetDataById(25);
                    // numTemp is reused for all three rows and is only overwritten when a row
                    // applies, so a row that does not apply adds whatever the previous row set.
                    if (stt_tempVipNum != null)
                    {
                        if (GameManager.gameManager.PlayerDataPool.VipLvl >= 0 && GameManager.gameManager.PlayerDataPool.VipLvl < stt_tempVipNum.VIPList.Count)
                        {
                            numTemp = stt_tempVipNum.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];
                        }
                    }
                    // Example: at a VIP level where rows 25, 26 and 27 each give 1, the caps
                    // become 8, 6 and 3, for a total of 17.
                    ttztTempNum += numTemp;

                    //乾元额外的
                    Tab_VIPLimit stt_PunVipNum = DataInstance<Tab_VIPLimit>.Instance.GetDataById(26);
                    if (stt_PunVipNum != null)
                    {
                        if (GameManager.gameManager.PlayerDataPool.VipLvl >= 0 && GameManager.gameManager.PlayerDataPool.VipLvl < stt_PunVipNum.VIPList.Count)
                        {
                            numTemp = stt_PunVipNum.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];
                        }
                    }
                    ttztPtNum += numTemp;

                    //聚蕴额外的
                    Tab_VIPLimit stt_PrimaryVipNum = DataInstance<Tab_VIPLimit>.Instance.GetDataById(27);
                    if (stt_PrimaryVipNum != null)
                    {
                        if (GameManager.gameManager.PlayerDataPool.VipLvl >= 0 && GameManager.gameManager.PlayerDataPool.VipLvl < stt_PrimaryVipNum.VIPList.Count)
                        {
                            numTemp = stt_PrimaryVipNum.VIPList[GameManager.gameManager.PlayerDataPool.VipLvl];
                        }
                    }
                    ttztXjNum += numTemp;

                    //最大总次数
                    int allTotalNum = ttztTempNum + ttztPtNum + ttztXjNum;

                    // 已用总次数
                    int usedTotalNum = GameManager.gameManager.GuildManager.GuildRefineForce.HighNum
                        + GameManager.gameManager.GuildManager.GuildRefineForce.MidNum
                        + GameManager.gameManager.GuildManager.GuildRefineForce.LowNum;

                    // Each point id checks its own counter against its own cap: 6008 uses HighNum
                    // against the third cap, 6009 MidNum against the second, 6010 LowNum against
                    // the first. With caps 8/6/3, a HighNum of 3 blocks 6008.
                    if((vGroupPoint.GroupPointId == 6008 && GameManager.gameManager.GuildManager.GuildRefineForce.HighNum >= ttztXjNum)
                        || (vGroupPoint.GroupPointId == 6009 && GameManager.gameManager.GuildManager.GuildRefineForce.MidNum >= ttztPtNum)
                        || (vGroupPoint.GroupPointId == 6010 && GameManager.gameManager.GuildManager.GuildRefineForce.LowNum >= ttztTempNum )
                        )
                    {
                        //次数已经足够了
                        if (usedTotalNum >= allTotalNum)
                        {
                            // Once a single type is capped, the tip depends on the overall total.
                            // With caps summing to 17, High+Mid+Low of 17 or more shows 10321, and
                            // a lower sum such as 10 shows 10320. Either way the method returns
                            // without pathing.
                            MessageTipManager.ShowTips(10321);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(10320);
                        }
                        return;
                    }
                }

                // 播放点击的特效
                if ( go != null ) EffectManager.Instance.CreateEffect( "WSPlayer/WSPublic/7_public_points_02", go.transform.Find( "EffectPoint" ).gameObject, 0, "7_public_points_02" );

				// The IconPath value "Nil" marks points that collect directly when the path ends.
				// Any other value routes through ShowCollectItemIcon, so the player gets an icon
				// to press first.
				if (false == "Nil".Equals(groupPointData.IconPath))
				{
                    GameManager.gameManager.AutoSearch.BuildPath( endPoint, bIsUseMount, bIsUseFly, groupPointData.StopRange, new AutoSearch.PathSearchDelegate( ShowCollectItemIcon ), vGroupPoint );
				}
				else //地图上显示
				{
                    // The extra arguments after the callback come back to it as its objects array:
                    // point, group point id, break delegate, finish delegate. A click uses
                    // OnSingleFinish here, so finishing does not continue the auto-collect queue.
                    GameManager.gameManager.AutoSearch.BuildPath( endPoint, bIsUseMount, bIsUseFly, groupPointData.StopRange, new AutoSearch.PathSearchDelegate( OnAutoSearchFinish_CollectItem_Single ), vGroupPoint, vGroupPoint.GroupPointId, new ProgressBarLogic.ProgressDelegate( OnBreak ), new ProgressBarLogic.ProgressDelegate( OnSingleFinish ) );
				}				
			} else {
				// Also reached when vGroupPoint is null, after the row lookup above.
				MessageTipManager.ShowTips( 11408 );
			}
		}

        /// <summary>
        /// 自动采集一定个数的道具
        /// </summary>
        /// <param name="nGroupPointId">采集点ID</param>
        /// <param name="count">数量</param>
        public void AutoSearchByCollectItemId(bool isUseFlyPath, bool isUseMount, int nGroupPointId, int count)
		{
            // A count of zero or less does nothing and leaves the previous queue untouched, since
            // GenerateOrderObj is not called.
            bool bFlag = (count > 0);
            if ( !bFlag )
            {
                return;
            }
            

            // 生成完成的Obj列表
            GenerateOrderObj( nGroupPointId, count );

            // 自动巡路找到第一个采集点
            FindNextGroupPoint( isUseMount, isUseFlyPath );
        }

        /// <summary>
        /// 当寻路结束时，回调处理
        /// </summary>
        /// <param name="objects"></param>
		private void OnAutoSearchFinish_CollectItem_Single(params object[] objects)
		{
			// Callback shared by BuildPath and the icon click event. It expects objects[0] to be
			// the point and objects[1] a group point id; both callers fill them that way.
			Obj_GroupPoint obj = objects[0] as Obj_GroupPoint;
            ProgressBarLogic.ProgressDelegate finishedDelegate = null;
            ProgressBarLogic.ProgressDelegate breakDelegate = null;

            // n is only used when the point is gone, to pick the message shown.
            int n = Convert.ToInt32(objects[1]);

            // Delegates are read only when at least four entries are passed; otherwise both stay
            // null and the progress bar gets no break or finish handlers.
            if (objects.Length > 3)
            {
                if(objects[2] != null)
                {
                    breakDelegate = objects[2] as ProgressBarLogic.ProgressDelegate;
                }
                if(objects[3] != null)
                {
                    finishedDelegate = objects[3] as ProgressBarLogic.ProgressDelegate;
                }
            }

            // A wrapper whose gameObject has been destroyed counts as gone and shows tip 11408
            // without casting.
            if (obj != null)
            {
                if(obj.gameObject == null)
                {
                    MessageTipManager.ShowTips( 11408 );
                }
                else
                {
                    //如果是奇门副本，会检测是否有未拾取的掉落
                    if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
                    {
                        //先判断临时背包，如果有道具则提示玩家无法采集
                        if (GameManager.gameManager.PlayerDataPool.TmpBackPack.ItemList.Count > 0)
                        {
                            // In destiny copy scenes, a non-empty temporary bag blocks collecting.
                            MessageTipManager.ShowTips(11633);
                            return;
                        }
                        //判断背包容量，如果容量小于规定，则提示玩家有可能获得的道具格子大于剩余格子
                        if (GameManager.gameManager.PlayerDataPool.BackPack.GetCanContainerSize() < 5)
                        {
                            // Also blocked when fewer than 5 free bag slots remain; with 4 free
                            // slots, for example, the tip is shown and nothing is cast.
                            MessageTipManager.ShowTips(160063);
                            return;
                        }
                    }
                    Obj_MainPlayer theMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                    if (theMainPlayer != null)
                    {
                        // The player turns to the point before the skill starts.
                        theMainPlayer.FaceTo(obj.Position);

                        Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(obj.GroupPointId);
                        if (obj != null)
                        {
                            // The table type is cast straight to ELifeSkillType, so
                            // ExecGroupPoint's switch decides what skill, if any, is cast.
                            ExecGroupPoint((ELifeSkillType)groupPointData.Type, obj, breakDelegate, finishedDelegate);
                        }
                    }
                }
            }
            else
            {
                // A null point with id -1 shows nothing. Otherwise the row's own DelDict tip is
                // used when set, else 11408, and the progress-bar-open notification is fired.
                if( n != -1 )
                {
                    Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById( n );
                    if( groupPointData != null && groupPointData.DelDict != -1 )
                    {
                        MessageTipManager.ShowTips( groupPointData.DelDict );
                    }
                    else
                    {
                        MessageTipManager.ShowTips( 11408 );
                    }

                    CEventManager.Instance.FireEvent( EEventType.Event_ProgressBarOpenNotify );
                }
            }			
		}

        /// <summary>
        /// 生成按距离排队好队列m_autoCollectItemObjList列表
        /// </summary>
        /// <param name="nGroupPointId"></param>
        private void GenerateOrderObj(int nGroupPointId, int nCount)
        {
			// Each call starts a fresh list, so any targets still queued from an earlier run are
			// dropped. An unknown id leaves the queue empty.
			m_cacheFindObjList = new List<GameObject>();

            List<GameObject> list;
            if ( !m_GroupDict.TryGetValue( nGroupPointId, out list ) )
            {
                return;
            }

            // 生成采集物列表
            if ( list.Count > 0 )
            {
				// The queue copies the references; the lists in m_GroupDict are not modified.
				m_cacheFindObjList.AddRange( list );

                // 排列
                Vector3 vPos = Singleton<ObjManager>.Instance.MainPlayer.Position;
                // Sorts nearest first by 2D distance from the player. The difference is cast to
                // int, so points less than one unit apart in distance compare equal: 3.7 and 3.2
                // give (int)0.5 = 0.
                m_cacheFindObjList.Sort( (GameObject g1, GameObject g2) => 
                {
                    return (int)( MyUtility.GetDistance2D( vPos, g1.transform.position ) - MyUtility.GetDistance2D( vPos, g2.transform.position ) );
                } );

				// The queue is sized to exactly nCount. With points a, b, c and nCount 5, the last
				// (farthest) entry is repeated: a, b, c, c, c. With nCount 2 it becomes a, b.
				if( nCount > m_cacheFindObjList.Count )
				{
					for( int i = m_cacheFindObjList.Count; i < nCount; ++i )
					{
						m_cacheFindObjList.Add( m_cacheFindObjList[ m_cacheFindObjList.Count - 1 ] );
					}
				}
				else if( nCount < m_cacheFindObjList.Count )
				{
					m_cacheFindObjList.RemoveRange( nCount, m_cacheFindObjList.Count - nCount );
				}
            }
        }

        /// <summary>
        /// 查找下一个
        /// </summary>
        private void FindNextGroupPoint( bool isUseMount, bool isUseFlyPath )
        {
			// Takes the head of the queue; an empty queue ends the run.
			if( m_cacheFindObjList.Count > 0 )
			{
				GameObject go = m_cacheFindObjList[ 0 ];
				// Unity's bool conversion is false for a destroyed object. Such an entry is
				// removed below without pathing, and nothing here requests the next point.
				if( go )
				{
					Obj_GroupPoint obj = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(go, true);
					if(obj != null)
					{
                        // Returning here skips the RemoveAt below, so this entry stays at the
                        // head.
                        if(obj.gameObject == null)
                        {
                            return;
                        }

                        m_CurrentGroupPoint = obj;
                        m_CurrentGroupPointId = obj.GroupPointId;

                        Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById( obj.GroupPointId );
                        if (groupPointData != null)
                        {
                            // Same "Nil" rule as in GotoPickupGroupPoint; the non-Nil case goes
                            // through the collect icon.
                            bool bShopNPCFlag = ( false == "Nil".Equals( groupPointData.IconPath ) );

                            // 创建AutoSearchPoint
                            AutoSearchPoint point = new AutoSearchPoint( GameManager.gameManager.RunningScene, go.transform.position.x, go.transform.position.z );

                            if( bShopNPCFlag )
                            {
                                Vector3 vMainPlayerPos = Singleton<ObjManager>.Instance.MainPlayer.Position;

                                // Within 3.5 units the icon is shown at once instead of pathing;
                                // farther away, the path stops at range 2 and then shows the icon.
                                if( MyUtility.GetDistance2D( vMainPlayerPos, point.Position ) > 3.5f )
                                {
                                    GameManager.gameManager.AutoSearch.BuildPath( point, isUseMount, isUseFlyPath, 2f, new AutoSearch.PathSearchDelegate( ShowCollectItemIcon ), obj );
                                }
                                else
                                {
                                    ShowCollectItemIcon( obj );
                                }
                            }
                            else
                            {
                                // Direct-collect targets use OnFinish, which chains to the next
                                // queued point. Clicked points use OnSingleFinish instead.
                                GameManager.gameManager.AutoSearch.BuildPath( point, isUseMount, isUseFlyPath, 2f, new AutoSearch.PathSearchDelegate( OnAutoSearchFinish_CollectItem_Single ), obj, obj.GroupPointId, new ProgressBarLogic.ProgressDelegate( OnBreak ), new ProgressBarLogic.ProgressDelegate( OnFinish ) );
                            }                            
                        }
                    }
				}

                // The head is removed as soon as its path or icon is requested, not when
                // collecting ends.
                m_cacheFindObjList.RemoveAt( 0 );
			}
        }

        private void ShowCollectItemIcon(params object[] objects)
        {
            // Path callback for icon points: only objects[0] is used, and the icon is built with
            // break/finish handlers that chain the queue.
            Obj_GroupPoint obj = objects[0] as Obj_GroupPoint;
            if(obj != null)
            {
                ShowIconUI(obj, false);
            }
        }

		public void ShowGoldServerBox(params object[] objects)
		{
			// objects[0] must be a boxed int scene object id; any other type makes the unboxing
			// throw. A found point is handled like a click.
			int groupPointId = (int)objects [0];

			Obj_GroupPoint obj = Singleton<ObjManager>.Instance.FindObjInScene (groupPointId) as Obj_GroupPoint;

			if (obj != null) 
			{
				PickUpGroupPoint (obj.gameObject);
			}
		}


        /// <summary>
        /// 显示采集点的崂位图标
        /// </summary>
        /// <param name="go"></param>
        private void ShowIconUI(Obj_GroupPoint vObjGroupPoint, bool m_bDisableByClick)
        {
            // A null point skips the icon and fires the progress-bar-open notification instead.
            if ( vObjGroupPoint != null )
            {
                // This array mirrors the layout OnAutoSearchFinish_CollectItem_Single reads, so
                // pressing the icon runs that callback with OnBreak and OnFinish attached.
                object[] objs = new object[4];
                objs[0] = vObjGroupPoint;
                objs[1] = vObjGroupPoint.GroupPointId;
                objs[2] = new ProgressBarLogic.ProgressDelegate( OnBreak );
                objs[3] = new ProgressBarLogic.ProgressDelegate( OnFinish );

                Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(vObjGroupPoint.GroupPointId);

                string iconPath = string.Empty;
                // For point 503, the daily role quest value modulo 1000 must be above zero. For
                // example, 2000 gives 0 and shows tip 3607, while 2003 gives 3 and continues.
                if (vObjGroupPoint.GroupPointId == 503)
                {
                    var roleQuestDailyData = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMissionDataId_RoleQuestDaily) % 1000;
                    if (roleQuestDailyData <= 0)
                    {
                        MessageTipManager.ShowTips(3607);
                        return;
                    }
                }

                // The icon comes from the progress row referenced by the point's row. Without that
                // row, iconPath stays empty and the event is still fired.
                Tab_ProgressBase progressData = DataInstance<Tab_ProgressBase>.Instance.GetDataById(groupPointData.ProgressBase);
                if (progressData != null)
                {
                    iconPath = progressData.Icon;
                }

                // The collect UI receives the disable flag, icon path, click callback and argument
                // array; collecting starts only when that callback is invoked.
                CEventManager.Instance.FireEvent( EEventType.Event_ShowCollectIcon, m_bDisableByClick, iconPath, new GroupPointCollectLogic.CollectItemClickDelegate( OnAutoSearchFinish_CollectItem_Single ), objs );
            }
            else
            {
                CEventManager.Instance.FireEvent( EEventType.Event_ProgressBarOpenNotify );
            }
        }

        /// <summary>
        /// Init callback of the progress bar, registered in ExecGroupPoint: starts effects, then in
        /// artifact scenes turns the player toward the model.
        /// </summary>
        public void OnProgressStart()
        {
			StartEffect();

			Tab_SceneClass tabScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
			if(tabScene == null)
			{
				return;
			}

            // 身外化身场景朝向
            if (tabScene.IsArtifact)
            {
                if ( m_CurrentGroupPoint != null )
                {
                    // Faces the first child of the model node when present, falling back to the
                    // node itself.
                    Transform trans = m_CurrentGroupPoint.ModelNode.transform.GetChild(0);

                    if(trans == null)
                    {
                        trans = m_CurrentGroupPoint.ModelNode.transform;
                    }

                    Singleton<ObjManager>.Instance.MainPlayer.FaceTo( trans.position );
                }
            }
        }

        /// <summary>
        /// Progress bar break handler; only undoes what StartEffect and the skill set up, and the
        /// queue does not advance.
        /// </summary>
        public void OnBreak()
        {
            StopEffect();
        }

        /// <summary>
        /// Finish handler for queued and icon collects: runs the single-finish steps, plays the
        /// row's finished effect on the point, then schedules the next queued point.
        /// </summary>
        public void OnFinish()
        {
            OnSingleFinish();

            Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if(groupPointData != null)
            {
                if(m_CurrentGroupPoint != null)
                {
                    if ( groupPointData.FinishedEffectID != -1 )
                    {
                        m_CurrentGroupPoint.PlayEffect( groupPointData.FinishedEffectID );
                    }
                }
            }

			// The coroutine runs on StartCoroutineManager because this class is not a
			// MonoBehaviour.
			StartCoroutineManager.inst.StartCoroutine( FindOnNextFrame() );
        }

		/// <summary>
		/// Waits until the end of the frame, then continues the queue with flying and mount both
		/// off, whatever the run was started with.
		/// </summary>
		IEnumerator FindOnNextFrame()
		{
			yield return new WaitForEndOfFrame ();

			if (m_cacheFindObjList.Count > 0) 
			{
				FindNextGroupPoint(false, false);
			}
		}

		// 判断是否延时删除
		public bool CheckIfNeedDelayDelete()
		{
			// Returns true only when the current point's row has a finished effect and a current
			// point exists; in that case it also stops effect 304 on the point.
			Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById (m_CurrentGroupPointId);
			if (groupPointData != null) 
			{
				if ( m_CurrentGroupPoint != null )
				{
					if ( groupPointData.FinishedEffectID != -1 )
					{
						// 停止绿色光圈
						m_CurrentGroupPoint.StopEffect( 304, true );

						return true;
					}
				}
			}

			return false;
		}

        /// <summary>
        /// Finish handler for clicked direct-collect points; also the first step of OnFinish.
        /// </summary>
        public void OnSingleFinish()
        {
            StopEffect();

            Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
            if (groupPointData != null)
            {
                if (m_CurrentGroupPoint != null)
                {
                    if (groupPointData.FinishAnimId != -1)
                    {
                        m_CurrentGroupPoint.Play(groupPointData.FinishAnimId);
                    }

                    //添加特效是否存在，这样NPC不会再消失状态有任何光效
                    if (!groupPointData.IsDelete && groupPointData.AchieveEffect)
                    {
                        // Clears the point's effects only when it stays in the scene (IsDelete
                        // false) and AchieveEffect is set.
                        m_CurrentGroupPoint.ClearEffect();
                    }

                    if(groupPointData.PStrId != -1)
                    {
                        m_CurrentGroupPoint.ShowPaoPao(groupPointData.PStrId, groupPointData.PLifeTime, groupPointData.PShowInChat);
                    }
                    // Runs last, so the finish animation and bubble text are triggered before the
                    // objects may be hidden.
                    CheckArtifactCopy(groupPointData);
                }
            }
        }
        
        /// <summary>
        /// 副本检测是否为身外化身删除，然后删除采集物
        /// </summary>
        /// <param name="vGroupPoint"></param>
        void CheckArtifactCopy(Tab_GroupPoint vGroupPoint)
        {
            // Only mission-type rows marked IsDelete hide anything. All objects listed under the
            // row's Id are deactivated, not destroyed, so they stay in m_GroupDict.
            if (vGroupPoint.IsDelete &&  vGroupPoint.Type == (int)ELifeSkillType.ELifeSkillType_Mission)
            {
                List<GameObject> groupPointList;
                m_GroupDict.TryGetValue(vGroupPoint.Id, out groupPointList);
                if(groupPointList != null)
                {
                    if(groupPointList.Count > 0)
                    {
                        for(int i = 0; i < groupPointList.Count; i++)
                        {
                            if(groupPointList[i].activeSelf)
                            {
                                groupPointList[i].SetActive(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses m_CurrentGroupPointId, so the current point must already be set by PickUpGroupPoint
        /// or FindNextGroupPoint.
        /// </summary>
        private void StartEffect()
        {
			// Reset first, so a run where no player effect applies leaves nothing for StopEffect
			// to stop.
			PlayerPlayEffectId = -1;

			Obj_MainPlayer theMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if (theMainPlayer == null)
			{
				return;
			}

			// 主角播放特效
			Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);

            if(groupPointData != null)
            {
				// The blood-awake state takes precedence over the MenPai columns, so only one
				// player effect is played.
				if (Singleton<ObjManager>.Instance.MainPlayer.IsBloodAwake)
				{
					if (groupPointData.PlayerInBloodEffect != -1)
					{
						theMainPlayer.PlayEffect(groupPointData.PlayerInBloodEffect);

						PlayerPlayEffectId = groupPointData.PlayerInBloodEffect;
					}
				}
				else
				{
					// MenPai values 10, 20, 30 and 40 each select their own column; any other
					// value plays no player effect.
					switch (theMainPlayer.MenPai)
					{
						case 10:
							{
								if (groupPointData.PlayerKZEffectId != -1)
								{
									theMainPlayer.PlayEffect(groupPointData.PlayerKZEffectId);

									PlayerPlayEffectId = groupPointData.PlayerKZEffectId;
								}
							}
							break;

						case 20:
							{
								if (groupPointData.PlayerHLEffectId != -1)
								{
									theMainPlayer.PlayEffect(groupPointData.PlayerHLEffectId);

									PlayerPlayEffectId = groupPointData.PlayerHLEffectId;
								}
							}
							break;

						case 30:
							{
								if (groupPointData.PlayerCKEffectId != -1)
								{
									theMainPlayer.PlayEffect(groupPointData.PlayerCKEffectId);

									PlayerPlayEffectId = groupPointData.PlayerCKEffectId;
								}
							}
							break;

						case 40:
							{
								if (groupPointData.PlayerYJEffectId != -1)
								{
									theMainPlayer.PlayEffect(groupPointData.PlayerYJEffectId);

									PlayerPlayEffectId = groupPointData.PlayerYJEffectId;
								}
							}
							break;
					}
				}

                // 采集点播放特效
                if(m_CurrentGroupPoint != null)
                {
                    // The point's own effect is played independently of the player effect,
                    // whenever the row sets one.
                    if (groupPointData.SelfEffectId != -1)
                    {
                        m_CurrentGroupPoint.PlayEffect(groupPointData.SelfEffectId);
                    }
                }
            }
        }

        /// <summary>
        /// Undoes the collect state on the player and the current point; called on both break and
        /// finish.
        /// </summary>
        private void StopEffect()
        {
            Obj_MainPlayer theMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            if(theMainPlayer == null)
            {
                return;
            }

            // 停止动作特效
            Tab_SkillEx skillExData = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_SkillId);
            // m_SkillId comes from the last ShowCollectProgressBar call; its start-motion
            // animation effect is stopped.
            if (skillExData != null)
            {
                Tab_Animation startAnimData = DataInstance<Tab_Animation>.Instance.GetDataById(skillExData.SatrtMotionId);
                if (startAnimData != null)
                {
                    theMainPlayer.AnimLogic.StopAnimEffect(startAnimData);
                }
            }

            // Walking and death states are left alone, so a break caused by moving or dying does
            // not force a new animation.
            if (theMainPlayer.CurObjAnimState != Games.GlobeDefine.GameDefine_Globe.OBJ_ANIMSTATE.STATE_WALK
                && theMainPlayer.CurObjAnimState != Games.GlobeDefine.GameDefine_Globe.OBJ_ANIMSTATE.STATE_DEATH)
            {
                // Destiny copy scenes play animation 47 rather than returning to the normal state.
                if (GameManager.gameManager.TheDestinyManager.IsDestinyCopySecneId(GameManager.gameManager.PlayerDataPool.CopySceneId))
                {
                    theMainPlayer.AnimLogic.Play(47);
                }
                else
                {
                    theMainPlayer.SetObjAnimState(Games.GlobeDefine.GameDefine_Globe.OBJ_ANIMSTATE.STATE_NORMOR);
                }
            }

            Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(m_CurrentGroupPointId);
			if (groupPointData != null)
			{
				// Player and point effects are stopped only when the current point's row is found;
				// otherwise PlayerPlayEffectId keeps its value.
				if (PlayerPlayEffectId != -1) 
				{
					theMainPlayer.StopEffect (PlayerPlayEffectId, true);

					PlayerPlayEffectId = -1;
				}

                // 采集点停止特效
                if (m_CurrentGroupPoint != null)
                {
                    if (groupPointData.SelfEffectId != -1)
                    {
                        m_CurrentGroupPoint.StopEffect(groupPointData.SelfEffectId, true);
                    }
                }
            }
        }

		/// <summary>
		/// Static so callers without a manager reference can start a collect. Nothing happens when
		/// there is no main player.
		/// </summary>
		public static void ShowCollectProgressBar(ELifeSkillId skillId, int targetId, ProgressBarLogic.ProgressDelegate breakDelegate = null, ProgressBarLogic.ProgressDelegate finishDelegate = null, ProgressBarLogic.ProgressDelegate initDelegate = null)
        {
			// 跟服务器请求READ_Success时，调用此函数开始采集。
			Obj_MainPlayer theMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
			if( theMainPlayer != null )
            {
                // Activates the collect skill on the given target id, whose meaning depends on the
                // skill as set in ExecGroupPoint.
                theMainPlayer.ActiveSkill((int)skillId, targetId);

                // 临时保存skillId
                GameManager.gameManager.GroupPointsManager.m_SkillId = (int)skillId;

                // The progress bar receives the delegates in init, break, finish order, unlike
                // this method's parameter order.
                CEventManager.Instance.FireEvent(EEventType.Event_SetProgressBarDelegate, initDelegate, breakDelegate, finishDelegate);
			}
		}

        /// <summary>
        /// 初始化场景的采集点
        /// </summary>
        public void InitSceneGroupPoints()
        {
            // Creates every scene-table point for the running scene, then the mission-driven
            // random points. Artifact scenes create none here.
            int nSceneId = GameManager.gameManager.RunningScene;

            Tab_SceneClass tabScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);
            if(tabScene == null)
            {
                return;
            }

            if(tabScene.IsArtifact)
            {
                return;
            }

            List<Tab_SceneGroupPoint> tab_SceneGroupPointList = DataInstance<Tab_SceneGroupPoint>.Instance.ListData;

            for( int index = 0; index < tab_SceneGroupPointList.Count; ++index )
            {
                Tab_SceneGroupPoint tab_SceneGroupPoint = tab_SceneGroupPointList[ index ];
                if( tab_SceneGroupPoint != null )
                {
                    // The whole Tab_SceneGroupPoint table is scanned; rows for other scenes are
                    // skipped.
                    if( tab_SceneGroupPoint.SceneID != nSceneId )
                    {
                        continue;
                    }

                    // Positions come from the scene row because a real scene row id is passed; the
                    // mission id is -1.
                    InitGroupPoint( tab_SceneGroupPoint.GroupPointID, tab_SceneGroupPoint.Id, 0, 0, -1, true );
                }
            }

            // Random points are added after the fixed ones, from the missions currently accepted.
            AddRandomGroupPoint();
        }

        /// <summary>
        /// 初始化场景的采集点
        /// </summary>
        private void InitArtifactSceneGroupPoints()
        {
            // Creates the single point referenced by the shown artifact's row, if both rows exist.
            int nArtifactId = GameManager.gameManager.PlayerDataPool.ArtifactData.ShowArtifactId;
            Tab_ArtifactBase tabArtifact = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nArtifactId);
            if (tabArtifact != null)
            {
                Tab_SceneGroupPoint tab_SceneGroupPoint = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(tabArtifact.SceneGroupPointId);
                if (tab_SceneGroupPoint != null)
                {
                    InitGroupPoint(tab_SceneGroupPoint.GroupPointID, tab_SceneGroupPoint.Id, 0, 0, -1, false);
                }
            }
        }

        /// <summary>
        /// 加入一个GroupPoint靠岸，供服务器调用。生成这些场景中的采集点，显示在场景中。
        /// 
        /// </summary>
        /// <param name="nGroupPointId">GroupPointID 静态表的采集点ID</param>
        /// <param name="nSceneGroupPointId">对应场景表中的配置</param>
        /// <param name="nMissionId">对应的任务ID</param>
        /// <param name="nServerId">服务器给的采集点ID</param>
        public GameObject InitGroupPoint(int nGroupPointId, int nSceneGroupPointId, float fPosX = 0, float fPosZ = 0, int nMissionId = -1, bool nChangeScene = false)
        {
            // Returns the created object, or null when the row is missing or the point is not
            // client-only.
            Tab_GroupPoint groupPointData = DataInstance<Tab_GroupPoint>.Instance.GetDataById(nGroupPointId);
            if (groupPointData == null)
            {
                return null;
            }
            
            // Only IsOnlyClient rows are created here, with server id -1.
            if (groupPointData.IsOnlyClient)
            {
				Obj_Group_InitData initData = new Obj_Group_InitData ();
				initData.IsClient = true;
				initData.m_nGroupPointId = nGroupPointId;
				initData.m_nSceneGroupId = nSceneGroupPointId;
				initData.m_nMissionId = nMissionId;
				initData.m_nServerId = -1;
				initData.m_nModelId = groupPointData.CharModelID;

                // A scene row id of -1 means the caller supplies x/z. Otherwise a missing scene
                // row leaves the init data at its default position.
                if (nSceneGroupPointId == -1)
                {
					initData.m_fPosX = fPosX;
					initData.m_fPosZ = fPosZ;
                }
                else
                {
                    // Face direction is only set from a scene row; caller-supplied positions keep
                    // the default direction.
                    Tab_SceneGroupPoint sceneData = DataInstance<Tab_SceneGroupPoint>.Instance.GetDataById(nSceneGroupPointId);
                    if (sceneData != null)
                    {
						initData.m_fPosX = sceneData.PosX;
						initData.m_fPosZ = sceneData.PosZ;
						initData.m_fFaceDir = sceneData.FaceDirection;
                    }
                }

				GameObject pGameObj = Singleton<ObjManager>.Instance.CreateGroupPointObj(initData);

                // The object is stored under the row's Id, creating that list on first use;
                // repeated calls append more objects to the same key.
                if (!m_GroupDict.TryGetValue(groupPointData.Id, out List<GameObject> theList))
                {
					theList = new List<GameObject>();
					m_GroupDict.Add(groupPointData.Id, theList);
				}
				theList.Add( pGameObj );

				return pGameObj;
			}

            return null;
        }
		
		/// <summary>
		/// 添加一个随机采集点，由任务触发
		/// </summary>
		/// <param name="vMissionUnit"></param>
		public void AddRandomGroupPoint(MissionUnit vMissionUnit)
        {
            // 首先判断是否已经添加过了
            if ( !m_RandomGroupDict.ContainsKey( vMissionUnit.MissionId ) )
            {
                // Each mission gets at most one random point; a mission already in
                // m_RandomGroupDict is ignored.
                Tab_MissionBase miss = DataInstance<Tab_MissionBase>.Instance.GetDataById(vMissionUnit.MissionId);
                if (miss == null)
                {
                    return;
                }

                // Only Artifact missions, or SkyHole missions with Param[11] equal to 109, go on;
                // every other type returns.
                if (miss.LogicType != (int)EMissionType.Mission_Artifact) //身外化身除外，身外化身任务ID不是
                {
                    if (miss.LogicType != (int)EMissionType.Mission_SkyHole || vMissionUnit.Param[11] != 109)
                    {
                        return;
                    }
                }

                // 根据MissionReference里面的id 取得 groupptid
                int nGroupPointId = GameManager.gameManager.MissionManager.GetGroupPointId(vMissionUnit.MissionId);
				
                // Param[4] must be positive to hold a location; otherwise nothing is created.
                if( vMissionUnit.Param[4] > 0 )
                {
                    // Param[4] packs scene*1000000 + x*1000 + z. For example 12045067 gives scene
                    // 12, x 45 and z 67, so x and z range from 0 to 999.
                    int nSceneId = vMissionUnit.Param[4] / 1000000;
                    int nX = ( vMissionUnit.Param[4] % 1000000 ) / 1000;
                    int nZ = vMissionUnit.Param[4] % 1000;

                    // 判断当前场景是否匹配
                    if(nSceneId != GameManager.gameManager.RunningScene)
                    {
                        return;
                    }

                    // Points from another scene were rejected above. The scene row id -1 makes
                    // InitGroupPoint use the decoded x/z.
                    GameObject pGameObject = InitGroupPoint( nGroupPointId, -1, nX, nZ, vMissionUnit.MissionId );
                    if(pGameObject)
                    {
                        // Registered only when an object was created, so a failed create can be
                        // retried on the next call.
                        m_RandomGroupDict.Add( vMissionUnit.MissionId, ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>( pGameObject, true ) );
                    }
                }
            }
        }

        /// <summary>
        /// 添加随机任务的显示点，来自于角色已经接的任务，供奇门使用
        /// </summary>
        public void AddRandomGroupPoint()
        {
			// Only missions in the accepted state produce points; the overload above filters
			// further.
			Dictionary<int, MissionUnit> missions = GameManager.gameManager.MissionManager.Missions.MissionDict;
			foreach (int nKey in missions.Keys)
			{
				MissionUnit missionUnit = missions[nKey];
				if (missionUnit.State == EMission_State.EMission_Accept)
				{
					AddRandomGroupPoint(missionUnit);
				}
			}
        }

        /// <summary>
        /// 销毁随机显示的采集点，供随机显示点使用
        /// </summary>
        /// <param name="nMissionId">任务ID</param>
        public void DestoryRandomGroupPoint(int nMissionId)
        {
            // Removes the mission's random point from both dictionaries and destroys its object.
            if (m_RandomGroupDict.TryGetValue(nMissionId, out Obj_GroupPoint theGroupObj))
            {
                if (theGroupObj != null)
                {
                    m_RandomGroupDict.Remove(nMissionId);

                    if (m_GroupDict.TryGetValue(theGroupObj.GroupPointId, out List<GameObject> theList))
                    {
                        // Walks backward so removals do not shift entries that are still to be
                        // visited.
                        for (int nIndex = theList.Count - 1; nIndex >= 0; nIndex--)
                        {
                            if (theList[nIndex].Equals(theGroupObj.gameObject))
                            {
                                theList.Remove(theList[nIndex]);
                            }
                        }
                        // The object is destroyed only when its list is found in m_GroupDict.
                        GameObject.Destroy(theGroupObj.gameObject);
                    }
                }
            }
        }
		
		/// <summary>
		/// 激活该任务相关的采集点
		/// </summary>
		/// <param name="nMissionId"></param>
		public void ActiveMissionGroupPoint(int nMissionId)
        {
            // The mission decides which group point id to activate; every object under that id is
            // activated, not just one.
            int nGroupPointId = GameManager.gameManager.MissionManager.GetGroupPointId(nMissionId);
            
            if (m_GroupDict.TryGetValue(nGroupPointId, out List<GameObject> theList))
            {
                for (int nIndex = 0; nIndex < theList.Count; nIndex++)
                {
                    // Each list entry is wrapped (created if needed) before the point's own
                    // activation logic runs.
                    Obj_GroupPoint theGroupObj = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(theList[nIndex], true);
                    if(theGroupObj != null)
                    {
                        theGroupObj.ActiveMissionGroupPoint(nMissionId);
                    }
                }
            }
        }
		
		/// <summary>
		/// 增加一个激活采集点的list路
		/// </summary>
		/// <param name="nMissionId"></param>
		/// <param name="nGroupPointId"></param>
		public void AddActiveMissionGroupPointDict(int nMissionId, int nGroupPointId)
        {
            // The first group point registered for a mission wins; later calls with the same
            // mission id are ignored.
            if (m_SceneGroupDict.ContainsKey(nMissionId) == false)
            {
                m_SceneGroupDict.Add(nMissionId, nGroupPointId);
            }
        }
        
        public void DeAvctiveMissionGroupPoint(int nMissionId)
        {
            // Nothing happens for a mission that was never registered. Otherwise the entry is
            // removed before the points are deactivated.
            if (m_SceneGroupDict.TryGetValue(nMissionId, out int nGroupPointId))
            {
                m_SceneGroupDict.Remove(nMissionId);

                if (m_GroupDict.TryGetValue(nGroupPointId, out List<GameObject> theList))
                {
                    for (int nIndex = 0; nIndex < theList.Count; nIndex++)
                    {
                        Obj_GroupPoint theGroupObj = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(theList[nIndex], true);
                        if (theGroupObj != null)
                        {
                            theGroupObj.DeActiveMissionGroupPoint();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 清空场景采集点
        /// </summary>
        public void ClearSceneGroupPoint()
        {
            // Destroys every tracked object and empties m_GroupDict and m_RandomGroupDict.
            // m_SceneGroupDict, the auto-collect queue and m_CurrentGroupPoint are left as they
            // are.
            if (m_GroupDict == null)
                return;

            foreach (int nKey in m_GroupDict.Keys)
            {
                List<GameObject> lstPoint = m_GroupDict[nKey];
                for ( int index = 0; index < lstPoint.Count; ++index )
                {
                    // Entries without an Obj_GroupPoint component are skipped and are not
                    // destroyed.
                    Obj_GroupPoint theGroupPoint = ObjFactory.Inst.GetComponent<Obj_GroupPoint>( lstPoint[ index ], null );

                    if ( theGroupPoint == null )
                        continue;

                    if ( theGroupPoint.gameObject != null )
                    {
                        // The component is unregistered from the factory before its object is
                        // destroyed.
                        ObjFactory.Inst.RemoveComponent( theGroupPoint );

                        var gameObject = theGroupPoint.gameObject;

                        // DestroyImmediate removes the object at once rather than at the end of
                        // the frame.
                        GameObject.DestroyImmediate(gameObject);
                    }                    
                }                
            }

            // Clearing after the loop avoids changing the dictionary while its keys are
            // enumerated.
            m_GroupDict.Clear();

            m_RandomGroupDict.Clear();
        }
    }
}
