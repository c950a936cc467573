/*
 * In the ZhaoYao scene only, shows a range effect on the registered group point nearest the main
 * player, provided one is closer than defaultDis. The effect is hidden when none is near, when
 * there is no main player, or once UpdateTowerNum finds the fodder count at 10 or more. The effect
 * root is created the first time Update runs in that scene. The onShow flag tracks the requested
 * visibility so that SetActive is called only on changes.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using System.Collections.Generic;
using UnityEngine;

public class WuHunCheckDistance
{
    public float defaultDis = 5f;
    private GameObject effectRoot;
    private Transform effectRootTran;
    private string effectName = "WSScene/WS_whfb_fanwei_01";

    /// <summary>
    /// Points are added by AddPoint and cleared by Init. Update removes at most one null or
    /// destroyed entry per call and stops scanning for that frame.
    /// </summary>
    private List<Obj_GroupPoint> points = new List<Obj_GroupPoint>();
    public void Init()
    {
        points.Clear();
    }
    
    private GameObject target = null;
    private bool isEnough = false;
    private bool onShow = false;

    public void Update()
    {
        if (GameManager.gameManager.RunningScene != (int)ESceneType.ESceneType_ZhaoYao) return;
        // Created lazily and inactive, with the effect loaded under it. It stays hidden until a
        // point comes in range.
        if (effectRoot == null)
        {
            effectRoot = new GameObject("WuHunEffectRoot");
            effectRootTran = effectRoot.transform;
            effectRoot.SetActive(false);
            EffectManager.Instance.CreateEffect(effectName,effectRoot,0,effectName);

        }

        // Once the count is enough, the effect is hidden and no distance checks are made.
        if (isEnough)
        {
            if (onShow)
            {
                if (effectRoot.activeSelf) effectRoot.SetActive(false);
                onShow = false;
            }

            return;
        }


        var mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            if (effectRoot.activeSelf) effectRoot.SetActive(false);
            onShow = false;
            return;
        }

        // Starting at defaultDis means only points strictly closer are counted. With the default
        // of 5, points at 6 and 3.2 select the second one, and a point at exactly 5 selects
        // nothing.
        float minDis = defaultDis;
        GameObject targetObj = null;
        for (var i = 0; i < points.Count; i++)
        {
            if (points[i] == null || points[i].gameObject == null)
            {
                points.RemoveAt(i);
                break;
            }

            var tv = points[i].gameObject;
            var curDis = Vector3.Distance(tv.transform.position, mainPlayer.ObjTransform.position);
            if (curDis < minDis)
            {
                minDis = curDis;
                targetObj = tv;
            }
        }


        // minDis can drop below defaultDis only when a point was chosen, so targetObj is never
        // null here.
        if (minDis < defaultDis)
        {
            //有最近的
            if (target != targetObj)
            {
                //轉移目標
                effectRootTran.SetParent(targetObj.transform);
                // Resetting the local transform after reparenting puts the effect exactly on the
                // new point's origin.
                effectRootTran.localPosition = Vector3.zero;
                effectRootTran.localRotation = Quaternion.identity;
                effectRootTran.localScale = Vector3.one;

                target = targetObj;
            }

            if (!onShow)
            {
                if (!effectRoot.activeSelf) effectRoot.SetActive(true);
                onShow = true;
            }
        }
        else
        {
            if (onShow)
            {
                if (effectRoot.activeSelf) effectRoot.SetActive(false);
                onShow = false;
            }
        }
    }

    public void AddPoint(Obj_GroupPoint point)
    {
        points.Add(point);
    }

    public void UpdateTowerNum()
    {
        var num = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(
            EMissionDataId.EMissionDataId_Fodder);

        // Ten or more sets isEnough, and the next Update hides the effect.
        isEnough = num >= 10;
    }
}
