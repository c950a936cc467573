/*
 * Starts the game with ILRuntime switched on through its setting. The test then checks that the
 * login UI opens and that the app domain has redirects for three engine-side members.
 */
using System;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class ILRuntimeStartTests
{
    [Fact]
    public void TheILRuntimeStartReachesTheLoginUI()
    {
        GameStart.Reset();
        // The setting is read during FirstScene, so it is set before that call and removed in
        // finally, and later tests start without it.
        Environment.SetEnvironmentVariable(GameLoadBase.UseILRuntimeSetting, "1");
        try
        {
            GameStart.FirstScene();
        }
        finally
        {
            Environment.SetEnvironmentVariable(GameLoadBase.UseILRuntimeSetting, null);
        }

        Assert.NotNull(UIManager.GetUIByUIInfo(UIInfo.UILoginInfo));
        var domain = GfxLogicBrige.Instance.appDomain;
        Assert.NotNull(domain);
        // Each key is a reflected member: a property getter, the one-float constructor and another
        // getter.
        Assert.True(domain.RedirectMap.ContainsKey(typeof(EffectSettingManager).GetMethod("get_Instance")));
        Assert.True(domain.RedirectMap.ContainsKey(typeof(SoundClipParam).GetConstructor(new[] { typeof(float) })));
        Assert.True(domain.RedirectMap.ContainsKey(typeof(GameFramework.AssetBundleInfo).GetMethod("get_mainObject")));
    }
}
