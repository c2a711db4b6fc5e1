/*
 * Fetches a leaderboard of the player and their friends from a web service and caches the result.
 * Refresh sends one request at a time, guarded by IsLoading, and OnLoadedHandler swaps in the
 * parsed list and stamps the load time. Callers can poll IsObsolete to decide when to refresh, and
 * ScoresTable hides the cache while a request is pending.
 */
using Plugins.GameCenter;
using Plugins.GameCenter.Web;
using UnityEngine;
using System.Collections.Generic;
using System;

namespace Assets.Scripts.World.Players.PilotData
{
    public class TopScores
    {
        /// <summary>
        /// Stays at MinValue until a load returns at least one score, so an empty or failed reply
        /// leaves the cache counted as old.
        /// </summary>
        private DateTime loadedTime = DateTime.MinValue;
        private List<PilotScore> topScoresCache = new List<PilotScore>();

        public TopScores(int top, OrderBy orderBy)
        {
            Top = top;
            OrderBy = orderBy;
        }

        public bool IsLoading { get; private set; }

        public bool IsObsolete
        {
            get { return DateTime.Now - loadedTime > TopScoresManager.ObsoleteTime; }
        }

        public OrderBy OrderBy { get; private set; }

        public List<PilotScore> ScoresTable
        {
            // While a request is pending, a fresh empty list is returned instead of the cache.
            get { return !IsLoading ? topScoresCache : new List<PilotScore>(); }
        }

        public int Top { get; private set; }

        public void Refresh()
        {
            // The IsLoading check keeps a second request from starting before the first one's
            // handler runs.
            if(!IsLoading && LorroBexCenterManager.isGameCenterWasInitialized && LorroBexCenterManager.Frends != null)
            {
                IsLoading = true;

                var friends = LorroBexCenterManager.Frends;
                // Ids are joined with commas and the player's own id goes last, so friends "a" and
                // "b" give "a,b," plus the player's id.
                var ids = new System.Text.StringBuilder();
                foreach(var user in friends)
                {
                    ids.Append(user.UserId).Append(",");
                }
                ids.Append(Profile.UserId);
                Logger.lol(ids.ToString());
                global::Plugins.LorroBexCenter.Web.WebRequestManager.AddWebRequest(string.Format("http://topscores.example/GetTopScores.ashx?ids={0}&order={1}", ids, (int)OrderBy), 60, OnLoadedHandler);
            }
        }

        private void OnLoadedHandler(WwwRequest sender, string result)
        {
            var scores = PilotScore.ParseScores(result);
            Logger.lol(scores.Count);

            // An empty parse keeps the previous cache and load time and logs the raw reply
            // instead.
            if(scores.Count > 0)
            {
                topScoresCache = scores;
                loadedTime = DateTime.Now;
            }
            else
            {
                UnityBehaviour.WriteToLog("TopScoresLoadingError", result);
            }

            // Cleared on both paths so that Refresh can send again.
            IsLoading = false;
        }
    }
}
