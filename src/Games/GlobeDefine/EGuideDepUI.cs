/*
 * Its single value, Dep_Activity, is set to 1, so it differs from the default 0.
 */
namespace Games.GlobeDefine
{
    public enum EGuideDepUI
    {
        Dep_Activity = 1
    };
}
