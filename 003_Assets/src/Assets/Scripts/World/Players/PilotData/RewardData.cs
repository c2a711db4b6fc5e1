/*
 * Models one pilot reward as a key plus a count and converts lists of them to and from XML.
 * Deserialize looks under a pilot element for r elements inside an rws child and turns each into a
 * RewardData. Serialize builds the same rws/r layout as a string, writing the degree into the c
 * attribute and the key into k, which is the layout Deserialize reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
{
    public class RewardData
    {
        /// <summary>
        /// These one-letter names are the stored XML layout. Serialize and Deserialize share them,
        /// so renaming one stops XML written under the old names from being read back.
        /// </summary>
        private const string AttributeCount = "c";

        private const string AttributeKey = "k";

        private const string TagReward = "r";

        private const string TagRewards = "rws";

        /// <summary>
        /// Stored in and restored from the c attribute.
        /// </summary>
        private int rewardDegree;

        private string rewardKey;

        public int RewardDegree
        {
            get { return rewardDegree; }
            set { rewardDegree = value; }
        }

        public string RewardKey
        {
            get { return rewardKey; }
            set { rewardKey = value; }
        }

        /// <summary>
        /// Returns an empty list, never null, when pilot is null or has no rewards. The path rws/r
        /// is relative to pilot, so only r elements under a direct rws child are read. The capacity
        /// of 30 is only an initial allocation.
        /// </summary>
        public static List<RewardData> Deserialize(XmlElement pilot)
        {
            List<RewardData> list = new List<RewardData>(30);
            if (pilot != null)
            {
                XmlNodeList xmlNodeList = pilot.SelectNodes(string.Format("{0}/{1}", TagRewards, TagReward));
                if (xmlNodeList != null)
                {
                    foreach (XmlElement xe in xmlNodeList)
                    {
                        // Elements without a k attribute are skipped entirely rather than added
                        // with an empty key.
                        if (xe != null && SystemXMLExtensions.HasAttributes(xe) && xe.HasAttribute(AttributeKey))
                        {
                            string key = xe.GetAttribute(AttributeKey);
                            // A reward with a key but no c attribute gets degree 0.
                            int count = 0;
                            if (xe.HasAttribute(AttributeCount))
                            {
                                // Convert.ToInt32 throws FormatException on non-integer text and
                                // OverflowException outside the int range, which aborts the whole
                                // load.
                                count = Convert.ToInt32(xe.GetAttribute(AttributeCount));
                            }

                            list.Add(new RewardData(key, count));
                        }
                    }
                }
            }

            return list;
        }

        public RewardData(string rewardKey, int rewardDegree)
        {
            this.rewardKey = rewardKey;
            this.rewardDegree = rewardDegree;
        }

        /// <summary>
        /// For one reward with key a and degree 3 this yields &lt;rws&gt;&lt;r k="a"
        /// c="3"&gt;&lt;/r&gt;&lt;/rws&gt;, and an empty list yields &lt;rws&gt;&lt;/rws&gt;. Keys
        /// are inserted as they are, without XML escaping, and a null list throws at the foreach.
        /// </summary>
        public static string Serialize(List<RewardData> rewards)
        {
            StringBuilder stringBuilder = new StringBuilder(100);
            stringBuilder.Append(string.Format("<{0}>", TagRewards));
            foreach (RewardData reward in rewards)
            {
                stringBuilder.Append(string.Format("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", new object[]
				{
					TagReward,
					AttributeKey,
					reward.rewardKey,
					AttributeCount,
					reward.rewardDegree
				}));
            }

            stringBuilder.Append(string.Format("</{0}>", TagRewards));
            return stringBuilder.ToString();
        }
    }
}
