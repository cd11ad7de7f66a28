// Stand-in for the analytics service: each event prints its name and values through the recorder.
using UnityEngine;

namespace Crimson
{
    public static class AnalyticsRecorder
    {
        public static void Record(string eventName, params object[] values)
        {
            Debug.Log("Analytics: " + eventName + " " + string.Join(", ", values));
        }
    }
}

namespace CrimsonAnalytics
{
    public interface ISessionInfo
    {
    }

    public static class Onboarding
    {
        public static class FirstTimes
        {
            public static class StoreVisited
            {
                public static void LogEvent() => Crimson.AnalyticsRecorder.Record("Onboarding.FirstTimes.StoreVisited");
            }
        }
    }

    public static class PlayerInfo
    {
        public static class CharacterUnlocked
        {
            public static class CharacterUnlockedLabel
            {
                public static void LogEvent(int unlockedCount, int minutesPlayed)
                {
                    Crimson.AnalyticsRecorder.Record("PlayerInfo.CharacterUnlocked", unlockedCount, minutesPlayed);
                }
            }
        }
    }
}
