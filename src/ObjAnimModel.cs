using Shark;
using UnityEngine;

/// <summary>
/// The animation and effects of a model shown in the UI (fake objects, UI models): its animation
/// logic set up for the model's Tab_CharModel row, its effect logic, and the wing and star count
/// it was built with.
/// </summary>
public class ObjAnimModel : ComponentBase
{
    public AnimationLogic AnimLogic = null;
    public EffectLogic m_EffectLogic = null;
    public int WingId = -1;
    public int StarCount = 0;
    public bool NeedExcuteUpdate = true;
    public int CharModelId = -1;

    public void InitAnimation(int nCharModelId)
    {
        CharModelId = nCharModelId;
        if (AnimLogic == null)
        {
            AnimLogic = this.CheckAndAddComp<AnimationLogic>(gameObject);
            AnimLogic.InitState(gameObject, null, false);
        }
        if (m_EffectLogic == null)
        {
            m_EffectLogic = this.CheckAndAddComp<EffectLogic>(gameObject);
        }
        Tab_CharModel model = DataInstance<Tab_CharModel>.Instance.GetDataById(nCharModelId);
        if (model != null)
        {
            AnimLogic.AnimResFilePath = model.AnimPath;
        }
    }
}
