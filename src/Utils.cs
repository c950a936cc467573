/*
 * Static helpers for a Unity game client, grouped by job: splitting and measuring strings, number
 * and duration formatting with localized unit strings, color, sprite and name lookups by quality
 * or currency, file and folder utilities, scene-id tests, terrain and navmesh height probes,
 * payment dispatch, and reflection probes into EnvUtils. Most methods are independent static
 * functions that read config tables through DataInstance<T> and live state through
 * GameManager.gameManager. The shared state is small: unit strings that InitCommonStr must fill
 * before the formatters run, a lazily cached device list, a payment cooldown timestamp, and one
 * MaterialPropertyBlock reused for model tinting. Equip-star effects follow a fixed path:
 * AnalyzeEquipStarEffect selects table rows, AddEquipStarEffect queues an asynchronous load, and
 * OnLoadEquipStarEffect later parents the instance and tints the visible model.
 */
using UnityEngine;
using Games;
using UnityEngine.AI;
using System.IO;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Reflection;
using LitJson;
using Games.LogicObj;
using Shark;
using System.Text;
using Games.GlobeDefine;
using Object = UnityEngine.Object;

public class Utils
{
    // Sound ids (Tab_Sounds) of the UI's buttons: the common click and the cancel/close.
    public static class SoundId
    {
        public const int SoundUI = 22021;
        public const int SoundCancel = 22002;
    }

    /// <summary>
    /// Device-model fragments from client config row 10001, split on '|'. The list stays null until
    /// IsExternScreenNotLimit first runs and is then kept for the life of the process, so a later
    /// reload of the table is not seen.
    /// </summary>
    private static List<string> externScreenNotLimit = null;

    /// <summary>
    /// Earliest Time.time at which Pay will dispatch another order. It is set two seconds ahead
    /// only after the voucher checks have passed, so a voucher prompt does not start the cooldown.
    /// </summary>
    private static float nextPayTime;

    /// <summary>
    /// Localized unit strings filled by InitCommonStr. The duration formatters append them as
    /// suffixes, and the big-number formatters use YiYi, WanYi, Yi and Wan as string.Format
    /// templates with a {0} slot, so none of these may be used before InitCommonStr.
    /// </summary>
    public static string Ji;
    public static string Day;
    public static string Hour;
    public static string Hour2;
    public static string Minute;
    public static string Minute2;
    public static string Second;
    public static string YiYi;
    public static string WanYi;
    public static string Yi;
    public static string Wan;
    public static string QianWan;

    /// <summary>
    /// Unix epoch base for GetAnsiDateTime. Its Ticks value is added to the incoming seconds after
    /// they are converted at 10,000,000 ticks per second.
    /// </summary>
    static DateTime m_startTime = new DateTime(1970, 1, 1);

    /// <summary>
    /// Splits str on regix into exactly nTypeList.Length slots, one per declared column type. An
    /// empty field becomes "--" unless its type is "string" (case-insensitive), which gets an empty
    /// string instead. Null or empty str returns null. Example with separator "," and types {int,
    /// string, int}: "5,," gives "5", then an empty string for the adjacent commas, then "--" for
    /// the empty tail.
    /// </summary>
    public static string[] MySplit(string str, string[] nTypeList, string regix)
    {
        if (string.IsNullOrEmpty(str))
        {
            return null;
        }

        string[] nRetList = new string[nTypeList.Length];

        int nListIndex = 0;

        int nTemp = 0;

        // The bound is <= rather than <, so a separator in the last position still gets one more
        // pass, and that pass fills the trailing empty field.
        for (int i = 0; i <= str.Length;)
        {
            // The search resumes at i. After each hit, i moves to nTemp + 1, the character just
            // past the separator.
            nTemp = str.IndexOf(regix, i);

            if (nTemp < 0)
            {
                //添加最后一段
                string strTemp = str.Substring(i);

                // Last field, reached when no separator remains. Because i never passes
                // str.Length, the loop always ends through this break after writing the field.
                if (string.IsNullOrEmpty(strTemp) && nTypeList[nListIndex].ToLower() != "string")
                {
                    nRetList[nListIndex++] = "--";
                }
                else
                {
                    nRetList[nListIndex++] = strTemp;
                }
                break;
            }
            else
            {
                // An empty field occurs when a separator sits at the very start or directly after
                // the previous one.
                if (i == nTemp)
                {
                    if (nTypeList[nListIndex].ToLower() != "string")
                    {
                        nRetList[nListIndex++] = "--";
                    }
                    else
                    {
                        nRetList[nListIndex++] = string.Empty;
                    }
                }
                else
                {
                    nRetList[nListIndex++] = str.Substring(i, (nTemp - i));
                }

                i = nTemp + 1;
            }
        }

        return nRetList;
    }

    /// <summary>
    /// Instantiates resObject and parents the copy under parentObject, optionally renaming it.
    /// Returns null without instantiating when either argument is null. Assigning tr.parent keeps
    /// the world pose, so the next two lines reset position and scale in the parent's space.
    /// Rotation keeps its world value.
    /// </summary>
    public static GameObject BindObjToParent(GameObject resObject, GameObject parentObject, string name = null)
    {
        if (null == resObject || null == parentObject)
        {
            return null;
        }

        GameObject childObject = GameObject.Instantiate(resObject);

        Transform tr = childObject.transform;

        tr.parent = parentObject.transform;

        tr.localPosition = Vector3.zero;

        tr.localScale = Vector3.one;

        if (name != null)
        {
            childObject.name = name;
        }

        return childObject;
    }


    /// <summary>
    /// Accepts a six-digit hex RGB string, or the same value wrapped in square brackets as
    /// GetFellowNameColor returns it. When nQuailtyColor is set, strColor is replaced by
    /// GetItemNameColor(nQuailtyNum). Null gives white and any other length gives black. Non-hex
    /// characters in a six-character string make Convert.ToInt64 throw. Alpha is always 1.
    /// </summary>
    public static Color GetColorByString(string strColor = null, bool nQuailtyColor = false, int nQuailtyNum = 1)
    {
        if (nQuailtyColor)
        {
            strColor = GetItemNameColor(nQuailtyNum);
        }

        if (strColor == null)
        {
            return Color.white;
        }

        // Reduces "[RRGGBB]" to "RRGGBB". The input must be exactly eight characters, with '['
        // first and ']' at index 7.
        if (strColor.Length == 8 && strColor.IndexOf("[") == 0 && strColor.IndexOf("]") == 7)
        {
            strColor = strColor.Substring(1, 6);
        }

        if (strColor.Length == 6)
        {
            // Parses base 16, then masks out each byte. "34BA45" becomes 0x34BA45, giving r = 52,
            // g = 186 and b = 69. Each is divided by 255 to reach Unity's 0 to 1 range.
            var color = Convert.ToInt64(strColor, 16);

            long r = (color & 0x00FF0000) >> 16;
            long g = (color & 0x0000FF00) >> 8;
            long b = (color & 0x000000FF);

            return new Color(r * 1.0f / 255.0f, g * 1.0f / 255.0f, b * 1.0f / 255.0f);
        }

        return Color.black;
    }


    /// <summary>
    /// Maps item quality 0 to 9 to a bare six-digit hex string, the form GetColorByString parses.
    /// Qualities 7, 8 and 9 share one value, and any other number falls back to the quality-0
    /// value.
    /// </summary>
    public static string GetItemNameColor(int nQuality)
    {
        string strIconName = "FFFFFF";
        switch (nQuality)
        {
            case 0:
                strIconName = "FFFFFF";
                break;
            case 1:
                strIconName = "34BA45";
                break;
            case 2:
                strIconName = "2386c6";
                break;
            case 3:
                strIconName = "7d5ac4";
                break;
            case 4:
                strIconName = "e9852e";
                break;
            case 5:
                strIconName = "cc3030";
                break;
            case 6:
                strIconName = "dcb31e";
                break;
            case 7:
                strIconName = "ee5c9d";
                break;
            case 8:
                strIconName = "ee5c9d";
                break;
            case 9:
                strIconName = "ee5c9d";
                break;
            default:
                break;
        }
        return strIconName;
    }

    /// <summary>
    /// Same idea as GetItemNameColor, but returns the bracketed eight-character form, and qualities
    /// 2 and 3 use different values from the item table. A number outside 0 to 9 returns the
    /// "[FBFFFF]" default, which differs from the quality-0 entry.
    /// </summary>
    public static string GetFellowNameColor(int nQuality)
    {
        string strIconName = "[FBFFFF]";
        switch (nQuality)
        {
            case 0:
                {
                    strIconName = "[FFFFFF]";
                }
                break;
            case 1:
                {
                    strIconName = "[34BA45]";
                }
                break;
            case 2:
                {
                    strIconName = "[32afff]";
                }
                break;
            case 3:
                {
                    strIconName = "[af87ff]";
                }
                break;
            case 4:
                {
                    strIconName = "[e9852e]";
                }
                break;
            case 5:
                {
                    strIconName = "[cc3030]";
                }
                break;
            case 6:
                {
                    strIconName = "[dcb31e]";
                }
                break;
            case 7:
                {
                    strIconName = "[ee5c9d]";
                }
                break;
            case 8:
                {
                    strIconName = "[ee5c9d]";
                }
                break;
            case 9:
                {
                    strIconName = "[ee5c9d]";
                }
                break;
        }

        return strIconName;
    }

    /// <summary>
    /// True when "[em=" occurs and a ']' appears anywhere after its first occurrence. Null text
    /// throws.
    /// </summary>
    public static bool IsContainEmotion(string text)
    {
        if (text.Contains("[em=") && text.Substring(text.IndexOf("[em=")).Contains("]"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Both tags only need to appear somewhere in the text. Order is not checked, so "&lt;/a&gt; x
    /// &lt;a&gt;" also returns true.
    /// </summary>
    public static bool IsContainChatLink(string text)
    {
        if (text.Contains("<a>") && text.Contains("</a>"))
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Display width: characters below 128 count 1 and every other UTF-16 unit counts 2, so "ab中"
    /// gives 4. A character outside the BMP is two units and therefore counts 4.
    /// </summary>
    public static int GetStrCharNum(string text)
    {
        int num = 0;
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] < 128)
            {
                num++;
            }
            else
            {
                num = num + 2;
            }
        }
        return num;
    }

    /// <summary>
    /// Width in full-width units, rounded up: "abc中" has width 5 and gives CeilToInt(2.5) = 3.
    /// </summary>
    public static int GetStrTextNum(string text)
    {
        int num = GetStrCharNum(text);
        return Mathf.CeilToInt(num / 2f);
    }

    /// <summary>
    /// Uses the same width measure as GetStrCharNum with a budget of 2 * num units. It cuts the
    /// text once the running width reaches or passes that budget. Text within the budget comes back
    /// unchanged.
    /// </summary>
    public static string GetStrTextWithNum(string text, int num)
    {
        int curNum = 0;
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] < 128)
            {
                curNum++;
            }
            else
            {
                curNum = curNum + 2;
            }

            if (curNum == 2 * num)
            {
                if (text[i] < 128)
                {
                    text = text.Substring(0, i);
                }
                else
                {
                    text = text.Substring(0, i + 1);
                }
                break;
            }
            else if (curNum > 2 * num)
            {
                text = text.Substring(0, i);
            }
        }
        return text;
    }

    /// <summary>
    /// Writes seconds to the label as HH:MM:SS. Hours are not wrapped at 24, so 90061 becomes
    /// "25:01:01". Zero or a negative value shows "00:00:00", and a null label is ignored.
    /// </summary>
    public static void SetTimeDiffToLabel(UILabel label, int timeDiff)
    {
        if (label == null)
        {
            return;
        }
        if (timeDiff <= 0)
        {
            label.text = "00:00:00";
        }
        else
        {
            // Example: 3725 gives 3725 / 3600 = 1, (3725 % 3600) / 60 = 2 and 3725 % 60 = 5. D2
            // pads each part to two digits, producing "01:02:05".
            label.text = string.Format("{0,2:D2}:{1,2:D2}:{2,2:D2}", timeDiff / 3600, (timeDiff % 3600) / 60, timeDiff % 60);
        }
    }

    /// <summary>
    /// Same HH:MM:SS text as SetTimeDiffToLabel, returned instead of written to a label.
    /// </summary>
    public static string GetTimeDiffFormatString(int timeDiff)
    {
        if (timeDiff <= 0)
        {
            return "00:00:00";
        }
        else
        {
            return string.Format("{0,2:D2}:{1,2:D2}:{2,2:D2}", timeDiff / 3600, (timeDiff % 3600) / 60, timeDiff % 60);
        }
    }

    /// <summary>
    /// Long overload for durations beyond int range. Hours of 100 or more just widen the first
    /// field, so 360000 gives "100:00:00".
    /// </summary>
    public static string GetTimeDiffFormatString(long timeDiff)
    {
        if (timeDiff <= 0)
        {
            return "00:00:00";
        }
        else
        {
            return string.Format("{0,2:D2}:{1,2:D2}:{2,2:D2}", timeDiff / 3600, (timeDiff % 3600) / 60, timeDiff % 60);
        }
    }

    /// <summary>
    /// Destroys every child of grid immediately rather than at frame end, so the grid is already
    /// empty for code that runs later in the same frame.
    /// </summary>
    public static void CleanGrid(GameObject grid)
    {
        if (null == grid)
        {
            return;
        }

        Transform trGrid = grid.transform;
        //倒着做，不然childCount变化
        for (int i = trGrid.childCount - 1; i >= 0; i--)
        {
            GameObject.DestroyImmediate(trGrid.GetChild(i).gameObject);
        }

        trGrid.DetachChildren();
    }

    /// <summary>
    /// Converts a server heading in radians into a yaw about Y, using 90 minus the angle in
    /// degrees. 0 rad gives 90°, π/2 gives 0° and π gives −90°.
    /// </summary>
    public static Quaternion DirServerToClient(float rad)
    {
        return Quaternion.Euler(0, 90.0f - rad * 180.0f / Mathf.PI, 0);
    }

    /// <summary>
    /// Inverse of DirServerToClient: yaw 90° gives 0 and yaw 0 gives π/2. Because eulerAngles.y
    /// lies in [0, 360), the result can be negative; yaw 180° gives −π/2. NormaliseDirection can
    /// bring such values back into range.
    /// </summary>
    public static float DirClientToServer(Quaternion rotate)
    {
        return Mathf.PI / 2.0f - rotate.eulerAngles.y * Mathf.PI / 180.0f;
    }

    /// <summary>
    /// Wraps an angle in radians into [0, 2π] by adding or removing whole turns. Values already in
    /// [0, 2π) pass through unchanged. 7.0 becomes 7.0 − 6.283 = 0.717, and −1.0 becomes −1.0 +
    /// 6.283 = 5.283.
    /// </summary>
    public static float NormaliseDirection(float fDirection)
    {
        float nTemp = Mathf.PI * 2;
        float fRet = fDirection;

        if (fRet >= nTemp)
        {
            fRet -= (int)(fDirection / nTemp) * nTemp;
            fRet = fRet <= 0 ? 0 : fRet;
            fRet = fRet >= nTemp ? nTemp : fRet;
        }
        else if (fRet < 0)
        {
            // Negative input adds one turn more than the truncated quotient. In exact arithmetic
            // −2π lands on 2π, and the clamp keeps that value, so 2π itself can be returned.
            fRet += ((int)(-fDirection / nTemp) + 1) * nTemp;
            fRet = fRet <= 0 ? 0 : fRet;
            fRet = fRet >= nTemp ? nTemp : fRet;
        }
        return fRet;
    }

    /// <summary>
    /// Base folder for bundled raw files. On iOS it is the player's data path plus "/Raw"; on every
    /// other platform it is Application.streamingAssetsPath.
    /// </summary>
    public static string GetStreamingAssetPath()
    {
        string retpath = string.Empty;

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            retpath = Application.dataPath + "/Raw";
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            retpath = Application.streamingAssetsPath;
        }
        else
        {
            retpath = Application.streamingAssetsPath;
        }

        return retpath;
    }

    /// <summary>
    /// Makes sure the folder for targetPath exists and creates each missing level. Backslashes
    /// become '/'. A path whose last '.' comes after its last '/' is treated as a file and cut back
    /// to its folder, so "Cache/img/a.png" gives "Cache/img". "Cache/v1.2/data" keeps its last
    /// segment because the dot is before the final slash.
    /// </summary>
    public static void CheckTargetPath(string targetPath)
    {
        targetPath = targetPath.Replace('\\', '/');

        int lastDotIndex = targetPath.LastIndexOf('.');
        int lastSlashIndex = targetPath.LastIndexOf('/');

        //判断输入进来的路径是否是文件的路径，如果是文件路径则切割
        if (lastDotIndex > 0 && lastSlashIndex < lastDotIndex)
        {
            targetPath = targetPath.Substring(0, lastSlashIndex);
        }

        if (Directory.Exists(targetPath))
        {
            return;
        }

        // Builds the path one segment at a time, "Cache/" and then "Cache/img/", so each parent
        // exists before its child is created. A path starting with '/' yields an empty first
        // segment, so the walk begins at "/".
        string[] listPath = targetPath.Split(new char[] { '/' });
        string strTemp = string.Empty;
        foreach (string str in listPath)
        {
            strTemp += str + "/";

            if (!Directory.Exists(strTemp))
            {
                Directory.CreateDirectory(strTemp);
            }
        }
    }

    //给UIButton添加无参的event
    internal static void RegistButtonOnClickEnvent(UIButton uIButton, EventDelegate.Callback callback)
    {
        // Clearing first leaves the new callback as the button's only onClick handler, so
        // registering twice does not make one click fire twice.
        uIButton.onClick.Clear();
        uIButton.onClick.Add(new EventDelegate(callback));
    }

    /// <summary>
    /// Deletes path and everything beneath it, depth first. Files go first, then each subfolder
    /// recursively, then the folder itself, which is empty by then as Directory.Delete without the
    /// recursive flag requires. A missing path is ignored. A file that cannot be deleted throws out
    /// of the whole call.
    /// </summary>
    public static void DeleteFolder(string path)
    {
        if (!Directory.Exists(path))
        {
            return;
        }
        LogModule.DebugLog("del folder" + path);
        string[] files = Directory.GetFiles(path);
        foreach (string file in files)
        {
            File.Delete(file);
        }
        string[] dirs = Directory.GetDirectories(path);
        foreach (string dir in dirs)
        {
            DeleteFolder(dir);
        }
        Directory.Delete(path);
    }

    /// <summary>
    /// Deletes only the files directly inside path; subfolders and their contents remain. A missing
    /// path does nothing.
    /// </summary>
    public static void DltAllFiles(string path)
    {
        if (!Directory.Exists(path))
        {
            return;
        }
        string[] files = Directory.GetFiles(path);
        for (int i = 0; i < files.Length; i++)
        {
            File.Delete(files[i]);
        }
    }

    /// <summary>
    /// Copies the top-level files of srcPath into distPath, overwriting files of the same name.
    /// Subfolders are not copied. distPath is created first through CheckTargetPath.
    /// </summary>
    public static void CopyPathFile(string srcPath, string distPath)
    {
        if (!Directory.Exists(srcPath))
        {
            return;
        }
        CheckTargetPath(distPath);

        string[] files = Directory.GetFiles(srcPath);
        foreach (string file in files)
        {
            File.Copy(file, distPath + "/" + Path.GetFileName(file), true);
        }
    }

    /// <summary>
    /// Returns the MD5 of the file's bytes as 32 uppercase hex digits, with the dashes that
    /// BitConverter.ToString inserts removed. Any failure is logged and returns an empty string, so
    /// callers must treat "" as "no hash".
    /// </summary>
    public static string GetMD5Hash(string pathName)
    {
        string retString = string.Empty;
        string strHashData = string.Empty;

        MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();

        try
        {
            // FileShare.ReadWrite lets the hash be taken while another stream still holds the file
            // open for writing.
            using (FileStream file = new FileStream(pathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] md5Hash = m5.ComputeHash(file);
                strHashData = BitConverter.ToString(md5Hash);
                strHashData = strHashData.Replace("-", string.Empty);
                retString = strHashData;
            }
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog("read md5 file error :" + pathName + " e: " + ex.ToString());
        }

        return retString;
    }

    /// <summary>
    /// Plays background music nSoundID with the fade-out and fade-in times from its Tab_Sounds row,
    /// but only when the music preference is 1. The scene-sound event with true still fires when
    /// music is switched off. Nothing happens at all when the sound manager or the table row is
    /// missing.
    /// </summary>
    public static void PlaySceneMusic(int nSoundID)
    {
        if (GameManager.gameManager.SoundManager == null)
        {
            return;
        }
        Tab_Sounds tab_Sounds = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundID);
        if (tab_Sounds == null)
        {
            return;
        }
        if (PlayerPreferenceData.SystemMusic == 1)
        {
            GameManager.gameManager.SoundManager.PlayBGMusic(nSoundID, tab_Sounds.FadeOutTime, tab_Sounds.FadeInTime);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SceneSoundControl, true);
    }

    /// <summary>
    /// Stops background music at once (fade 0) when BGM is enabled. Given a sound manager, it
    /// always fires the scene-sound event with false.
    /// </summary>
    public static void StopSceneMusic()
    {
        if (GameManager.gameManager.SoundManager == null)
        {
            return;
        }
        if (GameManager.gameManager.SoundManager.EnableBGM)
        {
            GameManager.gameManager.SoundManager.StopBGM(0f);
        }
        CEventManager.Instance.FireEvent(EEventType.Event_SceneSoundControl, false);
    }

    /// <summary>
    /// Reads len decimal digits of src, starting at digit start counted from the right from 0, and
    /// returns them as a number. For src = 123456, start = 1 and len = 3, the digits at positions
    /// 1, 2 and 3 are 5, 4 and 3, giving 5 + 40 + 300 = 345. start is limited to 0 to 9 because an
    /// int has at most ten digits. An out-of-range start or len &lt; 1 returns −1.
    /// </summary>
    public static int GetIntNumber(int src, int start, int len)
    {
        if (start < 0 || start > 9)
        {
            return -1;
        }
        if (len < 1)
        {
            return -1;
        }
        int nRet = 0;

        for (int i = 0; i < len; i++)
        {
            // Each step shifts src right by start + i digits, takes the last digit, and places it
            // at 10^i in the result.
            nRet += src / ((int)Mathf.Pow(10, start + i)) % 10 * ((int)Mathf.Pow(10, i));
        }

        return nRet;
    }

    /// <summary>
    /// Writes val into len decimal digits of src, starting at digit start from the right, and
    /// leaves the other digits alone. For src = 123456, start = 1, len = 3 and val = 789, the
    /// result is 127896. Returns false without touching src when start is outside 0 to 9, len &lt;
    /// 1, or val has more than len digits.
    /// </summary>
    public static bool SetIntNumber(ref int src, int start, int len, int val)
    {
        if (start < 0 || start > 9)
        {
            return false;
        }
        if (len < 1)
        {
            return false;
        }
        if (val >= Mathf.Pow(10, len))
        {
            return false;
        }
        for (int i = 0; i < len; i++)
        {
            // Removes the old digit before adding the new one in the same place. The first pass
            // turns 123456 into 123406 and then into 123496; the next two passes do the same at
            // the hundreds and thousands places.
            src -= (src / ((int)Mathf.Pow(10, (start + i))) % 10) * ((int)Mathf.Pow(10, (start + i)));
            src += (val / ((int)Mathf.Pow(10, i)) % 10) * ((int)Mathf.Pow(10, (start + i)));
        }
        return true;
    }

    /// <summary>
    /// Reads the whole file and parses it as an int. A missing file, an I/O error, or text that is
    /// not an integer all return false with retInt 0, and parse failures are also logged.
    /// int.TryParse accepts surrounding whitespace, so the line break that WriteStringToFile
    /// appends still parses.
    /// </summary>
    public static bool GetFileInt(string path, out int retInt)
    {
        try
        {
            if (!File.Exists(path))
            {
                retInt = 0;
                return false;
            }
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            StreamReader reader = new StreamReader(fileStream);
            string retStr = reader.ReadToEnd();
            reader.Close();
            fileStream.Close();
            if (!int.TryParse(retStr, out retInt))
            {
                LogModule.ErrorLog("parse int error path:" + path);
                return false;
            }
            return true;
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog(ex.ToString());
            retInt = 0;
            return false;
        }
    }

    /// <summary>
    /// Returns the file's full text, or "" when the file is missing or any exception occurs. The
    /// exception is swallowed without logging, so an empty file and an unreadable one look the same
    /// to the caller.
    /// </summary>
    public static string GetFileString(string path)
    {
        string retStr = "";
        try
        {
            if (File.Exists(path))
            {
                FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader reader = new StreamReader(fileStream);
                retStr = reader.ReadToEnd();
                reader.Close();
                fileStream.Close();
            }
        }
        catch (Exception)
        {
        }
        return retStr;
    }

    /// <summary>
    /// Creates or truncates path and writes text followed by a line break. A missing folder or any
    /// other I/O error is logged and returns false, so call CheckTargetPath first when the folder
    /// may not exist.
    /// </summary>
    public static bool WriteStringToFile(string path, string text)
    {
        try
        {
            FileStream fileStream = new FileStream(path, FileMode.Create);
            StreamWriter writer = new StreamWriter(fileStream);
            writer.WriteLine(text);
            writer.Close();
            fileStream.Close();
            return true;
        }
        catch (Exception ex)
        {
            LogModule.ErrorLog(ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// Converts seconds since the Unix epoch (UTC) into the device's local time. 86400 is one day
    /// after the epoch before the local-zone shift. The int parameter limits the range to about 68
    /// years either side of the epoch.
    /// </summary>
    public static DateTime GetAnsiDateTime(int seconds)
    {
        DateTime dateTime = new DateTime((long)seconds * 10000000 + m_startTime.Ticks, DateTimeKind.Utc);
        dateTime = dateTime.ToLocalTime();
        return dateTime;
    }

    /// <summary>
    /// Portrait sprite name for each of the four MenPai values; any other value returns null.
    /// </summary>
    public static string GetHeadNameByMenPai(CharacterDefine.MenPai MenPai)
    {
        string result = null;
        switch (MenPai)
        {
            case CharacterDefine.MenPai.FEIYUN:
                result = "head-feiyun";
                break;
            case CharacterDefine.MenPai.SHENFENG:
                result = "head-shenfeng";
                break;
            case CharacterDefine.MenPai.DUANQING:
                result = "head-duanqing";
                break;
            case CharacterDefine.MenPai.MENGWU:
                result = "head-mengwu";
                break;
        }

        return result;
    }

    public static DateTime GetServerDateTime()
    {
        return Utils.GetAnsiDateTime(0);
    }

    /// <summary>
    /// Sprite name for each currency type; unlisted types return "". Several types share a sprite,
    /// for example MONEY_DRAGON_COIN with MONEY_BANK_DRAGON_COIN, and MONEY_GUILDMONEY_EIGHT with
    /// MONEY_BINDYUANBAO_EIGHT.
    /// </summary>
    public static string GetMoneyIcon(MONEYTYPE type)
    {
        String strMoneyIcon = "";

        switch (type)
        {
            case MONEYTYPE.MONEY_BIND_SILVER:
                strMoneyIcon = "gold_new_002";
                break;
            case MONEYTYPE.MONEY_SILVER:
                strMoneyIcon = "gold_new_003";
                break;
            case MONEYTYPE.MONEY_BANK_SILVER:
                strMoneyIcon = "gold_005";
                break;
            case MONEYTYPE.MONEY_DRAGON_COIN:
                strMoneyIcon = "gold_008";
                break;
            case MONEYTYPE.MONEY_TONGBAO:
                strMoneyIcon = "gold_010";
                break;
            case MONEYTYPE.MONEY_BANK_DRAGON_COIN:
                strMoneyIcon = "gold_008";
                break;
            case MONEYTYPE.MONEY_YUANBAO:
                strMoneyIcon = "gold_009";
                break;
            case MONEYTYPE.MONEY_BIND_TONGBAO:
                strMoneyIcon = "gold_012";
                break;
            case MONEYTYPE.MONEY_GUILD_CONTRIBUTION:
                strMoneyIcon = "gold_010";
                break;
            case MONEYTYPE.MONEY_EXPLOIT:
                strMoneyIcon = "gold_013";
                break;
            case MONEYTYPE.MONEY_AURA:
                strMoneyIcon = "gold_007";
                break;
            case MONEYTYPE.MONEY_ACTIVITY_JIFEN:
                strMoneyIcon = "gold_new_001";
                break;
            case MONEYTYPE.MONEY_LIMIT_YUANBAO:
                strMoneyIcon = "gold_017";
                break;
            case MONEYTYPE.MONEY_LIMIT_BIND_YUANBAO:
                strMoneyIcon = "gold_016";
                break;
            case MONEYTYPE.MONEY_ALLIED_SKILL_POINT:
                strMoneyIcon = "gold_019";
                break;
            case MONEYTYPE.MONEY_PURPLE_EQUIP_POINT:
                strMoneyIcon = "gold_020";
                break;
            case MONEYTYPE.MONEY_LEGEND_EQUIP_POINT:
                strMoneyIcon = "gold_021";
                break;
            case MONEYTYPE.MONEY_LOTUS_TOKEN:
                strMoneyIcon = "gold_023";
                break;
            case MONEYTYPE.MONEY_SKY_BADGE:
                strMoneyIcon = "gold_028";
                break;
            case MONEYTYPE.MONEY_BLOOD_SEAL:
                strMoneyIcon = "gold_029";
                break;
            case MONEYTYPE.MONEY_JINGJIBI:
                strMoneyIcon = "gold_030";
                break;
            case MONEYTYPE.MONEY_PRESTIGE:
                strMoneyIcon = "gold_031";
                break;
            case MONEYTYPE.MONEY_MEN_PAI:
                strMoneyIcon = "gold_032";
                break;
            case MONEYTYPE.MONEY_BOSS_HOME_LV:
                strMoneyIcon = "gold_033";
                break;
            case MONEYTYPE.MONEY_BOSS_HOME_XP:
                strMoneyIcon = "gold_034";
                break;
            case MONEYTYPE.MONEY_DECORATE_VALUE:
                strMoneyIcon = "gold_044";
                break;
            case MONEYTYPE.MONEY_YUANBAO_TICKET:
                strMoneyIcon = "gold_035";
                break;
            case MONEYTYPE.MONEY_LING_QIU:
                strMoneyIcon = "gold_036";
                break;
            case MONEYTYPE.MONEY_MANOR_CONTRIBUTION:
                strMoneyIcon = "gold_037";
                break;
            case MONEYTYPE.MONEY_SYS_XP:
                strMoneyIcon = "gold_038";
                break;
            case MONEYTYPE.MONEY_HONOR_POINT:
                strMoneyIcon = "HunTelvarel";
                break;
            case MONEYTYPE.MONEY_ARENA_PON:
                strMoneyIcon = "gold_043";
                break;
            case MONEYTYPE.MONEY_WORK_POINT:
                strMoneyIcon = "gold_041";
                break;
            case MONEYTYPE.MONEY_FRIEND_COIN:
                strMoneyIcon = "gold_042";
                break;
            case MONEYTYPE.MONEY_PIVOTAL_POINT:
                strMoneyIcon = "gold_048";
                break;
            case MONEYTYPE.MONEY_BAG:
                strMoneyIcon = "gold_045";
                break;
            case MONEYTYPE.MONEY_RED_BAO_YUANQI:
                strMoneyIcon = "gold_046";
                break;
            case MONEYTYPE.MONEY_LUCK_MATERIAL:
                strMoneyIcon = "gold_047";
                break;
            case MONEYTYPE.MONEY_MIYAOPOINT:
                strMoneyIcon = "gold_055";
                break;
            case MONEYTYPE.MONEY_YUANBAO_STICK:
                strMoneyIcon = "gold_049";
                break;
            case MONEYTYPE.MONEY_JINGBI_STICK:
                strMoneyIcon = "gold_050";
                break;
            case MONEYTYPE.MONEY_TONGBAO_STICK:
                strMoneyIcon = "gold_051";
                break;
            case MONEYTYPE.MONEY_FLYCASH_STICK:
                strMoneyIcon = "gold_052";
                break;
            case MONEYTYPE.MONEY_YINLIANG_STICK:
                strMoneyIcon = "gold_053";
                break;
            case MONEYTYPE.MONEY_GUILDMONEY_EIGHT:
                strMoneyIcon = "gold_056";
                break;
            case MONEYTYPE.MONEY_YUANBAONEW_EIGHT:
                strMoneyIcon = "gold_057";
                break;
            case MONEYTYPE.MONEY_BINDYUANBAO_EIGHT:
                strMoneyIcon = "gold_056";
                break;
            case MONEYTYPE.MONEY_JINGQIU_EIGHT:
                strMoneyIcon = "gold_057";
                break;
            case MONEYTYPE.MONEY_MINGGE:
                strMoneyIcon = "gold_058";
                break;
            case MONEYTYPE.MONEY_JINYUANBAO:
                strMoneyIcon = "gold_059";
                break;
            case MONEYTYPE.MONEY_DRAGON_SPIRIT:
                strMoneyIcon = "gold_060";
                break;
            case MONEYTYPE.MONEY_RONGEAR:
                strMoneyIcon = "gold_061";
                break;
            case MONEYTYPE.MONEY_LUCK_CORES:
                strMoneyIcon = "gold_062";
                break;
            case MONEYTYPE.MONEY_HOMELAND_CORES:
                strMoneyIcon = "gold_063";
                break;
            case MONEYTYPE.MONEY_STARS:
                strMoneyIcon = "gold_064";
                break;
            case MONEYTYPE.MONEY_MERIT:
                strMoneyIcon = "gold_065";
                break;
            case MONEYTYPE.MONEY_INSTANCE_PURGATORY:
                strMoneyIcon = "gold_066";
                break;
            case MONEYTYPE.MONEY_LIUXIANTOKEN:
                strMoneyIcon = "gold_069";
                break;
            case MONEYTYPE.MONEY_YUANQI:
                strMoneyIcon = "gold_070";
                break;
            case MONEYTYPE.MONEY_SUFFIXSUMMON:
                strMoneyIcon = "gold_080";
                break;
            case MONEYTYPE.MONEY_BIND_SILVER_DAILY:
                strMoneyIcon = "gold_071";
                break;
            case MONEYTYPE.MONEY_FUDAI:
                strMoneyIcon = "gold_083";
                break;
            case MONEYTYPE.MONEY_DIAMOND:
                strMoneyIcon = "gold_084";
                break;
        }
        return strMoneyIcon;
    }

    /// <summary>
    /// Localized currency name read from the client string dictionary by fixed id; unlisted types
    /// return "".
    /// </summary>
    public static string GetMoneyName(MONEYTYPE type)
    {
        string strMoneyName = "";

        switch (type)
        {
            // default(MONEYTYPE) is the enum's zero value. C# rejects duplicate case labels, so
            // none of the named members below equals zero.
            case default(MONEYTYPE):
                strMoneyName = StrDictionary.GetClientDictionaryString(11306);
                break;
            case MONEYTYPE.MONEY_BIND_SILVER:
                strMoneyName = StrDictionary.GetClientDictionaryString(11305);
                break;
            case MONEYTYPE.MONEY_SILVER:
                strMoneyName = StrDictionary.GetClientDictionaryString(11307);
                break;
            case MONEYTYPE.MONEY_BANK_SILVER:
                strMoneyName = StrDictionary.GetClientDictionaryString(11308);
                break;
            case MONEYTYPE.MONEY_TONGBAO:
                strMoneyName = StrDictionary.GetClientDictionaryString(11310);
                break;
            case MONEYTYPE.MONEY_BANK_DRAGON_COIN:
                strMoneyName = StrDictionary.GetClientDictionaryString(11318);
                break;
            case MONEYTYPE.MONEY_DRAGON_COIN:
                strMoneyName = StrDictionary.GetClientDictionaryString(11316);
                break;
            case MONEYTYPE.MONEY_YUANBAO:
                strMoneyName = StrDictionary.GetClientDictionaryString(20037);
                break;
            case MONEYTYPE.MONEY_BIND_TONGBAO:
                strMoneyName = StrDictionary.GetClientDictionaryString(11311);
                break;
            case MONEYTYPE.MONEY_GUILD_CONTRIBUTION:
                strMoneyName = StrDictionary.GetClientDictionaryString(11312);
                break;
            case MONEYTYPE.MONEY_AURA:
                strMoneyName = StrDictionary.GetClientDictionaryString(11317);
                break;
            case MONEYTYPE.MONEY_EXPLOIT:
                strMoneyName = StrDictionary.GetClientDictionaryString(50206);
                break;
            case MONEYTYPE.MONEY_ACTIVITY_JIFEN:
                strMoneyName = StrDictionary.GetClientDictionaryString(11319);
                break;
            case MONEYTYPE.MONEY_LIMIT_YUANBAO:
                strMoneyName = StrDictionary.GetClientDictionaryString(11320);
                break;
            case MONEYTYPE.MONEY_LIMIT_BIND_YUANBAO:
                strMoneyName = StrDictionary.GetClientDictionaryString(11321);
                break;
            case MONEYTYPE.MONEY_ALLIED_SKILL_POINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(11322);
                break;
            case MONEYTYPE.MONEY_PURPLE_EQUIP_POINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(11323);
                break;
            case MONEYTYPE.MONEY_LEGEND_EQUIP_POINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(11324);
                break;
            case MONEYTYPE.MONEY_LOTUS_TOKEN:
                strMoneyName = StrDictionary.GetClientDictionaryString(13510);
                break;
            case MONEYTYPE.MONEY_JINGJIBI:
                strMoneyName = StrDictionary.GetClientDictionaryString(11326);
                break;
            case MONEYTYPE.MONEY_PRESTIGE:
                strMoneyName = StrDictionary.GetClientDictionaryString(11327);
                break;
            case MONEYTYPE.MONEY_MEN_PAI:
                strMoneyName = StrDictionary.GetClientDictionaryString(11328);
                break;
            case MONEYTYPE.MONEY_BOSS_HOME_LV:
                strMoneyName = StrDictionary.GetClientDictionaryString(11329);
                break;
            case MONEYTYPE.MONEY_BOSS_HOME_XP:
                strMoneyName = StrDictionary.GetClientDictionaryString(11371);
                break;
            case MONEYTYPE.MONEY_DECORATE_VALUE:
                strMoneyName = StrDictionary.GetClientDictionaryString(11331);
                break;
            case MONEYTYPE.MONEY_YUANBAO_TICKET:
                strMoneyName = StrDictionary.GetClientDictionaryString(11332);
                break;
            case MONEYTYPE.MONEY_LING_QIU:
                strMoneyName = StrDictionary.GetClientDictionaryString(11333);
                break;
            case MONEYTYPE.MONEY_MANOR_CONTRIBUTION:
                strMoneyName = StrDictionary.GetClientDictionaryString(11334);
                break;
            case MONEYTYPE.MONEY_SYS_XP:
                strMoneyName = StrDictionary.GetClientDictionaryString(11335);
                break;
            case MONEYTYPE.MONEY_HONOR_POINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(11347);
                break;
            case MONEYTYPE.MONEY_WORK_POINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(11348);
                break;
            case MONEYTYPE.MONEY_FRIEND_COIN:
                strMoneyName = StrDictionary.GetClientDictionaryString(11350);
                break;
            case MONEYTYPE.MONEY_ARENA_PON:
                strMoneyName = StrDictionary.GetClientDictionaryString(11337);
                break;
            case MONEYTYPE.MONEY_PIVOTAL_POINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(1160012);
                break;
            case MONEYTYPE.MONEY_BAG:
                strMoneyName = StrDictionary.GetClientDictionaryString(1150067);
                break;
            case MONEYTYPE.MONEY_RED_BAO_YUANQI:
                strMoneyName = StrDictionary.GetClientDictionaryString(1150068);
                break;
            case MONEYTYPE.MONEY_LUCK_MATERIAL:
                strMoneyName = StrDictionary.GetClientDictionaryString(30008106);
                break;
            case MONEYTYPE.MONEY_MIYAOPOINT:
                strMoneyName = StrDictionary.GetClientDictionaryString(1170070);
                break;
            case MONEYTYPE.MONEY_YUANBAO_STICK:
                strMoneyName = StrDictionary.GetClientDictionaryString(30030023);
                break;
            case MONEYTYPE.MONEY_JINGBI_STICK:
                strMoneyName = StrDictionary.GetClientDictionaryString(30030024);
                break;
            case MONEYTYPE.MONEY_TONGBAO_STICK:
                strMoneyName = StrDictionary.GetClientDictionaryString(30030025);
                break;
            case MONEYTYPE.MONEY_FLYCASH_STICK:
                strMoneyName = StrDictionary.GetClientDictionaryString(30030026);
                break;
            case MONEYTYPE.MONEY_YINLIANG_STICK:
                strMoneyName = StrDictionary.GetClientDictionaryString(30030027);
                break;
            case MONEYTYPE.MONEY_DRAGON_SPIRIT:
                strMoneyName = StrDictionary.GetClientDictionaryString(30050085);
                break;
            case MONEYTYPE.MONEY_RONGEAR:
                strMoneyName = StrDictionary.GetClientDictionaryString(30050086);
                break;
            case MONEYTYPE.MONEY_LUCK_CORES:
                strMoneyName = StrDictionary.GetClientDictionaryString(30050087);
                break;
            case MONEYTYPE.MONEY_HOMELAND_CORES:
                strMoneyName = StrDictionary.GetClientDictionaryString(30050084);
                break;
            case MONEYTYPE.MONEY_STARS:
                strMoneyName = StrDictionary.GetClientDictionaryString(650103);
                break;
            case MONEYTYPE.MONEY_MERIT:
                strMoneyName = StrDictionary.GetClientDictionaryString(11370);
                break;
            case MONEYTYPE.MONEY_INSTANCE_PURGATORY:
                strMoneyName = StrDictionary.GetClientDictionaryString(11346);
                break;
            case MONEYTYPE.MONEY_LIUXIANTOKEN:
                strMoneyName = StrDictionary.GetClientDictionaryString(26616);
                break;
            case MONEYTYPE.MONEY_YUANQI:
                strMoneyName = StrDictionary.GetClientDictionaryString(26617);
                break;
            case MONEYTYPE.MONEY_BIND_SILVER_DAILY:
                strMoneyName = StrDictionary.GetClientDictionaryString(30211004);
                break;
            case MONEYTYPE.MONEY_FUDAI:
                strMoneyName = StrDictionary.GetClientDictionaryString(60007012);
                break;
            case MONEYTYPE.MONEY_DIAMOND:
                strMoneyName = StrDictionary.GetClientDictionaryString(11354);
                break;
        }
        return strMoneyName;
    }

    /// <summary>
    /// Item id shown for a currency; returns −1 for types that have none.
    /// </summary>
    public static int GetMoneyShowItemId(MONEYTYPE type)
    {
        int retItemId = -1;

        switch (type)
        {
            //绑银
            case MONEYTYPE.MONEY_BIND_SILVER:
                retItemId = 150000010;
                break;
            //银两
            case MONEYTYPE.MONEY_SILVER:
                retItemId = 150000009;
                break;
            //银票
            case MONEYTYPE.MONEY_BANK_SILVER:
                retItemId = 150000011;
                break;
            //龙币
            case MONEYTYPE.MONEY_DRAGON_COIN:
                retItemId = 150000013;
                break;
            //铜宝
            case MONEYTYPE.MONEY_TONGBAO:
                retItemId = 150000012;
                break;

            //元宝
            case MONEYTYPE.MONEY_YUANBAO:
                retItemId = 150000014;
                break;

            //飞翔神谕
            case MONEYTYPE.MONEY_BIND_TONGBAO:
                retItemId = 150000015;
                break;
            //战功
            case MONEYTYPE.MONEY_EXPLOIT:
                retItemId = 150000018;
                break;
            //经验币
            case MONEYTYPE.MONEY_AURA:
                retItemId = 160000009;
                break;
            //龙神印
            case MONEYTYPE.MONEY_ACTIVITY_JIFEN:
                retItemId = 160000030;
                break;
            //金元宝
            case MONEYTYPE.MONEY_LIMIT_YUANBAO:
                retItemId = 160000023;
                break;
            //绑金元宝
            case MONEYTYPE.MONEY_LIMIT_BIND_YUANBAO:
                retItemId = 160000029;
                break;
            case MONEYTYPE.MONEY_GOLD_YUANBAO:
                retItemId = 160400001;
                break;
        }

        return retItemId;
    }

    /// <summary>
    /// True only on an iOS build while GfxLogicBrige reports the TiShenFu mode; both checks must
    /// hold.
    /// </summary>
    public static bool IsIosPingShen()
    {
        return GfxLogicBrige.Instance.IsTiShenFu() && (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE());
    }

    /// <summary>
    /// Quality 0 and any unknown quality share one name. Only 0 to 6 have their own entries.
    /// </summary>
    public static string GetQualityName(int nQuality)
    {
        switch (nQuality)
        {
            case 0:
                return StrDictionary.GetClientDictionaryString(1672006);
            case 1:
                return StrDictionary.GetClientDictionaryString(1672100);
            case 2:
                return StrDictionary.GetClientDictionaryString(1672007);
            case 3:
                return StrDictionary.GetClientDictionaryString(1672008);
            case 4:
                return StrDictionary.GetClientDictionaryString(1672009);
            case 5:
                return StrDictionary.GetClientDictionaryString(1672010);
            case 6:
                return StrDictionary.GetClientDictionaryString(1672011);
            default:
                return StrDictionary.GetClientDictionaryString(1672006);
        }
    }

    /// <summary>
    /// MenPai ids are multiples of ten (10, 20, 30, 40). Elsewhere in this class menpai / 10 − 1
    /// turns the same ids into 0-based indices. Any other id returns null.
    /// </summary>
    public static string GetTeamMemPaiSprite(int nMenPai)
    {
        switch (nMenPai)
        {
            case 10:
                return "New_team_profession_01";
            case 20:
                return "New_team_profession_02";
            case 30:
                return "New_team_profession_03";
            case 40:
                return "New_team_profession_04";
            default:
                break;
        }
        return null;
    }

    /// <summary>
    /// Depth-first, pre-order walk that appends every T found on descendants, including inactive
    /// ones. The starting transform itself is not checked. list is not cleared first, so results
    /// accumulate across calls.
    /// </summary>
    public static void GetComponentInChilds<T>(Transform transform, List<T> list) where T : Component
    {
        var t = default(T);
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i);
            t = child.GetComponent<T>();
            // Unity's truth test treats a missing or destroyed component as false.
            if (t)
            {
                list.Add(t);
            }
            GetComponentInChilds<T>(child, list);
        }
    }

    /// <summary>
    /// Mount bind-point path for each profession id. The leading '/' lets it be appended straight
    /// after "Model", matching the "Model/zuoqi_guadian_KZ" form that ResetMaterial receives.
    /// Unknown ids return "".
    /// </summary>
    public static string GetBindPointByZhiYe(int nId)
    {
        string path = "";
        switch (nId)
        {
            //抗战
            case 10:
                path = "/zuoqi_guadian_KZ";
                break;
            //浩然
            case 20:
                path = "/zuoqi_guadian_HL";
                break;
            //仓葵
            case 30:
                path = "/zuoqi_guadian_CK";
                break;
            //江葵
            case 40:
                path = "/zuoqi_guadian_JK";
                break;
            default:
                break;
        }

        return path;
    }

    /// <summary>
    /// Compact duration built from the cached unit strings, omitting zero parts. 3725 gives 1 with
    /// Hour2, 2 with Minute and 5 with Second; 3600 gives only the hour part; 0 gives 0 with
    /// Minute, so the result is never empty. Hours are not wrapped. Before InitCommonStr the units
    /// are null, and StringBuilder.Append adds nothing for a null string, leaving bare digits.
    /// </summary>
    public static string GetTimeStrBySec(int nSecs)
    {
        // Pooled builder. It must go back through MyStrBuilder.Recycle once ToString has been
        // taken, as below, and must not be touched after that.
        StringBuilder sb = MyStrBuilder.Get();

        int nHour = 0;
        int nMin = 0;

        int nSecond = 0;

        nSecond = nSecs % 60;

        nMin = (nSecs / 60) % 60;

        nHour = nSecs / 60 / 60;

        if (nHour != 0)
        {
            sb.Append(nHour).Append(Hour2);
        }

        if (nMin != 0 || nSecs == 0)
        {
            sb.Append(nMin).Append(Minute);
        }

        if (nSecond != 0)
        {
            sb.Append(nSecond).Append(Second);
        }

        string retStr = sb.ToString();

        MyStrBuilder.Recycle(sb);

        return retStr;
    }

    /// <summary>
    /// Truncates milliseconds to whole seconds, clamps negatives to 0, and writes each part with
    /// two digits. 65000 gives 01 with Minute and 05 with Second. Hours and minutes are dropped
    /// when zero, but seconds always appear, so 0 gives "00" with Second. Hours of 100 or more just
    /// print more digits.
    /// </summary>
    public static string GetTimeStrByMilSec(long nMil)
    {
        long nSecs = nMil / 1000;
        if (nSecs < 0)
        {
            nSecs = 0;
        }

        long nHour = 0;
        long nMin = 0;

        long nSecond = 0;

        nSecond = nSecs % 60;

        nMin = (nSecs / 60) % 60;

        nHour = nSecs / 60 / 60;

        StringBuilder sb = MyStrBuilder.Get();

        if (nHour != 0)
        {
            var strHour = nHour.ToString();
            if (nHour < 10)
            {
                sb.Append("0");
            }
            sb.Append(strHour).Append(Hour2);
        }

        if (nMin != 0)
        {
            var strMin = nMin.ToString();
            if (nMin < 10)
            {
                sb.Append("0");
            }
            sb.Append(strMin).Append(Minute);
        }

        var strSec = nSecond.ToString();
        if (nSecond < 10)
        {
            sb.Append("0");
        }
        sb.Append(strSec).Append(Second);

        string retStr = sb.ToString();

        MyStrBuilder.Recycle(sb);

        return retStr;
    }

    /// <summary>
    /// Scales by powers of ten thousand using the cached templates: from 10^16 YiYi, from 10^12
    /// WanYi, from 10^8 Yi and from 10^4 Wan, each with two decimals. Below 10^4 the plain number
    /// is used. 123456 becomes 12.3456, formatted as "12.35" into Wan. The division is done in
    /// float, so very large values keep only about seven significant digits.
    /// </summary>
    public static string GetExpString(long nExp)
    {
        string strExp = null;

        if (nExp >= 10000000000000000)
        {
            strExp = string.Format(YiYi, (nExp / 1e16f).ToString("f2"));
        }
        else if (nExp >= 1000000000000)
        {
            strExp = string.Format(WanYi, (nExp / 1e12f).ToString("f2"));
        }
        else if (nExp >= 100000000)
        {
            strExp = string.Format(Yi, (nExp / 1e8f).ToString("f2"));
        }
        else if (nExp >= 10000)
        {
            strExp = string.Format(Wan, (nExp / 10000f).ToString("f2"));
        }
        else
        {
            strExp = string.Format("{0}", nExp);
        }

        return strExp;
    }

    /// <summary>
    /// Like GetExpString but without a YiYi tier, so values from 10^16 still use WanYi. The Wan
    /// tier uses integer division with no decimals, so 56789 gives 5.
    /// </summary>
    public static string GetDamageString(long nDamage)
    {
        string strExp = null;

        if (nDamage >= 1000000000000)
        {
            strExp = string.Format(WanYi, (nDamage / 1e12f).ToString("f2"));
        }
        else if (nDamage >= 100000000)
        {
            strExp = string.Format(Yi, (nDamage / 1e8f).ToString("f2"));
        }
        else if (nDamage >= 10000)
        {
            strExp = string.Format(Wan, (nDamage / 10000));
        }
        else
        {
            strExp = string.Format("{0}", nDamage);
        }

        return strExp;
    }

    /// <summary>
    /// Same tiers as GetDamageString, but the Wan tier trims trailing zero decimals by testing
    /// single digits. The Yi tier divides as long before formatting, so 250000000 gives 2, printed
    /// "2.00".
    /// </summary>
    public static string GetShenQiRenZhuTagString(long nDamage)
    {
        string strExp = null;

        if (nDamage >= 1000000000000)
        {
            strExp = string.Format(WanYi, (nDamage / 1e12f).ToString("f2"));
        }
        else if (nDamage >= 100000000)
        {
            strExp = string.Format(Yi, (nDamage / 100000000).ToString("f2"));
        }
        else if (nDamage >= 10000)
        {
            // If the hundreds digit is non-zero, two truncated decimals are shown: 12345 gives 123
            // / 100 = "1.23". Otherwise, if the thousands digit is non-zero, one decimal is shown:
            // 12045 gives 12 / 10 = "1.2". Otherwise a whole number is shown: 30000 gives "3".
            if (nDamage / 100 % 10 > 0)
            {
                strExp = string.Format(Wan, ((int)(nDamage / 100) / 100.0f).ToString("f2"));
            }
            else if (nDamage / 1000 % 10 > 0)
            {
                strExp = string.Format(Wan, ((int)(nDamage / 1000) / 10.0f).ToString("f1"));
            }
            else
            {
                strExp = string.Format(Wan, (nDamage / 10000));
            }
        }
        else
        {
            strExp = string.Format("{0}", nDamage);
        }

        return strExp;
    }

    /// <summary>
    /// Combat contribution of one attribute: attrValue times the Ratio from the attribute's
    /// Tab_AttrPowerBase row, or 0 when the id has no row. The multiplication is done in float, so
    /// large values lose precision.
    /// </summary>
    public static float GetAttrCombat(int attrId, long attrValue)
    {
        float retCombot = 0;
        Tab_AttrPowerBase baseData = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);

        if (baseData == null)
        {
            return retCombot;
        }

        retCombot = attrValue * baseData.Ratio;

        return retCombot;
    }

    /// <summary>
    /// Has only two tiers, and the Wan tier starts at 100000 rather than 10000, so 99999 prints in
    /// full. 123456 gives (int)(1234) / 100 = "12.34" in Wan, and 123456789 gives 1234 / 1000 =
    /// "1.234" in Yi. Both tiers truncate before formatting.
    /// </summary>
    public static string GetCombatString(long combatNum)
    {
        string strExp = null;

        if (combatNum >= 100000000)
        {
            strExp = string.Format(Yi, (combatNum / 100000 / 1000f).ToString("f3"));
        }
        else if (combatNum >= 100000)
        {
            strExp = string.Format(Wan, ((int)(combatNum / 100) / 100.0f).ToString("f2"));
        }
        else
        {
            strExp = string.Format("{0}", combatNum);
        }

        return strExp;
    }

    /// <summary>
    /// Takes GetExpString's text and removes everything from the '.' through the last digit. This
    /// drops the decimals but keeps the unit text, so a Wan result "12.35" plus unit becomes "12"
    /// plus unit. GetExpString rounds first, so 129999 gives "13.00" and then "13".
    /// </summary>
    public static string GetExpStringNoDot(long nExp)
    {
        string rs = GetExpString(nExp);

        if (rs != null)
        {
            if (rs.Contains("."))
            {
                char[] chars = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
                var startIndex = rs.IndexOf(".");
                var endIndex = rs.LastIndexOfAny(chars);

                var strComb = rs.Remove(startIndex, (endIndex - startIndex + 1));

                return strComb;
            }
        }
        return rs;
    }

    /// <summary>
    /// Uses the same thresholds as GetExpString. With bIsNeedFloatPoint set, every tier shows two
    /// decimals. Without it, YiYi and WanYi show whole numbers, while Yi and Wan keep two decimals
    /// only while the scaled value is under 100. So 123456 gives 12.35 Wan, 5000000 gives 500 Wan,
    /// and 2×10^10 gives 200 Yi.
    /// </summary>
    public static string GetHpString(long lHp, bool bIsNeedFloatPoint = true)
    {
        string strHp = null;
        if (lHp >= 10000000000000000)
        {
            // The integer divisions by 10^4, 10^4 and 10^6 drop the lowest fourteen digits before
            // the float division by 100. The two decimals therefore come only from the 10^15 and
            // 10^14 places.
            if (bIsNeedFloatPoint) { strHp = string.Format(YiYi, (lHp / 10000 / 10000 / 1000000 / 100f).ToString("f2")); }
            else { strHp = string.Format(YiYi, (lHp / 10000 / 10000 / 1000000 / 100)); }

        }
        else if (lHp >= 1000000000000)
        {
            if (bIsNeedFloatPoint) { strHp = string.Format(WanYi, (lHp / 10000 / 1000000 / 100f).ToString("f2")); }
            else
            {
                strHp = string.Format(WanYi, (lHp / 10000 / 1000000 / 100));
            }

        }
        else if (lHp >= 100000000)
        {
            if (bIsNeedFloatPoint) { strHp = string.Format(Yi, (lHp / 100000000f).ToString("f2")); }
            else
            {
                if (lHp < 10000000000) { strHp = string.Format(Yi, (lHp / 100000000f).ToString("f2")); }
                else { strHp = string.Format(Yi, (lHp / 1000000 / 100)); }
            }
        }
        else if (lHp >= 10000)
        {
            if (bIsNeedFloatPoint) { strHp = string.Format(Wan, (lHp / 10000f).ToString("f2")); }
            else
            {

                if (lHp < 1000000) { strHp = string.Format(Wan, (lHp / 10000f).ToString("f2")); }
                else { strHp = string.Format(Wan, (lHp / 100 / 100)); }
            }
        }
        else
        {
            strHp = lHp.ToString();
        }

        return strHp;
    }

    /// <summary>
    /// Like GetExpString without the WanYi tier. Values from 10^12 up to 10^16 stay in Yi, so
    /// 5×10^12 gives 50000.00 Yi.
    /// </summary>
    public static string GetBigValueStringByRank(long lValue)
    {
        string strValue = null;

        if (lValue >= 10000000000000000)
        {
            strValue = string.Format(YiYi, (lValue / 1e16f).ToString("f2"));
        }
        else if (lValue >= 100000000)
        {
            strValue = string.Format(Yi, (lValue / 1e8f).ToString("f2"));
        }
        else if (lValue >= 10000)
        {
            strValue = string.Format(Wan, (lValue / 10000f).ToString("f2"));
        }
        else
        {
            strValue = string.Format("{0}", lValue);
        }

        return strValue;
    }

    /// <summary>
    /// Every tier truncates to whole units by integer division: 19999 gives 1 Wan and 199999999
    /// gives 1 Yi.
    /// </summary>
    public static string GetBigValueString(long lValue)
    {
        string strValue = null;

        if (lValue >= 10000000000000000)
        {
            strValue = string.Format(YiYi, (lValue / 10000000000000000L));
        }
        else if (lValue >= 100000000)
        {
            strValue = string.Format(Yi, (lValue / 100000000));
        }
        else if (lValue >= 10000)
        {
            strValue = string.Format(Wan, (lValue / 10000));
        }
        else
        {
            strValue = string.Format("{0}", lValue);
        }

        return strValue;
    }

    /// <summary>
    /// Only the Yi tier carries two decimals ("F2" formats the same as "f2"). The Wan and YiYi
    /// tiers truncate like GetBigValueString.
    /// </summary>
    public static string GetBigValueStringWithF2(long lValue)
    {
        string strValue = null;

        if (lValue >= 10000000000000000)
        {
            strValue = string.Format(YiYi, (lValue / 10000000000000000L));
        }
        else if (lValue >= 100000000)
        {
            strValue = string.Format(Yi, (lValue / 100000000f).ToString("F2"));
        }
        else if (lValue >= 10000)
        {
            strValue = string.Format(Wan, (lValue / 10000));
        }
        else
        {
            strValue = string.Format("{0}", lValue);
        }

        return strValue;
    }

    /// <summary>
    /// Reads the player's balance of eMoney and shortens it with unit strings taken from the
    /// dictionary, not the cached fields. Every tier truncates to a whole number. The last tier
    /// starts at one million but divides by ten thousand, so 2500000 shows 250 with the suffix of
    /// entry 1663033, while 999999 is shown in full.
    /// </summary>
    public static string GetMoneyBigCount(MONEYTYPE eMoney)
    {
        StringBuilder sb = MyStrBuilder.Get();
        string retStr = string.Empty;
        long lMoneyCount = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);

        // For non-negative balances, the integer-division test is equivalent to lMoneyCount >=
        // 10^16.
        if (lMoneyCount / 10000000000000000 > 0)
        {
            lMoneyCount /= 10000000000000000;
            sb.Append(lMoneyCount);
            sb.Append(StrDictionary.GetClientDictionaryString(1663030));
            retStr = sb.ToString();
        }
        else if (lMoneyCount / 1000000000000 > 0)
        {
            lMoneyCount /= 1000000000000;
            sb.Append(lMoneyCount);
            sb.Append(StrDictionary.GetClientDictionaryString(1663031));
            retStr = sb.ToString();
        }
        else if (lMoneyCount / 100000000 > 0)
        {
            lMoneyCount /= 100000000;
            sb.Append(lMoneyCount);
            sb.Append(StrDictionary.GetClientDictionaryString(1663032));
            retStr = sb.ToString();
        }
        else if (lMoneyCount / 1000000 > 0)
        {
            lMoneyCount /= 10000;
            sb.Append(lMoneyCount);
            sb.Append(StrDictionary.GetClientDictionaryString(1663033));
            retStr = sb.ToString();
        }
        else
        {
            retStr = lMoneyCount.ToString();
        }

        MyStrBuilder.Recycle(sb);
        return retStr;
    }

    /// <summary>
    /// Levels above 350 are shown as an offset from 350, optionally after prefix string 11450. 352
    /// gives the prefix plus "2", or just "2" without the prefix. 350 and below print unchanged.
    /// </summary>
    public static string GetLvlString(int nLvl, bool bIsNeedPrefix = true)
    {
        string strLvl = null;
        if (nLvl > 350)
        {
            if (bIsNeedPrefix)
            {
                StringBuilder sb = MyStrBuilder.Get();
                sb.Append(StrDictionary.GetClientDictionaryString(11450));
                sb.Append((nLvl - 350));
                strLvl = sb.ToString();
                MyStrBuilder.Recycle(sb);
            }
            else
            {
                strLvl = (nLvl - 350).ToString();
            }
        }
        else
        {
            strLvl = nLvl.ToString();
        }

        return strLvl;
    }

    /// <summary>
    /// Formats dictionary entry 7222 with nLvl; bIsNeedPrefix has no effect.
    /// </summary>
    public static string GetShenZhuangLvlString(int nLvl, bool bIsNeedPrefix = true)
    {
        string retStr = StrDictionary.GetClientDictionaryString(7222, nLvl);

        return retStr;
    }

    /// <summary>
    /// Selects the star-effect rows that apply at nStarCount, one per ExclusionId. A row applies
    /// when its StarCount is at most nStarCount and either lies within one below it or both counts
    /// are at least 28. At 10 stars, rows at 9 and 10 apply but 8 does not. At 30 stars, rows at
    /// 28, 29 and 30 apply but 27 does not.
    /// </summary>
    public static Dictionary<int, Tab_EquipStarEffect> AnalyzeEquipStarEffect(int nStarCount)
    {
        Dictionary<int, Tab_EquipStarEffect> dicResult = new Dictionary<int, Tab_EquipStarEffect>();

        List<Tab_EquipStarEffect> all = DataInstance<Tab_EquipStarEffect>.Instance.ListData;
        for (int i = 0; i < all.Count; i++)
        {
            if (nStarCount < all[i].StarCount)
            {
                continue;
            }
            else
            {
                Tab_EquipStarEffect vInfo = null;
                if (nStarCount - all[i].StarCount > 1
                    && !(all[i].StarCount >= 28 && nStarCount >= 28))
                {
                    continue;
                }
                if (all[i].StarCount > nStarCount)
                {
                    continue;
                }
                vInfo = all[i];
                // ContainsKey keeps the earliest applying row per ExclusionId in table order.
                // Later rows with the same id are ignored even when their StarCount is higher.
                if (!dicResult.ContainsKey(vInfo.ExclusionId))
                {
                    dicResult.Add(vInfo.ExclusionId, all[i]);
                }
            }
        }

        return dicResult;
    }

    /// <summary>
    /// Resolves the object that carries the visible model (the mount while riding) and applies the
    /// change there.
    /// </summary>
    public static void OnEquipStarCountChange(Obj_OtherPlayer vObj, int nOld, int nNew, int nMenpai)
    {
        GameObject Parent = GetPlayerGo(vObj);
        if (Parent != null)
        {
            OnEquipStarCountChange(Parent, nOld, nNew, nMenpai);
        }
    }

    /// <summary>
    /// Swaps star effects when the count changes from nOld to nNew. It destroys the effect child of
    /// every row that applied at nOld, clears the glow on the four fixed mount bind points, then
    /// queues loads for every row that applies at nNew. Rows present in both sets are still removed
    /// and reloaded.
    /// </summary>
    public static void OnEquipStarCountChange(GameObject objGo, int nOld, int nNew, int nMenPai)
    {
        if (objGo == null)
        {
            return;
        }

        Dictionary<int, Tab_EquipStarEffect> oldDicResult = AnalyzeEquipStarEffect(nOld);
        Dictionary<int, Tab_EquipStarEffect> newDicResult = AnalyzeEquipStarEffect(nNew);

        // Per-profession index into each row's lists: MenPai 10 gives 0 and 40 gives 3.
        int index = nMenPai / 10 - 1;

        Transform tra = objGo.transform;

        StringBuilder sb = MyStrBuilder.Get();

        foreach (int key in oldDicResult.Keys)
        {
            sb.Clear();
            Tab_EquipStarEffect info = oldDicResult[key];

            sb.Append("Model");
            sb.Append(info.MountPoint);
            sb.Append("/");
            sb.Append(info.EffectPathList[index]);

            // Looks up the effect at "Model" + MountPoint + "/" + effect name, the same parent and
            // child name that OnLoadEquipStarEffect checks. GameObject.Destroy takes effect at the
            // end of the frame, so the old child is still findable until then.
            Transform tChild = tra.Find(sb.ToString());
            if (tChild != null)
            {
                GameObject.Destroy(tChild.gameObject);
            }
        }

        MyStrBuilder.Recycle(sb);

        // Materials are reset only when a "Model" child exists. The four bind-point names here are
        // fixed rather than taken from the rows' MountPoint.
        Transform tM = objGo.transform.Find("Model");
        if (tM != null)
        {
            ResetMaterial(objGo, "Model/zuoqi_guadian_KZ");
            ResetMaterial(objGo, "Model/zuoqi_guadian_CK");
            ResetMaterial(objGo, "Model/zuoqi_guadian_JK");
            ResetMaterial(objGo, "Model/zuoqi_guadian_HL");
        }

        foreach (int key in newDicResult.Keys)
        {
            AddEquipStarEffect(objGo, newDicResult[key], index);
        }
    }

    /// <summary>
    /// Clears the glow on every renderer under modelPoint, including inactive ones. It sets
    /// LightPower to 0 and FresnelColor to the color parsed from "000000FF", and skips renderers
    /// whose name contains "chibang". A missing bind point is ignored.
    /// </summary>
    private static void ResetMaterial(GameObject objGo, string modelPoint)
    {
        Transform trBind = objGo.transform.Find(modelPoint);
        if (trBind != null)
        {
            Renderer[] allRenders = trBind.GetComponentsInChildren<Renderer>(true);
            for (int rd = 0; rd < allRenders.Length; ++rd)
            {
                if (allRenders[rd].name.IndexOf("chibang") != -1)
                {
                    continue;
                }

                // Loading the renderer's current block into the shared m_prop first keeps its
                // other properties. The block is then written back to that one renderer before
                // moving on.
                allRenders[rd].GetPropertyBlock(m_prop);
                m_prop.SetFloat(ShaderProp.LightPower, 0.0f);
                m_prop.SetColor(ShaderProp.FresnelColor, UIManager.Instance().getColorByString("000000FF"));
                allRenders[rd].SetPropertyBlock(m_prop);
            }
        }
    }

    /// <summary>
    /// One MaterialPropertyBlock shared by ResetMaterial and OnLoadEquipStarEffect, so no block is
    /// allocated per renderer. Each use reloads it from the target renderer before changing it.
    /// </summary>
    static MaterialPropertyBlock m_prop = new MaterialPropertyBlock();

    /// <summary>
    /// Returns the player's object, or the mount's object when MountID is positive and an Obj_Mount
    /// is found among the player's children. Effects therefore attach to whichever model is shown.
    /// </summary>
    public static GameObject GetPlayerGo(Obj_OtherPlayer vObj)
    {
        GameObject Parent = vObj.gameObject;
        if (vObj.MountID > 0)
        {
            Obj_Mount mount = ComponentFactory.Inst.GetComponentInChildren<Obj_Mount>(Parent);
            if (mount != null)
            {
                Parent = mount.gameObject;
            }
        }
        return Parent;
    }

    /// <summary>
    /// Adds effects for a star count without removing earlier ones, on the mount while riding.
    /// </summary>
    public static void ProcessEquipStarEffect(Obj_OtherPlayer vObj, int nStarCount)
    {
        int nMenPai = vObj.MenPai;

        GameObject Parent = GetPlayerGo(vObj);

        if (Parent != null)
        {
            ProcessEquipStarEffect(Parent, nStarCount, nMenPai);
        }
    }

    /// <summary>
    /// Queues a load for every row AnalyzeEquipStarEffect selects. The star-count checks inside the
    /// loop repeat the selection rule and drop no further rows.
    /// </summary>
    public static void ProcessEquipStarEffect(GameObject objGo, int nStarCount, int nMenPai)
    {
        Dictionary<int, Tab_EquipStarEffect> dicResult = AnalyzeEquipStarEffect(nStarCount);

        foreach (int key in dicResult.Keys)
        {
            Tab_EquipStarEffect vInfo = dicResult[key];

            if (nStarCount - vInfo.StarCount > 1
                && !(vInfo.StarCount >= 28 && nStarCount >= 28))
            {
                continue;
            }
            if (vInfo.StarCount > nStarCount)
            {
                continue;
            }
            int index = (nMenPai / 10) - 1;
            AddEquipStarEffect(objGo, vInfo, index);
        }
    }

    /// <summary>
    /// Boss-style scene test. It matches fixed ids 120–124, 999 and 601, the scene groups tested by
    /// the helpers below, and finally any scene whose Tab_SceneClass type is
    /// CopyScene_WorldBossInstance. The fixed ids and helpers are checked before the table, so
    /// those scenes count even without a row.
    /// </summary>
    public static bool IsInWorldBossScene(int sceneId)
    {
        if (sceneId == 120 || sceneId == 121 || sceneId == 122 || sceneId == 123 || sceneId == 124)//世界BOSS特殊副本ID=[120,124]
        {
            return true;
        }
        else if (sceneId == 999)
        {
            return true;
        }
        else if (IsInYiLuoZhanTelvarel(sceneId))
        {
            return true;
        }
        else if (IsInTaiChuGuKuang(sceneId))
        {
            return true;
        }
        else if( IsInShenYu(sceneId) )
        {
            return true;
        }        
        else if (IsInZhanJiaCS(sceneId))
        {
            return true;
        }
        else if (sceneId == 601)
        {
            return true;
        }
        else if( IsInMoXiangYa(sceneId) )
        {
            return true;
        }
        else if (IsShenMoPanel(sceneId))
        {
            return true;
        }
        else
        {
            Tab_SceneClass datasceneclass = DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneId);
            if (datasceneclass != null)
            {
                if (datasceneclass.Type == (int)SceneClassType.CopyScene_WorldBossInstance)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// Scene ids 2000 to 2004 inclusive.
    /// </summary>
    public static bool IsShenMoPanel(int sceneId)
    {
        if (sceneId >= 2000 && sceneId <= 2004)
            return true;

        return false;
    }
    
    public static bool IsInMoXiangYa(int sceneId)
    {                
        if(sceneId == 102 || sceneId == 103 || sceneId == 105 || sceneId == 106)
        {
            return true;
        }
        return false;
    }

    public static bool IsInPiaoMiao(int sceneId)
    {
        if (sceneId == 118 || sceneId == 119)
        {
            return true;
        }
        return false;
    }


    public static bool IsInYiLuoZhanTelvarel(int sceneId)
    {
        if (sceneId == 500 || sceneId == 501 || sceneId == 502)
        {
            return true;
        }
        return false;
    }


    public static bool IsInTaiChuGuKuang(int sceneId)
    {
        if (sceneId == 610)
        {
            return true;
        }
        return false;
    }

    public static bool IsInShenYu(int sceneId)
    {
        if (sceneId == 981 || sceneId == 982 || sceneId == 985)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same set as IsInShenYu minus 982.
    /// </summary>
    public static bool IsInShenYuNoBattle(int sceneId)
    {
        if (sceneId == 981 || sceneId == 985)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Scene ids 1600 to 1610 inclusive; this range does not overlap IsInCombatPetCS's 1501 to
    /// 1599.
    /// </summary>
    public static bool IsInZhanJiaCS(int sceneId)
	{
		if( sceneId >= 1600 && sceneId <= 1610 )
		{
			return true;
		}
		return false;
	}

    /// <summary>
    /// Scene ids 1501 to 1599 inclusive.
    /// </summary>
    public static bool IsInCombatPetCS(int sceneId)
    {
        if (sceneId >= 1501 && sceneId <= 1599)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Queues an asynchronous load of the row's effect prefab for profession index nIdx under
    /// Prefab/Effect/WSzhuangbei/. Nothing is attached until OnLoadEquipStarEffect runs, which
    /// reads the target object, the row and the index back from the task. An EffectPathList shorter
    /// than nIdx + 1 throws here.
    /// </summary>
    public static void AddEquipStarEffect(GameObject objGo, Tab_EquipStarEffect vInfo, int nIdx)
    {
        GameManager.gameManager.ABManager.AddLoadTask(new EffectLoadTask("Prefab/Effect/WSzhuangbei/" + vInfo.EffectPathList[nIdx], objGo, -1, null, nIdx, 0, 0, OnLoadEquipStarEffect, objGo, vInfo));
    }

    /// <summary>
    /// Load callback. It parents the new instance under "Model" + MountPoint with an identity local
    /// transform, unless a child with the effect's name already exists there, in which case the new
    /// copy is destroyed. It then applies the row's glow values to the renderers of the visible
    /// model. Returns early when the task carries no row or no instance.
    /// </summary>
    public static void OnLoadEquipStarEffect(EffectLoadTask vTask)
    {
        Tab_EquipStarEffect vInfo = vTask.m_Param as Tab_EquipStarEffect;

        if (vInfo == null)
        {
            return;
        }

        GameObject InstObj = vTask.InstGO as GameObject;
        GameObject Parent = vTask.m_ParentObj as GameObject;

        if (InstObj == null)
        {
            return;
        }

        int nIdx = (int)vTask.m_Data_param;

        Transform tc = Parent.transform.Find("Model" + vInfo.MountPoint);
        if (tc != null)
        {
            Transform tra = InstObj.transform;
            // Duplicate guard: when several loads for the same row finish, a child already named
            // after the effect keeps its place and the later copy is destroyed.
            bool bExist = false;
            for (int i = 0; i < tc.childCount; i++)
            {
                if (tc.GetChild(i).name.Equals(vInfo.EffectPathList[nIdx]))
                {
                    bExist = true;
                    break;
                }
            }
            if (!bExist)
            {
                tra.parent = tc;
                tra.localScale = Vector3.one;
                tra.localPosition = Vector3.zero;
                tra.localRotation = Quaternion.identity;
            }
            else
            {
                GameObject.Destroy(InstObj);
            }
        }

        Transform tModel = Parent.transform.Find("Model");
        if (tModel == null)
        {
            return;
        }

        // While the player rides, the mount's own "Model" replaces tModel, so the tint lands on
        // the mount. With neither player component present, the object's own Model is used.
        var objPlayer = ObjFactory.Inst.GetComponent<Obj_OtherPlayer>(Parent);
        var objMainPlayer = ObjFactory.Inst.GetComponent<Obj_MainPlayer>(Parent);

        //判读是否上坐骑
        if (objPlayer != null)
        {
            if (objPlayer.IsOnMount())
            {
                Transform model = objPlayer.MountObj.transform.Find("Model");
                if (model != null)
                {
                    tModel = model;
                }
            }
        }

        if (objMainPlayer != null)
        {
            if (objMainPlayer.IsOnMount())
            {
                Transform model = objMainPlayer.MountObj.transform.Find("Model");
                if (model != null)
                {
                    tModel = model;
                }
            }
        }

        if (tModel != null)
        {
            Renderer[] allRenders = tModel.GetComponentsInChildren<Renderer>(true);

            for (int rd = 0; rd < allRenders.Length; ++rd)
            {
                if (allRenders[rd].name.IndexOf("chibang") != -1)
                {
                    continue;
                }

                // nIdx picks the same per-profession entry as the effect path, so all five value
                // lists must hold at least nIdx + 1 items.
                allRenders[rd].GetPropertyBlock(m_prop);
                m_prop.SetColor(ShaderProp.LightColor, UIManager.Instance().getColorByString(vInfo.LightColorList[nIdx]));
                m_prop.SetFloat(ShaderProp.LightPower, vInfo.LightPowerList[nIdx]);
                m_prop.SetColor(ShaderProp.FresnelColor, UIManager.Instance().getColorByString(vInfo.RimbColorList[nIdx]));
                m_prop.SetFloat(ShaderProp.FresnelPower, vInfo.RimbPowerList[nIdx]);
                m_prop.SetFloat(ShaderProp.FresnelSize, vInfo.RimbWidthList[nIdx]);
                allRenders[rd].SetPropertyBlock(m_prop);
            }
        }
    }

    /// <summary>
    /// Plays the row's effect through the object's ObjAnimModel effect logic; nothing happens when
    /// that component is missing.
    /// </summary>
    public static void AddActivityAvatarEffect(GameObject objGo, Tab_Effect vInfo)
    {
        ObjAnimModel comp = ComponentFactory.Inst.GetComponent<ObjAnimModel>(objGo);
        if (comp != null)
        {
            comp.m_EffectLogic.PlayEffect(vInfo.EffectID);
        }
    }

    /// <summary>
    /// Profession and sex come from GameManager's OtherPlayerData, not from objGo. index = (menpai
    /// / 10 − 1) * 2 + sex − 1, so menpai 20 with sex 2 gives 1 * 2 + 1 = 3. EffectIDList therefore
    /// holds two entries per profession, with sex 1 first.
    /// </summary>
    public static void OnOtherPlayerActivityAvatarChange(GameObject objGo, int nId)
    {
        if (nId <= 0)
        {
            return;
        }

        Tab_ActivityShowBase table = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nId);
        if (table != null)
        {
            int nMenpai = GameManager.gameManager.OtherPlayerData.MenPai;
            int nSex = GameManager.gameManager.OtherPlayerData.Sex;

            int index = (nMenpai / 10 - 1) * 2 + nSex - 1;
            Tab_Effect Effect = DataInstance<Tab_Effect>.Instance.GetDataById(table.EffectIDList[index]);
            if (Effect != null)
            {
                AddActivityAvatarEffect(objGo, Effect);
            }
        }
    }

    /// <summary>
    /// Main-player version, using ChangeJobId and Sex from the player data. A non-positive nNew
    /// returns before anything is cleared. When both rows exist, ClearEffect runs on the model
    /// before the new effect plays. When only the new row exists, the effect is added without
    /// clearing.
    /// </summary>
    public static void OnPlayerActivityAvatarChange(GameObject objGo, int nOld, int nNew)
    {
        if (nNew <= 0)
        {
            return;
        }

        Tab_ActivityShowBase table_Old = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nOld);
        Tab_ActivityShowBase table_New = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nNew);

        int nMenpai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        int nSex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
        int index = (nMenpai / 10 - 1) * 2 + nSex - 1;

        if (table_Old != null)
        {
            if (table_New != null)
            {
                Tab_Effect EffectOld = DataInstance<Tab_Effect>.Instance.GetDataById(table_Old.EffectIDList[index]);
                if (EffectOld != null)
                {
                    var objModel = ComponentFactory.Inst.GetComponent<ObjAnimModel>(objGo);
                    if (objModel != null)
                    {
                        objModel.m_EffectLogic.ClearEffect();
                    }
                }

                Tab_Effect EffectNew = DataInstance<Tab_Effect>.Instance.GetDataById(table_New.EffectIDList[index]);

                if (EffectNew != null)
                {
                    AddActivityAvatarEffect(objGo, EffectNew);
                }
            }
        }
        else
        {
            if (table_New != null)
            {
                Tab_Effect EffectNew = DataInstance<Tab_Effect>.Instance.GetDataById(table_New.EffectIDList[index]);
                if (EffectNew != null)
                {
                    AddActivityAvatarEffect(objGo, EffectNew);
                }
            }
        }
    }

    public static void OnActivityAvatarChange(GameObject objGo, int nOld, int nNew)
    {
        OnPlayerActivityAvatarChange(objGo, nOld, nNew);
    }

    /// <summary>
    /// True on iOS only when the screen exactly matches one of three landscape resolutions.
    /// Portrait sizes and other devices return false.
    /// </summary>
    public static bool IsIphoneX()
    {
        bool bIsIphoneX = false;
        if (EnvUtils.IsUNITY_IOS())
        {
            if (Screen.width == 2688 && Screen.height == 1242)
            {
                bIsIphoneX = true;
            }
            if (Screen.width == 2436 && Screen.height == 1125)
            {
                bIsIphoneX = true;
            }
            if (Screen.width == 1792 && Screen.height == 828)
            {
                bIsIphoneX = true;
            }
        }
        
        return bIsIphoneX;
    }

    /// <summary>
    /// True when SystemInfo.deviceModel contains any '|'-separated entry of client config 10001.
    /// The list is built once and cached. An empty entry, such as one from a trailing '|', matches
    /// every device because Contains("") is true.
    /// </summary>
    public static bool IsExternScreenNotLimit()
    {
        if (externScreenNotLimit == null)
        {
            Tab_ClientConfig clientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(10001);

            string[] stringArray = clientConfig.StringParam.Split(new char[] { '|' });

            externScreenNotLimit = new List<string>(stringArray);
        }

        for (int i = 0; i < externScreenNotLimit.Count; ++i)
        {
            //追加判断当前设备是否属于异形屏适配的设备之一
            string result = SystemInfo.deviceModel;//返回的是手机的型号。
            if (!string.IsNullOrEmpty(result) && result.Contains(externScreenNotLimit[i]))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Refuses with tip 1133 while the main player is dead. Otherwise it refuses with tip 1134
    /// unless the running scene is SENCE_ID_YIMA or the player is flagged as in the other world.
    /// </summary>
    public static bool CanGoBack()
    {
        bool bCanBack = true;

        if (Singleton<ObjManager>.Instance.MainPlayer.IsDie())
        {
            bCanBack = false;
            MessageTipManager.ShowTips(1133);
        }
        else
        {
            if (GameManager.gameManager.RunningScene != (int)MapDefine.SceneId.SENCE_ID_YIMA
                && !GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.IsInOtherWorld)
            {
                bCanBack = false;
                MessageTipManager.ShowTips(1134);
            }
        }
        
        return bCanBack;
    }

    /// <summary>
    /// True when the running scene has the other-world type or the player is flagged as in the
    /// other world, but only if the scene has a Tab_SceneClass row. With showTips, activity 11
    /// shows tip 99112 in scene 601 and 99115 elsewhere. The cross-server 3v3 type shows 99244, and
    /// every other case shows 99115.
    /// </summary>
    public static bool IsInOtherWorld(bool showTips = true,int ActivityID = 0)
    {
        bool bIn = false;
        Tab_SceneClass tbData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
        if (tbData != null)
        {
            if (tbData.Type == (int)SceneClassType.CopyScene_OtherWorld || GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.IsInOtherWorld)
            {
                if (showTips)
                {
                    if (ActivityID == 11)
                    {
                        if (GameManager.gameManager.RunningScene == 601)
                        {
                            MessageTipManager.ShowTips(99112);
                        }
                        else
                        {
                            MessageTipManager.ShowTips(99115);
                        }
                    }
                    else if (tbData.Type == (int)SceneClassType.CopyScene_OtherWorldCrossServer3V3)
                    {
                        MessageTipManager.ShowTips(99244);
                    }
                    else
                    {
                        MessageTipManager.ShowTips(99115);
                    }
                }
                
                bIn = true;
            }
        }

        return bIn;
    }

    /// <summary>
    /// True for running scene ids 160 to 178 inclusive.
    /// </summary>
    public static bool IsPrisonScene()
    {
        if (GameManager.gameManager.RunningScene >= 160 && GameManager.gameManager.RunningScene <= 178)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Copies nList into a pooled list, leaving out −1 entries. The caller owns the result and must
    /// return it through RejectDefaultRecycleList when done.
    /// </summary>
    public static List<int> RejectDefaultOnList(List<int> nList)
    {
        List<int> rs_list = MyListPool<int>.Get();
        for (int i = 0; i < nList.Count; ++i)
        {
            if (nList[i] == -1)
                continue;
            rs_list.Add(nList[i]);
        }
        return rs_list;
    }

    public static void RejectDefaultRecycleList(List<int> list)
    {
        MyListPool<int>.Recycle(list);
    }

    /// <summary>
    /// Frame sprite for each EquipColorType; unmatched values return "common_border_0".
    /// </summary>
    public static string GetItemQualityContent(int nQuality)
    {
        string view = string.Empty;
        switch (nQuality)
        {
            case (int)EquipColorType.EQUIP_COLOR_TYPE_WHITE:
                view = "public_quality_0";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_GREEN:
                view = "public_quality_1";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_BLUE:
                view = "public_quality_2";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_PURPLE:
                view = "public_quality_3";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_YELLOW:
                view = "public_quality_4";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_RED:
                view = "public_quality_5";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_GOLD:
                view = "public_quality_6";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_PINK:
                view = "public_quality_7";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_BLACK:
                view = "public_quality_8";
                break;
            case (int)EquipColorType.EQUIP_COLOR_TYPE_RAINBOW:
                view = "public_quality_9";
                break;
            default:
                view = "common_border_0";
                break;
        }
        return view;
    }

    /// <summary>Builds the show mask straight from the given show bits, e.g. {0, 3} gives 9.</summary>
    public static int GetBitNumOfItemShowTypeList(int nFirstBit, int nSecondBit, params int[] nMoreBits)
    {
        // A call with a single int argument binds to the table-driven overload below, not this
        // one, so one bit has to be written as 1 << bit. OR means a repeated bit is set once: {2,
        // 2} gives 4.
        int rs = (1 << nFirstBit) | (1 << nSecondBit);
        for (int i = 0; i < nMoreBits.Length; ++i)
        {
            rs |= (1 << nMoreBits[i]);
        }
        return rs;
    }

    /// <summary>
    /// Uses the enum's numeric value as the Tab_CommonItemParamTypeList row id.
    /// </summary>
    public static int GetBitNumOfItemShowTypeList(Shark.EItemShowType eType)
    {
        return GetBitNumOfItemShowTypeList((int)eType);
    }

    /// <summary>
    /// Builds the mask from the bit numbers in the row's ParamTypeList, skipping −1 entries. It
    /// adds instead of OR-ing, so a bit listed twice carries into the next one: {2, 2} gives 8,
    /// while {0, 3} gives 9. A missing row throws.
    /// </summary>
    public static int GetBitNumOfItemShowTypeList(int nId)
    {
        int rs = 0;
        Tab_CommonItemParamTypeList tab = DataInstance<Tab_CommonItemParamTypeList>.Instance.GetDataById(nId);
        List<int> bits = RejectDefaultOnList(tab.ParamTypeList);
        for (int i = 0; i < bits.Count; ++i)
        {
            rs += (1 << bits[i]);
        }
        RejectDefaultRecycleList(bits);
        return rs;
    }

    /// <summary>
    /// Scale that stretches 16:9 content to the screen. On wider screens x grows and on narrower
    /// ones y grows; the other axis stays 1. The aspect is capped at 2.333333 (21:9). 2436×1125 has
    /// aspect 2.165, so x = 2.165 / 1.778 ≈ 1.218. 4:3 gives y = 1.778 / 1.333 ≈ 1.333, and exactly
    /// 16:9 gives y = 1.
    /// </summary>
    public static Vector3 GetAdapterScale()
    {
        Vector3 retVal = Vector3.one;
        float aspect = ((float)Screen.width / (float)Screen.height);
        if (aspect > 2.333333f)
        {
            aspect = 2.333333f;
        }
        const float standardAspect = (16.0f / 9.0f);

        if (aspect > standardAspect)
        {
            retVal.x = aspect / standardAspect;
        }
        else
        {
            retVal.y = standardAspect / aspect;
        }
        return retVal;
    }
    /// <summary>
    /// Builds an instance through the type's public parameterless constructor and casts it to
    /// ComponentBase. A type without that constructor, or one not deriving from ComponentBase,
    /// throws.
    /// </summary>
    public static ComponentBase Create(Type ttype, GameObject o = null)        //Type  可以是UI，可以是游戏对象， 可以是ui上的小窗口比如下拉item
    {
        ComponentBase retobj = (ComponentBase)Activator.CreateInstance(ttype);
        return retobj;
    }
    /// <summary>
    /// Same construction, returned as object without the cast.
    /// </summary>
    public static object Create(Type type)
    {
        object retobj = Activator.CreateInstance(type);
        return retobj;
    }

    /// <summary>
    /// Removes every onClick handler. A null or destroyed button is skipped by Unity's truth test.
    /// </summary>
    public static void RemoveButtonOnClickEnvent(UIButton btn)
    {
        if (btn)
        {
            btn.onClick.Clear();
        }
    }

    /// <summary>
    /// Convenience overload that discards whether the ray hit.
    /// </summary>
    public static Vector3 GetTerrainPosition(Vector3 orgPosition)
    {
        bool bHit = false;
        return GetTerrainPosition(orgPosition, out bHit);
    }

    /// <summary>
    /// Finds the ground height at orgPosition's x and z. It casts a ray downward from y = 300 over
    /// 500 units against layer 9 only, so ground between 300 and −200 is found, then refines the
    /// height with GetNavSampleHeight. On a hit it returns orgPosition's x and z at that height and
    /// sets bHit. On a miss it probes the scene's entry point the same way and returns
    /// orgPosition's x and z at the entry's height, or orgPosition unchanged if that probe also
    /// misses. bHit is false on both miss paths.
    /// </summary>
    public static Vector3 GetTerrainPosition(Vector3 orgPosition, out bool bHit)
    {
        if (GameManager.gameManager == null)
        {
            bHit = false;
            return orgPosition;
        }
        Vector3 vReturndependPos = orgPosition;
        Vector3 pos = orgPosition;
        
        pos.y = 300;
        RaycastHit rh;
        if (Physics.Raycast(new Ray(pos, -Vector3.up), out rh, 500, (1 << 9)))
        {
            orgPosition.y = rh.point.y;
            orgPosition.y = GetNavSampleHeight(orgPosition);
            bHit = true;
            return orgPosition;
        }
        else
        {
            int nSceneId = GameManager.gameManager.RunningScene;
            Tab_SceneClass tbSceneInfo = DataInstance<Tab_SceneClass>.Instance.GetDataById(nSceneId);
            if (tbSceneInfo != null)
            {
                // The entry probe starts at y = 100, so it covers ground from 100 down to −400.
                Vector3 vEntry = new Vector3(tbSceneInfo.Entry_x, 100, tbSceneInfo.Entry_z);
                RaycastHit boatRh;

                if (Physics.Raycast(new Ray(vEntry, -Vector3.up), out boatRh, 500, (1 << 9)))
                {
                    vReturndependPos.y = boatRh.point.y;
                    vReturndependPos.y = GetNavSampleHeight(vReturndependPos);
                }
                else
                {
                    LogModule.ErrorLog("[GetTerrainPosition] ERROR! Not Find This Point!!!" + orgPosition);
                }
            }
        }

        bHit = false;
        return vReturndependPos;
    }

    /// <summary>
    /// Height of the nearest navmesh point within 200 units, in any area (mask −1). Falls back to
    /// pos.y when no point is found.
    /// </summary>
    public static float GetNavSampleHeight(Vector3 pos)
    {
        NavMeshHit hit;
        if (NavMesh.SamplePosition(pos, out hit, 200, -1))
        {
            return hit.position.y;
        }
        return pos.y;
    }

    /// <summary>
    /// Paging flags for artifacts of one Class. leftActive is set when a lower id of the same Class
    /// exists, and rightActive when a higher one exists. Rows in the ladder artifact's Class whose
    /// Index is past that artifact's Index are not counted. Both flags stay false for an unknown
    /// nId.
    /// </summary>
    public static void GetArtifactLeftAndRightActive(int nId, bool nChongZhu, out bool leftActive, out bool rightActive)
    {
        leftActive = false;
        rightActive = false;

        Tab_ArtifactBase vThis = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
        if (vThis == null)
            return;

        Tab_ArtifactBase vFirst = GetLadderBeginData();
        List<Tab_ArtifactBase> lists = DataInstance<Tab_ArtifactBase>.Instance.ListData;
        for (int i = 0; i < lists.Count; ++i)
        {
            if (vFirst != null && vFirst.Class == lists[i].Class && lists[i].Index > vFirst.Index)
                continue;

            if (lists[i].Class == vThis.Class)
            {
                //left
                if (lists[i].Id < vThis.Id)
                {
                    leftActive = true;
                }
                //right
                else if (lists[i].Id > vThis.Id)
                {
                    rightActive = true;
                }

                if (leftActive && rightActive)
                    break;
            }
        }
    }

    /// <summary>
    /// Chooses the artifact of the first Tab_Ladder row from the parity of the current server
    /// month. It uses DIdShenQi when month % 2 equals E_SHENQI_MONTH_IN_APART_D, and SIdShenQi
    /// otherwise.
    /// </summary>
    public static Tab_ArtifactBase GetLadderBeginData()
    {
        int nShenQiId = 0;

        int nMonth = ServerTimeHelper.GetCurDateTime().Month; //now time
        Tab_Ladder vData = DataInstance<Tab_Ladder>.Instance.ListData[0]; //init id at first
        if (vData == null)
        {
            return null;
        }

        //tab year 1  shenqi occupation data
        //d shenqi main month,s is in apart,1,3,5,7,9,11 = d, 2,4,6,8,10,12=s
        if (nMonth % 2 == (int)SHENQI_MONTH_IN_APART_T.E_SHENQI_MONTH_IN_APART_D)
        {
            nShenQiId = vData.DIdShenQi;
        }
        else
        {
            nShenQiId = vData.SIdShenQi;
        }

        return DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nShenQiId);

    }

    //return true means the layer is under boss level
    public static bool IsTowerConditionLevel(Tab_CopySceneTower config)
    {
        // Condition1 tests player level, Condition2 tests YuanShen level, and Condition3 needs
        // both. A null config or any other condition type returns false.
        if (config == null)
        {
            return false;
        }

        bool playerLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level >= config.LevelLimit;
        bool ysLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel >= config.YuanShenLevelLimit;

        switch (config.ConditionType)
        {
            case (int)ECondition.Condition1:
                return playerLevel;
            case (int)ECondition.Condition2:
                return ysLevel;
            case (int)ECondition.Condition3:
                return playerLevel && ysLevel;
        }
        return false;
    }

    /// <summary>
    /// For a tower level, returns true when that level has a Condition1 entry, or a Condition3
    /// entry whose YuanShen requirement the player already meets. A level with only Condition2
    /// returns false here; ShowTowerRedPointByYuanShenLevel handles that type.
    /// </summary>
    public static bool ShowTowerRedPointByLevel(int level)
    {
        int ysLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;

        Dictionary<int, Tab_CopySceneTower> vDic;
        //每一层
        if (DataOpt.CSTDataLst.TryGetValue(level, out vDic))
        {
            //存在条件1，或者条件3
            if (vDic.ContainsKey((int)ECondition.Condition1))
            {
                return true;
            }
            else
            {
                Tab_CopySceneTower vData;
                //第三档
                if (vDic.TryGetValue((int)ECondition.Condition3, out vData))
                {
                    if (ysLevel >= vData.YuanShenLevelLimit)
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Mirror check for a YuanShen level. Returns true at the first row whose YuanShen limit equals
    /// it exactly and that is Condition2, or Condition3 with the player level also met. Rows with a
    /// lower limit are not considered.
    /// </summary>
    public static bool ShowTowerRedPointByYuanShenLevel(int yuanshenLevel)
    {
        int playLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        List<Tab_CopySceneTower> all = DataInstance<Tab_CopySceneTower>.Instance.ListData;
        for (int i = 0; i < all.Count; i++)
        {
            Tab_CopySceneTower data = all[i];

            if (data.YuanShenLevelLimit == yuanshenLevel)
            {
                if (data.ConditionType == (int)ECondition.Condition2)
                {
                    return true;
                }
                else if (data.ConditionType == (int)ECondition.Condition3)
                {
                    if (playLevel >= data.LevelLimit)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Level n ≥ 1 reads dictionary entry 1667063 + n, so level 1 reads 1667064. Level 0 reads
    /// 2003020, and negative levels give "". bRmoveJie drops the name's last character and needs a
    /// non-empty name.
    /// </summary>
    public static string GetStepName(int nLevel, bool bRmoveJie = false)
    {

        string retStr = string.Empty;
        if (nLevel > 0)
        {
            retStr = StrDictionary.GetClientDictionaryString(1667000 + 63 + nLevel);
        }
        else if (nLevel == 0)
        {
            retStr = StrDictionary.GetClientDictionaryString(2003020);
        }
        if (bRmoveJie)
        {
            retStr = retStr.Substring(0, retStr.Length - 1);
        }

        return retStr;
    }

    /// <summary>
    /// Starts a purchase. A call within two seconds of the last dispatched order shows tip 711002
    /// and stops. The amount sent is the RMB row's PriceSDK, and the row's platform product id
    /// replaces the argument when the row exists. Unless useeSDK is set, a player who can cover the
    /// order with money type 83 or with the voucher item is sent to the PayTip2 window instead,
    /// with mode 3 or 2 in the update event, and no order is placed.
    /// </summary>
    public static void Pay(String productName, int nProductId, int nProductCount, int nPrice, String productDesc,
        int nLeftCoinCount, String roleId, int nRoleLevel, String roleName, String serverId, String serverName,
        String vipLevel, String platformProductId, int shopId, string productQuantity, bool useeSDK = false)
    {
        if (Time.time < nextPayTime)
        {
            MessageTipManager.ShowTips(711002);
            return;
        }

        Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(nProductId);
        if (rmb != null)
        {
            platformProductId = rmb.PlatformProductId;
        }

        LogModule.DebugLog("====Pay======" + nProductId);
        int payPriceSDK = rmb.PriceSDK;

        if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(83) >= rmb.IsCanVoucherLimitUse && rmb.IsCanVoucherLimitUse > 0 && !useeSDK)
        {
            UIManager.ShowUI(UIInfo.PayTip2, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_TraditionalPayTipUpdate, rmb, 3);
            });
            return;
        }

        if (Utils.DaiJinCount() >= rmb.IsCanVoucherUse && rmb.IsCanVoucherUse > 0 && !useeSDK)
        {
            UIManager.ShowUI(UIInfo.PayTip2, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_TraditionalPayTipUpdate, rmb, 2);
            });
            return;
        }

        // The cooldown is armed only here, after both voucher branches have had their chance to
        // return.
        nextPayTime = Time.time + 2;//2秒内不能再充

        // Three dispatch paths chosen by channel. The first two call channel-specific payment
        // entry points with the product id; the default path sends a JSON order through
        // ChanConnector.Pay.
        if (EnvUtils.IsQQ())
        {
            GameManager.gameManager.QQGamePay(nProductId);
        }
        else if (EnvUtils.Is360())
        {
            // Extra order data joined by '_' in the order product id, channel id, channel name,
            // role id. For example, product 1001, channel 5, name n and role 777 give
            // "1001_5_n_777".
            string cpExt = string.Format("{0}_{1}_{2}_{3}", nProductId, ChanConnector.GetChannelId(), ChanConnector.GetChannelName(), roleId);
            if (EnvUtils.IsCustomAccout() || EnvUtils.IsDEVELOPMENT_BUILD())
            {
                Debug.LogError("### extscp:" + cpExt);
            }
            WanStartUp.Instance.Pay(roleId, nProductId.ToString(), cpExt, payPriceSDK.ToString());
        }
        else
        {
            // productId goes into the JSON as a string, while count, price, coin count and role
            // level go in as numbers.
            JsonData order = new JsonData();

            order["productName"] = productName;
            order["productId"] = nProductId.ToString();
            order["productCount"] = nProductCount;
            order["price"] = payPriceSDK;
            order["productDesc"] = productDesc;
            order["leftCoinCount"] = nLeftCoinCount;
            order["roleId"] = roleId;
            order["roleLevel"] = nRoleLevel;
            order["roleName"] = roleName;
            order["serverId"] = serverId;
            order["serverName"] = serverName;
            order["vipLevel"] = vipLevel;
            order["channelId"] = ChanConnector.GetChannelId();
            order["platformProductId"] = platformProductId;
            order["productQuantity"] = productQuantity;
          
            string callBackUrluc = "";
            // callBackUrl stays empty except for channel ids "17" and "23".
            if (ChanConnector.GetChannelId() == "17" || ChanConnector.GetChannelId() == "23")
            {
                callBackUrluc = "http://callback.quickapi.net/callback/" + ChanConnector.GetChannelId() + "/YOUR_CALLBACK_KEY";
                Debug.Log("callBackUrl " + callBackUrluc);
            }

            order["callBackUrl"] = callBackUrluc;


            ChanConnector.Pay(order);
            SdkEvent.DotAdjustTrack("YOUR_ADJUST_EVENT_TOKEN");
        }
    }

	/// <summary>
	/// Looks up a public static IsXSB on EnvUtils by reflection, so this compiles whether or not
	/// EnvUtils declares it. A missing method or a null result gives false. A non-bool result would
	/// throw on the cast.
	/// </summary>
	public static bool IsXSB()
	{
		bool returnValue = false;

		System.Type utilType = typeof(EnvUtils);
		System.Reflection.MethodInfo IsXSBFunc = utilType.GetMethod("IsXSB", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
		if (null != IsXSBFunc)
		{
			object result = IsXSBFunc.Invoke(null, null);
			if (result != null)
			{
				returnValue = (bool)result;
			}
		}

		return returnValue;
	}
    

    /// <summary>
    /// Checks a purchase limit kept in mission data MDId. For weekly, daily and monthly refresh,
    /// the stored value holds the bought count in its last two digits and a refresh stamp above
    /// them. When the stamp matches the current period, NowNum is that count and buying stops once
    /// it reaches LimitValue. Otherwise the count counts as reset and NowNum stays 0. A negative
    /// MDId forbids buying, and NoRefresh always allows it with MaxNum 0.
    /// </summary>
    public static bool CanRMBBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType)
    {
        bool bCanBuy = true;
        int nDataTime = -1;
        int tableTime = -1;

        RefreshType = vCurRMB.RefreshType;

        MaxNum = 0;
        NowNum = 0;

        switch (vCurRMB.RefreshType)
        {
            case (int)EPMissionDataRefreshType.EMDRT_NoRefresh:
                break;
            case (int)EPMissionDataRefreshType.EMDRT_Weeks:
                if (vCurRMB.MDId < 0)
                {
                    bCanBuy = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    nDataTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    // The ERefreshType passed is offset differently per branch (+3 weekly, −1
                    // daily, +2 monthly). This ties each branch to how the two enums are numbered.
                    tableTime = Shark.TimeCheckHelp.CheckRefreshTime(nDataTime / 1000, (ERefreshType)(vCurRMB.RefreshType + 3));
                    if (nDataTime / 100 == tableTime)
                    {
                        // Example: a stored value of 1234507 has count 7, and 12345 is what gets
                        // compared with the refresh stamp.
                        NowNum = nDataTime % 100;

                        if( (nDataTime % 100) >= vCurRMB.LimitValue )
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            case (int)EPMissionDataRefreshType.EMDRT_Days:
                if (vCurRMB.MDId < 0)
                {
                    bCanBuy = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    nDataTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    tableTime = Shark.TimeCheckHelp.CheckRefreshTime(nDataTime / 1000, (Shark.ERefreshType)(vCurRMB.RefreshType - 1));
                    if (nDataTime / 100 == tableTime)
                    {
                        NowNum = nDataTime % 100;

                        if( (nDataTime % 100) >= vCurRMB.LimitValue )
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            case (int)EPMissionDataRefreshType.EMDRT_Month:
                if (vCurRMB.MDId < 0)
                {
                    bCanBuy = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    nDataTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
                    tableTime = Shark.TimeCheckHelp.CheckRefreshTime(nDataTime / 1000, (Shark.ERefreshType)(vCurRMB.RefreshType + 2));
                    if (nDataTime / 100 == tableTime)
                    {
                        NowNum = nDataTime % 100;

                        if( (nDataTime % 100) >= vCurRMB.LimitValue )
                        {
                            bCanBuy = false;
                        }
                    }
                }
                break;
            // Limits that never refresh store the plain count, so the value itself is compared
            // with LimitValue.
            case (int)EPMissionDataRefreshType.EMDRT_UnRefresh:
            case (int)EPMissionDataRefreshType.EMDRT_Ever:
                if (vCurRMB.MDId < 0)
                {
                    bCanBuy = false;
                }
                else
                {
                    MaxNum = vCurRMB.LimitValue;
                    NowNum = nDataTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);

                    if (nDataTime >= vCurRMB.LimitValue)
                    {
                        bCanBuy = false;
                    }
                }
                break;
        }

        return bCanBuy;
    }

	/// <summary>
	/// Reflects on EnvUtils.IsLyBTX7, the same method IsLyBTX7() below uses, so both always return
	/// the same result.
	/// </summary>
	public static bool IsLyX7()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyX7Func = utilType.GetMethod("IsLyBTX7", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyX7Func)
        {
            object result = IsLyX7Func.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Backpack count of the item whose id is client config 16610's Param; 0 when the config or
    /// item row is missing. Pay compares this count with the RMB row's IsCanVoucherUse.
    /// </summary>
    public static int DaiJinCount()
    {
        int number = 0;
        Tab_ClientConfig config = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16610);
        if (config != null)
        {
            Tab_CommonItem item = DataInstance<Tab_CommonItem>.Instance.GetDataById(config.Param);
            if (item != null)
            {
                number = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(item.Id);
            }
        }
        return number;
    }

    /// <summary>
    /// Fills the cached unit strings from the client dictionary. Call it after the dictionary is
    /// loaded and before any formatter in this class; a null template makes string.Format throw in
    /// GetExpString and the related formatters.
    /// </summary>
    public static void InitCommonStr()
    {
        Ji = StrDictionary.GetClientDictionaryString(1662039);
        Day = StrDictionary.GetClientDictionaryString(1667001);
        Hour = StrDictionary.GetClientDictionaryString(1667025);
        Hour2 = StrDictionary.GetClientDictionaryString(1667002);
        Minute = StrDictionary.GetClientDictionaryString(1667026);
        Minute2 = StrDictionary.GetClientDictionaryString(1667003);
        Second = StrDictionary.GetClientDictionaryString(1667105);
        YiYi = StrDictionary.GetClientDictionaryString(2003282);
        WanYi = StrDictionary.GetClientDictionaryString(2003283);
        Yi = StrDictionary.GetClientDictionaryString(2003284);
        Wan = StrDictionary.GetClientDictionaryString(2003285);
        QianWan = StrDictionary.GetClientDictionaryString(2003286);
    }

    /// <summary>
    /// Shows exactly vCount items in vGrid. It reuses existing children in order, instantiates vGo
    /// for missing ones, and deactivates and renames to "-1" any surplus children. Content is left
    /// to the caller; items are only activated here. Reposition runs before ResetPosition so the
    /// scroll view resets against the final layout.
    /// </summary>
    public static void FillListInfo(int vCount, GameObject vGo, UIGrid vGrid, UIScrollView vSV)
    {
        GameObject obj = null;
        Transform vTra = vGrid.transform;
        for (int i = 0; i < vCount; ++i)
        {
            if( i < vTra.childCount)
            {
                obj = vTra.GetChild(i).gameObject;
            }

            if (obj == null)
            {
                obj = GameObject.Instantiate(vGo, vTra) as GameObject;
            }

            obj.SetActive(true);

            // Clearing obj ensures that an index beyond the existing children creates a fresh
            // instance instead of reusing the previous one.
            obj = null;
        }

        for (int i = vCount; i < vTra.childCount; ++i)
        {
            Transform ti = vTra.GetChild(i);
            ti.gameObject.SetActive(false);
            ti.name = "-1";
        }

        vGrid.Reposition();

        vSV.ResetPosition();
    }

    /// <summary>
    /// Maps a privilege tag to its Tab_IapGift2 Type (13 to 18), takes the first row of that type
    /// and that row's first RMB id, and reports bought when the RMB's mission data is positive.
    /// Missing rows give false. An unlisted tag searches for Type 0.
    /// </summary>
    public static bool IsTeQuanBought(Games.GlobeDefine.EPrivilegeTagType ePt)
    {
        int kind = 0;
        switch (ePt)
        {
            case EPrivilegeTagType.QiangHua:
                {
                    kind = 13;
                }
                break;
            case EPrivilegeTagType.XiLian:
                {
                    kind = 14;
                }
                break;
            case EPrivilegeTagType.ShenBing:
                {
                    kind = 15;
                }
                break;
            case EPrivilegeTagType.BaoShi:
                {
                    kind = 16;
                }
                break;
            case EPrivilegeTagType.ShenPu:
                {
                    kind = 17;
                }
                break;
            case EPrivilegeTagType.LingBao:
                {
                    kind = 18;
                }
                break;
        }

        //遍历配置表
        Tab_IapGift2 kindData = null;
        List<Tab_IapGift2> vList = DataInstance<Tab_IapGift2>.Instance.ListData;
        for (int i = 0; i < vList.Count; i++)
        {
            Tab_IapGift2 vData = vList[i];
            if (vData.Type == kind)
            {
                kindData = vData;
                break;
            }
        }
        if (kindData == null)
            return false;

        Tab_RMB vRmb = DataInstance<Tab_RMB>.Instance.GetDataById(kindData.RmbIdList[0]);
        if (vRmb == null)
            return false;

        int nHasBuy = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vRmb.MDId);
        return nHasBuy > 0;
    }

    /// <summary>
    /// Scales value only for intelligence, max HP, max MP and StealAttack, and only when the
    /// privilege is bought. The factor is 1.15 for QiangHua, 1.2 for ShenPu and LingBao, and 1.1
    /// otherwise. The product is truncated, so 200 with LingBao gives 240 and 999 with 1.1 gives
    /// 1098. Any other property, or an unbought privilege, returns value unchanged.
    /// </summary>
    public static int GetTeQuanAttrValue(EPropertyType property, int value, EPrivilegeTagType ept)
    {
        switch (property)
        {
            case EPropertyType.EP_Intelligence:
            case EPropertyType.EP_HpMax:
            case EPropertyType.EP_MpMax:
            case EPropertyType.EP_StealAttack:
                {
                    if (Utils.IsTeQuanBought(ept))
                    {
                        float rt = 1.1f;
                        if (ept == EPrivilegeTagType.BaoShi)
                        {
                            rt = 1.1f;
                        }
                        else if (ept == EPrivilegeTagType.QiangHua)
                        {
                            rt = 1.15f;
                        }
                        else if (ept == EPrivilegeTagType.ShenBing)
                        {
                            rt = 1.1f;
                        }
                        else if (ept == EPrivilegeTagType.ShenPu)
                        {
                            rt = 1.2f;
                        }
                        else if (ept == EPrivilegeTagType.LingBao)
                        {
                            rt = 1.2f;
                        }
                        return (int)(value * rt);
                    }
                }
                break;
        }
        return value;
    }

    /// <summary>
    /// True when any of EnvUtils' IsLyBT, IsLyBT1Y or IsLyBTX7 returns true. Each is found by
    /// reflection and counts as false when absent.
    /// </summary>
    public static bool IsLyBT()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyBTFunc = utilType.GetMethod("IsLyBT", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyBTFunc)
        {
            object result = IsLyBTFunc.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }
        if(!returnValue)
        {
            returnValue = IsLyBT1Y();
        }
        if (!returnValue)
        {
            returnValue = IsLyBTX7();
        }
        return returnValue;
    }

	public static bool IsLyBT1Y()
	{
		bool returnValue = false;
		
		System.Type utilType = typeof(EnvUtils);
		System.Reflection.MethodInfo IsLyBTFunc = utilType.GetMethod("IsLyBT1Y", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
		if (null != IsLyBTFunc)
		{
			object result = IsLyBTFunc.Invoke(null, null);
			if (result != null)
			{
				returnValue = (bool)result;
			}
		}
		
		return returnValue;
	}
    
	public static bool IsLyBTX7()
	{
		bool returnValue = false;
		
		System.Type utilType = typeof(EnvUtils);
		System.Reflection.MethodInfo IsLyBTFunc = utilType.GetMethod("IsLyBTX7", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
		if (null != IsLyBTFunc)
		{
			object result = IsLyBTFunc.Invoke(null, null);
			if (result != null)
			{
				returnValue = (bool)result;
			}
		}
		
		return returnValue;
	}

    public static bool IsLyBTGO()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyFunc = utilType.GetMethod("IsLyBTGO", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyFunc)
        {
            object result = IsLyFunc.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Same reflection probe as IsXSB, here for EnvUtils.IsLySZCX. CanVisitCDN calls the same
    /// method.
    /// </summary>
    public static bool IsLySZCX()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyFunc = utilType.GetMethod("IsLySZCX", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyFunc)
        {
            object result = IsLyFunc.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    public static bool IsLyManDi()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyFunc = utilType.GetMethod("IsLyManDi", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyFunc)
        {
            object result = IsLyFunc.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Reads the static field m_CDNURL_1 of URLConfig by reflection, whether public or not. Returns
    /// "" when the field is missing or null.
    /// </summary>
    public static string GetCDNURL()
    {
        string returnValue = string.Empty;

        System.Type clazz = typeof(URLConfig);
        System.Reflection.FieldInfo field = clazz.GetField("m_CDNURL_1", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.FlattenHierarchy);
        if (null != field)
        {
            object result = field.GetValue(null);
            if (result != null)
            {
                returnValue = (string)result;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Returns EnvUtils.IsLySZCX through the same reflection probe as IsLySZCX, so the two always
    /// agree.
    /// </summary>
    public static bool CanVisitCDN()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyFunc = utilType.GetMethod("IsLySZCX", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyFunc)
        {
            object result = IsLyFunc.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    //是否收集真正的销毁表
    public static bool IsCollectDataTb()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo FuncIsLy = utilType.GetMethod("IsCollectDataTb", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != FuncIsLy)
        {
            object result = FuncIsLy.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    public static bool IsCollectLostData()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo IsLyFunc = utilType.GetMethod("IsCollectLostData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != IsLyFunc)
        {
            object result = IsLyFunc.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    //收集editor的资源
    public static bool IsCollectEditorRes()
    {
        bool returnValue = false;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo FuncIsLy = utilType.GetMethod("IsCollectEditorRes", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != FuncIsLy)
        {
            object result = FuncIsLy.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }

    //显示距离log
    public static bool IsShowDisLog()
    {
        // Outside development builds and the editor, this returns false before any reflection,
        // even if GfxLogicBrige.IsShowDisLog would return true.
        if (!EnvUtils.IsDEVELOPMENT_BUILD() && !EnvUtils.IsUnity_Editor())
            return false;
        //分包和出正式包的，都不能显示
        bool returnValue = false;

        System.Type utilType = typeof(GfxLogicBrige);
        System.Reflection.MethodInfo FuncIsLy = utilType.GetMethod("IsShowDisLog", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != FuncIsLy)
        {
            object result = FuncIsLy.Invoke(null, null);
            if (result != null)
            {
                returnValue = (bool)result;
            }
        }

        return returnValue;
    }


    //设置物理效果偶尔闪 ，取消模型窗口中物理效果
    public static void SetFakeObjCameraAllowHDR(bool isShow)
    {
        // Does nothing while the active scene has no FakeObjCam.
        if(GameManager.gameManager.ActiveScene.FakeObjCam != null)
        {
            GameManager.gameManager.ActiveScene.FakeObjCam.allowHDR = isShow;
        }
    }


    /// <summary>
    /// Finds "ModelBg/Camera" under the parent of FakeObjTrans, points that camera at GameManager's
    /// FakeTexture on every call, and returns it. Returns null when any step is missing.
    /// </summary>
    public static Camera GetModelPlaneCamera()
    {
        Transform trBind = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.parent.Find("ModelBg");
        if (trBind == null)
        {
            return null;
        }
        Transform trChild = trBind.transform.Find("Camera");
        if (trChild == null)
        {
            return null;
        }
        //dep child plane camera
        Camera vCamera = trChild.gameObject.GetComponent<Camera>();
        if (vCamera != null)
        {
            //add texture2D to plane camera
            vCamera.targetTexture = GameManager.gameManager.FakeTexture;
            return vCamera;
        }

        return null;
    }

    /// <summary>
    /// Row id is the main player's MenPai rounded down to tens plus value, so MenPai 23 and value 1
    /// give 21. Without a row, value itself is returned as text.
    /// </summary>
    public static string GetAdvancedNameByChangeJob(int value)
    {
        int key = GameManager.gameManager.PlayerDataPool.AttrData.MenPai/10*10 + value;
        Tab_ChangeJobBase tab = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(key);
        if (tab != null)
        {
            return tab.AdvancedName;
        }
        return value.ToString();
    }

    //层级更改自动处理child层级
    public static void SetLayer(GameObject root, int layer)
    {
        // Only objects that carry a Renderer, inactive ones included, change layer. The root and
        // renderer-less nodes keep their own layer.
        Renderer[] rs = root.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < rs.Length; i++)
        {
            rs[i].gameObject.layer = layer;
        }
    }

    /// <summary>
    /// Tears an object down in a fixed order. First it calls Dispose when obj implements
    /// IDisposable. Then it removes a ComponentBase from the three update-timer lists. Finally it
    /// sets every reference-type instance field to null. Value-type and string fields are left
    /// alone. GetFields on the runtime type does not return private fields declared in base
    /// classes, so those keep their references. Null obj throws.
    /// </summary>
    public static void SetFieldsToNull(object obj)
    {
        if (obj == null) throw new ArgumentNullException("obj");

        Type clazz = obj.GetType();

        FieldInfo[] fields =
            clazz.GetFields(
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);

        //自定义销毁
        IDisposable disObj = obj as IDisposable;
        if (disObj != null)
        {
            disObj.Dispose();
        }

        ComponentBase uiBase = obj as ComponentBase;
        if (uiBase != null)
        {
            TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.OneThousand, uiBase);
            TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.NotTimer, uiBase);
            TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.FRAME, uiBase);
        }

        for (int i = 0; i < fields.Length; i++)
        {
            FieldInfo field = fields[i];
            if (field.FieldType.IsValueType || field.FieldType == typeof(string)) continue;

            field.SetValue(obj, null);
        }
    }

    /// <summary>
    /// Mission-data ids for every VIP power row that has an RMB id. RMB ids without a row are
    /// skipped, and duplicates are kept.
    /// </summary>
    public static List<int> GetCanBuyVIPCardMDList()
    {
        List<int> rs = new List<int>();

        //先得到可以长期购买的vip月卡
        List<int> canBuylist = new List<int>();
        List<Tab_VIPPower> powerList = DataInstance<Tab_VIPPower>.Instance.ListData;
        for (int i = 0; i < powerList.Count; ++i)
        {
            if (powerList[i].RMBID == -1)
                continue;
            canBuylist.Add(powerList[i].RMBID);
        }
        //遍历找出md
        Tab_RMB rmb = null;
        for (int i = 0; i < canBuylist.Count; ++i)
        {
            rmb = DataInstance<Tab_RMB>.Instance.GetDataById(canBuylist[i]);
            if (rmb != null)
            {
                rs.Add(rmb.MDId);
            }
        }
        return rs;
    }

    /// <summary>
    /// A row belongs to type when Id / 1000 or Id / 100 equals it, so type 5 matches ids 500–599
    /// and 5000–5999. Rows with ShowLevel −1 are skipped, and the last remaining match in table
    /// order wins. Returns 0 when nothing matches.
    /// </summary>
    public static int GetConGiftShowLevel(EConPurchaseType type)
    {
        int retLevel = 0;
        List<Tab_ContinuousGiftBags> list = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id / 1000 != (int)type && list[i].Id / 100 != (int)type)
            {
                continue;
            }
            if (list[i].ShowLevel == -1)  //不显示跳过
            {
                continue;
            }
            retLevel = list[i].ShowLevel;
        }
        return retLevel;
    }

    //从配置表中获取元宝投资计划付费活动的md指
    public static int GetYuanBaoInvestRMBMDID()
    {
        // Only row 1 is read. Returns −1 when that row or its RMB row is missing.
        Tab_SYHYuanBaoInvestType tabSYH = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(1);
        if (tabSYH != null)
        {
            Tab_RMB rmb = DataInstance<Tab_RMB>.Instance.GetDataById(tabSYH.RMBID);
            if (rmb != null)
                return rmb.MDId;
        }
        return -1;
    }
    //从配置表中得到首充的md列表
    public static List<int> GetFirstRechargeMDList()
    {
        // An RMBID of −1 marks a gift with no payment, and such gifts are skipped.
        List<int> ls = new List<int>();
        List<Tab_OperationActivityGift> tab = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
        Tab_RMB tabRMB = null;
        for (int i = 0; i < tab.Count; ++i)
        {
            if (tab[i].RMBID == -1)
                continue;
            tabRMB = DataInstance<Tab_RMB>.Instance.GetDataById(tab[i].RMBID);
            if (tabRMB != null)
            {
                ls.Add(tabRMB.MDId);
            }
        }
        return ls;
    }

    //满第n天展示微端礼包
    public static bool CanShowGiftBox()
    {
        // True once the total play days stored in mission data reach config 2800's Param; false
        // when the config is missing.
        int n = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)EMissionDataId.EMDID_DAY_TOTAL_PLAY_TIME);
        Tab_ClientConfig tabClientConfig = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2800);//满足该第多少天才显示
        if (tabClientConfig != null)
        {
            return n >= tabClientConfig.Param;
        }
        return false;
    }

    /// <summary>
    /// Opens the UI named by row vTypeIndex * 100, an id GetConGiftShowLevel also counts for that
    /// type. When the open callback runs, it fires the update event with vTypeIndex.
    /// </summary>
    public static void GoToConPurchaseUI(int vTypeIndex)
    {
        Tab_ContinuousGiftBags tab = DataInstance<Tab_ContinuousGiftBags>.Instance.GetDataById(vTypeIndex * 100);
        if (tab != null)
        {
            UIManager.ShowUI(tab.UiInfoId, (bSucc, param) =>
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUpdate, vTypeIndex);
            });
        }
    }

    #region 引擎里某函数太耗时候，调用统计代码中添加
    //开始抽样
    public static void BeginSample(string tName)
    {
        // Must be paired with EndSample. Both do nothing unless GameManager.IsuseProfiler is set.
        if (!GameManager.IsuseProfiler) return;
        ProfilerUtil.BeginSample(tName);
    }
    //结束抽样
    public static void EndSample()
    {
        if (!GameManager.IsuseProfiler) return;
        ProfilerUtil.EndSample();
    }

    #endregion
    
    public static void GCCollect()
    {
    }
    
    public static bool IsTiShenFu()
    {
       // IsFuncTmpClose and IsNewTiShen3 forward to this flag, so all three always return the same
       // value.
       return GameManager.IsTiShenFu;
    }

    //功能暂时关闭 移动端的直播和功能 都用这个
    public static bool IsFuncTmpClose()
    {
        return IsTiShenFu();
    }

    //移动端直播 和功能
    public static bool IsNewTiShen3()
    {
        return IsTiShenFu();
    }

    /// <summary>
    /// Sets ShowReporterOnStart before the reflection call, so the preference is stored even when
    /// EnvUtils has no CreateReporter method.
    /// </summary>
    public static void CreateReporter()
    {
        PlayerPreferenceData.ShowReporterOnStart = true;

        System.Type utilType = typeof(EnvUtils);
        System.Reflection.MethodInfo CreateReporterFunc = utilType.GetMethod("CreateReporter", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
        if (null != CreateReporterFunc)
        {
            object result = CreateReporterFunc.Invoke(null, null);

            if (result != null)
            {
                bool bFuncSuccess = (bool)result;
            }
        }
    }
}
