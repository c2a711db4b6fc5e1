using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityUtils;

namespace Assets.Scripts.World.Players.PilotData
{
    /// <summary>
    /// One pilot's row of a top-scores table as GetTopScores.ashx sends it:
    /// {"ProfileUserId":1,"PilotName":"P","OrderBy":14,"Value":7200,"Place":1}. Place is 0 for a pilot the
    /// table does not rank. A score goes stale TopScoresManager.ObsoleteTime after it was read.
    /// </summary>
    public class PilotScore : JsonBase
    {
        private readonly DateTime loadedTime = DateTime.Now;

        public PilotScore()
        {
        }

        /// <summary>
        /// Reads one score object; any other reply gives a score holding only the Error.
        /// </summary>
        public PilotScore(string json)
        {
            try
            {
                if (!string.IsNullOrEmpty(json) && JToken.Parse(json) is JObject)
                {
                    JsonConvert.PopulateObject(json, this);
                    return;
                }
            }
            catch (JsonException)
            {
            }
            Error = "PilotScore parse error:" + json;
        }

        public int ProfileUserId { get; set; }

        public string PilotName { get; set; }

        public OrderBy OrderBy { get; set; }

        public double Value { get; set; }

        public int Place { get; set; }

        [JsonIgnore]
        public bool IsObsolete
        {
            get { return DateTime.Now - loadedTime > TopScoresManager.ObsoleteTime; }
        }

        /// <summary>
        /// Reads an array of scores, best first as sent; any other reply gives an empty list.
        /// </summary>
        public static List<PilotScore> ParseScores(string json)
        {
            try
            {
                var scores = string.IsNullOrEmpty(json) ? null : JToken.Parse(json) as JArray;
                if (scores != null)
                {
                    return scores.ToObject<List<PilotScore>>();
                }
            }
            catch (JsonException)
            {
            }
            return new List<PilotScore>();
        }
    }
}
