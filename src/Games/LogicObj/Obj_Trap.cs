/*
 * Sets up a ground-placed trap from server init data, then shows or hides its model and effects
 * based on display preferences and on whether the main player owns the trap. Init must run first:
 * it places the object, sizes its collider and attaches the effect logic that ResetEffect changes.
 * The flag set by HideModel is shared with ResetModelActive, so a hidden trap stays hidden through
 * later resets.
 */
namespace Games.LogicObj
{
    using Games.GlobeDefine;
    using Games.Scene;
    using Shark;
    using UnityEngine;

    public class Obj_Trap : Obj
    {
        private bool IsHideModel = false;
        /// <summary>
        /// Server ID of the owning character, -1 until Init runs; compared with the main player's
        /// ServerID.
        /// </summary>
        private int m_OwnerObjId = -1;

        public bool Init(Obj_Trap_Init_Data initData)
        {
            if (null == ObjTransform)
            {
                m_ObjTransform = base.gameObject.transform;
            }
            this.ServerID = initData.m_ServerID;
            this.ModelID = initData.ModelId;
            this.m_OwnerObjId = initData.m_OwnerObjId;
            // Only X and Z come from the init data; the height comes from the terrain, so the trap
            // rests on the ground.
            this.ObjTransform.position = ActiveScene.GetTerrainPosition(new Vector3(initData.m_fX, 0f, initData.m_fZ));
            Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(this.ModelID);
            CapsuleCollider component = this.ObjTransform.GetComponent<CapsuleCollider>();
            // Effect logic is attached and initialised only when both the collider and the model
            // row exist; Init returns true either way.
            if ((null != component) && (dataById != null))
            {
                // Table sizes are divided by Scale; e.g. ModelHeight 2 and Scale 2 give height 1
                // and centre y 0.5, so the capsule's base sits at the object's origin.
                component.height = dataById.ModelHeight / dataById.Scale;
                component.radius = dataById.ModelRadius / dataById.Scale;
                component.center = new Vector3(0f, component.height / 2f, 0f);
                if (this.ObjEffectLogic == null)
                {
                    this.ObjEffectLogic = base.CheckAndAddComp<EffectLogic>(this, null, true, null);
                }
                this.InitEffect();
            }
            return true;
        }

        public void HideModel()
        {
            this.IsHideModel = true;
            if (this.ModelNode.activeSelf == this.IsHideModel)
            {
                this.ModelNode.SetActive(!this.IsHideModel);
            }
        }

        public void ResetEffect()
        {
            bool flag = true;
            // With this preference on, effects show only when there is no main player or the main
            // player owns the trap; with it off they always show.
            if (PlayerPreferenceData.SystemPlayerEffect)
            {
                Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                if ((mainPlayer != null) && (mainPlayer.ServerID != this.m_OwnerObjId))
                {
                    flag = false;
                }
            }
            if (this.ObjEffectLogic != null)
            {
                this.ObjEffectLogic.IsShowEffect = flag;
            }
        }

        public void ResetModelActive()
        {
            bool flag = true;
            if (this.IsHideModel)
            {
                flag = false;
            }
            else if (PlayerPreferenceData.SystemHidePlayerModel)
            {
                Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                if ((mainPlayer != null) && (mainPlayer.ServerID != this.m_OwnerObjId))
                {
                    flag = false;
                }
            }
            if (this.ModelNode.activeSelf != flag)
            {
                this.ModelNode.SetActive(flag);
            }
        }
    }
}
