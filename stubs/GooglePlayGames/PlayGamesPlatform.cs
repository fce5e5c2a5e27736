// Stand-in for Google Play Games: signs in the player of this machine and keeps the reported scores
// and achievement progress, which its leaderboard and achievements views print.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
    public class PlayGamesPlatform : ISocialPlatform, ILocalUser
    {
        readonly Dictionary<string, List<long>> scores = new Dictionary<string, List<long>>();
        readonly Dictionary<string, double> progress = new Dictionary<string, double>();

        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();
        public static void Activate() => Social.Active = Instance;

        public ILocalUser localUser => this;
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Debug.Log("[Play Games] signed in as " + Environment.UserName);
            callback(true);
        }

        public void SignOut() => authenticated = false;

        public void SetGravityForPopups(BasicApi.Gravity gravity) { }

        public void ReportScore(long score, string board, Action<bool> callback)
        {
            if (authenticated)
            {
                if (!scores.ContainsKey(board)) scores[board] = new List<long>();
                scores[board].Add(score);
            }
            callback(authenticated);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (authenticated) this.progress[achievementID] = progress;
            callback(authenticated);
        }

        public void ShowLeaderboardUI(string leaderboardId)
        {
            Debug.Log("[Play Games] leaderboard " + leaderboardId + ":");
            if (scores.TryGetValue(leaderboardId, out var list))
                foreach (var s in list.OrderByDescending(s => s)) Debug.Log("  " + s);
        }

        public void ShowAchievementsUI()
        {
            Debug.Log("[Play Games] achievements:");
            foreach (var p in progress) Debug.Log("  " + p.Key + " " + p.Value + "%");
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public enum Gravity { TOP, BOTTOM }
}
