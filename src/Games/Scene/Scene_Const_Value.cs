/*
 * Holds a scene constant as an enum member; it must be cast to int before use in arithmetic.
 */
namespace Games.Scene
{
    public enum Scene_Const_Value
    {
        MAX_SCENE_MUSIC_NUM = 3,	// 背景音乐
    }
}
