/*
 * Records which missions a pilot has completed and at what complexity level, and converts that
 * list to and from XML. Deserialize reads mission elements under a missions child of a pilot
 * element. Serialize writes the same tag and attribute names, so its output uses the layout
 * Deserialize reads.
 */
using System;
using System.Collections.Generic;
using Irrelevant.Assets.Scripts.Menu;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
{
	public class MissionData
	{
		private const string TagMissions = "missions";
		private const string TagMission = "mission";
		private const string AttributeKey = "key";
		private const string AttributeCompletedAtComplexityLevel = "level";

		private string missionKey;

		public MissionData(string missionKey, ComplexityDegree completedAtComplexityLevel)
		{
			this.missionKey = missionKey;
			this.CompletedAtComplexityLevel = completedAtComplexityLevel;
		}

		public ComplexityDegree CompletedAtComplexityLevel { get; set; }
		public string MissionKey { get { return this.missionKey; } set { this.missionKey = value; } }

		public static List<MissionData> Deserialize(XmlElement pilot)
		{
			List<MissionData> result = new List<MissionData>(30);

			if (pilot != null)
			{
				XmlNodeList missionElements = pilot.SelectNodes(String.Format("{0}/{1}", TagMissions, TagMission));

				if (missionElements != null)
				{
					foreach (XmlElement mission in missionElements)
					{
						// Elements missing either attribute are skipped rather than failing the
						// whole list, and a null pilot yields an empty list.
						if (mission != null && mission.HasAttributes
							&& mission.HasAttribute(AttributeKey)
							&& mission.HasAttribute(AttributeCompletedAtComplexityLevel))
						{
							String missionKey = mission.GetAttribute(AttributeKey);
							// The level is stored as the enum's integer, so a non-numeric
							// attribute makes Convert.ToInt32 throw a FormatException.
							ComplexityDegree completedAtComplexityLevel = (ComplexityDegree) Convert.ToInt32(mission.GetAttribute(AttributeCompletedAtComplexityLevel));

							result.Add(new MissionData(missionKey, completedAtComplexityLevel));
						}
					}
				}
			}


			return result;
		}

		public static String Serialize(List<MissionData> missions)
		{
			StringBuilder resultBuilder = new StringBuilder(100);

			resultBuilder.Append(String.Format("<{0}>", TagMissions));

			foreach (MissionData mission in missions)
			{
				// Each mission becomes an empty element whose level is written as the enum's
				// integer, the form Deserialize casts back.
				resultBuilder.Append(String.Format("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>",
					TagMission, AttributeKey, mission.missionKey, AttributeCompletedAtComplexityLevel, (int)mission.CompletedAtComplexityLevel));	
			}

			resultBuilder.Append(String.Format("</{0}>", TagMissions));

			return resultBuilder.ToString();
		}
	}
}
