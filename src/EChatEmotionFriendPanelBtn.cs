/// <summary>
/// Numbers seven buttons from SmallEmotion at 0 to CloseEmotionUI at 6.
/// </summary>
public enum EChatEmotionFriendPanelBtn
{
    SmallEmotion = 0,
    BigEmotion,
    WordEmotion,
    Mission,
    History,
    EmotionUnlock,
    CloseEmotionUI,
}
