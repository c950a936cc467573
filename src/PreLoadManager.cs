/*
 * Turns table rows into asset-bundle preload requests. Each public entry point looks up config
 * records (character models, animations, effects, sounds, UI panels, story sequences) through
 * DataInstance, builds resource paths from them and passes each path to the shared bundle manager
 * via AddPreloadTask with a lifetime value. Most requests are fire-and-forget. Tasks for character
 * creation, character selection, early UI and story sequences are kept in their own lists, so that
 * UnLoadCreatePreloadRes, ResetPreloadCharSelect and UnLoadMov can later shorten those bundles'
 * lifetimes and drop the tasks. Login-time calls feed m_CacheUILstTask, and PreloadInLoading
 * queues the main UI at most once.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Shark;
using System.Text;

public class PreLoadManager
{
    public bool IsNewBorn = false;
    public PreLoadManager()
    {
        // All five task lists are created here. The unload and reset methods iterate them without
        // null checks, so they must stay non-null for the object's lifetime.
        m_lstTask = new List<PreloadRsTask>();
        m_lstCharSelectTsk = new List<PreloadRsTask>();
        m_lstCreateRoleTsk = new List<PreloadRsTask>();
        m_lstMov = new List<PreloadRsTask>();
        m_CacheUILstTask = new List<PreloadRsTask>();
    }


    public void PrelaodBeforeLogin()
    {
        // The login panel task is kept so UnLoadCreatePreloadRes can later shorten its bundle
        // lifetime and drop it.
        m_CacheUILstTask.Add(PreLoadLoginUI());
    }

    public void PreloadbAterLogin()
    {
        // Besides caching the role-selection panel task, this also picks a random create-role id
        // and preloads its character-select resources.
        m_CacheUILstTask.Add(PreLoadSelectRoleUI());
        LoadRandomCreateRoleRes();
    }

    bool HaveLoadMainUI = false;
    public void PreloadInLoading()
    {
        // The flag makes this a one-shot call. PreLoadPublicRes reaches PreLoadMainUI without
        // checking or setting it, so using both paths queues the main UI assets twice.
        if (HaveLoadMainUI)
            return;

        PreLoadMainUI();
        HaveLoadMainUI = true;
    }

    public void LoadLoginRes()
    {
        LoadCreateRole();
    }
    public void PreLoadPublicRes()
    {
        PreLoadMainUI();
    }

    public void LoadCreateRole()
    {
        // Every create-player row is preloaded with lifetime 600, the same value PreloadCharSelect
        // uses. The resulting tasks collect in m_lstCreateRoleTsk until UnLoadCreatePreloadRes
        // releases them.
        List<Tab_CreatePlayer> listCreate = DataInstance<Tab_CreatePlayer>.Instance.ListData;
        for (int i = 0; i < listCreate.Count; ++i)
        {
            PreloadCreatePlayer(listCreate[i], 600);
        }
    }

    public bool LoadFinished()
    {
        // Scans m_lstTask and stops at the first task whose Finished is false. An empty list
        // counts as finished, so this returns true for it.
        bool bFinished = true;
        for (int i = 0; i < m_lstTask.Count; ++i )
        {
            if (!m_lstTask[i].Finished)
            {
                bFinished = false;
                break;
            }
        }
        return bFinished;
    }
    /// <summary>
    /// Every preload passes through here: it builds a task with null as the third constructor
    /// argument, submits it to the ABManager and returns the same object so callers can keep it in
    /// a tracking list. nLifeTime defaults to 5 when a caller omits it.
    /// </summary>
    private PreloadRsTask AddPreloadTask(string strPath, int nLifeTime = 5)
    {
        PreloadRsTask task = null;
        task = new PreloadRsTask(strPath, nLifeTime, null);
        GameManager.gameManager.ABManager.PreLoadTask(task);
        return task;
    }

    ////////////////////////////CreateRole//////////////////////////////////////////
    public void PreloadCreatePlayer(Tab_CreatePlayer data, int nLifeTime = 5)
    {
        // Null rows are ignored. The model, the sound and each start effect of the show animation
        // are queued independently, so a missing model row still lets the sound and effects load.
        // Effects with an empty Path are skipped.
        if (null == data)
        {
            return;
        }
        PreloadRsTask task = null;
        Tab_CharModel stModel = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelID);
        if (null != stModel)
        {
            task = AddPreloadTask(stModel.ResPath, nLifeTime);
            if (task != null)
            {
                m_lstCreateRoleTsk.Add(task);
            }
        }

        //音效
        Tab_Sounds sound = DataInstance<Tab_Sounds>.Instance.GetDataById(data.SoundID);
        if (sound != null)
        {
            task = AddPreloadTask(sound.FullPathName, nLifeTime);
            if (task != null)
            {
                m_lstCreateRoleTsk.Add(task);
            }
        }

        ////动作

        Tab_Animation anim = DataInstance<Tab_Animation>.Instance.GetDataById(data.ShowAniID);
        if (null != anim)
        {
            for (int nPos = 0; nPos < anim.StartEffectList.Count; ++nPos)
            {
                Tab_Effect effect = DataInstance<Tab_Effect>.Instance.GetDataById(anim.StartEffectList[nPos]);

                if (effect != null && effect.Path != string.Empty)
                {
                    task = AddPreloadTask(effect.Path, nLifeTime);
                    if (task != null)
                    {
                        m_lstCreateRoleTsk.Add(task);
                    }
                }
            }

        }
    }

    public void UnLoadCreatePreloadRes()
    {
        // Each tracked create-role bundle gets its child lifetimes reset and its minLifeTime set
        // to 1 before the list is cleared. Tasks whose loader or bundle info is not yet available
        // are dropped from the list unchanged.
        for (int i = 0; i < m_lstCreateRoleTsk.Count; ++i)
        {
            if (m_lstCreateRoleTsk[i].m_ABLoader != null && m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo != null)
            {
                m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                m_lstCreateRoleTsk[i].m_ABLoader.bundleInfo.minLifeTime = 1;
            }
        }
        m_lstCreateRoleTsk.Clear();

        // The same lifetime shortening is applied to the cached login and role-select UI tasks, so
        // this releases those panels too, not only create-role assets.
        for (int j = 0; j < m_CacheUILstTask.Count; j++)
        {
            PreloadRsTask task = m_CacheUILstTask[j];
            if (null != task && null != task.ABLoader && null != task.ABLoader.bundleInfo)
            {
                task.ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                task.ABLoader.bundleInfo.minLifeTime = 1;
            }
        }

        m_CacheUILstTask.Clear();
    }
    ////////////////////////////////技能预加载//////////////////////////////////
    public void PreloadEffectForAnim(int nAnimId, int nLifeTime = 5)
    {
        // Only the animation's start effects are queued. The tasks are not tracked, so nothing in
        // this class shortens their lifetime later. Missing animation or effect rows are skipped.
        Tab_Animation hAnim = DataInstance<Tab_Animation>.Instance.GetDataById(nAnimId);

        if (null != hAnim)
        {
            for (int i = 0; i < hAnim.StartEffectList.Count; ++i)
            {
                Tab_Effect data = DataInstance<Tab_Effect>.Instance.GetDataById(hAnim.StartEffectList[i]);
                if (data != null)
                {
                    AddPreloadTask(data.Path, nLifeTime);
                }
            }
        }
    }

    public void LoadRandomCreateRoleRes()
    {
        // The chosen id is stored in PlayerDataPool.CreatePlayerRandomId before preloading. If it
        // equals 4, preloading uses 5 while the stored value stays 4.
        int nCreateId = RandomHelper.Instance.Range(1, 3);
        GameManager.gameManager.PlayerDataPool.CreatePlayerRandomId = nCreateId;
        PreloadCharSelect(nCreateId == 4 ? nCreateId + 1 : nCreateId);
    }

    public void PreloadCharSelect(int nId)
    {
        // SystemInfo.systemMemorySize is reported in megabytes. Devices reporting 1300 MB or less
        // skip character-select preloading entirely, and m_lstCharSelectTsk is left as it was.
        if (SystemInfo.systemMemorySize <= 1300)
        {
            return;
        }
        Tab_CreatePlayer data = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        PreloadRsTask task = null;
        // The model and the show animation's start effects use lifetime 600 and are tracked in
        // m_lstCharSelectTsk. Unlike PreloadCreatePlayer, no sound is queued and effects get no
        // empty-path check.
        Tab_CharModel stModel = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelID);
        if (null != stModel)
        {
            task = AddPreloadTask(stModel.ResPath, 600);
            if (task != null)
            {
                m_lstCharSelectTsk.Add(task);
            }
        }
        Tab_Animation anim = DataInstance<Tab_Animation>.Instance.GetDataById(data.ShowAniID);
        if (null != anim)
        {
            for (int nPos = 0; nPos < anim.StartEffectList.Count; ++nPos)
            {
                Tab_Effect effect = DataInstance<Tab_Effect>.Instance.GetDataById(anim.StartEffectList[nPos]);

                if (effect != null)
                {
                    task = AddPreloadTask(effect.Path, 600);
                    if (task != null)
                    {
                        m_lstCharSelectTsk.Add(task);
                    }
                }
            }
        }
    }

    public void PreloadTaoZhuang(int nId)
    {
        Tab_CreatePlayer data = DataInstance<Tab_CreatePlayer>.Instance.GetDataById(nId);
        if (data == null)
        {
            return;
        }
        // Only the TaoZhuangCharModelID model is queued, with lifetime 20 and no tracking. A
        // missing create-player or model row does nothing.
        Tab_CharModel stModel = DataInstance<Tab_CharModel>.Instance.GetDataById(data.TaoZhuangCharModelID);
        if (null != stModel)
        {
            AddPreloadTask(stModel.ResPath, 20);
        }
    }

    private void PreloadBloodProcess(int nId, int nLiftTime)
    {
        // Queues a blood-possession form in this order: its model, the animation's start effects
        // and sound, the transform and end effects, then each skill in SkillIDList through
        // PreloadSkillRelate with the model's AnimPath. All tasks share nLiftTime and none are
        // tracked.
        Tab_BloodPossessedModel data = DataInstance<Tab_BloodPossessedModel>.Instance.GetDataById(nId);
        Tab_CharModel model = null;
        Tab_Animation anim = null;
        if (null != data)
        {
            model = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelID);   //模型资源
            if (null != model)
            {
                AddPreloadTask(model.ResPath, nLiftTime);
            }

            Tab_Effect effect = null;
            anim = DataInstance<Tab_Animation>.Instance.GetDataById(data.AnimID);
            if (null != anim)                   //动作
            {
                for (int i = 0; i < anim.StartEffectList.Count; ++i)   //动作开始技能表现
                {
                    effect = DataInstance<Tab_Effect>.Instance.GetDataById(anim.StartEffectList[i]);
                    if (effect != null)
                    {
                        AddPreloadTask(effect.Path, nLiftTime);
                    }
                }

                Tab_Sounds soundData = DataInstance<Tab_Sounds>.Instance.GetDataById(anim.SoundID);     //音效
                if (null != soundData)
                {
                    AddPreloadTask(soundData.FullPathName, nLiftTime);
                }
            }

            effect = DataInstance<Tab_Effect>.Instance.GetDataById(data.EffectID);      //变身表现
            if (null != effect)
            {
                AddPreloadTask(effect.Path, nLiftTime);
            }
            effect = DataInstance<Tab_Effect>.Instance.GetDataById(data.EndEffectID);   //变身结束表现
            if (null != effect)
            {
                AddPreloadTask(effect.Path, nLiftTime);
            }

            for (int i = 0; i < data.SkillIDList.Count; ++i)    //血脉技能表现
            {

                PreloadSkillRelate(data.SkillIDList[i], model.AnimPath);
            }
        }
    }
    ////////////////////////////////界面预加载//////////////////////////////////    
    public PreloadRsTask PreLoadLoginUI()
    {
        // The full path is UIManager.GetUIDir(Path) followed by Path, queued for UI row 31 with
        // lifetime 5. PrelaodBeforeLogin keeps the returned task.
        Tab_UIInfo data = DataInstance<Tab_UIInfo>.Instance.GetDataById(31);
        PreloadRsTask task = AddPreloadTask(UIManager.GetUIDir(data.Path) + data.Path, 5);
        return task;
    }
    public PreloadRsTask PreLoadSelectRoleUI()
    {
        // Uses the same path scheme as the login UI, for row 90 with lifetime 30.
        // PreloadbAterLogin keeps the returned task.
        Tab_UIInfo data = DataInstance<Tab_UIInfo>.Instance.GetDataById(90);
        PreloadRsTask task = AddPreloadTask(UIManager.GetUIDir(data.Path) + data.Path, 30);
        return task;
    }

 

    public void PreLoadMainUI()
    {
        // The rows listed here, plus rows 34 and 76 and effect 304 below, are all queued with
        // lifetime -1. Missing rows are skipped and none of the tasks are tracked.
        int [] taskAry = new int[8]{
        28,//引导
        42,//world chat
        72, //开启按钮UI层次
        11, // 自己血条
        29, //任务信息
        14, //其他玩家UI
        207, //摇杆UI
        37 //pk
        };


        for (int i = 0; i < taskAry.Length; i++)
        {
            int eUIDialogID = taskAry[i];
            Tab_UIInfo data = DataInstance<Tab_UIInfo>.Instance.GetDataById(eUIDialogID);
            if (null != data)
            {
                PreloadRsTask task = AddPreloadTask(UIManager.GetUIDir(data.Path) + data.Path, -1);
            }
        }


        Tab_UIInfo targetInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(34);
        if (null != targetInfo)                                
            AddPreloadTask(UIManager.GetUIDir(targetInfo.Path) + targetInfo.Path, -1);

        Tab_UIInfo rollInfo = DataInstance<Tab_UIInfo>.Instance.GetDataById(76);
        if (null != rollInfo)                                  
            AddPreloadTask(UIManager.GetUIDir(rollInfo.Path) + rollInfo.Path, -1);
        

        Tab_Effect effect = DataInstance<Tab_Effect>.Instance.GetDataById(304);
        if (effect != null)
            AddPreloadTask(effect.Path, -1);
    }

    public void ResetPreloadCharSelect()
    {
        // Only minLifeTime is set back to 5 here; unlike the unload methods, child lifetimes are
        // not reset. Tasks without a loader or bundle info are dropped from the list unchanged.
        for(int i = 0 ; i < m_lstCharSelectTsk.Count ;i ++)
        {
            if (m_lstCharSelectTsk[i].ABLoader != null && m_lstCharSelectTsk[i].ABLoader.bundleInfo != null)
            {
                m_lstCharSelectTsk[i].ABLoader.bundleInfo.minLifeTime = 5;
            }
        }
        m_lstCharSelectTsk.Clear();
    }

    ////////////////////////////////loading界面预加载////////////////////////////

    public void PreloadLoadingBGTex(string path)
    {
        // Queues the caller's ready-made path with lifetime 10, with no table lookup or tracking.
        AddPreloadTask(path, 10);
    }

    public void PreLoadLoadingEffectUI()
    {
        // Uses lifetime 10, like the background texture, while PreLoadUILoading below uses -1 for
        // row 32.
        Tab_UIInfo data = DataInstance<Tab_UIInfo>.Instance.GetDataById(145);
        if (data != null)
        {
            PreloadRsTask task = AddPreloadTask(UIManager.GetUIDir(data.Path) + data.Path, 10);
        }
    }


    public void PreLoadUILoading()
    {
        Tab_UIInfo data = DataInstance<Tab_UIInfo>.Instance.GetDataById(32);
        if (data != null)
        {
            AddPreloadTask(UIManager.GetUIDir(data.Path) + data.Path, -1);
        }
    }
    ///////////////////////////////战斗预加载////////////////////////////////////

    public void PreloadAllSkillResouce()
    {
        // The chain MenPai → occupation base → role base attributes → character model must resolve
        // fully. Any missing row stops the whole method before skills or blood-possession data are
        // queued.
        Tab_OccupationBase stBase = DataInstance<Tab_OccupationBase>.Instance.GetDataById(GameManager.Instance.PlayerDataPool.AttrData.MenPai);
        if (null == stBase)
            return;

        Tab_RoleBaseAttr stAttr = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(stBase.RoleBaseId);
        if (null == stAttr)
            return;

        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(stAttr.CharModelID);
        if (null == model)
            return;
        /////////////////////////////技能/////////////////////////////
        for (int i = 0; i < stBase.SkillList.Count; ++i)
        {
            // Each skill in the occupation's SkillList is preloaded with the player model's
            // AnimPath, so its clip path sits under that folder. Afterwards the blood-possession
            // row with id MenPai / 10 is queued with lifetime -1; integer division makes MenPai 21
            // give row 2.
            PreloadSkillRelate(stBase.SkillList[i], model.AnimPath);
        }

        /////////////////////////////血脉技能//////////////////////////

        PreloadBloodProcess(GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10, -1);

    }

    /// <summary>
    /// 预加载技能相关资源
    /// </summary>
    /// <param name="nId">技能ID</param>
    private void PreloadSkillRelate(int nId, string strAnimPath)
    {
        // A missing skill row or start-motion animation row ends the method before anything is
        // queued. The clip path is strAnimPath, a slash, then AinmName.
        Tab_SkillEx skillData = DataInstance<Tab_SkillEx>.Instance.GetDataById(nId);
        if (skillData == null)
            return;
        //动作
        Tab_Animation animData = DataInstance<Tab_Animation>.Instance.GetDataById(skillData.SatrtMotionId);
        if (null == animData)
        {
            return;
        }
        AddPreloadTask(strAnimPath + "/" + animData.AinmName, -1);

        // Branches on MenPai / 10 with integer division. MenPai 12 gives 1 and 25 gives 2; both
        // queue the animation's start effects and sound. 31 gives 3, which reads sex-specific
        // lists from Tab_SexDistinction using the same start-motion id. Any other quotient queues
        // only the clip.
        switch (GameManager.Instance.PlayerDataPool.AttrData.MenPai / 10)
        {
            case 1:
            case 2:
                {
                    //动作开始技能表现
                    for (int i = 0; i < animData.StartEffectList.Count; ++i)
                    {
                        Tab_Effect effect = DataInstance<Tab_Effect>.Instance.GetDataById(animData.StartEffectList[i]);

                        if (effect != null)
                        {
                            AddPreloadTask(effect.Path, -1);
                        }
                    }
                    //动作音效
                    Tab_Sounds soundData = DataInstance<Tab_Sounds>.Instance.GetDataById(animData.SoundID);
                    if (null != soundData)
                    {
                        AddPreloadTask(soundData.FullPathName, -1);
                    }
                    return;

                }
            case 3:
                {
                    Tab_SexDistinction data = DataInstance<Tab_SexDistinction>.Instance.GetDataById(skillData.SatrtMotionId);

                    List<int> effect = null;
                    int nSound = -1;

                    //更具主角性别轻载不同预加载资源
                    if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 1) //男性
                    {
                        effect = data.MaleStartEffectList;
                        nSound = data.MaleSoundID;
                    }
                    else if (GameManager.Instance.PlayerDataPool.AttrData.Sex == 2) //女性
                    {
                        effect = data.FemaleStartEffectList;
                        nSound = data.FemaleSoundID;
                    }

                    if (effect != null)
                    {
                        //动作开始技能表现
                        for (int i = 0; i < effect.Count; ++i)
                        {
                            Tab_Effect effectData = DataInstance<Tab_Effect>.Instance.GetDataById(effect[i]);

                            if (effectData != null)
                            {
                                AddPreloadTask(effectData.Path, -1);
                            }
                        }

                    }

                    Tab_Sounds soundData = DataInstance<Tab_Sounds>.Instance.GetDataById(nSound);
                    if (null != soundData)
                    {
                        AddPreloadTask(soundData.FullPathName, -1);
                    }

                    return;
                }

        }


    }

    public void PreloadNewbornRes()
    {
        // Queues each newborn preload row whose MenPaiId is -1, which matches any occupation, or
        // equals the player's MenPai. Each is queued with lifetime 600 and no tracking.
        int nID = GameManager.Instance.PlayerDataPool.AttrData.MenPai;
        List<Tab_Preload> preLoadList = DataInstance<Tab_Preload>.Instance.ListData;
        Tab_Preload preLoadData = null;
        for (int i = 0; i < preLoadList.Count; i++)
        {
            preLoadData = preLoadList[i];
            if (preLoadData.IsNewborn && (preLoadData.MenPaiId == -1 || preLoadData.MenPaiId == nID))
            {
                AddPreloadTask(preLoadData.Path, 600);
            }
        }
    }


    public void PreloadMountAnim(Tab_CharMount vMountInfo)
    {
        // Builds the clip path from the mount model's AnimPath and the name of animation row 1,
        // with lifetime 10. If either row is missing, nothing is queued.
        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(vMountInfo.ModelId);
        Tab_Animation animInfo = DataInstance<Tab_Animation>.Instance.GetDataById(1);

        if (null == model || null == animInfo)
        {
            return;
        }

        AddPreloadTask(model.AnimPath + "/" + animInfo.AinmName, 10);
    }

    List<PreloadRsTask> m_lstTask = null;
    /// <summary>
    /// Character-select tasks from PreloadCharSelect, released by ResetPreloadCharSelect.
    /// </summary>
    List<PreloadRsTask> m_lstCharSelectTsk = null;
    /// <summary>
    /// Create-role tasks from PreloadCreatePlayer, released by UnLoadCreatePreloadRes.
    /// </summary>
    List<PreloadRsTask> m_lstCreateRoleTsk = null;
    /// <summary>
    /// Login and role-select UI tasks, also released by UnLoadCreatePreloadRes.
    /// </summary>
    List<PreloadRsTask> m_CacheUILstTask = null;

    public void PreloadMov(int id)
    {
        // Nothing is preloaded while InheritData.MovStatu is above zero.
        if (GameManager.gameManager.PlayerDataPool.InheritData.MovStatu > 0)
        {
            return;
        }

        Tab_StoryAnimation data = DataInstance<Tab_StoryAnimation>.Instance.GetDataById(id);
        if (null == data)
        {
            return;
        }

        bool bCommon = data.IsOccupationDiff;

        string strPath;
        StringBuilder sb = MyStrBuilder.Get();
        // When IsOccupationDiff is false the path depends on the id only, e.g. id 12 gives
        // "Prefab/Story/12/Sequence". When it is true, the main player's MenPai and the sex after
        // "_0" are added, e.g. MenPai 21 and Sex 2 give "Prefab/Story/12_21_02/Sequence".
        if (!bCommon)
        {
            sb.Append("Prefab/Story/");
            sb.Append(id);
            sb.Append("/Sequence");
        }
        else
        {
            sb.Append("Prefab/Story/");
            sb.Append(id);
            sb.Append("_");
            sb.Append(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
            sb.Append("_0");
            sb.Append(GameManager.gameManager.PlayerDataPool.AttrData.Sex);
            sb.Append("/Sequence");

        }

        strPath = sb.ToString();

        // The pooled builder goes back to MyStrBuilder only after ToString has produced the path,
        // and it must not be touched after this call.
        MyStrBuilder.Recycle(sb);


        PreloadRsTask task = AddPreloadTask(strPath, -1);
        if (task != null)
        {
            m_lstMov.Add(task);
        }

    }

    /// <summary>
    /// Story sequence tasks from PreloadMov, kept until UnLoadMov.
    /// </summary>
    List<PreloadRsTask> m_lstMov = null;
    public void UnLoadMov()
    {
        // Same release as for create-role tasks: child lifetimes and minLifeTime drop to 1, then
        // every tracked story task is forgotten.
        for (int i = 0; i < m_lstMov.Count; ++i)
        {
            if (m_lstMov[i].m_ABLoader != null && m_lstMov[i].m_ABLoader.bundleInfo != null)
            {
                m_lstMov[i].m_ABLoader.bundleInfo.ResetChildLifeTimeAfterPreload(1);
                m_lstMov[i].m_ABLoader.bundleInfo.minLifeTime = 1;
            }
        }
        m_lstMov.Clear();
    }
}
