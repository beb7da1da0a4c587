// Stand-in for the game services behind the engine's Social front (sign-in, leaderboards,
// achievements), which can't be had here: sign-in succeeds, reports are kept in memory, and what a
// service screen would show is said through Debug.Log.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Social
    {
        public static readonly LocalUser localUser = new LocalUser();
        public static readonly Dictionary<string, long> scores = new Dictionary<string, long>();
        public static readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            scores[board] = score;
            callback(true);
        }

        public static void ReportProgress(string achievementID, double percent, Action<bool> callback)
        {
            progress[achievementID] = percent;
            callback(true);
        }

        public static void ShowLeaderboardUI()
        {
            Debug.Log("game services: leaderboards " + string.Join(", ", scores.Select(s => s.Key + " " + s.Value)));
        }

        public static void ShowAchievementsUI()
        {
            Debug.Log("game services: achievements " + string.Join(", ", progress.Where(p => p.Value >= 100).Select(p => p.Key)));
        }
    }

    public class LocalUser
    {
        public bool authenticated;

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("game services: signed in");
            callback(true);
        }
    }
}
