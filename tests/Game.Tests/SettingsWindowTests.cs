/*
 * Opens the combat settings window, flips its camera-shake toggle, closes the window and opens it
 * again. The test checks that the toggle and PlayerPreferenceData.CombatShakeCamera both hold the
 * flipped value.
 */
using Shark;
using UnityEngine;
using Xunit;

[Collection("engine")]
public class SettingsWindowTests
{
    [Fact]
    public void ASettingChangedInTheSettingsWindowIsKeptAfterReopening()
    {
        // The role's skill plan (the settings window's skill toggles read it).
        using var play = new Play("settler", "GC_ChangeActiveChangeShenTong {\"ChangeShenTongInfo\": [{\"Name\": \"1\"}]}\n");
        // The window's skill toggles need the skill plan, so the test waits for it before opening
        // the window.
        GameStart.RunUntil(() => GameManager.gameManager.PlayerDataPool.GetShenTongList() != null, 600);
        // The starting value is read so that the test holds whichever way the preference begins.
        int before = PlayerPreferenceData.CombatShakeCamera;

        // As the offline reward window opens it (UIOfflineReward.cs:573).
        UIManager.ShowUI(UIInfo.CombatSetPanel);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel) != null, 300);
        string shake = GameStart.PathOf(UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel)) + "/m_lstGameObj/27";
        // Child 0 of the toggle is active exactly when the preference is above 0.
        Assert.Equal(before > 0, EngineHost.Find(shake).transform.GetChild(0).gameObject.activeSelf);
        // The window needs these frames before the click takes effect.
        EngineHost.RunFrames(20);
        EngineHost.Click(shake);
        EngineHost.RunFrames(2);
        UIManager.CloseUI(UIInfo.CombatSetPanel);
        EngineHost.RunFrames(2);
        // The window is really gone, so the reopened one is built again from the stored
        // preference.
        Assert.Null(UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel));

        UIManager.ShowUI(UIInfo.CombatSetPanel);
        GameStart.RunUntil(() => UIManager.GetUIByUIInfo(UIInfo.CombatSetPanel) != null, 300);
        Assert.Equal(before <= 0, EngineHost.Find(shake).transform.GetChild(0).gameObject.activeSelf);
        // The toggle stores 0 or 1, the opposite of the starting state.
        Assert.Equal(before > 0 ? 0 : 1, PlayerPreferenceData.CombatShakeCamera);
    }
}
