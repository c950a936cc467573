using System.Collections.Generic;

/// <summary>
/// The platform voice SDK: recording speech to text and playing back PCM voice messages.
/// </summary>
public interface ISpeechRecogPlatWrapper
{
    void initSDK(bool enableLog);
    bool startSpeech();
    void stopSpeech();
    void cancelSpeech();
    bool playPcmAudioWithData(string pcmContentStr);
    bool playPcmAudioWithFilePath(string filePath);
    void stopPcmAudio();
    void setHighVolLimit(int highVol);
    bool isRecordPermissionGranted();
}
