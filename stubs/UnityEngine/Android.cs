// Stand-in for the Unity engine's Java bridge. UnityPlayer's currentActivity stands in for the ad
// SDK's Android activity (ad services are not rebuilt): every ad is enabled unless the host turns
// ads off, a shown ad answers as a watched one does, and logged events go to the log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Host setting: false makes the activity answer that no ad is enabled.</summary>
        public static bool AdsEnabled = true;

        readonly Dictionary<string, object> map;

        internal AndroidJavaObject(Dictionary<string, object> map = null) { this.map = map; }

        public void Call(string methodName, params object[] args) => Call<object>(methodName, args);

        public T Call<T>(string methodName, params object[] args)
        {
            switch (methodName)
            {
                case "put" when map != null:
                    map[(string)args[0]] = args[1];
                    return default;
                case "unityIsEnabledAd":
                    return (T)(object)AdsEnabled;
                case "unityShowAd":
                    GameObject.Find((string)args[1]).SendMessage((string)args[2], args[0] + "|0");
                    return default;
                case "unityLogEvent":
                    object value = args[1] is AndroidJavaObject o ? "{" + string.Join(", ", o.map.Select(p => p.Key + "=" + p.Value)) + "}" : args[1];
                    Debug.Log("event " + args[0] + " " + value);
                    return default;
                case "unityLogEventMap":
                    return (T)(object)new AndroidJavaObject(new Dictionary<string, object>());
            }
            throw new InvalidOperationException("java.lang.NoSuchMethodError: " + methodName);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        readonly string className;

        public AndroidJavaClass(string className) { this.className = className; }

        public T GetStatic<T>(string fieldName)
        {
            if (className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity") return (T)(object)new AndroidJavaObject();
            throw new InvalidOperationException("java.lang.NoSuchFieldError: " + fieldName);
        }
    }
}
