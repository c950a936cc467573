/*
 * A point in the scene set up from spawn data and picked up when the main player is able. Init
 * runs OnInit first, then places the point at the given X and Z, keeps its height and turns it
 * about Y. Flag and totem pickups share one check. Mission activation flips IsHide together with
 * the GameObject's active state. Animation and bubble calls only record the id, text and end time.
 */
using Shark;
using UnityEngine;
using Games.GlobeDefine;

namespace Games.LogicObj
{
    /// <summary>
    /// A point in the scene the player picks up or gathers at (Tab_GroupPoint), client-only or sent
    /// by the server; a mission can switch it on and off. It plays an animation and a speech bubble
    /// when gathered.
    /// </summary>
    public class Obj_GroupPoint : Obj
    {
        public int GroupPointId = -1;
        public int SceneGroupPointId = -1;
        public int MissionId = -1;
        public bool IsHide = false;
        public int CurAnimId = -1;
        public string PaoPaoText = "";
        public float PaoPaoEndTime = 0;

        public bool Init(Obj_Group_InitData initData)
        {
            // OnInit caches the transform first, so the position and rotation below have something
            // to act on.
            OnInit();
            GroupPointId = initData.m_nGroupPointId;
            SceneGroupPointId = initData.m_nSceneGroupId;
            MissionId = initData.m_nMissionId;
            ServerID = initData.m_nServerId;
            ModelID = initData.m_nModelId;
            // Only X and Z come from the data; the current height stays, so (3, y, 7) keeps y.
            Position = new Vector3(initData.m_fPosX, Position.y, initData.m_fPosZ);
            if (ObjTransform != null)
            {
                // Quaternion.Euler takes degrees, so m_fFaceDir turns the point about the vertical
                // axis.
                ObjTransform.rotation = Quaternion.Euler(0, initData.m_fFaceDir, 0);
            }
            return true;
        }

        public void ReloadModel(int nModelId)
        {
            ModelID = nModelId;
        }

        public float GetDeltaHeight()
        {
            Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(ModelID);
            // A model with no Tab_CharModel row gives a height of 0.
            return model != null ? model.ModelHeight : 0f;
        }

        private bool MainPlayerCanPick()
        {
            Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
            // A hidden point, a missing main player or a dead one all block pickup.
            return !IsHide && mainPlayer != null && !mainPlayer.IsDie();
        }

        public bool CanPickUpGuildBattleFlag()
        {
            return MainPlayerCanPick();
        }

        public bool CanPickUpTuTeng()
        {
            return MainPlayerCanPick();
        }

        public void Play(int nAnimId)
        {
            CurAnimId = nAnimId;
        }

        public void ShowPaoPao(int nStrId, int nLifeTime, int nShowInChat)
        {
            PaoPaoText = StrDictionary.GetClientDictionaryString(nStrId);
            // The end time is in game seconds from Time.time, so a 5-second bubble shown at 100
            // ends at 105.
            PaoPaoEndTime = Time.time + nLifeTime;
        }

        public void ActiveMissionGroupPoint(int nMissionId)
        {
            // Reactivating also takes the new mission id.
            MissionId = nMissionId;
            IsHide = false;
            if (gameObject != null)
            {
                gameObject.SetActive(true);
            }
        }

        public void DeActiveMissionGroupPoint()
        {
            // Hiding keeps MissionId, so a later activation replaces it.
            IsHide = true;
            if (gameObject != null)
            {
                gameObject.SetActive(false);
            }
        }
    }
}
