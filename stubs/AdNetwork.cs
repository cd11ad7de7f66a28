// Stand-in for the ad network: there is none here, so no rewarded video is ever ready unless a test
// switches it on.
public static class AdNetwork
{
    public static bool IsRewardedVideoReady { get; set; }
}
