// Stand-in for the game's Android JNI bridge (the calls into the Unity player activity, the channel
// SDK and the named native plugins). This desktop build has no Android device and no Java side:
// the activity's answers that this machine can give are given (quit, device id, package name);
// every other method is logged and answers the type's default (no pay order, no SDK binding,
// no battery reading, no plugin result).
using System;
using System.Collections.Generic;
using UnityEngine;

public static class AndroidFuction
{
    // Activity methods this machine can answer, by name.
    static readonly Dictionary<string, Func<object[], object>> s_ActivityMethods = new Dictionary<string, Func<object[], object>>
    {
        { "quit", args => { Application.Quit(); return null; } },
        { "GetDeviceId", args => SystemInfo.deviceUniqueIdentifier },
        { "getPackageName", args => Application.identifier },
    };

    public static T CallUnityPlayerActivityMethod<T>(string methodName, params object[] args)
    {
        return Call<T>("UnityPlayerActivity", methodName, args, s_ActivityMethods);
    }

    public static void CallUnityPlayerActivityMethod(string methodName, params object[] args)
    {
        Call<object>("UnityPlayerActivity", methodName, args, s_ActivityMethods);
    }

    public static T CallChannelMethod<T>(string methodName, params object[] args)
    {
        return Call<T>("channel", methodName, args, null);
    }

    public static void CallChannelMethod(string methodName, params object[] args)
    {
        Call<object>("channel", methodName, args, null);
    }

    public static T CallPluginMethod<T>(string pluginName, string methodName, params object[] args)
    {
        return Call<T>(pluginName, methodName, args, null);
    }

    public static void CallPluginMethod(string pluginName, string methodName, params object[] args)
    {
        Call<object>(pluginName, methodName, args, null);
    }

    static T Call<T>(string target, string methodName, object[] args, Dictionary<string, Func<object[], object>> answers)
    {
        Func<object[], object> answer;
        if (answers != null && answers.TryGetValue(methodName, out answer))
        {
            object result = answer(args);
            return result is T ? (T)result : default(T);
        }
        Debug.Log(string.Format("AndroidFuction: no Android device, {0}.{1}({2}) not called", target, methodName,
            args == null ? "" : string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a)))));
        return default(T);
    }
}
