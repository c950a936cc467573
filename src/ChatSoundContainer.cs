/*
 * Caches received chat voice clips, and their lengths and channels, under a ulong id, and runs one
 * outgoing voice recording through SpeechRecogConnector. BeginSpeech stores the channel, target
 * and start time. EndSpeech measures the duration and either cancels a short take or stops the
 * recorder. OnEndOfSpeech then reads the recognizer's JSON, decodes the base64 PCM and optional
 * text, and sends them as a CG_ChatSoundMsg_Ask with the stored channel, target and duration.
 * These speech fields are shared between the calls, so the calls must come in that order, and
 * CleanUpSoundInfo resets the fields between recordings.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Shark;

/// <summary>
/// 语音数据容器
/// </summary>
class ChatSoundContainer
{
    /// <summary>
    /// 存储语言数据的字典容器
    /// </summary>
    private Dictionary<ulong, byte[]> m_dicSoundDataCache = new Dictionary<ulong, byte[]>();

    /// <summary>
    /// 存储语言长度的数据
    /// </summary>
    private Dictionary<ulong, ChatSoundInfo> m_dicSoundDataLength = new Dictionary<ulong, ChatSoundInfo>();

    /// <summary>
    /// Channel and target of the pending recording. None means there is nothing to send, and
    /// OnEndOfSpeech then drops the recognizer result.
    /// </summary>
    private EChannalType m_SoundSendChannal = EChannalType.None;
    private long m_SoundSendTarget = -1L;
    private float m_SpeechBeginTime = 0f;
    private float m_SpeechDuration = 0f;
    /// <summary>
    /// Set by BeginSpeech and cleared only by EndSpeech, not by CleanUpSoundInfo or CancleSpeech.
    /// </summary>
    private bool m_IsInSpeech = false;
    public bool IsInSpeech
    {
        get
        {
            return m_IsInSpeech;
        }
    }

    private const int MaxCacheCount = 20;

    /// <summary>
    /// 清理数据
    /// </summary>
    public void CleanUp()
    {
        m_dicSoundDataCache.Clear();
        m_dicSoundDataLength.Clear();
        CleanUpSoundInfo();
    }

    public void CleanUpSoundInfo()
    {
        m_SoundSendChannal = EChannalType.None;
        m_SoundSendTarget = -1L;
        // Start time becomes the current time, so GetSpeechTime reads near zero right after a
        // reset.
        m_SpeechBeginTime = Time.time;
        m_SpeechDuration = 0f;
    }

    public void AddChatSoundData(ulong nGuid, byte[] vSoundData)
    {
        // The check is strictly greater than, so up to 21 clips are kept. On the next add the
        // count of 21 exceeds 20, the cache empties, and the new clip becomes the only entry.
        if (m_dicSoundDataCache.Count > MaxCacheCount)
        {
            // 数据条数总数超过上限，则清空缓存
            m_dicSoundDataCache.Clear();
        }

        // Removing before Add replaces an existing clip for the same id instead of throwing on a
        // duplicate key.
        if (m_dicSoundDataCache.ContainsKey(nGuid))
        {
            m_dicSoundDataCache.Remove(nGuid);
        }
        m_dicSoundDataCache.Add(nGuid, vSoundData);
    }

    public byte[] GetChatSoundData(ulong nGuid)
    {
        if (!m_dicSoundDataCache.ContainsKey(nGuid))
        {
            return null;
        }
        else
        {
            return m_dicSoundDataCache[nGuid];
        }
    }

    public void AddChatSoundDataLength(ulong nGuid, float fSoundDataLength, EChannalType type)
    {
        if (m_dicSoundDataLength.ContainsKey(nGuid))
        {
            // Updates the existing ChatSoundInfo in place rather than allocating a new one.
            m_dicSoundDataLength[nGuid].ResetSoundInfo(fSoundDataLength, type);
        }
        else
        {
            m_dicSoundDataLength.Add(nGuid, new ChatSoundInfo(fSoundDataLength, type));
        }
    }

    public float GetChatSoundDataLength(ulong nGuid)
    {
        ChatSoundInfo soundInfo = null;
        if(!m_dicSoundDataLength.TryGetValue(nGuid,out soundInfo))
        {
            // -1 marks an id with no recorded length.
            return -1f;
        }
        else
        {
            return soundInfo.SoundLength;
        }
    }

    public EChannalType GetChatSoundDataChannal(ulong nGuid)
    {
        ChatSoundInfo soundInfo = null;
        if (!m_dicSoundDataLength.TryGetValue(nGuid, out soundInfo))
        {
            return EChannalType.None;
        }
        else
        {
            return soundInfo.ChannalType;
        }
    }

    public bool IsRecordPermission()
    {
        return SpeechRecogConnector.Instence.isRecordPermissionGranted();
    }

    public void BeginSpeech(EChannalType channal, long lTarget)
    {
        m_SoundSendChannal = channal;
        m_SoundSendTarget = lTarget;
        m_SpeechBeginTime = Time.time;
        m_IsInSpeech = true;
        // The chat limit row is found by the channel's integer value. If no row exists, the
        // recorder keeps its current volume limit.
        Tab_ChatLimit tabChatLimit = DataInstance<Tab_ChatLimit>.Instance.GetDataById((int)channal);
        if(tabChatLimit != null)
        {
            SpeechRecogConnector.Instence.setHighVolLimit(tabChatLimit.HighVolLimit);
        }
        SpeechRecogConnector.Instence.startSpeech();
    }

   
    /// <summary>
    /// 结束某一次的录音
    /// </summary>
    /// <returns>录音是否有效</returns>
    public bool EndSpeech()
    {
        m_IsInSpeech = false;
        // Example: begun at 10.0s and ended at 10.8s gives 0.8, which is 1 second or less, so the
        // take is cancelled. CleanUpSoundInfo inside CancleSpeech then sets the duration to 0.
        m_SpeechDuration = Time.time - m_SpeechBeginTime;
        if (m_SpeechDuration <= 1f)
        {
            CancleSpeech();
            return false;
        }
        SpeechRecogConnector.Instence.stopSpeech();
        return true;
    }

    public void CancleSpeech()
    {
        CleanUpSoundInfo();
        SpeechRecogConnector.Instence.cancelSpeech();
    }

    public float GetSpeechTime()
    {
        return Time.time - m_SpeechBeginTime;
    }

    /// <summary>
    /// 录音结束
    /// </summary>
    public void OnEndOfSpeech(string jsonStr)
    {
        // A result that arrives after a short or cancelled take is ignored, because its stored
        // duration is 0.
        if (m_SpeechDuration <= 1f)
        {
            return;
        }
        // Copied into locals because CleanUpSoundInfo wipes these fields on the next line.
        EChannalType sendChannal = this.m_SoundSendChannal;
        long sendTarget = this.m_SoundSendTarget;
        float duration = this.m_SpeechDuration;
        CleanUpSoundInfo();
        CEventManager.Instance.FireEvent(EEventType.Event_ChatSetSpeechState);
        if (string.IsNullOrEmpty(jsonStr))
        {
            //录音无返回
            MessageTipManager.ShowTips(2211);
            return;
        }
        if (sendChannal == EChannalType.None)
        {
            return;
        }

        JsonData jsondata = JsonMapper.ToObject(jsonStr);
        var data = jsondata as System.Collections.IDictionary;
        if (data == null)
            return;

        byte[] sound = null;
        string message = null;

        // Without pcmContentStr there is no sound, and nothing is sent. sentenceTxt is optional,
        // and message stays null if it is absent.
        if (data.Contains("pcmContentStr"))
        {
            string pcmContentBase64 = (string)jsondata["pcmContentStr"];
            sound = System.Convert.FromBase64String(pcmContentBase64);
        }

        if (sound == null)
            return;

        if (data.Contains("sentenceTxt"))
            message = (string)jsondata["sentenceTxt"];

        // The recognized text, possibly null, is published before the network send.
        CEventManager.Instance.FireEvent<string>(EEventType.Event_AnswerGuildDinnerQuestion, message);

        CG_ChatSoundMsg_Ask sndMsg = new CG_ChatSoundMsg_Ask();
        sndMsg.Channal = (int)sendChannal;
        sndMsg.Message = message;
        sndMsg.Sound = sound;
        // The length sent is the time measured between BeginSpeech and EndSpeech, not a length
        // derived from the PCM data.
        sndMsg.SoundDataLength = duration;
        sndMsg.TargetId = sendTarget;

        NetworkSystem.Instance.SendMessage(sndMsg);
    }
}

/// <summary>
/// Mutable length and channel record, so AddChatSoundDataLength can reset it in place through
/// ResetSoundInfo.
/// </summary>
public class ChatSoundInfo
{
    public float SoundLength;
    public EChannalType ChannalType;
    public ChatSoundInfo(float lLength,EChannalType type)
    {
        ResetSoundInfo(lLength, type);
    }
    public void ResetSoundInfo(float lLength,EChannalType type)
    {
        SoundLength = lLength;
        ChannalType = type;
    }
}
