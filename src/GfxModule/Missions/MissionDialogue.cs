/*
 * Runs the story dialogue window. One of three events supplies a story id and a callback, and
 * SetDialogContext fills the in-scene or in-movie layout from Tab_ClientStoryTable. Pages then
 * advance on a click or when the m_nNextPageTime countdown in Update runs out. Each page follows
 * its table NextId, and a NextId of -1 or the skip button plays the closing tween. When that tween
 * finishes, CloseDialog restores the hidden main UI, ends the camera chat, closes the window and
 * hands m_Param to the stored callback. m_nNextPageTime also switches the countdown on and off: -1
 * means no automatic advance.
 */
using System;
using System.Collections;
using Games.LogicObj;
using Shark;
using UnityEngine;

namespace GfxModule.Missions
{
    public class MissionDialogue : ComponentBase
    {
        /// <summary>
        /// Handed back unchanged to m_StoryDelegate when the dialogue closes. LoadDialogInfo sets
        /// it from its caller and LoadDialogInfoByFuben sets it to the story id, while
        /// LoadDialogInfoByStory leaves the previous value in place.
        /// </summary>
        public object m_Param = null;

        private UITexture m_TexFakeObj = null;
        
        private int m_nCurrentStoryId = -1;

        /// <summary>
        /// Countdown to the next page, lowered by one on each Update. -1 stops the countdown, and
        /// any other value below zero turns the page.
        /// </summary>
        private float m_nNextPageTime = -1;

        private int m_PreviousSpeakerId = -1;

        // ui
        private UILabel m_LabelDialogInScene;    // in-scene's dialog label
        private UILabel m_LabelNameInScene;    // in-scene's speaker's name 
        private GameObject m_AnchorBottom;     // anchor_bottom
         
        private UILabel m_LabelDialogInMov;    // in-movie's dialog label
        private UILabel m_LeftLabelNameInMov;  // in-movie's left speaker's name 
        private UILabel m_RightLabelNameInMov; // in-movie's right speaker's name 

        private GameObject m_MovLeft;           // Mov_Left
        private GameObject m_MovRight;           // Mov_Right 
        private GameObject m_InScene;          // InScene
        private GameObject m_InMov;            // InMov
        private GameObject m_Top;              // Top
        private UILabel m_TimeLabel;
        private Games.FakeObject.FakeObject m_FakeObject;

        public Action<object> m_StoryDelegate = null;

        private AttributeList m_AttriList;

        private GameObject m_Anchors;
        
        private TweenPosition m_TweenPos;
        private TweenAlpha m_TweenAlpha;

        /// <summary>
        /// Set when the closing tween starts, so a pending PlayPingPongTween stops instead of
        /// replaying the opening animation.
        /// </summary>
        private bool m_bClosing = false;

        public override void Awake()
        {
            // Widgets are bound first, so the handlers registered in OnEnable find them set when
            // an event arrives.
            InitAttr();
            // Hides the base and message UI while the dialogue is open; CloseDialog shows them
            // again.
            ShowAndHideUI(false);
            gameObject.SetActive(true);
            OnEnable();

            AddAndProcessCoroutine(DelayStart());
            
            CreateUpdateTimer(UpdateTimerType.OneThousand);
        }

        IEnumerator DelayStart()
        {
            // Anchors stay hidden for one frame before AddNpcChatAnimation runs. The two tweens
            // are read only after that call, so until this coroutine finishes they are null and
            // PlayPingPongTween returns early.
            m_Anchors.SetActive(false);
            yield return new WaitForEndOfFrame();
            m_Anchors.SetActive(true);
            UIAnimationUtil.AddNpcChatAnimation(m_AnchorBottom, m_Anchors);
            m_TweenAlpha = m_AnchorBottom.GetComponent<TweenAlpha>();
            m_TweenPos = m_AnchorBottom.GetComponent<TweenPosition>();
        }
        private void InitAttr()
        {
            m_AttriList = GetAttrList();


            // Slots in the attribute list are positional: labels 0–1 are the in-scene dialogue and
            // name, 2–4 the in-movie dialogue and left/right names, and 5 the countdown.
            // Reordering the list breaks this binding.
            m_LabelDialogInScene = m_AttriList.m_lstLabel[0];
            m_LabelNameInScene = m_AttriList.m_lstLabel[1];

            m_LabelDialogInMov = m_AttriList.m_lstLabel[2];
            m_LeftLabelNameInMov = m_AttriList.m_lstLabel[3];
            m_RightLabelNameInMov = m_AttriList.m_lstLabel[4];

            m_TimeLabel = m_AttriList.m_lstLabel[5];

            m_AnchorBottom = m_AttriList.m_lstGameObj[0];
            m_TexFakeObj = m_AttriList.m_lstTexture[0];
            m_MovLeft = m_AttriList.m_lstGameObj[1];
            m_MovRight = m_AttriList.m_lstGameObj[2];
            m_InScene = m_AttriList.m_lstGameObj[3];
            m_InMov = m_AttriList.m_lstGameObj[4];
            m_Top = m_AttriList.m_lstGameObj[5];
            m_Anchors = m_AttriList.m_lstGameObj[6];

            // Buttons 0 and 3 go straight to closing; buttons 1, 2, 4 and 5 each turn one page.
            m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkipClick));
            m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickStep));
            m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(OnClickStep));
            m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(OnSkipClick));
            m_AttriList.m_lstUIButton[4].onClick.Add(new EventDelegate(OnClickStep));
            m_AttriList.m_lstUIButton[5].onClick.Add(new EventDelegate(OnClickStep));
        }

        public override void OnEnable()
        {
            // Opening the dialogue releases the joystick and stops the main player if it is
            // moving, so the character does not keep walking behind the window.
            GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_ReleaseJoyStick);

            //关掉主角移动显示(以前是在听他们讲话的时候就关闭)
            Games.LogicObj.Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
            if (null != player)
            {
                if (player.IsMoving != false)
                {
                    player.RequestStopMove(true);
                }
            }


            // register event
            CEventManager.Instance.RegisterEvent<Obj_NPC, int, Action<object>, object>(EEventType.Event_OpenMissionStory, LoadDialogInfo);
            // Three entry points write the same fields: a mission story with an NPC and a param, a
            // timed text story, and a Fuben story.
            CEventManager.Instance.RegisterEvent<int, float, Action<object>>(EEventType.Event_ShowTxtStory, LoadDialogInfoByStory);
            CEventManager.Instance.RegisterEvent<int, Action<object>>(EEventType.Event_ShowFubenStory, LoadDialogInfoByFuben);
            
        }

        public override void OnDisable()
        {
            // Handlers are removed with the same type signatures used to register them. OnDestroy
            // also calls this method, so it can run twice.
            CEventManager.Instance.UnRegisterEvent<Obj_NPC, int, Action<object>, object>(EEventType.Event_OpenMissionStory, LoadDialogInfo);
            CEventManager.Instance.UnRegisterEvent<int, float, Action<object>>(EEventType.Event_ShowTxtStory, LoadDialogInfoByStory);
            CEventManager.Instance.UnRegisterEvent<int, Action<object>>(EEventType.Event_ShowFubenStory, LoadDialogInfoByFuben);

            CameraLogic.Instance.EndChat();
        }

        private int m_nLeftTime = 0;
        public override void Update()
        {
            // The sentinel test runs before the decrement, so a countdown that steps down to
            // exactly -1 is still caught by the page-turn check below.
            if (-1 == m_nNextPageTime)
            {
                return;
            }

            // Example: NextPageTime 3 first shows 4 (m_nLeftTime + 1). Updates then give 2, 1 and
            // 0 (shown as 3, 2, 1), and the step to -1 shows 0 and turns the page. A fractional
            // 2.5 goes 1.5, 0.5, -0.5 and turns at -0.5 without a label change, because (int)-0.5
            // is 0.
            m_nNextPageTime--;

            if ((int)m_nNextPageTime != m_nLeftTime)
            {
                m_nLeftTime = (int)m_nNextPageTime;
                m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11441, m_nLeftTime + 1);
            }
            if (m_nNextPageTime < 0)
            {
                GoToNextPage();
            }
        }

        public override void OnDestroy()
        {
            // Unregisters events and ends the camera chat through OnDisable, then hides the fake
            // object and clears the UI manager's cache.
            OnDisable();
            if (null != m_FakeObject)
                m_FakeObject.HideFakeObj(true);

            UIManager.ClearAllCacheUI();
        }
        
        /// <summary>
        /// The duration is assigned after SetDialogContext, so it replaces the table's NextPageTime
        /// for the first page only; later pages use their own table values.
        /// </summary>
        public void LoadDialogInfoByStory(int nStoryId, float duration, Action<object> storyDelegate)
        {
            m_nCurrentStoryId = nStoryId;
            SetDialogContext(m_nCurrentStoryId);

            m_nNextPageTime = duration;
            m_StoryDelegate = storyDelegate;
        }

        public void LoadDialogInfoByFuben(int nStoryId, Action<object> storyDelegate)
        {
            // Unlike the other entry points, this one closes the photo UI first and sets m_Param
            // to the story id. The countdown comes from the table.
            CEventManager.Instance.FireEvent(EEventType.Event_CloseTakePhotoUI);
            m_nCurrentStoryId = nStoryId;
            m_Param = nStoryId;
            m_StoryDelegate = storyDelegate;

            SetDialogContext(m_nCurrentStoryId);
        }

        public void LoadDialogInfo(Obj_NPC objNpc, int nStoryId, Action<object> storyDelegate, object param)
        {
            if (null != objNpc)
            {
                objNpc.FaceTo(Singleton<ObjManager>.GetInstance().MainPlayer.Position);
            }

            m_StoryDelegate = storyDelegate;
            m_Param = param;

            m_nCurrentStoryId = nStoryId;

            // A story id of -1 stores the callback and param but fills no page.
            if (-1 != m_nCurrentStoryId)
            {
                SetDialogContext(m_nCurrentStoryId);
            }

        }

        // 设置对话的文字内容
        private void SetDialogContext(int id)
        {
            Tab_ClientStoryTable dataById = DataInstance<Tab_ClientStoryTable>.Instance.GetDataById(id);
            // An unknown id leaves the current page and countdown untouched.
            if (null == dataById)
            {
                return;
            }

            string sName;
            int nResId;

            bool isFakeObj = dataById.IsShowFakeObj;
            // IsShowFakeObj picks the layout: true uses the in-scene panel and false the in-movie
            // panel. The top bar shows only in-scene, and only when a next page exists.
            bool inScene = isFakeObj;

            m_InScene.SetActive(inScene);
            m_InMov.SetActive(!inScene);

            m_Top.SetActive(inScene && -1 != dataById.NextId);

            if (inScene)
            {
                m_LabelDialogInScene.text = StrDictionary.GetClientString_WithNameSex(dataById.Story);
            }
            else
            {
                m_LabelDialogInMov.text = StrDictionary.GetClientString_WithNameSex(dataById.Story);
            }

            // A SpeakerID of -1 means the main player speaks and is shown on the right; any other
            // id is an NPC shown on the left.
            m_MovLeft.SetActive(-1 != dataById.SpeakerID);
            m_MovRight.SetActive(-1 == dataById.SpeakerID);

            Shader.EnableKeyword("NPCDIALOG_ON");
            Shader.DisableKeyword("FAKEOBJ_ON");
            
            if (-1 == dataById.SpeakerID)
            {
                // for main player
                nResId = Singleton<ObjManager>.GetInstance().MainPlayer.MenPai * 100 + 3;
                sName = Singleton<ObjManager>.GetInstance().MainPlayer.BaseAttr.RoleName;

                if (inScene)
                {
                    m_LabelNameInScene.text = sName;
                }
                else
                {
                    m_RightLabelNameInMov.text = sName;
                }

                // The camera chat targets the player at once, while an NPC target is looked up by
                // StartChat over the next frames.
                CameraLogic.Instance.BeginChat(Singleton<ObjManager>.GetInstance().MainPlayer.gameObject.transform);

                
            }
            else
            {
                nResId = dataById.SpeakerID;
                sName = dataById.RoleName;

                if (inScene)
                {
                    m_LabelNameInScene.text = sName;
                }
                else
                {
                    m_LeftLabelNameInMov.text = sName;
                }

                if (-1 != nResId)
                {
                    AddAndProcessCoroutine(StartChat(nResId));
                }

            }

            if ((nResId != m_PreviousSpeakerId) && isFakeObj)
            {
                m_PreviousSpeakerId = nResId;
            }




            // Each page resets the countdown from the table, so a page reached by clicking
            // restarts the timer.
            m_nNextPageTime = dataById.NextPageTime;

            if (inScene)
            {
                // The time label is shown or hidden only for in-scene pages; in-movie pages leave
                // its visibility as it was.
                if (-1 != m_nNextPageTime)
                {
                    m_nLeftTime = (int)m_nNextPageTime;

                    m_TimeLabel.gameObject.SetActive(true);
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(11441, m_nLeftTime + 1);
                }
                else
                {
                    m_TimeLabel.gameObject.SetActive(false);
                }
            }
        }

        IEnumerator StartChat(int curSpeaker)
        {
            int nCount = 0;

            // Makes up to three end-of-frame checks for the NPC by role base id. When it is found,
            // the camera focuses on it, its effect logic is marked as chatting, and nCount is
            // forced to 3 to leave the loop.
            while(nCount < 3)  // 等待3 frame，看看 npc 有没有被生成出来
            {
                yield return new WaitForEndOfFrame();
                Obj_NPC objNpc = Singleton<ObjManager>.GetInstance().FindObjCharacterInSceneByRoleBaseId(curSpeaker) as Obj_NPC;
                if (objNpc != null)
                {
                    CameraLogic.Instance.BeginChat(objNpc.gameObject.transform);

                    EffectLogic el = objNpc.ObjEffectLogic;
                    if (null != el)
                        el.IsChating = true;

                    nCount = 3;
                }
                else
                {
                    nCount++;
                    continue;
                }
            }
        }

        #region 
        // 下一页
        private void GoToNextPage()
        {
            Tab_ClientStoryTable dataById = DataInstance<Tab_ClientStoryTable>.Instance.GetDataById(m_nCurrentStoryId);
            // A missing row or a NextId of -1 ends the dialogue through the closing tween rather
            // than closing at once.
            if (null != dataById && -1 != dataById.NextId)
            {
                m_nCurrentStoryId = dataById.NextId;
                SetDialogContext(m_nCurrentStoryId);

                //点击对话框PingPong动画
                PlatTween2();
            }
            else
            {
                // close dialog
                TweenCloseDialog(CloseDialog);
                


                
            }
        }

        //点击对话框PingPong动画
        private void PlatTween2()
        {
            // Runs on StartCoroutineManager.inst; the m_bClosing and null checks inside guard both
            // resumes.
            StartCoroutineManager.inst.StartCoroutine(PlayPingPongTween());  //点击对话框PingPong动画
        }

        IEnumerator PlayPingPongTween()
        {
            yield return new WaitForEndOfFrame();           
            if (m_bClosing || null == m_TweenPos || null == m_TweenAlpha)
            {
                yield break;
            }

            // Clearing onFinished keeps a callback left from an earlier tween from firing on this
            // reverse play.
            m_TweenPos.onFinished.Clear();

            m_TweenPos.PlayReverse();
            m_TweenAlpha.PlayReverse();
            // Waits out the full reverse play, delay plus duration, before playing forward, so the
            // box goes out and back in once per page.
            yield return new WaitForSeconds(m_TweenPos.duration + m_TweenPos.delay);
            if (m_bClosing || null == m_TweenPos || null == m_TweenAlpha)
            {
                yield break;
            }

            m_TweenPos.PlayForward();
            m_TweenAlpha.PlayForward();
        }

        private void TweenCloseDialog(EventDelegate.Callback callback)
        {
            // playtween
            m_bClosing = true;
            // Clearing first leaves CloseDialog as the only finish callback, so it runs once when
            // the position tween ends; the alpha tween carries no callback.
            m_TweenPos.onFinished.Clear();

            m_TweenPos.SetOnFinished(callback);

            m_TweenPos.PlayReverse();
            m_TweenAlpha.PlayReverse();
        }

        // 关闭对话
        private void CloseDialog()
        {
            if(null != CameraLogic.Instance)
            {
                // Shader keywords are cleared only while CameraLogic exists; closing the window
                // and running the callback happen either way.
                CameraLogic.Instance.EndChat();
                Shader.DisableKeyword("NPCDIALOG_ON");
                Shader.DisableKeyword("FAKEOBJ_ON");
            }
            
            ShowAndHideUI(true);

            // close self
            UIManager.CloseUI(EUIID.UI_Mission_Story);
            if (null != m_StoryDelegate)
            {
                m_StoryDelegate(m_Param);
            }

            // Setting -1 stops Update from counting, so no further page turn fires after closing.
            m_nNextPageTime = -1;
        }
        #endregion

        #region ClickEvent
        public void OnSkipClick()
        {
            // skip all pages
            TweenCloseDialog(CloseDialog);
            
        }
        public void OnClickStep()
        {
            GoToNextPage();
        }

        #endregion

        private void ShowAndHideUI(bool showorhide)
        {
            UIManager.Instance().CloseOrOpenBaseUI(showorhide);
            UIManager.Instance().CloseOrOpenMesUI(showorhide);

            // Box blur is hidden both on opening and on closing.
            if (CameraEffectManager.instance != null) CameraEffectManager.instance.HideBoxBlur();
        }
    }
}
