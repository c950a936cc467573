/*
 * Shows the end-of-match ranking for the main player's own side in a Chicken Little match, read
 * from the end-of-match data held in the player data pool. Awake binds the widgets and buttons,
 * registers InitPanel for the update event and then runs InitPanel once. Each InitPanel pass finds
 * the main player's identity, collects the row indices of players who share it, sorts them with
 * SortOrderList and fills one grid row per index. When the match status is not 2, it fires the
 * game-over event and may start a timer whose EndTimeCountDown callback leaves the copy scene once
 * endCountTime runs out. OnDestroy unregisters the event and drops that timer.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class ChickenLittleEndRankPanel : ComponentBase
{
    #region 组件
    /// <summary>
    /// Three title roots. InitPanel shows exactly one of them for status 0, 1 or 2, and
    /// SetTitleIdentity then toggles the Chicken and Eagle children inside the visible one.
    /// </summary>
    private GameObject m_win;
    private GameObject m_lose;
    private GameObject m_out;

    /// <summary>
    /// Column headers that match the KillNum cell. The kill title shows for identity 102, where the
    /// cell holds kills, and the damage title shows for identity 100, where it holds Playerhurt.
    /// </summary>
    private GameObject m_killNumTitle;
    private GameObject m_DamageTitle;

    private UIGrid m_grid;
    /// <summary>
    /// Row template passed to NGUITools.GetChild for each ranked player, together with the
    /// itemRoot01 node.
    /// </summary>
    private GameObject m_endRankItem;
    private UIButton m_guardBtn;
    private UIButton m_exitBtn;
    private UIScrollView m_scrollView;
    #endregion

    /// <summary>
    /// Id returned by CreateAndAddTimer. It is removed in EndTimeCountDown, ExitCopyScene and
    /// OnDestroy.
    /// </summary>
    private int endCountTimerId;
    private GameObject itemRoot01;

    /// <summary>
    /// Reads and writes go straight to the player data pool, so every InitPanel pass sees the
    /// latest list. Its PlayerGuid, PlayerIdentity, PlayerName and other lists are parallel and
    /// indexed by the same player index.
    /// </summary>
    private GC_ChickenLittlePlayerList EndUIData
    {
        get { return GameManager.gameManager.PlayerDataPool.ChickenLittleEndUIData; }
        set { GameManager.gameManager.PlayerDataPool.ChickenLittleEndUIData = value; }
    }

    /// <summary>
    /// Widgets are taken from the prefab's attribute lists by position, so the list order in the
    /// prefab must match these indices. The empty node is created only on the first call.
    /// </summary>
    private void GetAttr()
    {
        AttributeList attr = GetAttrList();
        m_win = attr.m_lstGameObj[0];
        m_lose = attr.m_lstGameObj[1];
        m_out = attr.m_lstGameObj[2];
        m_grid = attr.m_lstGameObj[3].GetComponent<UIGrid>();
        m_endRankItem = attr.m_lstGameObj[4];
        m_killNumTitle = attr.m_lstGameObj[5];
        m_DamageTitle = attr.m_lstGameObj[6];
        m_scrollView = attr.m_lstGameObj[7].GetComponent<UIScrollView>();
        m_guardBtn = attr.m_lstUIButton[0];
        m_guardBtn.onClick.Add(new EventDelegate(OnClickGuardBtn));
        m_exitBtn = attr.m_lstUIButton[1];
        m_exitBtn.onClick.Add(new EventDelegate(OnClickExitBtn));
        if(itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    public override void Awake()
    {
        // GetAttr must run before InitPanel, because InitPanel uses the grid, the titles, the
        // buttons and itemRoot01.
        GetAttr();
        HandlerOnEnable();
        InitPanel();
    }

    private void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateChickenLittleEndUi, InitPanel);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateChickenLittleEndUi, InitPanel);

        CheckAndRemoveTimer(endCountTimerId);
    }

    /// <summary>
    /// Not reset at the start of InitPanel. If the main player's GUID is missing from the list, the
    /// value from the previous pass stays, or -1 on the first pass, and with -1 both column titles
    /// stay hidden.
    /// </summary>
    private int curPlayerIdentity = -1;//玩家身份

    private void InitPanel()
    {
        for (int i = 0; i < EndUIData.PlayerGuid.Count; i++)
        {
            if (EndUIData.PlayerGuid[i] == ObjManager.Instance.MainPlayer.GUID)
            {
                curPlayerIdentity = EndUIData.PlayerIdentity[i];
                break;
            }
        }

        // Cleared because InitPanel runs again on every update event. The list holds indices into
        // the parallel lists, not players. Example: identities [100, 102, 100] with a current
        // identity of 100 give [0, 2].
        m_curPlayerCampOrder.Clear();
        for (int i = 0; i < EndUIData.PlayerIdentity.Count; i++)
        {
            if (EndUIData.PlayerIdentity[i] == curPlayerIdentity)
            {
                m_curPlayerCampOrder.Add(i);
            }
        }

        m_killNumTitle.SetActive(curPlayerIdentity == 102);
        m_DamageTitle.SetActive(curPlayerIdentity == 100);

        // Status 0 shows the win title, 1 the lose title and 2 the out title. Any other value
        // leaves the titles and buttons as they were. The exit button sits at x 0 when the watch
        // button is hidden and moves to x 239 beside it for status 2.
        switch (EndUIData.ChickenMatchStatus)
        {
            case 0:
                m_win.SetActive(true);
                m_lose.SetActive(false);
                m_out.SetActive(false);
                SetTitleIdentity(m_win);
                m_guardBtn.gameObject.SetActive(false);
                m_exitBtn.transform.localPosition = new Vector3(0f, -235f, 0f);
                break;
            case 1:
                m_win.SetActive(false);
                m_lose.SetActive(true);
                m_out.SetActive(false);
                SetTitleIdentity(m_lose);
                m_guardBtn.gameObject.SetActive(false);
                m_exitBtn.transform.localPosition = new Vector3(0f, -235f, 0f);
                break;
            case 2:
                m_win.SetActive(false);
                m_lose.SetActive(false);
                m_out.SetActive(true);
                SetTitleIdentity(m_out);
                m_guardBtn.gameObject.SetActive(true);
                m_exitBtn.transform.localPosition = new Vector3(239f, -235f, 0f);
                break;
        }


        // The comparer returns 0 for rows that tie on every compared field. Such equal rows
        // still get no stable order between calls.
        m_curPlayerCampOrder.Sort((x, y) =>
        {
            return SortOrderList(x, y);
        });

        // Runs before the row loop so each pass starts from hidden rows, and the loop below fills
        // only the rows needed for the current list.
        NGUITools.HideChildren(m_grid, itemRoot01);

        for (int i = 0; i < m_curPlayerCampOrder.Count; i++)
        {
            // index points into the EndUIData lists, while i is the display position, so the Rank
            // label shows i + 1.
            int index = m_curPlayerCampOrder[i];
            Transform rstrans =  NGUITools.GetChild(m_grid.gameObject, itemRoot01, m_endRankItem).transform;
            Transform item = rstrans;
            Transform tempTrans = item.Find("Select");
            if (tempTrans != null)
            {
                tempTrans.gameObject.SetActive(false);
            }

            tempTrans = item.Find("Normal");
            if (tempTrans != null)
            {
                tempTrans.gameObject.SetActive(true);
            }

            tempTrans = item.Find("Rank");
            if (tempTrans != null)
            {
                tempTrans.GetComponent<UILabel>().text = (i + 1).ToString();
            }

            tempTrans = item.Find("Name");
            if (tempTrans != null)
            {
                tempTrans.GetComponent<UILabel>().text = EndUIData.PlayerName[index];
            }

            tempTrans = item.Find("KillNum");
            if (tempTrans != null)
            {
                // Kills are shown for identity 102 and Playerhurt for identity 100. For any other
                // identity the label text is left unchanged.
                if (curPlayerIdentity == 102)
                {
                    tempTrans.GetComponent<UILabel>().text = EndUIData.PlayerKillNum[index].ToString();
                }
                else if (curPlayerIdentity == 100)
                {
                    tempTrans.GetComponent<UILabel>().text = EndUIData.Playerhurt[index].ToString();
                }
            }

            tempTrans = item.Find("LiveTime"); //存活时间
            if (tempTrans != null)
            {
                // The first part is lifeTime / 60 and the second is lifeTime % 60. Each is padded
                // with a leading zero when it is below 10 and joined by a full-width colon.
                // Example: 125 gives 2 and 5, shown as "02：05".
                long lifeTime = EndUIData.PlayerLiveTime[index];
                long sec = lifeTime / 60; //分钟
                long msec = lifeTime % 60; //秒
                // The builder comes from a pool and goes back to it right after ToString.
                StringBuilder sb = MyStrBuilder.Get();
                if (sec < 10)
                {
                    sb.Append(0);
                }

                sb.Append(sec);
                sb.Append("：");
                if (msec < 10)
                {
                    sb.Append(0);
                }

                sb.Append(msec);
                string strLifeTime = sb.ToString();
                MyStrBuilder.Recycle(sb);
                tempTrans.GetComponent<UILabel>().text = strLifeTime;
            }

            tempTrans = item.Find("Score");
            if (tempTrans != null)
            {
                tempTrans.GetComponent<UILabel>().text = EndUIData.PlayerIntegral[index].ToString();
            }

            tempTrans = item.Find("State");
            if (tempTrans != null)
            {
                // The die flag picks which child of State is shown, Gaming or Die.
                bool isDie = EndUIData.PlayerIsDie[index];
                Transform targetTrans = tempTrans.Find("Gaming");
                if (tempTrans != null)
                {
                    targetTrans.gameObject.SetActive(!isDie);
                }

                targetTrans = tempTrans.Find("Die");
                if (tempTrans != null)
                {
                    targetTrans.gameObject.SetActive(isDie);
                }
            }

            // Rows are reused across passes, so each row's Select/Normal state is set explicitly,
            // and only the main player's row is highlighted.
            if (EndUIData.PlayerGuid[index] == ObjManager.Instance.MainPlayer.GUID)
            {
                SetPlayerInfoSlectState(item.gameObject, true);
            }
            else
            {
                SetPlayerInfoSlectState(item.gameObject, false);
            }
        }

        // Runs after every row is filled so the scroll view and grid lay out the final set of
        // rows.
        m_scrollView.ResetPosition();
        m_grid.Reposition();

        // Status 2 keeps the panel open for watching, so only the other statuses start the exit
        // countdown and fire the game-over event.
        if (EndUIData.ChickenMatchStatus != 2)
        {
            if (CheckCanCountDown())
            {
                endCountTimerId = CreateAndAddTimer(0f, 1f, -1, false, EndTimeCountDown, null, null, null);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_ChickenLittleGameOver);
        }
    }

    /// <summary>
    /// The remaining activity time in milliseconds is divided by 1000 and clamped at 0. The minute
    /// and second checks together amount to totalSec &gt; 0. Example: 61500 ms gives 61 and true;
    /// 800 ms gives 0 and false.
    /// </summary>
    private bool CheckCanCountDown()
    {
        int totalSec = Mathf.Max(0,
            (int) ((GameManager.gameManager.PlayerDataPool.KuaFuActivityData.EndTime - ServerTimeHelper.CurServerTime) /
                   1000));
        int minPart = totalSec / 60;
        int secPart = totalSec % 60;

        if (minPart > 0)
        {
            return true;
        }

        if (secPart > 0)
        {
            return true;
        }

        return false;
    }

    //退出副本倒计时
    private void EndTimeCountDown(object o)
    {
        // endCountTime starts at 10. On each tick a tip is shown when the value is a multiple of 5
        // or below 5, and then the value drops by one. From 10 that means tips at 10, 5, 4, 3, 2
        // and 1, and at 0 the timer is removed and the scene is exited. The value is never reset.
        if (endCountTime > 0)
        {
            if (endCountTime % 5 == 0 || endCountTime < 5)
            {
                MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(8503, endCountTime));
            }

            endCountTime--;
        }
        else
        {
            RemoveTimer(endCountTimerId);
            ExitCopyScene();
        }
    }

    //判断排名顺序
    public int SortOrderList(int x, int y)
    {
        // Players with a longer live time rank first. On equal live time, more kills decide for
        // identity 102 and more Playerhurt for any other identity. Returning 1 when y's value is
        // larger puts y first, so the order is descending. Example: live times 30 and 50 put the
        // 50 row first.
        if (curPlayerIdentity == 102) //猎鹰队所有队员
        {
            if (EndUIData.PlayerLiveTime[x] == EndUIData.PlayerLiveTime[y])
            {
                // Returns 0 for an exact tie.
                if (EndUIData.PlayerKillNum[y] == EndUIData.PlayerKillNum[x])
                {
                    return 0;
                }

                if (EndUIData.PlayerKillNum[y] > EndUIData.PlayerKillNum[x])
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (EndUIData.PlayerLiveTime[y] > EndUIData.PlayerLiveTime[x])
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
        else
        {
            if (EndUIData.PlayerLiveTime[x] == EndUIData.PlayerLiveTime[y])
            {
                if (EndUIData.Playerhurt[y] == EndUIData.Playerhurt[x])
                {
                    return 0;
                }

                if (EndUIData.Playerhurt[y] > EndUIData.Playerhurt[x])
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (EndUIData.PlayerLiveTime[y] > EndUIData.PlayerLiveTime[x])
                {
                    return 1;
                }
                else
                {
                    return -1;
                }
            }
        }
    }
    
    private void SetTitleIdentity(GameObject go)
    {
        // The Chicken child shows for identity 100 and the Eagle child for 102. With -1, neither
        // shows.
        Transform targetTrans = go.transform.Find("Chicken");
        if (targetTrans != null)
        {
            targetTrans.gameObject.SetActive(curPlayerIdentity == 100);
        }

        targetTrans = go.transform.Find("Eagle");
        if (targetTrans != null)
        {
            targetTrans.gameObject.SetActive(curPlayerIdentity == 102);
        }
    }

    //参观战局
    private void OnClickGuardBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The watch request is sent with no fields set.
        CG_ChickenLittleWatchWar msg = new CG_ChickenLittleWatchWar();
        NetworkSystem.Instance.SendMessage(msg);
    }

    //退出
    private void OnClickExitBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        ExitCopyScene();
    }

    //退出副本
    private void ExitCopyScene()
    {
        // The countdown timer is removed first so it cannot call ExitCopyScene a second time once
        // the exit request is under way.
        RemoveTimer(endCountTimerId);

        if (ObjManager.Instance.MainPlayer != null)
        {
            ObjManager.Instance.MainPlayer.CancelAllMoveOpt();
        }

        var mobj = ObjManager.Instance.MainPlayer;
        //摄像机镜头拉回主角
        if (mobj != null)
        {
            Obj_OtherPlayer target =
                ObjManager.Instance.FindOtherPlayerInScene(GameManager.gameManager.PlayerDataPool
                    .ChickenLittleCurGuardTargetGuid);
            // If the guarded target is not found in the scene, the camera is always reset onto the
            // main player. Otherwise it is reset only when it is not already following the main
            // player.
            if (target == null)
            {
                if (CameraLogic.Instance.IsSetOtherTarget) //如果目标不等于其操作人物
                {
                    CameraLogic.Instance.IsSetOtherTarget = false;
                }

                CameraLogic.Instance.SetTarget(mobj.ObjTransform);
                CameraLogic.Instance.ResetCameraPosition(mobj.ObjTransform.position, true);
            }
            else
            {
                if (CameraLogic.Instance.GetTarget().transform != mobj.ObjTransform)
                {
                    if (CameraLogic.Instance.IsSetOtherTarget)
                    {
                        CameraLogic.Instance.IsSetOtherTarget = false;
                    }

                    CameraLogic.Instance.SetTarget(mobj.ObjTransform);
                    CameraLogic.Instance.ResetCameraPosition(mobj.ObjTransform.position, true);
                }
            }
        }

        // Cleared only after the camera step above, because that step reads this guid.
        GameManager.gameManager.PlayerDataPool.ChickenLittleCurGuardTargetGuid = -1;
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        msg.OptRequest = (int) EndCSOptType.GoBackToSceneBAtCopyScene; //退出副本
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// Row that was clicked last. OnClickPlayerInfo deselects it when a different row is clicked
    /// and then toggles the clicked row's Select child.
    /// </summary>
    private GameObject m_lastClcikGo = null;

    private void OnClickPlayerInfo(GameObject go)
    {
        if (m_lastClcikGo != go)
        {
            SetPlayerInfoSlectState(m_lastClcikGo, false);
            m_lastClcikGo = go;
        }

        Transform targetTrans = go.transform.Find("Select");
        if (targetTrans != null)
        {
            SetPlayerInfoSlectState(go, !targetTrans.gameObject.activeSelf);
        }
    }

    private void SetPlayerInfoSlectState(GameObject go, bool isSelect)
    {
        // A null go is ignored, which covers the first click, when no row has been clicked yet.
        if (go == null)
        {
            return;
        }

        // Select and Normal are always set to opposite states.
        Transform targetTrans = go.transform.Find("Select");
        if (targetTrans != null)
        {
            targetTrans.gameObject.SetActive(isSelect);
        }

        targetTrans = go.transform.Find("Normal");
        if (targetTrans != null)
        {
            targetTrans.gameObject.SetActive(!isSelect);
        }
    }

    /// <summary>
    /// Player indices for the main player's side, kept in display order after sorting.
    /// </summary>
    private List<int> m_curPlayerCampOrder = new List<int>();
    /// <summary>
    /// Countdown value used by EndTimeCountDown. It starts at 10 and is decremented once per tick.
    /// </summary>
    private int endCountTime = 10;
}
