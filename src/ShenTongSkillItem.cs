/*
 * A skill entry in a list UI. Awake reads its widgets from the attribute list and wires the
 * button, and Init fills the icon, name and red point from a Tab_SkillEx record. A static
 * selectItem tracks the one highlighted entry across all instances. OnClick and OnUpdateAttr move
 * the highlight here and call the stored callback, passing true or false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class ShenTongSkillItem : ComponentBase
{
    private UISprite sprite;
    private UILabel nameLabel;
    private GameObject selectSprite;
    private GameObject redPoint;
    private UIButton btn;

    public Tab_SkillEx info;
    private Action<Tab_SkillEx, bool> onClick;
    /// <summary>
    /// Shared by every instance, so highlighting one entry clears the highlight of the one selected
    /// before it.
    /// </summary>
    public static ShenTongSkillItem selectItem = null;
    
    /// <summary>
    /// Kept so RemoveEffectCor can stop the effect coroutine that PlayTween started.
    /// </summary>
    private IEnumerator play = null;
    private AttributeList m_AttriList;
    private GameObject m_SkillEffect;

    private bool redPointState = false;

    public bool RedPointState
    {
        get { return redPointState; }
    }

    

    public override void Awake()
    {
        InitAttr();
        EventDelegate.Add(btn.onClick, OnClick);

        var wSUiSkillFace01 = transform.Find("WS_UI_SkillFace_01");
        if (wSUiSkillFace01!=null)
        {
            m_SkillEffect = wSUiSkillFace01.gameObject;
            m_SkillEffect.SetActive(false);
        }
    }

    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        // Fixed slots: the list needs at least one sprite, one label and one button, plus two game
        // objects.
        sprite = m_AttriList.m_lstSprite[0];
        nameLabel = m_AttriList.m_lstLabel[0];
        selectSprite = m_AttriList.m_lstGameObj[0];
        redPoint = m_AttriList.m_lstGameObj[1];
        btn = m_AttriList.m_lstUIButton[0];
    }
    
    public void Init(Tab_SkillEx info, Action<Tab_SkillEx, bool> onClick)
    {
        this.info = info;
        this.onClick = onClick;
        // For basic-attack entries the icon name gets a "_Big" suffix.
        if (info.IsPuGong)
        {
            UIManager.SetSkillIcon(sprite, info.Icon+"_Big", 0);
        }
        else
        {
            UIManager.SetSkillIcon(sprite, info.Icon, 0);
        }
       
        nameLabel.text = info.Name;
        CheckRedPoint();
    }

    public void PlayTween(int index)
    {
        UIAnimationUtil.Animation_5(gameObject, index);

        TweenScale tweenScale = gameObject.GetComponent<TweenScale>();
        // With no TweenScale, the skill effect is never scheduled and stays hidden.
        if (tweenScale == null)
        {
            return;
        }
        play = PlayEffect(tweenScale.duration, index);
        AddAndProcessCoroutine(play);
    }
    
    
    
    public IEnumerator PlayEffect(float duration,int index)
    {
        if(m_SkillEffect)m_SkillEffect.SetActive(false);
        // The delay grows with the entry's position, so the effects appear in order: index 3 with
        // a 0.2-second tween waits 0.6 seconds.
        yield return new WaitForSeconds(index*duration);
        if (m_SkillEffect)m_SkillEffect.SetActive(true);

    }

    public void RemoveEffectCor()
    {
        RemoveCoroutine(play);
    }

    public void CheckRedPoint()
    {
        redPointState = ShenTongUI.CheckRedPoint_2(info);
        redPoint.SetActive(redPointState);
    }

    public void OnClick()
    {
        if(selectItem!=null&&selectItem.selectSprite != null)
            selectItem.selectSprite.SetActive(false);
        selectSprite.SetActive(true);
        selectItem = this;
        // Init must have set onClick first, or this call fails.
        onClick(info, true);
    }

    public void OnUpdateAttr()
    {
        if (selectItem != null && selectItem.selectSprite != null)
            selectItem.selectSprite.SetActive(false);
        selectSprite.SetActive(true);
        selectItem = this;
        onClick(info, false);
    }

}
