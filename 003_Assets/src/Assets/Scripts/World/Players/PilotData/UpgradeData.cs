/*
 * Converts a helicopter's list of upgrade type and level pairs to and from XML. Serialize writes
 * each pair as integer attributes of an upgrade element inside an upgrades wrapper. Deserialize
 * reads that same upgrades/upgrade path back from a given helicopter element. Output from
 * Serialize can therefore be read back by Deserialize once it is placed under that element.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace Assets.Scripts.World.Players.PilotData
        {
        public class UpgradeData
                {
                private const string TagUpgrades = "upgrades";
                private const string TagUpgrade = "upgrade";
                private const string AttributeUpgradeType = "type";
                private const string AttributeUpgradeLevel = "level";

                public UpgradeData(HelicopterUpgradeType upgradeType, HelicopterUpgradeLevel upgradeLevel)
                        {
                        UpgradeType  = upgradeType;
                        UpgradeLevel = upgradeLevel;
                        }

                public HelicopterUpgradeLevel UpgradeLevel { get; set; }

                public HelicopterUpgradeType UpgradeType { get; set; }

                /// <summary>
                /// Returns an empty list, not null, when helicopter is null or has no matching
                /// children. The XPath is relative, so it finds only upgrade elements under a
                /// direct upgrades child of helicopter.
                /// </summary>
                public static List<UpgradeData> Deserialize(XmlElement helicopter)
                        {
                        var upgrades = new List<UpgradeData>(30);

                        if (helicopter != null)
                                {
                                var upgradeNodes = helicopter.SelectNodes(String.Format("{0}/{1}", TagUpgrades, TagUpgrade));
                                if (upgradeNodes != null)
                                        {
                                        foreach (XmlElement upgradeNode in upgradeNodes)
                                                {
                                                // Elements without a type attribute are skipped
                                                // silently instead of stopping the read.
                                                if (upgradeNode != null && SystemXMLExtensions.HasAttributes(upgradeNode) && upgradeNode.HasAttribute(AttributeUpgradeType))
                                                        {
                                                        // Attribute text is parsed as an integer and cast to
                                                        // the enum without a range check, so an unknown
                                                        // number still yields a value. Text that is not a
                                                        // number makes Convert.ToInt32 throw, which abandons
                                                        // the whole read.
                                                        var upgradeType  = (HelicopterUpgradeType)(Convert.ToInt32(upgradeNode.GetAttribute(AttributeUpgradeType)));
                                                        var upgradeLevel = (HelicopterUpgradeLevel)(Convert.ToInt32(upgradeNode.GetAttribute(AttributeUpgradeLevel)));
                                                        upgrades.Add(new UpgradeData(upgradeType, upgradeLevel));
                                                        }
                                                }
                                        }
                                }

                        return upgrades;
                        }

                /// <summary>
                /// Writes the integer enum values, so an entry with type 3 and level 2 becomes an
                /// upgrade element with type="3" and level="2". An empty list still yields the
                /// empty upgrades wrapper. upgrades must not be null, because the foreach would
                /// throw.
                /// </summary>
                public static String Serialize(List<UpgradeData> upgrades)
                        {
                        var stringBuilder = new StringBuilder(100);
                        stringBuilder.Append(String.Format("<{0}>", TagUpgrades));

                        foreach (var upgradeData in upgrades)
                                {
                                stringBuilder.Append(String.Format("<{0} {1}=\"{2}\" {3}=\"{4}\"></{0}>", TagUpgrade, AttributeUpgradeType, (int)upgradeData.UpgradeType, AttributeUpgradeLevel, (int)upgradeData.UpgradeLevel));
                                }
                        stringBuilder.Append(String.Format("</{0}>", TagUpgrades));

                        return stringBuilder.ToString();
                        }


                }
        }
