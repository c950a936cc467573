/*
 * Opens the puzzle UI for the round config id only when PuzzleRoot is not already open, so
 * repeated messages are ignored. The load callback does nothing.
 */
using UnityEngine;
using Games.Scene;

namespace Shark
{
    /// <summary>
    /// 谜题下一关处理器
    /// </summary>
    public class GC_ShowPuzzleNextHandler
    {
        public static void Execute(object msg)
        {
            var message = msg as GC_ShowPuzzleNext;
            if (null == message)
                return;

            if (null != UIManager.GetUIByUIInfo(UIInfo.PuzzleRoot))
                return;

            UIManager.ShowUI(UIInfo.PuzzleRoot, OnPuzzleLoad, new object[] { message.MissionRoundConfigId } );
        }

        private static void OnPuzzleLoad(bool bSuccessed, object[] param)
        {
        }
    }
}
