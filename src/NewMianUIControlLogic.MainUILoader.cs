/*
 * Loads the main-screen UI pieces, one prefab per method, and files each one under a fixed integer
 * id. Every Show method first hands its callback to AddCallBackFunc with that id and returns
 * without loading when it answers true. Otherwise UIManager.LoadUIPrefab loads the prefab, and its
 * completion lambda does the setup: it parents the instance under one of the singleton's region
 * roots, resets its local transform and sets it visible or hidden. It also attaches the logic
 * component through CheckAndAddComp and adds the instance to that region's dictionary.
 * InvokeLoadCallBack with the same id runs last, so the instance is already set up and registered
 * when it is passed on.
 */
using UnityEngine;
using ProtoBuf;
using UnityEngine.UI;

public partial class NewMianUIControlLogic : ComponentBase
{
    private sealed partial class MainUILoader
    {
        //底部右侧
        internal void ShowBottomRightNoticeUI(LoadCallBack delfunc)
        {
            // 583 keys this panel in m_BottomRightDict and in the AddCallBackFunc and
            // InvokeLoadCallBack calls, so those three uses must stay equal.
            int id = 583;

            // A true result ends the method before any load starts, so delfunc only goes to
            // AddCallBackFunc. A false result starts a new prefab load, and its completion later
            // calls InvokeLoadCallBack with this id.
            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            // Everything below runs inside the completion lambda, so neither the registration nor
            // InvokeLoadCallBack happens until LoadUIPrefab supplies instGo.
            UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/NoticeUI", (instGo, nd1, nd2, nd3) =>
            {

                Transform instTrans = instGo.transform;
                // Assigning Transform.parent keeps the world position, rotation and scale. The
                // three local resets that follow are what pin the panel to the root's origin, with
                // no rotation and unit scale.
                instTrans.parent = NewMianUIControlLogic.Instance.m_BottomRightRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;

                // Initial visibility follows the shared defaultVisible flag, unlike the Top target
                // panels further down, which always start inactive.
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);

                // Dictionary.Add throws when the key is already present, so 583 must not be
                // registered yet. If it is, the exception stops this lambda before the child
                // panels are registered and before InvokeLoadCallBack runs.
                NewMianUIControlLogic.Instance.m_BottomRightDict.Add(id, instGo);//添加到列表中

                // Transform.Find returns null when no child matches the name, and that child is
                // then skipped.
                Transform tmpTrans = instGo.transform.Find("AutoEquipUI");

                if(tmpTrans!=null)
                { 
                    NewMianUIControlLogic.Instance.CheckAndAddComp<AutoEquipLogic>(tmpTrans.gameObject);
                    // The child goes into the same dictionary under its own id 91, so it can be
                    // looked up apart from its parent 583. It is hidden regardless of
                    // defaultVisible.
                    NewMianUIControlLogic.Instance.m_BottomRightDict.Add(91, tmpTrans.gameObject);//添加到列表中
                    tmpTrans.gameObject.SetActive(false);               
                }

                tmpTrans = instGo.transform.Find("BossAttentionUI");
                if (tmpTrans != null)
                {
                    NewMianUIControlLogic.Instance.CheckAndAddComp<WorldBossAttentionUILogic>(tmpTrans.gameObject);
                    // Same pattern as AutoEquipUI: WorldBossAttentionUILogic is attached, the
                    // child is filed under id 240, and it starts hidden.
                    NewMianUIControlLogic.Instance.m_BottomRightDict.Add(240, tmpTrans.gameObject);//添加到列表中
                    tmpTrans.gameObject.SetActive(false);
                }

                // Runs only after both optional children are handled, so ids 91 and 240 are
                // already in m_BottomRightDict when the callback runs, provided those children
                // exist.
                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);

            }, NewMianUIControlLogic.Instance.m_BottomRightRoot);
        }

        //底部右侧

        internal void ShowBottomRightMenuUI(LoadCallBack delfunc)
        {
            // 906 keys this menu. It shares m_BottomRightRoot and m_BottomRightDict with the
            // notice panel, so its key must differ from 583 and from the child ids 91 and 240.
            int id = 906;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/BottomRightMenu", (instGo, nd1, nd2, nd3) =>
            {

                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_BottomRightRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;


                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);

                // The component is attached before registration, so the object enters
                // m_BottomRightDict with BottomRightMenuLogic already on it.
                NewMianUIControlLogic.Instance.CheckAndAddComp<BottomRightMenuLogic>(instGo);
                NewMianUIControlLogic.Instance.m_BottomRightDict.Add(id, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_BottomRightRoot);
        }


        //顶部 目标信息 主角
        internal void ShowTopTarToPlayer(LoadCallBack delfunc)
        {
            // 203 keys the player target board in m_TopDict. The boss, offline-competition and
            // ladder target panels below add 219, 851 and 356 to the same dictionary.
            int id = 203;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;


            UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Player", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<TargetInfoBoardLogic_Other>(instGo);
                NewMianUIControlLogic.Instance.m_TopDict.Add(id, instGo);//添加到列表中

                // Target panels ignore defaultVisible and always start inactive. Deactivation
                // comes after the component is added and the object is registered, but before
                // InvokeLoadCallBack, so the callback receives a hidden object.
                instGo.SetActive(false);

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);

            }, NewMianUIControlLogic.Instance.m_TopRoot);


        }

        //顶部 目标信息——大怪
        internal void ShowTopTarToBoss(LoadCallBack delfunc)
        {
            // 219 keys the boss target board in m_TopDict.
            int id = 219;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;


            UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Boss", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;



                // Here the component is attached before ResetObjName, the reverse of the player
                // board's order. In both methods, both steps finish before registration.
                NewMianUIControlLogic.Instance.CheckAndAddComp<TargerInfoBossLogic>(instGo);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.m_TopDict.Add(id, instGo);//添加到列表中

                instGo.SetActive(false);

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);

            }, NewMianUIControlLogic.Instance.m_TopRoot);


        }

        /// <summary>
        /// 目标信息——离线竞技
        /// </summary>
        /// <param name="delfunc"></param>
        internal void ShowTopTarToOfflineCompetition(LoadCallBack delfunc)
        {
            int id = 851;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            // This prefab comes from the OfflineCompetition folder rather than MainUIControl/Top.
            // It is still parented to m_TopRoot and filed in m_TopDict like the other target
            // panels.
            UIManager.LoadUIPrefab("NewUI/OfflineCompetition/Target_OfflineCompetition", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;

                // 添加组件
                NewMianUIControlLogic.Instance.CheckAndAddComp<OfflineCompetitionTargetUILogic>(instGo);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.m_TopDict.Add(id, instGo);//添加到列表中

                instGo.SetActive(false);

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_TopRoot);
        }

        //顶部 目标信息 天梯
        internal void ShowTopTarToLadder(LoadCallBack delfunc)
        {
            // 356 keys the ladder target panel in m_TopDict.
            int id = 356;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;


            UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Ladder", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<LadderTargetUILogic>(instGo);
                NewMianUIControlLogic.Instance.m_TopDict.Add(id, instGo);//添加到列表中

                instGo.SetActive(false);
                // This overwrites the zero local position set above, so the ladder panel starts
                // both inactive and placed at m_TopOut instead of the root's origin.
                instGo.transform.localPosition = NewMianUIControlLogic.Instance.m_TopOut;


                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);

            }, NewMianUIControlLogic.Instance.m_TopRoot);


        }

        //左上 角色信息
        internal void ShowTopLeftPlayerInfoBoard(LoadCallBack delfunc)
        {
            // 206 keys the player info board in m_TopLeftDict.
            int id = 206;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/TopLeft/PlayerInfoBoard", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopLeftRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                // Activation comes before CheckAndAddComp here, so when defaultVisible is true the
                // object is already active when PlayerInfoBoardLogic is attached.
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<PlayerInfoBoardLogic>(instGo);

                NewMianUIControlLogic.Instance.m_TopLeftDict.Add(id, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_TopLeftRoot);
        }

        //右上 小地图
        internal void ShowTopRightMiniMap(LoadCallBack delfunc)
        {
            // 207 keys the mini map in m_TopRightDict, which also holds the phone info panel's
            // 205.
            int id = 207;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/TopRight/MiniMapRoot", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopRightRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;

                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<MiniMapControlLogic>(instGo);

                NewMianUIControlLogic.Instance.m_TopRightDict.Add(id, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_TopRightRoot);
        }

        //右上-电话信息
        internal void ShowTopRightPhoneInfo(LoadCallBack delfunc)
        {
            int id = 205;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;


            // The prefab path lies under BottomLeft, but the instance is parented to
            // m_TopRightRoot and registered in m_TopRightDict. Placement follows the root used
            // here, not the asset folder.
            UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/PhoneInfo", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_TopRightRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<PhoneInfoLogic>(instGo);

                NewMianUIControlLogic.Instance.m_TopRightDict.Add(id, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_TopRightRoot);
        }
        /// <summary>
        /// Loads the collect-item icon into the center region under id 191.
        /// </summary>
        internal void ShowCenterGroupCollectTip(LoadCallBack delfunc)
        {
            int id = 191;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/CollectItemIcon", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<GroupPointCollectLogic>(instGo);

                // The center methods write the key as a literal (191 here) instead of using id.
                // Each literal must match the local id, or the dictionary key and the
                // InvokeLoadCallBack key drift apart from the key given to AddCallBackFunc.
                NewMianUIControlLogic.Instance.m_CenterDict.Add(191, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(191, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }

        //主页上方 - 拾取失败待拾取列表
        internal void ShowCenterEventQueue(LoadCallBack delfunc)
        {
            // 193 keys the event queue in m_CenterDict. The other center methods in this class add
            // 191, 196, 307, 339, 475 and 453 to the same dictionary.
            int id = 193;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/EventQueue", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<EventQueueUILogic>(instGo);

                NewMianUIControlLogic.Instance.m_CenterDict.Add(193, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(193, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }

        //拾取进度
        internal void ShowCenterProgressBar(LoadCallBack delfunc)
        {
            int id = 196;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/ProgressBar", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);
                // Besides the dictionary entry, the progress bar is also kept in m_progressBarGo.
                // That field is set before ProgressBarLogic is attached and before the object is
                // registered.
                NewMianUIControlLogic.Instance.m_progressBarGo = instGo;

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<ProgressBarLogic>(instGo);

                NewMianUIControlLogic.Instance.m_CenterDict.Add(196, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(196, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }

        //待领取奖励提示
        internal void ShowBottomMissionDesc(LoadCallBack delfunc)
        {
            int id = 307;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/MissionBottomDesc", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                // Although loaded from the Bottom folder, this panel goes under m_CenterRoot and
                // into m_CenterDict with key 307.
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<MissionBottomDesc>(instGo);

                NewMianUIControlLogic.Instance.m_CenterDict.Add(307, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(307, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }

        //剧情泡泡
        internal void ShowCenterStroyPaopao(LoadCallBack delfunc)
        {
            // 339 keys the story bubble in m_CenterDict, and the literal below must stay equal to
            // it.
            int id = 339;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/StoryPaoPao", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<StroyPaoPaoLogic>(instGo);

                NewMianUIControlLogic.Instance.m_CenterDict.Add(339, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(339, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }

        //被动技能界面
        internal void ShowCenterPassiveSkillPanel(LoadCallBack delfunc)
        {
            int id = 475;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            // Loaded from the PassiveSkillPanel folder, outside MainUIControl, but handled like
            // the other center panels. It uses id for both the dictionary key and the callback
            // key.
            UIManager.LoadUIPrefab("NewUI/PassiveSkillPanel/PassiveSkillPanelRoot", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;
                instGo.SetActive(NewMianUIControlLogic.Instance.defaultVisible);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);
                NewMianUIControlLogic.Instance.CheckAndAddComp<PassiveSkillPanelLogic>(instGo);

                NewMianUIControlLogic.Instance.m_CenterDict.Add(id, instGo);//添加到列表中

                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }

        //跨服活动提示
        internal void ShowCenterKuaFuActivity(LoadCallBack delfunc)
        {
            int id = 453;

            if (NewMianUIControlLogic.Instance.AddCallBackFunc(id, delfunc)) return;

            UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/KuaFuActivityUI", (instGo, nd1, nd2, nd3) =>
            {
                Transform instTrans = instGo.transform;
                instTrans.parent = NewMianUIControlLogic.Instance.m_CenterRoot.transform;
                instTrans.localPosition = Vector3.zero;
                instTrans.localRotation = Quaternion.identity;
                instTrans.localScale = Vector3.one;

                // The component is attached first, then the name is reset and the object
                // registered, before it is hidden and moved below.
                NewMianUIControlLogic.Instance.CheckAndAddComp<KuaFuActivityUILogic>(instGo);

                NewMianUIControlLogic.Instance.ResetObjName(instGo);

                NewMianUIControlLogic.Instance.m_CenterDict.Add(453, instGo);//添加到列表中

                // Starts inactive and is moved to m_TopOut, like the ladder target, instead of
                // following defaultVisible.
                instGo.SetActive(false);
                instGo.transform.localPosition = NewMianUIControlLogic.Instance.m_TopOut;

                // Each lookup chains Find and GetComponent with no null check. The prefab must
                // therefore contain Left/Tween, TopRight/Tween, Bottom/Tween and
                // BottomRight/Tween, each carrying a TweenPosition. A missing one throws here,
                // after the panel is already in m_CenterDict but before InvokeLoadCallBack runs.
                NewMianUIControlLogic.Instance.m_KuaFuActivityLeftTween = instGo.transform.Find("Left/Tween").GetComponent<TweenPosition>();
                NewMianUIControlLogic.Instance.m_KuaFuActivityTopRightTween = instGo.transform.Find("TopRight/Tween").GetComponent<TweenPosition>();
                NewMianUIControlLogic.Instance.m_KuaFuActivityBottomTween = instGo.transform.Find("Bottom/Tween").GetComponent<TweenPosition>();
                NewMianUIControlLogic.Instance.m_KuaFuActivityBottomRightTween = instGo.transform.Find("BottomRight/Tween").GetComponent<TweenPosition>();

                // All four tweens start at their local origin and move along one axis. Left ends
                // 640 units left, TopRight 360 up, Bottom 360 down and BottomRight 640 right. For
                // example, Left goes from (0,0,0) to (-640,0,0).
                NewMianUIControlLogic.Instance.m_KuaFuActivityLeftTween.from = Vector3.zero;
                NewMianUIControlLogic.Instance.m_KuaFuActivityLeftTween.to = new Vector3(-640, 0, 0);

                NewMianUIControlLogic.Instance.m_KuaFuActivityTopRightTween.from = Vector3.zero;
                NewMianUIControlLogic.Instance.m_KuaFuActivityTopRightTween.to = new Vector3(0, 360, 0);

                NewMianUIControlLogic.Instance.m_KuaFuActivityBottomTween.from = Vector3.zero;
                NewMianUIControlLogic.Instance.m_KuaFuActivityBottomTween.to = new Vector3(0, -360, 0);

                NewMianUIControlLogic.Instance.m_KuaFuActivityBottomRightTween.from = Vector3.zero;
                NewMianUIControlLogic.Instance.m_KuaFuActivityBottomRightTween.to = new Vector3(640, 0, 0);

                // Uses id (453), which matches the literal key used for m_CenterDict above.
                NewMianUIControlLogic.Instance.InvokeLoadCallBack(id, instGo);
            }, NewMianUIControlLogic.Instance.m_CenterRoot);
        }
    }

    /// <summary>
    /// Callback type every Show method takes as delfunc. It receives a GameObject, and each Show
    /// method passes its loaded instance, with the same id, to InvokeLoadCallBack.
    /// </summary>
    public delegate void LoadCallBack(GameObject instGo);
}
