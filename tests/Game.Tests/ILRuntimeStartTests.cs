using System;
using System.Reflection;
using System.Threading;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ILRuntimeStartTests
{
    [Fact]
    public void TheILRuntimeStartReachesTheLoginUI()
    {
        GameStart.Reset();
        Environment.SetEnvironmentVariable(GameLoadBase.UseILRuntimeSetting, "1");
        try
        {
            GameObject uiRoot = EngineHost.CreateScenePlaceholder("UIRoot");
            uiRoot.AddComponent<UIRoot>();
            GameObject scene = EngineHost.CreateScenePlaceholder("UpdateUI");
            scene.transform.SetParent(uiRoot.transform);
            scene.SetActive(false);
            scene.AddComponent<UpdateUILogic>().m_UIRoot = uiRoot.transform;
            scene.SetActive(true);
            for (int i = 0; i < 1200 && UIManager.GetUIByUIInfo(UIInfo.UILoginInfo) == null; i++) { EngineHost.RunFrame(); Thread.Sleep(2); }
        }
        finally
        {
            Environment.SetEnvironmentVariable(GameLoadBase.UseILRuntimeSetting, null);
        }

        Assert.NotNull(UIManager.GetUIByUIInfo(UIInfo.UILoginInfo));
        var domain = GfxLogicBrige.Instance.appDomain;
        Assert.NotNull(domain);
        Assert.True(domain.RedirectMap.ContainsKey(typeof(EffectSettingManager).GetMethod("get_Instance")));
        Assert.True(domain.RedirectMap.ContainsKey(typeof(SoundClipParam).GetConstructor(new[] { typeof(float) })));
        Assert.True(domain.RedirectMap.ContainsKey(typeof(GameFramework.AssetBundleInfo).GetMethod("get_mainObject")));
    }
}
