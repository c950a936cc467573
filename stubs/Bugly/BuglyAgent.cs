// Stand-in for the Bugly crash-reporting SDK's BuglyAgent (not the real SDK): nothing is uploaded;
// once the exception handler is on, the errors and exceptions the game reports are written to the
// console's error stream with the channel, version, user and user id set here.
using System;
using UnityEngine;

public static class BuglyAgent
{
    static bool s_DebugMode;
    static bool s_HandlerEnabled;
    static string s_Channel;
    static string s_Version;
    static string s_User;
    static long s_Delay;
    static string s_UserId;

    public static void ConfigDebugMode(bool enable)
    {
        s_DebugMode = enable;
    }

    public static void ConfigDefault(string channel, string version, string user, long delay)
    {
        s_Channel = channel;
        s_Version = version;
        s_User = user;
        s_Delay = delay;
        if (s_DebugMode)
        {
            Console.Error.WriteLine("[Bugly] config channel={0} version={1} user={2} delay={3}", s_Channel, s_Version, s_User, s_Delay);
        }
    }

    public static void SetUserId(string userId)
    {
        s_UserId = userId;
    }

    public static void EnableExceptionHandler()
    {
        if (s_HandlerEnabled)
        {
            return;
        }
        s_HandlerEnabled = true;
        Application.logMessageReceived += OnLogMessage;
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
    }

    static void OnLogMessage(string condition, string stackTrace, LogType type)
    {
        if (type == LogType.Exception || type == LogType.Error || (s_DebugMode && type == LogType.Assert))
        {
            Report(type.ToString(), condition, stackTrace);
        }
    }

    static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Exception ex = e.ExceptionObject as Exception;
        Report("UnhandledException", ex != null ? ex.Message : Convert.ToString(e.ExceptionObject), ex != null ? ex.StackTrace : "");
    }

    static void Report(string kind, string message, string stackTrace)
    {
        Console.Error.WriteLine("[Bugly] {0} (channel={1} version={2} user={3} userId={4}): {5}\n{6}",
            kind, s_Channel, s_Version, s_User, s_UserId, message, stackTrace);
    }
}
