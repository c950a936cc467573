/*
 * Manages up to four display-only character models for an offline competition scene, each in a
 * numbered slot under a root transform the caller supplies. InitOfflineCompetitionFakeObject must
 * run first. It builds or repositions the slot nodes from the position table and clears old
 * models, so that InitOfflineCompetitionModel can parent a new model under m_FakeObjNode[slot] and
 * pass its loading to ObjManager. InitOfflineCompetitionWeaponModel requests each weapon piece,
 * and OnReloadWeapon applies the member's star count to that slot's model. Three parallel arrays,
 * indexed by slot, hold the shared state.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using System;

namespace Games.FakeObject
{
    public class OfflineCompetitionFakeObject
    {
        public GameObject[] FakeObjNode
        {
            get
            {
                return m_FakeObjNode;
            }
            set
            {
                m_FakeObjNode = value;
            }
        }

        public GameObject[] FakeObjModel
        {
            get
            {
                return m_FakeObjModel;
            }
            set
            {
                m_FakeObjModel = value;
            }
        }

        public ObjAnimModel[] ObjAnim
        {
            get
            {
                return m_ObjAnim;
            }
            set
            {
                m_ObjAnim = value;
            }
        }

        /// <summary>
        /// Slot i is child "i+1" of nTrans. The position row is i+1 in top-three mode and (i+1)*10
        /// otherwise. For example, i=2 gives row 30, and 30/10 is again "3", so in both modes the
        /// node is named after the slot number. A missing row skips the slot and leaves its old
        /// node reference in place.
        /// </summary>
        public void InitOfflineCompetitionFakeObject(Transform nTrans, bool isTopThree = false)
        {
            if (nTrans == null)
            {
                return;
            }

            Transform nPos = null;
            Tab_OfflineCompetitionPlayerShowPostion teamPosData = null;
            // Top-three mode fills only slots 0 to 2, so slot 3 keeps whatever node it had.
            int Count = isTopThree ? 3 : 4;
            for (int i = 0; i < Count; i++)
            {
                nPos = GetOfflineCompetitionFakePos(nTrans, i);
                teamPosData = DataInstance<Tab_OfflineCompetitionPlayerShowPostion>.Instance.GetDataById(isTopThree ? i + 1 : (i + 1) * 10);
                if (teamPosData == null)
                {
                    continue;
                }

                if (nPos == null)
                {
                    // A missing node is created under nTrans with the row's local position, Euler
                    // rotation and unit scale.
                    nPos = new GameObject(isTopThree ? teamPosData.Id.ToString() : (teamPosData.Id / 10).ToString()).transform;
                    nPos.parent = nTrans;
                    nPos.localPosition = new Vector3(teamPosData.PosX, teamPosData.PosY, teamPosData.PosZ);
                    nPos.localRotation = Quaternion.Euler(teamPosData.XRotation, teamPosData.YRotation, teamPosData.ZRotation);
                    nPos.localScale = Vector3.one;
                }
                else
                {
                    // An existing node is found again by the same name and its transform is reset
                    // from the row, so it always matches the table.
                    Transform trans = nTrans.Find(isTopThree ? teamPosData.Id.ToString() : (teamPosData.Id / 10).ToString());
                    if (trans != null)
                    {
                        trans.localPosition = new Vector3(teamPosData.PosX, teamPosData.PosY, teamPosData.PosZ);
                        trans.localRotation = Quaternion.Euler(teamPosData.XRotation, teamPosData.YRotation, teamPosData.ZRotation);
                        trans.localScale = Vector3.one;
                    }
                   
                }

                m_FakeObjNode[i] = nPos.gameObject;
            }

            // Destroys models from any earlier use so every slot starts empty.
            DeleteAllModel();
        }

        /// <summary>
        /// Robots take their model from the role row reached through robot row CharGuid % 10000;
        /// for example, 1230042 gives 42. Players take the occupation's DefaultModel when Sex is 1
        /// and FemaleModel otherwise. Any failed lookup keeps the id from TeamManager.GetModelId.
        /// </summary>
        public void InitOfflineCompetitionModel(int nPos, TeamMemberUnit vData)
        {
            if (nPos < 0 || nPos >= 4)
            {
                return;
            }

            int modelId = TeamManager.GetModelId(vData);
            Tab_CharModel model = null;
            if (vData.IsRobot)
            {
                Tab_RobotBase robotData = DataInstance<Tab_RobotBase>.Instance.GetDataById((int)(vData.CharGuid % 10000));
                if (robotData != null)
                {
                    Tab_RoleBaseAttr roleData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(robotData.RoleId);
                    if (roleData != null)
                    {
                        modelId = roleData.CharModelID;
                    }
                }
            }
            else
            {
                Tab_OccupationBase occData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vData.MenPai);
                if (occData != null)
                {
                    if (vData.Sex == 1)
                    {
                        modelId = occData.DefaultModel;
                    }
                    else
                    {
                        modelId = occData.FemaleModel;
                    }
                }
            }
            model = DataInstance<Tab_CharModel>.Instance.GetDataById(modelId);

            // An unknown model id leaves the slot's current model untouched.
            if (model == null)
            {
                return;
            }

            // The root is named after its model id, so a rebuild is skipped only when the id,
            // WingId and StarCount all match. Deletion clears m_ObjAnim, so every call rebuilds
            // until ObjAnim[nPos] is assigned again.
            if (m_FakeObjModel[nPos] != null && m_FakeObjModel[nPos].name == modelId.ToString())
            {
                if (m_ObjAnim[nPos] != null && m_ObjAnim[nPos].WingId == vData.WingId && m_ObjAnim[nPos].StarCount == vData.StarCount)
                {
                    return;
                }
            }
            DeleteOfflineCompetitionMemberModel(nPos);

            m_FakeObjModel[nPos] = UnityEngine.Object.Instantiate(GameManager.NpcRootPrefab);
            if (m_FakeObjModel[nPos] == null)
            {
                return;
            }

            m_FakeObjModel[nPos].name = modelId.ToString();
            // m_FakeObjNode[nPos] must already be filled by InitOfflineCompetitionFakeObject, or
            // this throws.
            m_FakeObjModel[nPos].transform.parent = m_FakeObjNode[nPos].transform;
            m_FakeObjModel[nPos].transform.localPosition = Vector3.zero;
            m_FakeObjModel[nPos].transform.localRotation = Quaternion.identity;
            m_FakeObjModel[nPos].transform.localScale = Vector3.one;

            List<object> paramList = new List<object>();
            paramList.Add(vData);
            paramList.Add(model);
            // ObjManager receives the slot, the resource path and this object; the list carries
            // vData and then model.
            ObjManager.ReloadOfflineCompetitionFakeModel(nPos, model.ResPath, this, paramList);
        }

        /// <summary>
        /// If vUnit.WeaponId has no row, non-robots fall back to their occupation's DefaultWeapon.
        /// Robots without a row get no weapon.
        /// </summary>
        public void InitOfflineCompetitionWeaponModel(GameObject objRoot, TeamMemberUnit vUnit, int nIndex)
        {
            Tab_WeaponModel weaponData = DataInstance<Tab_WeaponModel>.Instance.GetDataById(vUnit.WeaponId);
            if (weaponData == null)
            {
                Tab_OccupationBase occData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vUnit.MenPai);
                if (occData != null && vUnit.IsRobot == false)
                {
                    weaponData = DataInstance<Tab_WeaponModel>.Instance.GetDataById(occData.DefaultWeapon);
                }
                if (weaponData == null)
                {
                    return;
                }
            }

            for (int i = 0; i < weaponData.ResPathList.Count; ++i)
            {
                // A path containing "nil" or "Nil" is skipped and no request is made for it.
                if (weaponData.ResPathList[i].Contains("nil") || weaponData.ResPathList[i].Contains("Nil"))
                {
                    continue;
                }

                var avatarColorInfos = MyListPool<AvatarColorInfo>.Get();
                if (vUnit != null && vUnit.AvatarColorInfo != null)
                {
                    avatarColorInfos.AddRange(vUnit.AvatarColorInfo);
                }
                else
                {
                    LogModule.ErrorLog("InitTeamMemberWeaponModel vUnit.AvatarColorInfo Is Null");
                }

                // The order is a contract with OnReloadWeapon, which reads vUnit at index 5 and
                // nIndex at index 6. BindPointList must have an entry for each ResPathList index.
                var paramList = MyListPool<object>.Get();
                paramList.Add(weaponData.BindPointList[i]);
                paramList.Add(weaponData.Scale);
                paramList.Add(weaponData.SoundId);
                paramList.Add(vUnit.WeaponId);
                paramList.Add(avatarColorInfos);
                paramList.Add(vUnit);
                paramList.Add(nIndex);
                ObjManager.GetInstance().ReloadWeapon(objRoot, weaponData.ResPathList[i], OnReloadWeapon, paramList);
            }
        }

        /// <summary>
        /// Called for each loaded piece, with the list above passed as param1. It moves the first
        /// renderer found to layer 0, then reapplies the member's star count, from 0, to the model
        /// in slot nIndex.
        /// </summary>
        public void OnReloadWeapon(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
        {
            List<object> paramObj = param1 as List<object>;
            if (paramObj == null)
            {
                return;
            }
            Renderer mainRenderer = resObj.GetComponentInChildren<Renderer>();
            if (mainRenderer != null)
            {
                mainRenderer.gameObject.layer = 0;
            }
            TeamMemberUnit paramUnit = paramObj[5] as TeamMemberUnit;
            if (paramUnit == null)
            {
                return;
            }
            int index = (int)paramObj[6];
            GameObject fakeObj = FakeObjModel[index];
            Utils.OnEquipStarCountChange(fakeObj, 0, paramUnit.StarCount, paramUnit.MenPai);
        }

        /// <summary>
        /// nPos is not range-checked and must be 0 to 3. The animation entry is cleared only when a
        /// model exists.
        /// </summary>
        public void DeleteOfflineCompetitionMemberModel(int nPos)
        {
            if (m_FakeObjModel[nPos] != null)
            {
                UnityEngine.Object.DestroyImmediate(m_FakeObjModel[nPos]);
                m_FakeObjModel[nPos] = null;
                m_ObjAnim[nPos] = null;
            }
        }

        /// <summary>
        /// The hide event fires even when every slot was already empty.
        /// </summary>
        public void DeleteAllModel()
        {
            for (int i = 0; i < 4; i++)
            {
                DeleteOfflineCompetitionMemberModel(i);
            }

            CEventManager.Instance.FireEvent(EEventType.Event_OnHideFakeObj);
        }

        /// <summary>
        /// Skips empty slots and calls SetActive only where the model's own active flag differs.
        /// </summary>
        public void SetAllModel(bool bActive)
        {
            for (int i = 0; i < m_FakeObjModel.Length; ++i)
            {
                if (m_FakeObjModel[i] == null)
                {
                    continue;
                }
                if (m_FakeObjModel[i].activeSelf != bActive)
                {
                    m_FakeObjModel[i].SetActive(bActive);
                }
            }
        }

        /// <summary>
        /// Transform.Find with a plain name searches only direct children, so slot nodes must sit
        /// directly under nTrans.
        /// </summary>
        private Transform GetOfflineCompetitionFakePos(Transform nTrans, int nPos)
        {
            if (nTrans == null)
            {
                return null;
            }

            return nTrans.Find((nPos + 1).ToString());
        }

        /// <summary>
        /// Four slots; the node, model and animation of one slot share an index.
        /// </summary>
        private GameObject[] m_FakeObjNode = new GameObject[4];
        private GameObject[] m_FakeObjModel = new GameObject[4];
        private ObjAnimModel[] m_ObjAnim = new ObjAnimModel[4];
    }
}
