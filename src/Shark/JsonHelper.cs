/*
 * Wraps LitJson's JsonMapper to serialize, deserialize and deep-copy objects. Any result that
 * implements ISupportInitialize gets EndInit called, so it can finish setup once its fields are
 * filled.
 */
namespace Shark
{
    using System;
    using System.ComponentModel;
    using LitJson;
    using UnityEngine;
    using UnityEngine.Networking;

    public static class JsonHelper
    {
        // 将类型转换成JSON格式
        public static string ToJson(object obj)
        {
            return JsonMapper.ToJson(obj);
        }

        // 将JSON转换成对象
        public static T FromJson<T>(string str)
        {
            T t = JsonMapper.ToObject<T>(str);
            ISupportInitialize si = t as ISupportInitialize;
            if (si != null)
            {
                si.EndInit();
            }
            return t;
        }

        public static object FromJson(Type type, string str)
        {
            object o = JsonMapper.ToObject(str, type);
            ISupportInitialize si = o as ISupportInitialize;
            if (si != null)
            {
                si.EndInit();
            }
            return o;
        }

        // 复制
        public static T Clone<T>(T t)
        {
            // Copies by a JSON round trip, so the copy keeps only what JsonMapper writes and then
            // reads back.
            string json = ToJson(t);
            return FromJson<T>(json);
        }
    }
}
