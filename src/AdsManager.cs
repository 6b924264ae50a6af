/// <summary>
/// Forwards ad checks and ad creation to the LorbetraSdkUtil singleton, naming each ad type by its
/// enum name.
/// </summary>
public class AdsManager
{
    public static bool IsEnableAd(AdType type)
    {
        return LorbetraSdkUtil.GetInstance().IsEnabledAd(type.ToString());
    }

    public static void CreateAd(AdType type, System.Action<bool> callback = null)
    {
        LorbetraSdkUtil.GetInstance().CreateAd(type.ToString(), callback);
    }
}
