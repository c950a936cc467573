/*
 * Drives NGUI tween components to open, close and stagger UI elements. Each animation looks up a
 * TweenAlpha, TweenPosition or TweenScale on the target, adds one when it is missing, sets its
 * values and restarts it. Several methods set values only when the tween is first added, so a
 * tween already present keeps its earlier settings. AddPopUIAnimation maps an enum or int to an
 * opening animation and then shows the window through a caller's callback or SetActive;
 * CommonCloseUI hides it the same way without any tween. The numbered Animation methods stagger
 * list and grid items by index and slide panels in and out.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAnimationUtil
{
    // Names the callers give the opening animations; each value is the nType of
    // AddPopUIAnimation (0 fade in, 1 and 2 pop out of the centre).
    public enum UiPopAnimationType
    {
        Center = 2,
    }

    /// <summary>
    /// Every named value in these enums is 0 or 2, so passing one selects either the fade-in or the
    /// centre pop.
    /// </summary>
    public enum UIType
    {
        UI = 0,
        UIT_FromMiddle = 2,
    }

    public enum UIShowType
    {
        POP_IN_CENTER = 2,
    }

    public enum AnimationType
    {
        CenterPopType = 2,
    }

    /// <summary>Opens the window with the animation the enum value names.</summary>
    public static void AddPopUIAnimation(Enum eType, GameObject vCurWindow, bool isUseComponBaseSetActive = false, EventDelegate.Callback callback = null, EventDelegate.Callback OnLoadOverCallback = null)
    {
        // Convert.ToInt32 yields the enum's underlying value; for example UIType.UIT_FromMiddle
        // gives 2 and runs Aniatiom_2. Any enum type is accepted, and a value with no matching
        // case only shows the window.
        AddPopUIAnimation(Convert.ToInt32(eType), vCurWindow, isUseComponBaseSetActive, callback, OnLoadOverCallback);
    }

    /// <summary>
    /// 窗口打开方式
    /// </summary>
    /// <param name="nType"></param>
    /// <param name="vCurWindow"></param>
    public static void AddPopUIAnimation(int nType, GameObject vCurWindow, bool isUseComponBaseSetActive = false, EventDelegate.Callback callback = null, EventDelegate.Callback OnLoadOverCallback = null)
    {
        try
        {
            // 0 plays the fade and scale; 1 and 2 share the fade and slide of Aniatiom_2, which is
            // the only animation that receives OnLoadOverCallback; 3 and any other value play
            // nothing.
            switch (nType)
            {
                case 0:
                    Aniatiom_0(vCurWindow);
                    break;
                case 1:
                case 2:
                    Aniatiom_2(vCurWindow, OnLoadOverCallback);
                    break;
                case 3:
                    break;
                default:
                    break;
            }
            // The window is shown after its tweens start. With isUseComponBaseSetActive, the
            // callback replaces SetActive and must be non-null; otherwise the exception is only
            // logged below and the window stays hidden.
            if (isUseComponBaseSetActive == true)
            {
                callback();
            }
            else
            {
                vCurWindow.SetActive(true);
            }
        }
        catch (Exception ex)
        {
            LogModule.DebugLog(string.Format("AddPopUIAnimation  {0}", ex));
        }
    }


    public static void AddNpcChatAnimation(GameObject vCurWindow, GameObject vAnchors)
    {
        // Runs before Aniatiom_3, which takes the window's localPosition at that moment as the end
        // point of its slide.
        UpdateNpcChatAnchors(vAnchors);        
        Aniatiom_3(vCurWindow);
        vCurWindow.SetActive(true);
    }

    /// <summary>
    /// 动画设置为淡隐进
    /// </summary>
    /// <param name="vCurWindow"></param>
    private static void Aniatiom_0(GameObject vCurWindow)
    {
        // Tween values are set only when this method adds the component; an existing TweenAlpha,
        // such as one added by Aniatiom_2 with a start of 0, keeps its own values.
        TweenAlpha vTweenAlpha = vCurWindow.GetComponent<TweenAlpha>();
        if (vTweenAlpha == null)
        {
            vTweenAlpha = vCurWindow.AddComponent<TweenAlpha>();
            vTweenAlpha.from = 0.5f;
            vTweenAlpha.to = 1;
            vTweenAlpha.style = UITweener.Style.Once;
            vTweenAlpha.duration = 0.3f;
            vTweenAlpha.ignoreTimeScale = true;
            vTweenAlpha.method = UITweener.Method.EaseOut;
        }

        TweenScale vTweenScale = vCurWindow.GetComponent<TweenScale>();
        if (vTweenScale == null)
        {
            vTweenScale = vCurWindow.AddComponent<TweenScale>();
            vTweenScale.from = Vector3.one * 0.9f;
            vTweenScale.to = Vector3.one;
            vTweenScale.duration = 0.25f;
			vTweenScale.delay = 0.1f;
			// The curve maps tween time to progress; its steep out tangent of 5 at the start makes
			// most of the growth from 0.9 happen early.
			Keyframe iKeyframe1 = new Keyframe(0, 0, 0, 5f);
			
			//第二个关键帧:曲线峰值为1.1
			Keyframe iKeyframe2 = new Keyframe(0.65f, 1.1f, 0f, 0f);
			
			//结束帧数位1.00
			Keyframe iKeyframe3 = new Keyframe(1f, 1f, 0f, 0f);
			
			vTweenScale.animationCurve = new AnimationCurve(iKeyframe1, iKeyframe2, iKeyframe3);
		}

        // PlayForward enables the tween going forward, and ResetToBeginning then puts it back at
        // its from value, so each call restarts the animation from the start.
        vTweenAlpha.PlayForward();
        vTweenAlpha.ResetToBeginning();

        vTweenScale.PlayForward();
        vTweenScale.ResetToBeginning();

        UpdateAnchors(vCurWindow);
    }


    /// <summary>
    /// 三个界面弹出
    /// </summary>
    /// <param name="vCurWindow"></param>
    private static void Aniatiom_2(GameObject vCurWindow , EventDelegate.Callback callback = null)
    {
        TweenAlpha vTweenAlpha = vCurWindow.GetComponent<TweenAlpha>();
        if (vTweenAlpha == null)
        {
            vTweenAlpha = vCurWindow.AddComponent<TweenAlpha>();
            vTweenAlpha.from = 0f;
            vTweenAlpha.to = 1;
            vTweenAlpha.style = UITweener.Style.Once;
            vTweenAlpha.duration = 0.25f;
            vTweenAlpha.ignoreTimeScale = true;
            vTweenAlpha.method = UITweener.Method.Linear;

          
        }
        TweenPosition vTweenPosition = vCurWindow.GetComponent<TweenPosition>();
        // The slide starts 50 units above the current local position, so a window at (0, 0) drops
        // in from (0, 50). From and to are stored only when the tween is first added, so later
        // calls reuse the first call's positions.
        Vector3 vPos = vCurWindow.transform.localPosition;
        vPos.y += 50;
        if (vTweenPosition == null)
        {
            vTweenPosition = vCurWindow.AddComponent<TweenPosition>();
            vTweenPosition.from = vPos;            
            vTweenPosition.to = vCurWindow.transform.localPosition;
            vTweenPosition.style = UITweener.Style.Once;
            vTweenPosition.duration = 0.25f;
            vTweenPosition.delay = 0;
            vTweenPosition.ignoreTimeScale = true;
            vTweenAlpha.method = UITweener.Method.EaseOut;
        }

        // Clearing first drops callbacks added by earlier openings, so only this call's callback
        // runs when the fade finishes.
        vTweenAlpha.onFinished.Clear();


        if (callback != null)
        {
            vTweenAlpha.onFinished.Add(new EventDelegate(callback));
        }
 
        vTweenAlpha.PlayForward();
        vTweenAlpha.ResetToBeginning();

        vTweenPosition.PlayForward();
        vTweenPosition.ResetToBeginning();
    }

    /// <summary>
    /// 聊天
    /// </summary>
    /// <param name="vCurWindow"></param>
    private static void Aniatiom_3(GameObject vCurWindow)
    {
        TweenAlpha vTweenAlpha = vCurWindow.GetComponent<TweenAlpha>();
        if (vTweenAlpha == null)
        {
            vTweenAlpha = vCurWindow.AddComponent<TweenAlpha>();
            vTweenAlpha.from = 0.5f;
            vTweenAlpha.to = 1;
            vTweenAlpha.style = UITweener.Style.Once;
            vTweenAlpha.duration = 0.4f;
            vTweenAlpha.ignoreTimeScale = true;
            vTweenAlpha.method = UITweener.Method.EaseIn;
        }
        TweenPosition vTweenPosition = vCurWindow.GetComponent<TweenPosition>();
        // The window is moved 100 units down at once and slides back. From and to are set on every
        // call: a window at (0, 200) is placed at (0, 100) and returns to (0, 200).
        Vector3 vPos = vCurWindow.transform.localPosition;
        Vector3 pos1 = vPos;
        pos1.y -= 100;
        vCurWindow.transform.localPosition = pos1;
        if (vTweenPosition == null)
        {
            vTweenPosition = vCurWindow.AddComponent<TweenPosition>();

            vTweenPosition.style = UITweener.Style.Once;
            vTweenPosition.duration = 0.25f;
            vTweenPosition.ignoreTimeScale = true;
            vTweenAlpha.method = UITweener.Method.EaseIn;
        }
        vTweenPosition.from = pos1;
        vTweenPosition.to = vPos;

        // Clears finish callbacks, such as one left by Aniatiom_2 on the same tween, so none fire
        // after the chat fade.
        vTweenAlpha.onFinished.Clear();
        
        vTweenAlpha.PlayForward();
        vTweenAlpha.ResetToBeginning();
        vTweenPosition.PlayForward();
        vTweenPosition.ResetToBeginning();
    }

    /// <summary>
    /// 关闭窗口，总是返回false
    /// </summary>
    /// <param name="vCurWindow"></param>
    /// <returns></returns>
    public static bool CommonCloseUI(GameObject vCurWindow, EventDelegate.Callback AlphaCallback = null, EventDelegate.Callback PosCallBack = null, bool isUseComponBaseSetActive = false, EventDelegate.Callback callback = null)
    {
        // No tween runs here. With isUseComponBaseSetActive, the callback replaces
        // SetActive(false) and must be non-null, because nothing here catches the exception.
        if (isUseComponBaseSetActive == true)
        {
            callback();
        }
        else
        {
            vCurWindow.SetActive(false);
        }
        return false;
    }

    private static void UpdateAnchors(object obj)
    {
        // The argument must be a GameObject, or the cast throws. Every UIRect and UIAnchor on
        // active objects in the hierarchy, the window itself included, is refreshed.
        GameObject vWindow = (GameObject)obj;

        UIRect[] vUIRect = vWindow.GetComponentsInChildren<UIRect>();
        for (int i = 0; i < vUIRect.Length; i++)
        {
            vUIRect[i].UpdateAnchors();
        }

        UIAnchor[] vUIAnchor = vWindow.GetComponentsInChildren<UIAnchor>();
        for (int i = 0; i < vUIAnchor.Length; i++)
        {
            vUIAnchor[i].UpdateAnchor();
        }
    }

    //面板更新
    private static void UpdateNpcChatAnchors(object obj)
    {
        GameObject vWindow = (GameObject)obj;

        // Only UIAnchor components are refreshed here, through UpdateNpcChatAnchor rather than
        // UpdateAnchor.
        UIAnchor[] vUIAnchor = vWindow.GetComponentsInChildren<UIAnchor>();
        for (int i = 0; i < vUIAnchor.Length; i++)
        {
            vUIAnchor[i].UpdateNpcChatAnchor();
        }
    }

    //父级滑动父容器动画
    public static void Animation_4(UIGrid m_Grid, UIScrollView m_ScrollView, int startIndex = 0)
    {
        // Every animated child starts just below the visible area, at y = -(panelHeight + panelY),
        // and moves to its grid slot at -cellHeight * j.
        float panelY = m_ScrollView.transform.localPosition.y;
        float panelHeight = m_ScrollView.panel.GetViewSize().y;
        //从底部开始的动画位置
        Vector3 startPosition = new Vector3(0, -(panelHeight + panelY), 0);
        var cellHeight = m_Grid.cellHeight;
        // Only children from startIndex onward are handled. For example, with panelHeight 400,
        // panelY 0 and cellHeight 100, child 0 snaps to zero, children 1 to 4 animate, and child 5
        // onward (500 > 400) snaps to its slot with any tween disabled.
        for (int j = startIndex; j < m_Grid.transform.childCount; j++)
        {
            //动画目标位置
            Vector3 targetPosition = new Vector3(0, -cellHeight * j, 0);

            //如果是第0个物件，也不需要动画
            if (j == 0)
            {
                m_Grid.GetChild(j).transform.localPosition = Vector3.zero;
            }
            //如果从0开始就超出界面，直接设置好位置不需要动画
            else if (j * cellHeight > panelHeight + panelY)
            {
                TweenPosition tempTP = m_Grid.GetChild(j).GetComponent<TweenPosition>();
                if (tempTP != null)
                {
                    tempTP.enabled = false;
                }
                m_Grid.GetChild(j).transform.localPosition = targetPosition;
            }
            else
            {
                //获取位移组件
                TweenPosition tempTP = m_Grid.GetChild(j).GetComponent<TweenPosition>();
                if (tempTP == null)
                {
                    tempTP = m_Grid.GetChild(j).gameObject.AddComponent<TweenPosition>();
                }

                //设置渐显
                TweenAlpha tempTA = m_Grid.GetChild(j).GetComponent<TweenAlpha>();
                if (tempTA == null)
                {
                    tempTA = m_Grid.GetChild(j).gameObject.AddComponent<TweenAlpha>();
                }
                // Duration grows by 0.02 s per step from startIndex, and the delay is (j -
                // startIndex) times that duration. With startIndex 0 and j 3, that gives 0.16 s
                // and a 0.48 s delay; the position tween uses the same timing.
                tempTA.duration = 0.1f + (j - startIndex) * 0.02f;
                tempTA.from = 0.8f;
                tempTA.to = 1;
                tempTA.delay = j * tempTA.duration - startIndex * tempTA.duration;
                tempTA.ResetToBeginning();
                tempTA.PlayForward();



                // The child is placed at the start before playing, so it is not seen at its slot
                // during the delay.
                m_Grid.GetChild(j).transform.localPosition = startPosition;
                tempTP.duration = 0.1f + (j - startIndex) * 0.02f;
                tempTP.method = UITweener.Method.EaseOut;
                tempTP.delay = j * tempTP.duration - startIndex * tempTP.duration;
                tempTP.from = startPosition;
                tempTP.to = targetPosition;
                tempTP.ResetToBeginning();
                tempTP.PlayForward();
            }
        }
    }


    //放大渐显动画 依次添加延迟
    public static void Animation_5(List<GameObject> list)
    {
        if (list == null) return;
        // Tween values are set only when a tween is first added; each call refreshes just the
        // delay, i * duration, so the fourth item (i 3) waits 0.3 s with the default 0.1 s
        // duration.
        for (int i = 0; i < list.Count; i++)
        {
            var go = list[i];
            //放大
            TweenScale tweenScale = go.GetComponent<TweenScale>();
            if (tweenScale == null)
            {
                tweenScale = go.AddComponent<TweenScale>();
                tweenScale.from = Vector3.one * 1.1f;
                tweenScale.to = Vector3.one;
                tweenScale.duration = 0.1f;
            }
            tweenScale.delay = i * tweenScale.duration;
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();

            //渐显
            TweenAlpha tweenAlpha = go.GetComponent<TweenAlpha>();
            if (tweenAlpha == null)
            {
                tweenAlpha = go.AddComponent<TweenAlpha>();
                tweenAlpha.from = 0f;
                tweenAlpha.to = 1;
                tweenAlpha.duration = 0.1f;
            }
            tweenAlpha.delay = i * tweenAlpha.duration;
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
        }
    }

    //一个放大渐显动画
    public static void Animation_5(GameObject go, int index)
    {
        //放大
        TweenScale tweenScale = go.GetComponent<TweenScale>();
        // Unlike the list version, all values are rewritten on every call, so an existing tween is
        // overwritten; index sets the delay, e.g. index 2 waits 0.2 s.
        if (tweenScale == null)
        {
            tweenScale = go.AddComponent<TweenScale>();
        }
        tweenScale.from = Vector3.one * 1.1f;
        tweenScale.to = Vector3.one;
        tweenScale.duration = 0.1f;
        tweenScale.delay = index * tweenScale.duration;
        tweenScale.ResetToBeginning();
        tweenScale.PlayForward();

        //渐显
        TweenAlpha tweenAlpha = go.GetComponent<TweenAlpha>();
        if (tweenAlpha == null)
        {
            tweenAlpha = go.AddComponent<TweenAlpha>();
        }
        tweenAlpha.from = 0;
        tweenAlpha.to = 1;
        tweenAlpha.duration = 0.1f;
        tweenAlpha.delay = index * tweenAlpha.duration;



        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
    }

     //动画功能项左右弹出
     public static void Animation_6(GameObject tweenRoot, float offset = 280f , float fDuration = 0.3f)
    {

        TweenPosition tweenPosition = tweenRoot.GetComponent<TweenPosition>();
        TweenAlpha tweenAlpha = tweenRoot.GetComponent<TweenAlpha>();
        // Adds a UIWidget when the root has none, giving the alpha tween a widget on the root to
        // act on.
        UIWidget m_Widget = tweenRoot.GetComponent<UIWidget>();
        if (m_Widget == null)
        {
            m_Widget = tweenRoot.AddComponent<UIWidget>();
        }

		if (tweenPosition == null)
        {
            tweenPosition = tweenRoot.AddComponent<TweenPosition>();
            tweenPosition.duration = fDuration;
            // The slide ends at the position the root has when the tween is first added and starts
            // offset units to the right: x 0 with the default 280 slides from 280 to 0. Later
            // calls reuse these positions and the first fDuration.
            Vector3 tempTo = tweenRoot.transform.localPosition;
            Vector3 tempFrom = tempTo;
            tempFrom.x += offset;
            tweenPosition.from = tempFrom;
            tweenPosition.to = tempTo;
            tweenPosition.method = UITweener.Method.EaseOut;
        }
        if (tweenAlpha == null)
        {
            tweenAlpha = tweenRoot.AddComponent<TweenAlpha>();
            tweenAlpha.from = 0.5f;
            tweenAlpha.to = 1;
            tweenAlpha.duration = 0.25f;
        }

        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();

        // Moving the root to the start before playing keeps it from showing at its final spot
        // before the slide begins.
        tweenRoot.transform.localPosition = tweenPosition.from;//修正临时位置
        tweenPosition.ResetToBeginning();
        tweenPosition.PlayForward();
    }

    //左右小幅度摆动
    public static void Animation_7(GameObject go, float offset = 40f,float nDuration = 0.15f)
    {
        //位移
        TweenPosition tweenPosition = go.GetComponent<TweenPosition>();
        if (tweenPosition == null)
        {
            tweenPosition = go.AddComponent<TweenPosition>();
            // From is offset units to the right of the position at first add, and to is that
            // position, so the object jumps out and eases back. At x 0 with offset 40 it goes from
            // 40 to 0 over 0.15 s; later calls reuse these values.
            Vector3 temp_Start = go.transform.localPosition; //起始位置
            Vector3 temp_End = temp_Start;
            temp_End.x += offset;
            go.transform.localPosition = temp_Start;
            tweenPosition.from = temp_End;
            tweenPosition.to = temp_Start;
            tweenPosition.duration = nDuration;
            tweenPosition.delay = 0;            
        }

        tweenPosition.ResetToBeginning();
        tweenPosition.PlayForward();
    }


    //从底部动画弹出界面
    public static void Animation_ShowDestiny(GameObject tweenRoot, float offset = 0, float fDuration = 0.4f,GameObject target = null)
    {
        TweenPosition tweenPosition = tweenRoot.GetComponent<TweenPosition>();
        TweenAlpha tweenAlpha = tweenRoot.GetComponent<TweenAlpha>();

        if (tweenPosition == null)
        {
            tweenPosition = tweenRoot.AddComponent<TweenPosition>();
          
        }

        // The tween is reset before the new values are set; unlike Animation_6, from and to are
        // rewritten on every call.
        tweenPosition.ResetToBeginning();

        tweenPosition.duration = fDuration;
        Vector3 tempTo = tweenRoot.transform.localPosition;
        Vector3 tempFrom = tempTo;
        // x is set to offset, not shifted by it, while y and z keep their current values, and the
        // end is always the local origin. With offset 0, a root at (0, -300, 0) slides straight up
        // to (0, 0, 0).
        tempFrom.x = offset;
        tweenPosition.from = tempFrom;
        Vector3 stansdrdValue = new Vector3(0f, 0f, 0f);
        tweenPosition.to = stansdrdValue;
        tweenPosition.method = UITweener.Method.EaseOut;
        tweenPosition.enabled = true;
        tweenPosition.PlayForward();

        if (tweenAlpha == null)
        {
            tweenAlpha = tweenRoot.AddComponent<TweenAlpha>();
        }
        tweenAlpha.ResetToBeginning();

        tweenAlpha.from = 0.25f;
        tweenAlpha.to = 1.0f;
        tweenAlpha.duration = 0.5f;
        tweenAlpha.PlayForward();
        
    }

    //界面从底部关闭
    public static void Animation_CloseDestiny(GameObject tweenRoot, float offset = 280f, float fDuration = 0.4f, float aDuration = 0.3f)
    {
        TweenPosition tweenPosition = tweenRoot.GetComponent<TweenPosition>();
        TweenAlpha tweenAlpha = tweenRoot.GetComponent<TweenAlpha>();
        // Acts only on tweens already present, as left by Animation_ShowDestiny; with none,
        // nothing moves or fades. It reverses that slide, going from the origin to x = offset with
        // the current y and z, while fading from 1 to 0 over aDuration.
        if (tweenPosition != null)
        {
            tweenPosition.ResetToBeginning();
            tweenPosition.duration = fDuration;

            Vector3 tempFrom = new Vector3(0f, 0f, 0f);
            tweenPosition.from = tempFrom;
            Vector3 tempTo = tweenRoot.transform.localPosition;
            tempTo.x = offset;
            tweenPosition.to = tempTo;
          
            tweenPosition.method = UITweener.Method.EaseOut;
            
            tweenPosition.PlayForward();
        }
        if (tweenAlpha != null)
        {
            tweenAlpha.ResetToBeginning();

            tweenAlpha.from = 1.0f;
            tweenAlpha.to = 0f;
            tweenAlpha.duration = aDuration;
            tweenAlpha.PlayForward();
        }
    }

    
}
