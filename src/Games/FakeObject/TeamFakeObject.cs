/*
 * Keeps up to three display-only team member models, each in a numbered slot node under a given
 * root. InitTeamFakeObject must run first to find or create the slot nodes and clear old models.
 * InitTeamMemberModel then builds a slot's model under its node and passes its loading to
 * ObjManager. InitTeamMemberWeaponModel requests weapon pieces, and their callback,
 * OnReloadWeapon, reapplies the member's star count. Slot state lives in three parallel arrays of
 * length three.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;
using System;

namespace Games.FakeObject
{
    public class TeamFakeObject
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
        /// Slot i is child "i+1" of nTrans. Only a missing node is built, from Tab_TeamPostion row
        /// i+1; an existing node keeps its current transform. If that row is missing, the slot
        /// keeps its previous node reference.
        /// </summary>
        public void InitTeamFakeObject(Transform nTrans)
        {
            if (nTrans == null)
            {
                return;
            }

            Transform nPos = null;
            Tab_TeamPostion teamPosData = null;
            for (int i = 0; i < 3; i++)
            {
                nPos = GetTeamFakePos(nTrans, i);
                if (nPos == null)
                {
                    teamPosData = DataInstance<Tab_TeamPostion>.Instance.GetDataById(i + 1);
                    if (teamPosData == null)
                    {
                        continue;
                    }

                    nPos = new GameObject(teamPosData.Id.ToString()).transform;
                    nPos.parent = nTrans;
                    nPos.localPosition = new Vector3(teamPosData.PosX, teamPosData.PosY, teamPosData.PosZ);
                    nPos.localRotation = Quaternion.Euler(teamPosData.XRotation, teamPosData.YRotation, teamPosData.ZRotation);
                    nPos.localScale = Vector3.one;
                }

                m_FakeObjNode[i] = nPos.gameObject;
            }

            // Destroys earlier models so each slot starts empty.
            DeleteAllModel();
        }

        /// <summary>
        /// The model id comes from TeamManager.GetModelId unless the occupation row exists, in
        /// which case Sex 1 picks DefaultModel and any other value picks FemaleModel. There is no
        /// separate robot path.
        /// </summary>
        public void InitTeamMemberModel(int nPos, TeamMemberUnit vData)
        {
            if (nPos < 0 || nPos >= 3)
            {
                return;
            }

            int modelId = TeamManager.GetModelId(vData);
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
            Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(modelId);
            if (model == null)
            {
                return;
            }

            // The root is named after its model id, so a rebuild is skipped only when the id,
            // WingId and StarCount match the ObjAnim entry. Deletion clears that entry, so every
            // call rebuilds until ObjAnim[nPos] is set again.
            if (m_FakeObjModel[nPos] != null && m_FakeObjModel[nPos].name == modelId.ToString())
            {
                if (m_ObjAnim[nPos] != null && m_ObjAnim[nPos].WingId == vData.WingId && m_ObjAnim[nPos].StarCount == vData.StarCount)
                {
                    return;
                }
            }
            DeleteTeamMemberModel(nPos);

            m_FakeObjModel[nPos] = UnityEngine.Object.Instantiate(GameManager.NpcRootPrefab);
            if (m_FakeObjModel[nPos] == null)
            {
                return;
            }

            m_FakeObjModel[nPos].name = modelId.ToString();
            // m_FakeObjNode[nPos] must already be set by InitTeamFakeObject, or this throws.
            m_FakeObjModel[nPos].transform.parent = m_FakeObjNode[nPos].transform;
            m_FakeObjModel[nPos].transform.localPosition = Vector3.zero;
            m_FakeObjModel[nPos].transform.localRotation = Quaternion.identity;
            m_FakeObjModel[nPos].transform.localScale = Vector3.one;

            List<object> paramList = new List<object>();
            paramList.Add(vData);
            paramList.Add(model);
            // ObjManager gets the slot, the resource path and this object; the list carries vData
            // and then model.
            ObjManager.ReloadTeamFakeModel(nPos, model.ResPath, this, paramList);
        }

        /// <summary>
        /// When vUnit.WeaponId has no row, this falls back to the occupation's DefaultWeapon, for
        /// robots as well. If neither row exists, no weapon is requested.
        /// </summary>
        public void InitTeamMemberWeaponModel(GameObject objRoot, TeamMemberUnit vUnit, int nIndex)
        {
            Tab_WeaponModel weaponData = DataInstance<Tab_WeaponModel>.Instance.GetDataById(vUnit.WeaponId);
            if (weaponData == null)
            {
                Tab_OccupationBase occData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(vUnit.MenPai);
                if (occData != null)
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
                // A path containing "nil" or "Nil" is skipped without a request.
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

                // Order matters: OnReloadWeapon casts index 5 to TeamMemberUnit and index 6 to the
                // slot int. BindPointList is indexed in step with ResPathList.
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
        /// Puts the piece's first renderer on layer 0, then reapplies the member's star count, from
        /// 0, to the model in the slot read from index 6. That slot must be 0 to 2.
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
        /// nPos is not range-checked and must be 0 to 2. The ObjAnim entry is cleared only together
        /// with an existing model.
        /// </summary>
        public void DeleteTeamMemberModel(int nPos)
        {
            if (m_FakeObjModel[nPos] != null)
            {
                UnityEngine.Object.DestroyImmediate(m_FakeObjModel[nPos]);
                m_FakeObjModel[nPos] = null;
                m_ObjAnim[nPos] = null;
            }
        }

        public void DeleteAllModel()
        {
            for (int i = 0; i < 3; i++)
            {
                DeleteTeamMemberModel(i);
            }

            // Fires even when no slot held a model.
            CEventManager.Instance.FireEvent(EEventType.Event_OnHideFakeObj);
        }

        /// <summary>
        /// Skips empty slots and toggles only models whose activeSelf differs from bActive.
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
        /// Searches only direct children, named "1" to "3".
        /// </summary>
        private Transform GetTeamFakePos(Transform nTrans, int nPos)
        {
            if (nTrans == null)
            {
                return null;
            }
            return nTrans.Find((nPos + 1).ToString());
        }

        /// <summary>
        /// Three slots; all three arrays share the slot index.
        /// </summary>
        private GameObject[] m_FakeObjNode = new GameObject[3];
        private GameObject[] m_FakeObjModel = new GameObject[3];
        private ObjAnimModel[] m_ObjAnim = new ObjAnimModel[3];
    }
}
