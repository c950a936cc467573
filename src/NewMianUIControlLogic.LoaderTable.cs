/*
 * Builds a table of deferred loaders for the main-screen widgets, each keyed by an integer id.
 * Invoking an entry with a callback first hands the callback to AddCallBackFunc. Only when that
 * returns false does UIManager.LoadUIPrefab request the prefab. The completion handler attaches
 * the instance to one area root (left, bottom, bottom-left, bottom-right, top, top-left, top-right
 * or center) and settles its visibility and components. It then records the instance in an area
 * dictionary and runs InvokeLoadCallBack for the id. The fields after the constructor hold
 * off-screen offsets and flags that other parts of the partial class read.
 */
using UnityEngine;
using System.Collections.Generic;
using Common;

    //-----------NEW---------------

    public partial class NewMianUIControlLogic : ComponentBase
    {
        /// <summary>
        /// The named constants below and the bare numbers used further down are all keys of the
        /// same mUIDict, so every id must be unique across all screen areas, not just within one.
        /// </summary>
        const int LEFT_CHATROOM_CAMERA = 197;

        /// <summary>
        /// LEFT_MISSIONSC_CAMERA and the constants next to it each serve as the mUIDict key, the
        /// m_LeftDict key and the AddCallBackFunc and InvokeLoadCallBack id of one left-area
        /// widget. Because of this, the loader and any lookup always agree on the number.
        /// </summary>
        const int LEFT_MISSIONSC_CAMERA = 198;

        const int FREEVIP_TIP_WINDOW_ID = 486;
        const int FIND_EXP_BALL_BTN_ID = 570;
        const int LEFT_XSMS2_BTN_ID = 818;

        /// <summary>
        /// Off-screen parking position, far beyond any area offset below; it is public, so other
        /// parts of the class can read or change it.
        /// </summary>
        public Vector3 m_ClosePos = new Vector3(5000, 5000, 0);
        /// <summary>
        /// Starts at full opacity (1).
        /// </summary>
        private float m_fCacheAlpha = 1;
        /// <summary>
        /// The constructor only builds the two tables. No prefab loads until an mUIDict entry is
        /// invoked with a callback.
        /// </summary>
        public NewMianUIControlLogic()
        {
            // Maps each widget id to its loader. Every loader follows one order: parent the
            // instance under its area root, reset its local transform, set its visibility, attach
            // its logic component, register it in that area's dictionary, and only then call
            // InvokeLoadCallBack. Registering before the callbacks run means a waiting callback
            // can already find the widget in the dictionary. Dictionary.Add throws
            // ArgumentException on a key that is already present, so one id can be registered only
            // once per dictionary.
            // The callbacks waiting for each widget's load (AddCallBackFunc, InvokeLoadCallBack).
            mUIDictFunc = new Dictionary<int, List<LoadCallBack>>();
            // The collection initializer calls Dictionary.Add once per pair, so a repeated key
            // makes the constructor throw ArgumentException. For example, UIInfo.TopRightMenu
            // equal to 207 would cause this. Each value is a closure over this, so it reads the
            // roots, the dictionaries and defaultVisible when it runs, not when the table is
            // built.
            mUIDict = new Dictionary<int, System.Action<LoadCallBack>>(){
                {LEFT_CHATROOM_CAMERA,(delfunc)=>{//聊天室组件
                // Only a false result from AddCallBackFunc starts a prefab load. A true result
                // skips the load, and delfunc is then left entirely to AddCallBackFunc.
                if(!AddCallBackFunc(LEFT_CHATROOM_CAMERA,delfunc)){
                    // In every loader, the last argument to LoadUIPrefab is the same root whose
                    // transform later becomes the instance's parent.
                    UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/ChatRoomRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform chatRoomRootTransform = instGo.transform;
                        // Assigning Transform.parent keeps the world position, rotation and scale.
                        // That is why the three local values are reset right after, so the widget
                        // sits at the origin of its container with no inherited offset.
                        chatRoomRootTransform.parent = this.m_LeftRoot.transform;
                        chatRoomRootTransform.localPosition = Vector3.zero;
                        chatRoomRootTransform.localRotation = Quaternion.identity;
                        chatRoomRootTransform.localScale = Vector3.one;
                        // Visibility is taken from defaultVisible at the moment the load
                        // completes, not at the moment the request was made.
                        instGo.SetActive(defaultVisible);
                        // ResetObjName acts on the root instance, even though the logic component
                        // goes on the ChatRoom child.
                        this.ResetObjName(instGo);


                        // Find returns null when the prefab has no "ChatRoom" child. The next line
                        // would then throw, so the widget would never be registered and no
                        // callback would run.
                        Transform chatRoomTransform = instGo.transform.Find("ChatRoom");
                        // The component goes on the child, not on the root instance as in the
                        // other loaders.
                        CheckAndAddComp<ChatWindow>(chatRoomTransform.gameObject,true);

                        // Registration must come before InvokeLoadCallBack, so that a callback
                        // that looks the widget up by id finds it.
                        this.m_LeftDict.Add(LEFT_CHATROOM_CAMERA,instGo);

                        // Callbacks receive the root instance, not the ChatRoom child that carries
                        // ChatWindow.
                        InvokeLoadCallBack(LEFT_CHATROOM_CAMERA, instGo);
                    },m_LeftRoot);

                }}},
                {LEFT_MISSIONSC_CAMERA,(delfunc)=>{
                // Here MissionCSStage is attached before ResetObjName, which is the reverse of the
                // chat-room loader. The order holds no dependency in this code.
                if(!AddCallBackFunc(LEFT_MISSIONSC_CAMERA,delfunc)){
                    UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/MissionShortCut",(GameObject instGo,object b,object c,object d)=>{
                        Transform instGoTransform = instGo.transform ;
                        instGoTransform.parent =  m_LeftRoot.transform ;
                        instGoTransform.localPosition = Vector3.zero;
                        instGoTransform.localRotation =  Quaternion.identity;
                        instGoTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<MissionCSStage>(instGo,true);
                        ResetObjName(instGo);
                        m_LeftDict.Add(LEFT_MISSIONSC_CAMERA,instGo);
                         InvokeLoadCallBack(LEFT_MISSIONSC_CAMERA, instGo);
                    },m_LeftRoot);
                }
                }},
                {FREEVIP_TIP_WINDOW_ID,(delfunc)=>{//限免提示窗口
                // The FreeVipTipUI component goes on the root instance, and the instance is
                // recorded in m_LeftDict under FREEVIP_TIP_WINDOW_ID.
                if(!AddCallBackFunc(FREEVIP_TIP_WINDOW_ID,delfunc)){
                    UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/FreeVipTipUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform freeVipRootTransform = instGo.transform;
                        freeVipRootTransform.parent =  m_LeftRoot.transform ;
                        freeVipRootTransform.localPosition =  Vector3.zero;
                        freeVipRootTransform.localRotation =  Quaternion.identity;
                        freeVipRootTransform.localScale = Vector3.one;
                        instGo.SetActive(this.defaultVisible);
                        CheckAndAddComp<FreeVipTipUI>(instGo,true);
                        this.ResetObjName(instGo);
                        this.m_LeftDict.Add(FREEVIP_TIP_WINDOW_ID,instGo);
                     InvokeLoadCallBack(FREEVIP_TIP_WINDOW_ID, instGo);
                    },m_LeftRoot);
                }}},
                {FIND_EXP_BALL_BTN_ID,(delfunc)=>{//离线经验按钮
                // Follows the same left-area steps for FIND_EXP_BALL_BTN_ID, with FindExpBallBtn
                // attached.
                if(!AddCallBackFunc(FIND_EXP_BALL_BTN_ID,delfunc)){
                    UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/FindExpBallBtn",(GameObject instGo,object b,object c,object d)=>{
                        Transform findExpBallBtnRootTransform = instGo.transform;
                        findExpBallBtnRootTransform.parent =  this.m_LeftRoot.transform ;
                        findExpBallBtnRootTransform.localPosition =  Vector3.zero;
                        findExpBallBtnRootTransform.localRotation = Quaternion.identity;
                        findExpBallBtnRootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<FindExpBallBtn>(instGo,true);
                        this.ResetObjName(instGo);
                        this.m_LeftDict.Add(FIND_EXP_BALL_BTN_ID,instGo);
                    InvokeLoadCallBack(FIND_EXP_BALL_BTN_ID, instGo);
                    },m_LeftRoot);
                }}},
                {LEFT_XSMS2_BTN_ID,(delfunc)=>{//限时秒杀2按钮
                // Follows the same left-area steps for LEFT_XSMS2_BTN_ID, with
                // XianShiMiaoSha2Enter attached.
                if(!AddCallBackFunc(LEFT_XSMS2_BTN_ID,delfunc)){
                    UIManager.LoadUIPrefab("NewUI/MainUIControl/Left/XianShiMiaoSha2UI",(GameObject instGo,object b,object c,object d)=>{
                        Transform xsms2RootTransform = instGo.transform;
                        xsms2RootTransform.parent =  this.m_LeftRoot.transform ;
                        xsms2RootTransform.localPosition =  Vector3.zero;
                        xsms2RootTransform.localRotation =  Quaternion.identity;
                        xsms2RootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<XianShiMiaoSha2Enter>(instGo,true);
                        this.ResetObjName(instGo);
                        this.m_LeftDict.Add(LEFT_XSMS2_BTN_ID,instGo);
                    InvokeLoadCallBack(LEFT_XSMS2_BTN_ID, instGo);
                    },m_LeftRoot);
                }
                            }},
                {9999,(delfunc)=>{
                    // Id 9999 is a bare number with no named constant, and its prefab path begins
                    // with UI/ instead of NewUI/. It gets neither CheckAndAddComp nor
                    // ResetObjName, so the click delegate added below is all the behaviour this
                    // loader gives it.
                    if(!AddCallBackFunc(9999,delfunc)){
                UIManager.LoadUIPrefab("UI/MainUIControl/Left/NewChangeJobBtn",(GameObject instGo,object b,object c,object d)=>{
                        Transform changeJobBtnRootTransform = instGo.transform;
                        changeJobBtnRootTransform.parent =  m_LeftRoot.transform ;
                        // Unlike the other widgets, this one sits 48 units left of its container's
                        // origin instead of at zero.
                        changeJobBtnRootTransform.localPosition =  new Vector3(-48,0,0);
                        changeJobBtnRootTransform.localRotation = Quaternion.identity;
                        changeJobBtnRootTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        // Both Find("Btn") and GetComponent must succeed, or the load throws
                        // before the widget is registered. On click, UI 46 is queued through
                        // AddCacheUIInfoToUI and then shown. The tab-select event fires only from
                        // ShowUI's completion callback, so it reaches an opened window; the Dot
                        // call runs immediately and does not wait for the show.
                        instGo.transform.Find("Btn").GetComponent<UIButton>().onClick.Add(new EventDelegate(()=>{
                            UIManager.AddCacheUIInfoToUI(UIInfo.RealmPanel,0);
                            UIManager.ShowUI(UIInfo.RealmPanel,(success, param) => {
                                CEventManager.Instance.FireEvent<int>(EEventType.Event_OnDiamondTabSelect, 0);
                            });
                            DotUtil.Inst.Dot(10528);
                        }));
                        // Registration comes after the click delegate is attached, so every
                        // callback receives a button that is already wired.
                        m_LeftDict.Add(9999,instGo);
                    InvokeLoadCallBack(9999, instGo);

                 },m_LeftRoot);
                }}},
                {184,(delfunc)=>{//聊天信息框
                    // The chat box is loaded with m_BottomLeftRoot as its root. ResetObjName runs
                    // on it before MainChatUILogic is attached.
                    if(!AddCallBackFunc(184,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/ChatUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform chatBottomLeftTransform = instGo.transform;
                        chatBottomLeftTransform.parent =  m_BottomLeftRoot.transform ;
                        chatBottomLeftTransform.localPosition =  Vector3.zero;
                        chatBottomLeftTransform.localRotation = Quaternion.identity;
                        chatBottomLeftTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        this.ResetObjName(instGo);
                        CheckAndAddComp<MainChatUILogic>(instGo,true);
                        // This widget is parented under m_BottomLeftRoot but recorded in
                        // m_BottomDict, so lookups must use m_BottomDict.
                        m_BottomDict.Add(184, instGo);
                    InvokeLoadCallBack(184, instGo);
                    },m_BottomLeftRoot);


                }}},
                {185,(delfunc)=>{//玩家各种进度条
                    // For 185, root and dictionary agree: it is attached under m_BottomRoot and
                    // recorded in m_BottomDict.
                    if(!AddCallBackFunc(185,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/PlayerExpRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform playerExpRootTransform =  instGo.transform;
                        playerExpRootTransform.parent = m_BottomRoot.transform;
                        playerExpRootTransform.localPosition = Vector3.zero;
                        playerExpRootTransform.localRotation = Quaternion.identity;
                        playerExpRootTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<PlayerExpLogic>(instGo, true);
                        m_BottomDict.Add(185, instGo);
                    InvokeLoadCallBack(185, instGo);
                    },m_BottomRoot);

                }}},
                {186,(delfunc)=>{//系统公告板
                    // Follows the same bottom-area steps as 185, but SystemNoticeLogic is attached
                    // before ResetObjName.
                    if(!AddCallBackFunc(186,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/SystemNoticeUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform systemNoticeTransform =  instGo.transform;
                        systemNoticeTransform.parent =  m_BottomRoot.transform;
                        systemNoticeTransform.localPosition = Vector3.zero;
                        systemNoticeTransform.localRotation =  Quaternion.identity;
                        systemNoticeTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<SystemNoticeLogic>(instGo,true);
                        ResetObjName(instGo);
                        m_BottomDict.Add(186, instGo);
                    InvokeLoadCallBack(186, instGo);
                    },m_BottomRoot);

                }}},
                {UIInfo.TopShouMessageUI,(delfunc)=>{//players' shouts
                    // This entry is keyed by a UIInfo constant instead of a number. That puts the
                    // constant in the same key space as every bare id in this table, and also in
                    // m_TopDict.
                    if(!AddCallBackFunc(UIInfo.TopShouMessageUI,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/ShoutUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform shoutTransform =  instGo.transform;
                        shoutTransform.parent =  m_TopRoot.transform;
                        shoutTransform.localPosition = Vector3.zero;
                        shoutTransform.localRotation =  Quaternion.identity;
                        shoutTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<ShoutChatWindow>(instGo,true);
                        ResetObjName(instGo);
                        m_TopDict.Add(UIInfo.TopShouMessageUI, instGo);
                    InvokeLoadCallBack(UIInfo.TopShouMessageUI, instGo);
                    },m_TopRoot);

                }}},
                {UIInfo.TopSystemShoutMessageUI,(delfunc)=>{//system shouts
                    // Follows the same top-area steps as the player-shout widget, with
                    // SystemShoutChatWindow and its own UIInfo key.
                    if(!AddCallBackFunc(UIInfo.TopSystemShoutMessageUI,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/SystemShoutUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform systemShoutTransform =  instGo.transform;
                        systemShoutTransform.parent =  m_TopRoot.transform;
                        systemShoutTransform.localPosition = Vector3.zero;
                        systemShoutTransform.localRotation =  Quaternion.identity;
                        systemShoutTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<SystemShoutChatWindow>(instGo,true);
                        ResetObjName(instGo);
                        m_TopDict.Add(UIInfo.TopSystemShoutMessageUI, instGo);
                    InvokeLoadCallBack(UIInfo.TopSystemShoutMessageUI, instGo);
                    },m_TopRoot);

                }}},
                {199, (delfunc)=>{//自动寻路UI
                    if(!AddCallBackFunc(199,delfunc)){
                        // The load and attach root is m_BottomRoot, and the entry is recorded in
                        // m_BottomDict, whatever folder the prefab path names.
                        UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/AutoFindWayUI", (GameObject instGo, object b, object c, object d) => {
                        Transform autoFindWayTransform =  instGo.transform;
                        autoFindWayTransform.parent  =  m_BottomRoot.transform ;
                        autoFindWayTransform.localPosition = Vector3.zero;
                        autoFindWayTransform.localRotation = Quaternion.identity;
                        autoFindWayTransform.localScale = Vector3.one;
                        // defaultVisible is applied first so the component is attached in that
                        // state. The forced SetActive(false) after it decides the final state:
                        // this panel always starts hidden.
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<Games.AutoFindWayLogic>(instGo, true);
                        instGo.SetActive(false);
                        m_BottomDict.Add(199, instGo);
                    // Callbacks for 199 always receive an inactive instance, because the forced
                    // SetActive(false) runs before InvokeLoadCallBack.
                    InvokeLoadCallBack(199, instGo);
                    }, m_BottomRoot);
                }}},
                {324,(delfunc)=>{//中部挂机设置
                    if(!AddCallBackFunc(324,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/AutoCambatPanel",(GameObject instGo,object b,object c,object d)=>{
                        Transform showExpRootTransform =  instGo.transform;
                        // Parented under m_BottomRoot and stored in m_BottomDict; the attached
                        // component is ShowExpLogic.
                        showExpRootTransform.parent  =  m_BottomRoot.transform;
                        showExpRootTransform.localPosition = Vector3.zero;
                        showExpRootTransform.localRotation = Quaternion.identity;
                        showExpRootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<ShowExpLogic>(instGo,true);
                        m_BottomDict.Add(324, instGo);
                    InvokeLoadCallBack(324, instGo);
                    },m_BottomRoot);
                }}},
                {359,(delfunc)=>{//公会招集令 + 限时活动
                    if(!AddCallBackFunc(359,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/LimitActivityRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform limitActivityRootTransform =  instGo.transform;
                        limitActivityRootTransform.parent =  m_BottomRoot.transform;
                        limitActivityRootTransform.localPosition =  Vector3.zero;
                        limitActivityRootTransform.localRotation =  Quaternion.identity;
                        limitActivityRootTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        // Three independent logic components share this one instance, and each is
                        // checked and added separately.
                        CheckAndAddComp<GuildZhaoJiLogic>(instGo,true);
                        CheckAndAddComp<LimitActivityLogic>(instGo,true);
                        CheckAndAddComp<Games.BossFirstKillLike>(instGo, true);
                        ResetObjName(instGo);
                        m_BottomDict.Add(359, instGo);
                    // All three components are already on the instance before any callback for 359
                    // runs.
                    InvokeLoadCallBack(359, instGo);
                    },m_BottomRoot);
                }}},
                {402,(delfunc)=>{//结婚活动节点
                    // Id 402 loads from NewUI/Marry, not the MainUIControl folder. It is still
                    // attached under m_BottomRoot and stored in m_BottomDict.
                    if(!AddCallBackFunc(402,delfunc)){
                    UIManager.LoadUIPrefab("NewUI/Marry/CenterMarryUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform centerMarryUITransform = instGo.transform;
                        centerMarryUITransform.parent = m_BottomRoot.transform ; 
                        centerMarryUITransform.localPosition = Vector3.zero ;
                        centerMarryUITransform.localRotation = Quaternion.identity;
                        centerMarryUITransform.localScale = Vector3.one ;
                        instGo.SetActive(defaultVisible);
                        CheckAndAddComp<CenterMarryUI>(instGo,true);
                        ResetObjName(instGo);
                        m_BottomDict.Add(402, instGo);
                    InvokeLoadCallBack(402, instGo);
                    }, m_BottomRoot);
                }}},
                {188,(delfunc)=>{//骑乘
                    if(!AddCallBackFunc(188,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/Ride",(GameObject instGo,object b,object c,object d)=>{
                        // Attached under m_BottomRoot but recorded in m_BottomLeftDict, so lookups
                        // by 188 must use m_BottomLeftDict.
                        Transform rideRootTransform = instGo.transform;
                        rideRootTransform.parent =  m_BottomRoot.transform ;
                        rideRootTransform.localPosition =  Vector3.zero;
                        rideRootTransform.localRotation =  Quaternion.identity;
                        rideRootTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<RideUILogic>(instGo,true);
                        m_BottomLeftDict.Add(188, instGo);
                     InvokeLoadCallBack(188, instGo);
                    },m_BottomRoot);
                }}},
                {215,(delfunc)=>{//起飞
                    if(!AddCallBackFunc(215,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/FlyTakeOff",(GameObject instGo,object b,object c,object d)=>{
                        // Like 188, this widget is placed under m_BottomRoot and recorded in
                        // m_BottomLeftDict.
                        Transform flyTakeOffTransform = instGo.transform;
                        flyTakeOffTransform.parent =  m_BottomRoot.transform ;
                        flyTakeOffTransform.localPosition =  Vector3.zero;
                        flyTakeOffTransform.localRotation =  Quaternion.identity;
                        flyTakeOffTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<FlyTakeOffLogic>(instGo,true);
                        m_BottomLeftDict.Add(215, instGo);
                    InvokeLoadCallBack(215, instGo);
                    },m_BottomRoot);
                }}},
                {187,(delfunc)=>{//摇杆
                    if(!AddCallBackFunc(187,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/JoyStickRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform joyStickRootTransform = instGo.transform;
                        joyStickRootTransform.parent = m_BottomLeftRoot.transform ;
                        joyStickRootTransform.localPosition =  Vector3.zero;
                        joyStickRootTransform.localRotation =  Quaternion.identity;
                        joyStickRootTransform.localScale = Vector3.one;
                        // The joystick gets no ResetObjName and no CheckAndAddComp. It is
                        // registered and its callbacks run before MainPlayer.OnJoystickLoad, so
                        // those callbacks execute before the player has been told about the
                        // joystick.
                        instGo.SetActive(defaultVisible);
                        m_BottomLeftDict.Add(187, instGo);
                        InvokeLoadCallBack(187, instGo);
                        // This requires Singleton<ObjManager>.Instance.MainPlayer to be non-null
                        // when the prefab finishes loading; otherwise the call throws after
                        // registration and callbacks have already run.
                        Singleton<ObjManager>.Instance.MainPlayer.OnJoystickLoad();

                        // 获取pc端开关
                        if(EnvUtils.IsPCLogic() || EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE()||EnvUtils.IsUNITY_STANDALONE_WIN())
                        {
                        // This runs only for PC logic, the editor or standalone builds. The null
                        // check means a prefab without the MainPanel/JoySyickSprite path is left
                        // as it is, with no exception.
                        var pc = joyStickRootTransform.Find("MainPanel/JoySyickSprite");
                        if(null!=pc){
                           UIChecker.SetActive(pc.gameObject,false);
                        }
                        }
                    },m_BottomLeftRoot);
                }}},
                {189,(delfunc)=>{//战斗技能
                    // FlyRoot's parent and dictionary are both the bottom-right ones.
                    if(!AddCallBackFunc(189,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/FlyRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform flyRootTransform = instGo.transform;
                        flyRootTransform.parent =  m_BottomRightRoot.transform ; 
                        flyRootTransform.localPosition = Vector3.zero ;
                        flyRootTransform.localRotation = Quaternion.identity;
                        flyRootTransform.localScale = Vector3.one ;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<FlyRootLogic>(instGo,true);
                        // Recorded in m_BottomRightDict under 189. Unlike the skill bar 190, its
                        // parent is m_BottomRightRoot.
                        m_BottomRightDict.Add(189, instGo);
                    InvokeLoadCallBack(189, instGo);
                    },m_BottomRightRoot);
                }}},
                {190,(delfunc)=>{//战斗技能条
                    if(!AddCallBackFunc(190,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/SkillRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform skillRootTransform = instGo.transform;
                        // The skill bar is attached under m_BottomRoot but recorded in
                        // m_BottomRightDict.
                        skillRootTransform.parent = m_BottomRoot.transform ;
                        skillRootTransform.localPosition = Vector3.zero;
                        skillRootTransform.localRotation = Quaternion.identity ;
                        skillRootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<SkillBarLogic>(instGo,true);
                        m_BottomRightDict.Add(190, instGo);
                    InvokeLoadCallBack(190, instGo);
                    },m_BottomRoot);
                }}},
                {583,(delfunc)=>{//弹窗UI
                    if(!AddCallBackFunc(583,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/NoticeUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform noticeUIRootTransform =  instGo.transform;
                        noticeUIRootTransform.parent = m_BottomRightRoot.transform ;
                        noticeUIRootTransform.localPosition =  Vector3.zero;
                        noticeUIRootTransform.localRotation = Quaternion.identity ;
                        noticeUIRootTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        // The notice UI is registered under 583 before its children are looked up.
                        // Each child found is registered as its own widget (91 and 240) in the
                        // same dictionary and starts hidden.
                        m_BottomRightDict.Add(583, instGo);
                        //新整合到这里
                        noticeUIRootTransform = instGo.transform.Find("AutoEquipUI");
                        // The variable now holds the child. If there is no AutoEquipUI child, the
                        // component, the 91 entry and the hide are all skipped, and the load
                        // continues.
                        if(noticeUIRootTransform != null)
                        {
                            CheckAndAddComp<AutoEquipLogic>(noticeUIRootTransform.gameObject,true);
                            // No other loader may add 91 or 240 to m_BottomRightDict, or one of
                            // the Add calls throws.
                            m_BottomRightDict.Add(91, noticeUIRootTransform.gameObject);
                            noticeUIRootTransform.gameObject.SetActive(false);
                        }

                        // Follows the same pattern for BossAttentionUI under id 240. Its state is
                        // independent of whether AutoEquipUI was found.
                        noticeUIRootTransform = instGo.transform.Find("BossAttentionUI");
                        if(noticeUIRootTransform != null)
                        {
                            CheckAndAddComp<WorldBossAttentionUILogic>(noticeUIRootTransform.gameObject,true);
                            m_BottomRightDict.Add(240, noticeUIRootTransform.gameObject);
                            noticeUIRootTransform.gameObject.SetActive(false);
                        }
                    // Callbacks for 583 run only after the child ids 91 and 240 are registered.
                    // Those two ids get no InvokeLoadCallBack of their own here.
                    InvokeLoadCallBack(583, instGo);
                    },m_BottomRightRoot);
                }}},
                {906,(delfunc)=>{//弹窗菜单
                    // Menu 906 reuses the notice loader's variable name, but the variable holds
                    // the menu root. The menu goes under m_BottomRightRoot with
                    // BottomRightMenuLogic.
                    if(!AddCallBackFunc(906,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomRight/BottomRightMenu",(GameObject instGo,object b,object c,object d)=>{
                        Transform noticeUIRootTransform = instGo.transform;
                        noticeUIRootTransform.parent =  m_BottomRightRoot.transform ;
                        noticeUIRootTransform.localPosition = Vector3.zero ;
                        noticeUIRootTransform.localRotation = Quaternion.identity ;
                        noticeUIRootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<BottomRightMenuLogic>(instGo,true);
                        m_BottomRightDict.Add(906, instGo);
                    InvokeLoadCallBack(906, instGo);
                    },m_BottomRightRoot);
                }}},
                {203, (delfunc)=>{//目标信息面板   伙伴
                    if(!AddCallBackFunc(203,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Player",(GameObject instGo,object b,object c,object d)=>{
                        // Target panels are always created hidden, whatever defaultVisible says.
                        // Each is registered before it is deactivated, so the dictionary holds it
                        // even while it is invisible.
                        Transform targerInfoRootTransform =  instGo.transform;
                        targerInfoRootTransform.parent =  m_TopRoot.transform  ;
                        targerInfoRootTransform.localPosition = Vector3.zero;
                        targerInfoRootTransform.localRotation = Quaternion.identity ;
                        targerInfoRootTransform.localScale =  Vector3.one;
                        ResetObjName(instGo);
                        CheckAndAddComp<TargetInfoBoardLogic_Other>(instGo, true);
                        m_TopDict.Add(203, instGo);
                        // The panel is hidden after Add and before InvokeLoadCallBack, so
                        // callbacks for 203 always see it inactive.
                        instGo.SetActive(false);
                    InvokeLoadCallBack(203, instGo);
                    },m_TopRoot);
                }}},
                {219, (delfunc)=>{//目标信息面板   怪物
                    // The boss target 219 follows the same hidden top-area steps as 203, except
                    // that TargerInfoBossLogic is attached before ResetObjName.
                    if(!AddCallBackFunc(219,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Boss",(GameObject instGo,object b,object c,object d)=>{
                        Transform targerInfoRootTransform = instGo.transform;
                        targerInfoRootTransform.parent = m_TopRoot.transform ;
                        targerInfoRootTransform.localPosition = Vector3.zero;
                        targerInfoRootTransform.localRotation = Quaternion.identity;
                        targerInfoRootTransform.localScale =  Vector3.one;
                        CheckAndAddComp<TargerInfoBossLogic>(instGo, true);
                        ResetObjName(instGo);
                        m_TopDict.Add(219, instGo);
                        instGo.SetActive(false);
                    InvokeLoadCallBack(219, instGo);
                    },m_TopRoot);
                }}},
                {851, (delfunc)=>{//目标信息面板
                    // Id 851 loads from NewUI/OfflineCompetition and follows the same hidden
                    // top-area steps.
                    if(!AddCallBackFunc(851,delfunc)){
                    UIManager.LoadUIPrefab("NewUI/OfflineCompetition/Target_OfflineCompetition",(GameObject instGo,object b,object c,object d)=>{
                        Transform targerInfoRootTransform = instGo.transform;
                        targerInfoRootTransform.parent =  m_TopRoot.transform;
                        targerInfoRootTransform.localPosition =  Vector3.zero;
                        targerInfoRootTransform.localRotation =  Quaternion.identity;
                        targerInfoRootTransform.localScale =  Vector3.one;
                        CheckAndAddComp<OfflineCompetitionTargetUILogic>(instGo, true);
                        ResetObjName(instGo);
                        m_TopDict.Add(851, instGo);
                        // Like 203 and 219, this panel is deactivated after registration and
                        // before its callbacks run.
                        instGo.SetActive(false);
                    InvokeLoadCallBack(851, instGo);
                    },m_TopRoot);
                }}},
                {356, (delfunc)=>{
                    if(!AddCallBackFunc(356,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Top/Target_Ladder",(GameObject instGo,object b,object c,object d)=>{
                        // Besides being hidden, the ladder target is moved to m_TopOut (0, 1000,
                        // 0). If it is activated without being repositioned, it stays out of view.
                        Transform trgetLadderRoot = instGo.transform ;
                        trgetLadderRoot.parent = m_TopRoot.transform ;
                        trgetLadderRoot.localPosition = Vector3.zero;
                        trgetLadderRoot.localRotation = Quaternion.identity ;
                        trgetLadderRoot.localScale = Vector3.one;
                        ResetObjName(instGo);
                        CheckAndAddComp<LadderTargetUILogic>(instGo, true);
                        m_TopDict.Add(356, instGo);
                        instGo.SetActive(false);
                        instGo.transform.localPosition = m_TopOut;
                         // Callbacks for 356 receive the panel both inactive and parked. Showing
                         // it from a callback takes a new local position as well as
                         // SetActive(true).
                         InvokeLoadCallBack(356, instGo);

                    },m_TopRoot);

                }}},
                {206,(delfunc)=>{//玩家头像
                    // The player portrait 206 is the only loader in this table that uses
                    // m_TopLeftRoot and m_TopLeftDict.
                    if(!AddCallBackFunc(206,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/TopLeft/PlayerInfoBoard",(GameObject instGo,object b,object c,object d)=>{
                        Transform playerInfoRootTransform = instGo.transform ;
                        playerInfoRootTransform.parent = m_TopLeftRoot.transform ;
                        playerInfoRootTransform.localPosition =  Vector3.zero;
                        playerInfoRootTransform.localRotation =  Quaternion.identity;
                        playerInfoRootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<PlayerInfoBoardLogic>(instGo,true);
                        m_TopLeftDict.Add(206, instGo);
                     InvokeLoadCallBack(206, instGo);
                    },m_TopLeftRoot);
                }}},
                {207,(delfunc)=>{//小地图容器
                    // The minimap container 207 attaches MiniMapControlLogic under the top-right
                    // root and records the instance in m_TopRightDict.
                    if(!AddCallBackFunc(207,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/TopRight/MiniMapRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform miniMapRootTransform =  instGo.transform;
                        miniMapRootTransform.parent =  m_TopRightRoot.transform ;
                        miniMapRootTransform.localPosition =  Vector3.zero;
                        miniMapRootTransform.localRotation = Quaternion.identity ;
                        miniMapRootTransform.localScale = Vector3.one ;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<MiniMapControlLogic>(instGo,true);
                        m_TopRightDict.Add(207, instGo);
                    InvokeLoadCallBack(207, instGo);
                    },m_TopRightRoot);
                }}},
                {UIInfo.TopRightMenu,(delfunc)=>{//the top-right menu (Tab_TopRightMenu)
                    // Another UIInfo constant used as a key. It must differ from 207, 205 and
                    // every other id, since all of them share mUIDict.
                    if(!AddCallBackFunc(UIInfo.TopRightMenu,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/TopRight/TopRightMenu",(GameObject instGo,object b,object c,object d)=>{
                        Transform menuTransform =  instGo.transform;
                        menuTransform.parent =  m_TopRightRoot.transform;
                        menuTransform.localPosition =  Vector3.zero;
                        menuTransform.localRotation = Quaternion.identity;
                        menuTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<TopRightMenuLogic>(instGo,true);
                        m_TopRightDict.Add(UIInfo.TopRightMenu, instGo);
                    InvokeLoadCallBack(UIInfo.TopRightMenu, instGo);
                    },m_TopRightRoot);
                }}},
                {205,(delfunc)=>{//手机信息
                    // Phone info 205 loads from the BottomLeft folder, yet it is attached under
                    // m_TopRightRoot and stored in m_TopRightDict.
                    if(!AddCallBackFunc(205,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/BottomLeft/PhoneInfo",(GameObject instGo,object b,object c,object d)=>{
                        Transform phoneInfoRootTransform =  instGo.transform ;
                        phoneInfoRootTransform.parent =  m_TopRightRoot.transform;
                        phoneInfoRootTransform.localPosition  =  Vector3.zero;
                        phoneInfoRootTransform.localRotation =  Quaternion.identity ;
                        phoneInfoRootTransform.localScale =  Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<PhoneInfoLogic>(instGo,true);
                        m_TopRightDict.Add(205, instGo);
                    InvokeLoadCallBack(205, instGo);
                    },m_TopRightRoot);
                }}},
                {191,(delfunc)=>{//抢夺材料icon容器
                    // The center-area widgets 191, 193, 196, 307, 339, 475 and 453 are all
                    // parented to m_CenterRoot and stored in m_CenterDict.
                    if(!AddCallBackFunc(191,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/CollectItemIcon",(GameObject instGo,object b,object c,object d)=>{
                        Transform collectItemIconRootTransform =  instGo.transform ;
                        collectItemIconRootTransform.parent = m_CenterRoot.transform ;
                        collectItemIconRootTransform.localPosition =  Vector3.zero ;
                        collectItemIconRootTransform.localRotation =  Quaternion.identity ;
                        collectItemIconRootTransform.localScale =  Vector3.one ;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<GroupPointCollectLogic>(instGo,true);
                        m_CenterDict.Add(191, instGo);
                    InvokeLoadCallBack(191, instGo);
                    },m_CenterRoot);
                }}},
                {193,(delfunc)=>{//出力队列信息容器
                    if(!AddCallBackFunc(193,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/EventQueue",(GameObject instGo,object b,object c,object d)=>{
                        Transform eventQueueRootTransform =  instGo.transform ;
                        eventQueueRootTransform.parent =  m_CenterRoot.transform ;
                        eventQueueRootTransform.localPosition =  Vector3.zero ;
                        eventQueueRootTransform.localRotation = Quaternion.identity ;
                        eventQueueRootTransform.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<EventQueueUILogic>(instGo,true);
                        m_CenterDict.Add(193, instGo);
                    InvokeLoadCallBack(193, instGo);
                    },m_CenterRoot);
                }}},
                {196,(delfunc)=>{//中间进度条
                    if(!AddCallBackFunc(196,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/ProgressBar",(GameObject instGo,object b,object c,object d)=>{
                        Transform progressBarRootTransfrom =  instGo.transform ;
                        progressBarRootTransfrom.parent = m_CenterRoot.transform ;
                        progressBarRootTransfrom.localPosition =  Vector3.zero;
                        progressBarRootTransfrom.localRotation = Quaternion.identity;
                        progressBarRootTransfrom.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        // The progress bar is also kept in m_progressBarGo for direct access, in
                        // addition to its m_CenterDict entry.
                        m_progressBarGo = instGo;
                        ResetObjName(instGo);
                        CheckAndAddComp<ProgressBarLogic>(instGo,true);
                        m_CenterDict.Add(196, instGo);
                    InvokeLoadCallBack(196, instGo);
                    },m_CenterRoot);
                }}},
                {307,(delfunc)=>{//任务谈话
                    // Id 307 loads from the Bottom folder, but it is parented to m_CenterRoot and
                    // kept in m_CenterDict.
                    if(!AddCallBackFunc(307,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Bottom/MissionBottomDesc",(GameObject instGo,object b,object c,object d)=>{
                        Transform missionBottomDescTransfrom =  instGo.transform ;
                        missionBottomDescTransfrom.parent = m_CenterRoot.transform ;
                        missionBottomDescTransfrom.localPosition =  Vector3.zero;
                        missionBottomDescTransfrom.localRotation =  Quaternion.identity;
                        missionBottomDescTransfrom.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<MissionBottomDesc>(instGo, true);

                        m_CenterDict.Add(307, instGo);
                    InvokeLoadCallBack(307, instGo);
                    },m_CenterRoot);


                }}},
                {339,(delfunc)=>{///泡泡剧情
                // Follows the same center-area steps, with StroyPaoPaoLogic attached.
                if(!AddCallBackFunc(339,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/StoryPaoPao",(GameObject instGo,object b,object c,object d)=>{
                        Transform missionBottomDescTransfrom = instGo.transform ;
                        missionBottomDescTransfrom.parent = m_CenterRoot.transform ;
                        missionBottomDescTransfrom.localPosition = Vector3.zero;
                        missionBottomDescTransfrom.localRotation = Quaternion.identity;
                        missionBottomDescTransfrom.localScale = Vector3.one;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<StroyPaoPaoLogic>(instGo, true);
                        m_CenterDict.Add(339, instGo);
                    InvokeLoadCallBack(339, instGo);
                    },m_CenterRoot);


                }}},
                {475,(delfunc)=>{//主动和被动技能
                    // Id 475 loads from NewUI/PassiveSkillPanel and joins the center area with
                    // PassiveSkillPanelLogic attached.
                    if(!AddCallBackFunc(475,delfunc)){
                UIManager.LoadUIPrefab("NewUI/PassiveSkillPanel/PassiveSkillPanelRoot",(GameObject instGo,object b,object c,object d)=>{
                        Transform skillBtnCenterChildTransfrom = instGo.transform ;
                        skillBtnCenterChildTransfrom.parent = m_CenterRoot.transform ;
                        skillBtnCenterChildTransfrom.localPosition = Vector3.zero ;
                        skillBtnCenterChildTransfrom.localRotation = Quaternion.identity ;
                        skillBtnCenterChildTransfrom.localScale = Vector3.one ;
                        instGo.SetActive(defaultVisible);
                        ResetObjName(instGo);
                        CheckAndAddComp<PassiveSkillPanelLogic>(instGo,true);
                        m_CenterDict.Add(475, instGo);
                    InvokeLoadCallBack(475, instGo);
                    },m_CenterRoot);
                }}},

                {453, (delfunc)=>{//跨服活动倒计时
                    if(!AddCallBackFunc(453,delfunc)){
                UIManager.LoadUIPrefab("NewUI/MainUIControl/Center/KuaFuActivityUI",(GameObject instGo,object b,object c,object d)=>{
                        Transform kuafuActivityTransform = instGo.transform;
                        kuafuActivityTransform.parent =  m_CenterRoot.transform ;
                        kuafuActivityTransform.localPosition =  Vector3.zero ;
                        kuafuActivityTransform.localRotation =  Quaternion.identity ;
                        kuafuActivityTransform.localScale =  Vector3.one ; 
                        // The countdown starts hidden and parked at m_TopOut. The component is
                        // attached before that happens.
                        CheckAndAddComp<KuaFuActivityUILogic>(instGo,true);
                        ResetObjName(instGo);
                        m_CenterDict.Add(453, instGo);
                        instGo.SetActive(false);
                        instGo.transform.localPosition = m_TopOut;

                        // All four Find paths must exist, and each must carry a TweenPosition;
                        // otherwise the load throws before the tweens are set and before
                        // InvokeLoadCallBack runs.
                        m_KuaFuActivityLeftTween = instGo.transform.Find("Left/Tween").GetComponent<TweenPosition>();
                        m_KuaFuActivityTopRightTween = instGo.transform.Find("TopRight/Tween").GetComponent<TweenPosition>();
                        m_KuaFuActivityBottomTween = instGo.transform.Find("Bottom/Tween").GetComponent<TweenPosition>();
                        m_KuaFuActivityBottomRightTween = instGo.transform.Find("BottomRight/Tween").GetComponent<TweenPosition>();
                        // Each tween runs from the local origin outward: Left to x = -640,
                        // TopRight to y = 360, Bottom to y = -360, and BottomRight to x = 640.
                        // Playing them forward slides each part off toward its own edge.
                        m_KuaFuActivityLeftTween.from = Vector3.zero;
                        m_KuaFuActivityLeftTween.to = new Vector3(-640, 0 , 0);
                        m_KuaFuActivityTopRightTween.from = Vector3.zero;
                        m_KuaFuActivityTopRightTween.to = new Vector3(0, 360, 0);
                        m_KuaFuActivityBottomTween.from = Vector3.zero;
                        m_KuaFuActivityBottomTween.to = new Vector3(0, -360, 0);
                        m_KuaFuActivityBottomRightTween.from = Vector3.zero;
                        m_KuaFuActivityBottomRightTween.to = new Vector3(640, 0, 0);
                    // Callbacks for 453 run only after all four tweens have their endpoints, so
                    // they can play them at once. The panel itself is still inactive and parked at
                    // (0, 1000, 0).
                    InvokeLoadCallBack(453, instGo);
                    },m_CenterRoot);
                }}}};

        }
        #region 父容器缓存
        /// <summary>
        /// These offsets push a widget 1000 units off its area along one axis. Top and Right share
        /// the same value, (0, 1000, 0).
        /// </summary>
        private Vector3 m_TopOut = new Vector3(0, 1000, 0);
        private Vector3 m_RightOut = new Vector3(0, 1000, 0);
        private Vector3 m_BottomOut = new Vector3(0, -1000, 0);

        /// <summary>
        /// (-1000, 0, 0) moves a widget left along x, the mirror of m_BottomOut, which moves it
        /// down along y.
        /// </summary>
        private Vector3 m_LeftOut = new Vector3(-1000, 0, 0);

        /// <summary>
        /// Public, and true until changed.
        /// </summary>
        public bool bFirst = true;
        
        #region 延迟加载出现
        /// <summary>
        /// Starts true, so IsTweenEnd reports finished before any tween has run.
        /// </summary>
        private bool m_bIsTweenEnd = true;
        /// <summary>
        /// Read-only from outside. Only code in this class can change m_bIsTweenEnd.
        /// </summary>
        public bool IsTweenEnd { get { return m_bIsTweenEnd; } }
        #endregion 延迟加载出现
        #endregion 父容器缓存


        #region 位置抖动

        /// <summary>
        /// Public, and true until changed.
        /// </summary>
        public bool bFirst_Anchor = true;
        #endregion

        /// <summary>
        /// Public, and false until changed.
        /// </summary>
        public bool m_bIsClose = false;

        /// <summary>
        /// A fixed set of four ids.
        /// </summary>
        public int[] m_ShouHuIds = new int[] { 110010043, 110010053, 110010063, 110010073 };
    }
