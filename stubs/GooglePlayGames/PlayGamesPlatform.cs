// Stand-in for Google Play Games: signs in the player of this machine a frame later and keeps the
// reported scores and achievement progress, which its leaderboard (for a signed-in player) and
// achievements views print.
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

        /// <summary>Signs in on the next frame, as the service answers later.</summary>
        public void Authenticate(Action<bool> callback) => Engine.later.Add(() =>
        {
            // Sign-in always succeeds here, with no account picker and no failure path.
            authenticated = true;
            Debug.Log("[Play Games] signed in as " + Environment.UserName);
            callback(true);
        });

        public void SignOut() => authenticated = false;

        /// <summary>
        /// The body is empty here; the real plugin places its popups by this gravity.
        /// </summary>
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
            if (!authenticated)
            {
                Debug.Log("[Play Games] leaderboard refused: not signed in");
                return;
            }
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
