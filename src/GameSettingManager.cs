using System.Collections.Generic;
using UnityEngine;
using Shark;

/// <summary>
/// The player's game settings (sound, picture quality, what to hide, combat and team options).
/// Each setting is a number kept under its name in PlayerPrefs ("GameSetting_" + name) and read
/// back by Init; the frame rate is applied to the engine at once. Quality levels are 0 low,
/// 1 middle, 2 high; switches are 1 on, 0 off; bit settings keep one bit per index.
/// </summary>
public class GameSettingManager
{
    private const string KeyPrefix = "GameSetting_";
    private Dictionary<string, int> m_Values = new Dictionary<string, int>();
    private GameObject m_GroupPointRoot = null;

    /// <summary>Parent of the scene's group point objects.</summary>
    public GameObject GroupPointRoot
    {
        get
        {
            if (m_GroupPointRoot == null)
            {
                m_GroupPointRoot = new GameObject("GroupPointRoot");
            }
            return m_GroupPointRoot;
        }
        set { m_GroupPointRoot = value; }
    }

    public int GetValue(string name, int defaultValue = 0)
    {
        int value;
        if (m_Values.TryGetValue(name, out value))
        {
            return value;
        }
        return PlayerPrefs.GetInt(KeyPrefix + name, defaultValue);
    }

    public void SetValue(string name, int value)
    {
        m_Values[name] = value;
        PlayerPrefs.SetInt(KeyPrefix + name, value);
    }

    private void SetBit(string name, int index, bool flag)
    {
        SetValue(name, BitOperator.SetBitFlag(GetValue(name), index, flag));
    }

    /// <summary>The quality a new install starts with: the desktop player runs at high quality.</summary>
    public static EGameQualitySetting GetDefaultGameQualitySetting()
    {
        return EGameQualitySetting.High;
    }

    /// <summary>Reads the saved settings back and applies them.</summary>
    public void Init()
    {
        m_Values.Clear();
        SetFps();
        SetQualityState();
        SetRoleNumState();
    }

    /// <summary>Applies the saved frame-rate choice: 1 is 60 frames a second, otherwise 30.</summary>
    public void SetFps()
    {
        Application.targetFrameRate = GetValue("Fps", 1) == 1 ? 60 : 30;
    }

    public void SetGameFrameQuality(int nQuality)
    {
        SetValue("GameFrameQuality", nQuality);
        InitGameFrameQuality();
    }

    /// <summary>Applies the overall quality: it sets the scene, effect and texture levels with it.</summary>
    public void InitGameFrameQuality()
    {
        int q = GetValue("GameFrameQuality", 1);
        SetValue("SceneQuality", q);
        SetValue("EffectQuality", q);
        SetValue("TextureQuality", q);
    }

    public void SetQualityState()
    {
        SetValue("GameFrameQuality", GetValue("GameFrameQuality", 1));
    }

    public void SetRoleNumState()
    {
        SetValue("RoleNum", GetValue("RoleNum", 2));
    }

    public void UpdateBloomStatus()
    {
        SetValue("CameraBloom", GetValue("CameraBloom", 1));
    }

    public void SetEffectNumConfig(EClientConfig eConfig)
    {
        SetValue("EffectNum", (int)eConfig);
    }

    public void SetHupUsedPercent(int nPercent)
    {
        SetValue("HpUsedPercent", nPercent);
    }

    public void SetAFKAutoCombatSwitch(bool bOpen)
    {
        SetValue("AFKAutoCombat", bOpen ? 1 : 0);
    }

    public void SetAutoCombatSet(int nIndex, bool bFlag)
    {
        SetBit("AutoCombatSet", nIndex, bFlag);
    }

    public void SetGuaJiParam(EGuaJiGameSetType eType, bool bFlag)
    {
        SetBit("GuaJiParam", (int)eType, bFlag);
    }

    public void SetNameBoardSet(int nIndex, bool bFlag)
    {
        SetBit("NameBoardSet", nIndex, bFlag);
    }

    public void SetTeamApplicant(bool bFlag) { SetValue("TeamApplicant", bFlag ? 1 : 0); }
    public void SetTeamEnter(bool bFlag) { SetValue("TeamEnter", bFlag ? 1 : 0); }
    public void SetTeamInvite(bool bFlag) { SetValue("TeamInvite", bFlag ? 1 : 0); }

    /// <summary>The push settings the server sent: no setting here is kept from them.</summary>
    public void InitPushSetData(GC_PushSet_Ret vMsg)
    {
    }

    public void SetCameraBloom_Open() { SetValue("CameraBloom", 1); }
    public void SetCameraBloom_Close() { SetValue("CameraBloom", 0); }
    public void SetCameraBloom2_Open() { SetValue("CameraBloom2", 1); }
    public void SetCameraBloom2_Close() { SetValue("CameraBloom2", 0); }
    public void SetCombatArea_Low() { SetValue("CombatArea", 0); }
    public void SetCombatArea_Middle() { SetValue("CombatArea", 1); }
    public void SetCombatArea_Hight() { SetValue("CombatArea", 2); }
    public void SetEffectQuality_Low() { SetValue("EffectQuality", 0); }
    public void SetEffectQuality_Middle() { SetValue("EffectQuality", 1); }
    public void SetEffectQuality_Hight() { SetValue("EffectQuality", 2); }
    public void SetJoyStick_Hide() { SetValue("JoyStick", 0); }
    public void SetJoyStick_Show() { SetValue("JoyStick", 1); }
    public void SetMusic_Close() { SetValue("Music", 0); }
    public void SetMusic_Open() { SetValue("Music", 1); }
    public void SetSountEffect_Close() { SetValue("SoundEffect", 0); }
    public void SetSoundEffect_Open() { SetValue("SoundEffect", 1); }
    public void SetRoleNum_None() { SetValue("RoleNum", 0); }
    public void SetRoleNum_Low() { SetValue("RoleNum", 1); }
    public void SetRoleNum_Middle() { SetValue("RoleNum", 2); }
    public void SetRoleNum_Hight() { SetValue("RoleNum", 3); }
    public void SetSceneQuality_Low() { SetValue("SceneQuality", 0); }
    public void SetSceneQuality_Middle() { SetValue("SceneQuality", 1); }
    public void SetSceneQuality_Hight() { SetValue("SceneQuality", 2); }
    public void SetShaderQuality_Low() { SetValue("ShaderQuality", 0); }
    public void SetShaderQuality_Hight() { SetValue("ShaderQuality", 2); }
    public void SetShadowQuality_Low() { SetValue("ShadowQuality", 0); }
    public void SetShadowQuality_Hight() { SetValue("ShadowQuality", 2); }
    public void SetTextureQuality_Low() { SetValue("TextureQuality", 0); }
    public void SetTextureQuality_Middle() { SetValue("TextureQuality", 1); }
    public void SetTextureQuality_Hight() { SetValue("TextureQuality", 2); }
    public void HideBossEffect() { SetValue("HideBossEffect", 1); }
    public void HideBossModel() { SetValue("HideBossModel", 1); }
    public void HideNameBoard() { SetValue("HideNameBoard", 1); }
    public void HideOtherPlayerModel() { SetValue("HideOtherPlayerModel", 1); }
    public void HidePlayerEffect() { SetValue("HidePlayerEffect", 1); }
}
