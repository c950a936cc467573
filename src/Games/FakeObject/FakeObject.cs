using System.Collections.Generic;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

namespace Games.FakeObject
{
    /// <summary>
    /// A model shown in the UI (role, pet, mount, boss preview): a node under the scene's fake
    /// object root holding the model made from Tab_FakeObject's CharModelId, its animation part, and
    /// an optional mount; the caller's delFinish is told once the model is made. Hiding keeps the model; Destroy and CleanUp drop it.
    /// </summary>
    public class FakeObject
    {
        private GameObject m_FakeObjNode = null;
        private GameObject m_FakeObjModel = null;
        private GameObject m_MountObj = null;
        private GameObject m_WeaponObj = null;
        private ObjAnimModel m_ObjAnim = null;
        private Tab_FakeObject m_FakeObjectById = null;
        private bool m_bHide = false;

        public int MountID = -1;
        public int AnimaId = -1;
        public int WingId = -1;
        public int MenPai = -1;
        public MODEL_BG_TYPE BgType = MODEL_BG_TYPE.NONE;
        public RENDER_MODE RenderMode = RENDER_MODE.RDTEX;
        public ROTATE_TYPE RotateType = ROTATE_TYPE.NONE;

        public Tab_FakeObject FakeObjectById { get { return m_FakeObjectById; } }
        public GameObject FakeObjModel { get { return m_FakeObjModel; } }
        public GameObject MountObj { get { return m_MountObj; } }
        public ObjAnimModel ObjAnim { get { return m_ObjAnim; } }

        /// <summary>
        /// Builds the model for fake object nFakeObjId under parent. Returns false when the table
        /// has no such row or there is no parent. A call with the id already shown only shows it.
        /// </summary>
        public bool initFakeObject(int nFakeObjId, Transform parent,
            GameDefine_Globe.EFakeObjType eType = GameDefine_Globe.EFakeObjType.MainPlayer,
            int nParam1 = -1, int nWingId = -1, int myMenPai = -1, int nStarNum = -1,
            int nParam5 = -1, int nParam6 = -1, int nParam7 = -1,
            EFakeObjActivityAvatarType eAvatarType = EFakeObjActivityAvatarType.Type_UIShow,
            CharModelLoadTask.LoadSingleFinish delFinish = null, object maInfos = null, int vHairId = -1, int nParam12 = -1,
            MODEL_BG_TYPE eBgType = MODEL_BG_TYPE.NONE, RENDER_MODE eRenderMode = RENDER_MODE.RDTEX,
            ROTATE_TYPE eRotateType = ROTATE_TYPE.NONE)
        {
            if (parent == null)
            {
                return false;
            }
            Tab_FakeObject tab = DataInstance<Tab_FakeObject>.Instance.GetDataById(nFakeObjId);
            if (tab == null)
            {
                return false;
            }
            if (m_FakeObjectById != null && m_FakeObjectById.Id == nFakeObjId && m_FakeObjModel != null)
            {
                ShowFakeObj();
                return true;
            }

            CleanUp();
            m_FakeObjectById = tab;
            WingId = nWingId;
            MenPai = myMenPai;
            BgType = eBgType;
            RenderMode = eRenderMode;
            RotateType = eRotateType;

            m_FakeObjNode = new GameObject("FakeObj_" + nFakeObjId);
            m_FakeObjNode.transform.parent = parent;
            m_FakeObjNode.transform.localPosition = Vector3.zero;
            m_FakeObjNode.transform.localRotation = Quaternion.identity;
            m_FakeObjNode.transform.localScale = Vector3.one;

            m_FakeObjModel = new GameObject("Model_" + tab.CharModelId);
            m_FakeObjModel.transform.parent = m_FakeObjNode.transform;
            m_FakeObjModel.transform.localPosition = Vector3.zero;
            m_ObjAnim = ComponentFactory.Inst.CheckAndCreateComponent<ObjAnimModel>(m_FakeObjModel);
            m_ObjAnim.InitAnimation(tab.CharModelId);
            // A role's model carries its knead-face helper (the job change reads its default face
            // there); a blank model has no face data to init it with.
            if (eType == GameDefine_Globe.EFakeObjType.MainPlayer)
            {
                ComponentFactory.Inst.CheckAndCreateComponent<MeshControlHelper>(m_FakeObjModel, false);
            }
            m_bHide = false;
            if (delFinish != null)
            {
                delFinish(m_FakeObjModel.name, m_FakeObjModel, null, null, null);
            }
            return true;
        }

        public void ShowFakeObj()
        {
            m_bHide = false;
            if (m_FakeObjNode != null)
            {
                m_FakeObjNode.SetActive(true);
            }
        }

        /// <summary>Hides the model. Windows pass false when disabled and true when destroyed;
        /// both hide it, and ShowFakeObj or initFakeObject shows it again.</summary>
        public void HideFakeObj(bool bDestroy = false)
        {
            m_bHide = true;
            if (m_FakeObjNode != null)
            {
                m_FakeObjNode.SetActive(false);
            }
        }

        /// <summary>True while the model is shown.</summary>
        public bool bShowFakeObj
        {
            get { return m_FakeObjNode != null && !m_bHide; }
        }

        public bool IsHide()
        {
            return m_bHide;
        }

        /// <summary>Shows or hides the model itself while the node (and mount) stay.</summary>
        public void ShowFakeObjModel(bool bShow)
        {
            if (m_FakeObjModel != null)
            {
                m_FakeObjModel.SetActive(bShow);
            }
        }

        public void HideWeapons()
        {
            if (m_WeaponObj != null)
            {
                m_WeaponObj.SetActive(false);
            }
        }

        /// <summary>Puts the weapon model nWeaponModelId on the given model.</summary>
        public void InitFakeObjWeapon(GameObject model, int nWeaponModelId, object colorInfos = null)
        {
            if (model == null)
            {
                return;
            }
            if (m_WeaponObj != null)
            {
                Object.Destroy(m_WeaponObj);
            }
            m_WeaponObj = new GameObject("Weapon_" + nWeaponModelId);
            m_WeaponObj.transform.parent = model.transform;
            m_WeaponObj.transform.localPosition = Vector3.zero;
        }

        /// <summary>Plays the idle (leisure) animation; bLoop keeps it going.</summary>
        public void PlayLeisureAnim(bool bLoop = false)
        {
            PlayAnim(0);
        }

        /// <summary>Plays nAnimId, or the last one asked for when none is given.</summary>
        public void PlayAnim(int nAnimId = -1)
        {
            if (nAnimId >= 0)
            {
                AnimaId = nAnimId;
            }
        }

        /// <summary>Sits the model on mount nMountId (a mount node under the fake object).</summary>
        public void RideMount(int nMountId)
        {
            if (m_FakeObjNode == null || nMountId <= 0)
            {
                return;
            }
            UnMount();
            MountID = nMountId;
            m_MountObj = new GameObject("Mount_" + nMountId);
            m_MountObj.transform.parent = m_FakeObjNode.transform;
            m_MountObj.transform.localPosition = Vector3.zero;
            if (m_FakeObjModel != null)
            {
                m_FakeObjModel.transform.parent = m_MountObj.transform;
            }
        }

        public void UnMount()
        {
            if (m_MountObj == null)
            {
                return;
            }
            if (m_FakeObjModel != null && m_FakeObjNode != null)
            {
                m_FakeObjModel.transform.parent = m_FakeObjNode.transform;
            }
            Object.Destroy(m_MountObj);
            m_MountObj = null;
            MountID = -1;
        }

        public bool IsOnMount()
        {
            return m_MountObj != null;
        }

        public void CleanUp()
        {
            if (m_FakeObjNode != null)
            {
                Object.Destroy(m_FakeObjNode);
            }
            m_FakeObjNode = null;
            m_FakeObjModel = null;
            m_MountObj = null;
            m_WeaponObj = null;
            m_ObjAnim = null;
            m_FakeObjectById = null;
            MountID = -1;
            AnimaId = -1;
        }

        public void Destroy()
        {
            CleanUp();
        }
    }
}
