/*
 * Android speech-recognition wrapper in which only startSpeech reaches native code, calling the
 * "voice" plugin and returning its success flag. The other members are either empty or return true
 * without doing anything, so PCM playback and record-permission checks report success regardless
 * of device state.
 */
using UnityEngine;

internal class AndroidSpeechRecogPlatWrapper : ISpeechRecogPlatWrapper
{
    const string PLUGIN_NAME = "voice";

	#region ISpeechRecogPlatWrapper接口
    /** 初始化第三方SDK*/
    public void initSDK(bool enableLog)
    {

    }

    /** 开始语音识别，成功返回true，失败返回false*/
    public bool startSpeech()
    {
        return AndroidFuction.CallPluginMethod<bool>(PLUGIN_NAME, "startSpeech");
    }

	/** 结束语音识别*/
	public void stopSpeech()
	{

	}

	/** 取消语音识别*/
	public void cancelSpeech()
	{

	}

    public bool playPcmAudioWithData(string pcmContentStr)
    {
        return true;
    }

    public bool playPcmAudioWithFilePath(string filePath)
    {
        return true;
    }

    public void stopPcmAudio()
    {

    }

    public void setHighVolLimit(int highVol)
    {

    }

    public bool isRecordPermissionGranted()
    {
        return true;
    }

    public void showPoorPowerAlert()
    {

    }

	#endregion
}
