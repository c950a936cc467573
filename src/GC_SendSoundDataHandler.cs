/*
 * Caches voice chat data under its guid whenever it arrives. The data is played and the play-sound
 * event fired only when the chat manager is waiting for that guid. This way a clip that was
 * requested before its data arrived starts as soon as the data is received.
 */
using Shark;
using System;
class GC_SendSoundDataHandler
{
    public static void Execute(object msg)
    {
        GC_SendSoundData data = msg as GC_SendSoundData;
        if (data == null)
            return;

        ChatManager mChatManager = GameManager.gameManager.ChatManager;
        if (mChatManager == null)
        {
            return;
        }

        mChatManager.AddChatSoundData(data.SoundDataGuid, data.SoundData);

        if (mChatManager.PlayingSoundGuid == data.SoundDataGuid)
        {
            mChatManager.playPcmAudioWithData(data.SoundData, data.SoundDataGuid);
            CEventManager.Instance.FireEvent<UInt64>(EEventType.Event_PlayChatSound, data.SoundDataGuid);
        }
    }
}
