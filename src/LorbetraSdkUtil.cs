/*
 * Connects Unity to the Android activity through JNI to show ads, check whether an ad position is
 * enabled, and log events. One persistent GameObject, named after the class, hosts the component
 * so the Java side can send results back by object and method name. CreateAd stores a callback per
 * ad position before asking the activity to show the ad. The activity later calls OnAdCallback,
 * which finds that callback by position. Each bridge call catches and logs exceptions instead of
 * throwing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class LorbetraSdkUtil : MonoBehaviour
{
    /// <summary>
    /// Serves both as the host GameObject's name and as the receiver name passed to Java, which
    /// keeps the two the same.
    /// </summary>
    public const string CALLBACK_OBJ = nameof(LorbetraSdkUtil);
    private static LorbetraSdkUtil instance;
    private Dictionary<string, Action<bool>> callbackMap = new Dictionary<string, Action<bool>>();

    /// <summary>
    /// AddComponent runs Awake at once, which stores the new component in instance before it is
    /// returned.
    /// </summary>
    public static LorbetraSdkUtil GetInstance()
    {
        if (instance == null)
        {
            new GameObject(CALLBACK_OBJ).AddComponent<LorbetraSdkUtil>();
        }
        return instance;
    }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Expects "position|result", where "0" means success. "reward|0" passes true, "reward|1"
    /// passes false, and a bare "reward" defaults to "0" and passes true. Positions without a
    /// stored callback are ignored.
    /// </summary>
    public void OnAdCallback(string positionAdResult)
    {
        string[] results = positionAdResult.Split('|');
        string positionName = results[0];
        string result = results.Length > 1 ? results[1] : "0";
        if (callbackMap.ContainsKey(positionName) && callbackMap[positionName] != null)
        {
            callbackMap[positionName].Invoke(result == "0");
        }
    }

    public void CreateAd(string adPostionName, Action<bool> callback = null)
    {
        try
        {
            // Stored before the Java call; it replaces any earlier callback for the same position,
            // and a null one means the result is dropped.
            callbackMap[adPostionName] = callback;
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                currentActivity.Call("unityShowAd", adPostionName, CALLBACK_OBJ, nameof(OnAdCallback));
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Unity-ShowAD:" + e);
        }

    }

    public bool IsEnabledAd(string adPostionName)
    {
        bool result = false;
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                result = currentActivity.Call<bool>("unityIsEnabledAd", adPostionName);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Unity-IsEnabledAd:" + e);
        }
        // Returns false both when the activity reports the position disabled and when the JNI call
        // threw.
        return result;
    }

    public void LogEvent(string key, string value = "")
    {
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                currentActivity.Call("unityLogEvent", key, value);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Unity-LogEvent:" + e);
        }
    }

    public void LogEvent(string key, Dictionary<string, string> dic)
    {
        try
        {
            using (AndroidJavaClass UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                AndroidJavaObject currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                // The map comes from the activity and is filled through its put method, then
                // passed to unityLogEvent with the key.
                AndroidJavaObject hashMap = currentActivity.Call<AndroidJavaObject>("unityLogEventMap");
                foreach (var item in dic)
                {
                    hashMap.Call("put", item.Key, item.Value);
                }
                currentActivity.Call("unityLogEvent", key, hashMap);
            }
        }
        catch (Exception e)
        {
            Debug.LogError("Unity-LogEvent:" + e);
        }
    }
}
