using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.PilotData;
using Assets.Scripts.World.Players.PilotData.FreeBonus;
using Assets.Scripts.World.Players.PilotData.Helicopters;
using Assets.Scripts.World.Players.PilotData.UpgradeBonus;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using UnityUtils.Secure;

/// <summary>
/// One pilot of the profile: money, experience, helicopters, armory, boosts, VIP, missions, medals
/// and statistics. Kept in the profile XML as one "pilot" element; the mission, medal, boost and
/// upgrade records use their own XML forms inside it.
/// </summary>
public class Pilot
{
    #region Constants

    private const string TagPilot = "pilot";
    private const string TagHelicopters = "helicopters";
    private const string TagHelicopter = "helicopter";
    private const string TagVip = "vip";
    private const string AttributeName = "n";
    private const string AttributeSelected = "sel";
    private const string AttributeSelectedHelicopter = "h";
    private const string AttributeFreeBonusesState = "fbs";
    private const string AttributeArmoryCounts = "ac";
    private const string AttributeArmorySelected = "as";
    private const string AttributeVipStatus = "s";
    private const string AttributeVipLeftTime = "lt";
    private const string AttributeVipLastSetLeftTime = "c";

    /// <summary>
    /// Attribute names of the integer fields; renaming one loses what was saved under it.
    /// </summary>
    private static readonly string[] Counters =
        {
            "g", "m", "xp", "cn", "acu", "fuel", "fs", "fp", "fb", "d", "cr", "bs", "bh", "rs", "rh", "ars", "arh",
            "dmj", "dml", "dmlo", "dmw", "tj", "tl", "tlo", "tw", "vj", "vl", "vlo", "vw"
        };

    #endregion

    #region Fields

    private readonly SecureInt32 gold = new SecureInt32(0);
    private readonly SecureInt32 money = new SecureInt32(0);
    private readonly SecureInt32 experience = new SecureInt32(0);
    private PilotHelicopter helicopter;
    private List<FreeBonusBase> freeBonuses;
    private string freeBonusesState = string.Empty;
    private string armoryCounts = string.Empty;
    private string armorySelected = string.Empty;

    #endregion

    #region Constructors

    public Pilot(string name)
    {
        Name = name;
        Helicopters = new List<PilotHelicopter>();
        CompletedMissions = new List<MissionData>();
        Rewards = new List<RewardData>();
        UpgradeBonuses = new List<UpgradeBonusBase>();
    }

    #endregion

    #region Properties

    public string Name { get; set; }

    /// <summary>
    /// The pilot that was current when the profile was saved.
    /// </summary>
    public bool IsSelected { get; set; }

    /// <summary>
    /// A change is queued for writing to the profile, as the purchases, exchanges and rewards that
    /// move gold or silver leave the saving to it.
    /// </summary>
    public int Gold
    {
        get { return gold.Value; }
        set { SetQueued(gold, value); }
    }

    /// <summary>
    /// Silver; a change is queued for writing like one of Gold.
    /// </summary>
    public int Money
    {
        get { return money.Value; }
        set { SetQueued(money, value); }
    }

    /// <summary>
    /// Reaching a higher rank pays the gold reward of each rank reached, as the new-rank screen
    /// announces it. A saved pilot is read back without paying again. A change is queued for
    /// writing like one of Gold.
    /// </summary>
    public int Experience
    {
        get { return experience.Value; }
        set
        {
            var oldRank = Rank;
            SetQueued(experience, value);
            for (var rank = oldRank + 1; rank <= Rank; rank++)
            {
                Gold += RankHelper.GetGoldRewardForRank(rank);
            }
        }
    }

    public Rank Rank
    {
        get { return RankHelper.GetRankByExperience(Experience); }
    }

    public bool CanChangeName { get; set; }

    /// <summary>
    /// Set only by the unlock-all-content purchase.
    /// </summary>
    public bool AllContentUnlocked { get; set; }

    /// <summary>
    /// Seconds of fuel left in service.
    /// </summary>
    public int FuelLevelInService { get; set; }

    public List<PilotHelicopter> Helicopters { get; private set; }

    /// <summary>
    /// The selected helicopter. When it has left the list, the first one left takes its place.
    /// </summary>
    public PilotHelicopter Helicopter
    {
        get
        {
            if (helicopter == null || !Helicopters.Contains(helicopter))
            {
                helicopter = Helicopters.Count > 0 ? Helicopters[0] : null;
            }

            return helicopter;
        }
        set { helicopter = value; }
    }

    public HelicopterModelType HelicopterModelType
    {
        get { return Helicopter != null ? Helicopter.HelicopterModelType : HelicopterModelType.Undefined; }
    }

    public bool HelicopterBoughtInStore
    {
        get { return Helicopter != null && Helicopter.IsBoughtInStore; }
    }

    public int HelicoptersCount
    {
        get { return Helicopters.Count; }
    }

    public bool NoHelicopters
    {
        get { return Helicopters.Count == 0; }
    }

    public List<MissionData> CompletedMissions { get; private set; }

    /// <summary>
    /// Medals held, keyed by the numeric Reward value; the count is the degree or the times won.
    /// </summary>
    public List<RewardData> Rewards { get; private set; }

    public List<UpgradeBonusBase> UpgradeBonuses { get; private set; }

    public VipStatusBase VipStatus { get; set; }

    public bool HasVipStatus
    {
        get { return VipStatus != null && VipStatus.SecondsLeft > 0; }
    }

    /// <summary>
    /// Completed stages of each free bonus, in the order of FreeBonuses, as "n;n;".
    /// </summary>
    public string FreeBonusesState
    {
        get { return freeBonusesState; }
        set { freeBonusesState = value ?? string.Empty; }
    }

    /// <summary>
    /// Built on first use, each with the completed stages read from FreeBonusesState.
    /// </summary>
    public List<FreeBonusBase> FreeBonuses
    {
        get
        {
            if (freeBonuses == null)
            {
                freeBonuses = new List<FreeBonusBase> { new FreeBonusFacebook(), new FreeBonusShareInSocialNetwork() };
                var states = freeBonusesState.Split(';');
                for (var i = 0; i < freeBonuses.Count && i < states.Length; i++)
                {
                    int completedStateCount;
                    if (int.TryParse(states[i], out completedStateCount))
                    {
                        freeBonuses[i].SetCompletedStateCount(completedStateCount, false);
                    }
                }
            }

            return freeBonuses;
        }
    }

    /// <summary>
    /// The armory stock as ArmoryManager keeps it, "item:count;" for each item.
    /// </summary>
    public string ArmoryCounts
    {
        get { return armoryCounts; }
        set { armoryCounts = value ?? string.Empty; }
    }

    /// <summary>
    /// The armory item in each slot as ArmoryManager keeps it, "gun;rocket;missile;active;passive".
    /// </summary>
    public string ArmorySelected
    {
        get { return armorySelected; }
        set { armorySelected = value ?? string.Empty; }
    }

    public int FlightSeconds { get; set; }

    public int Frags
    {
        get { return FragsOnPlayers + FragsOnBots; }
    }

    public int FragsOnPlayers { get; set; }

    public int FragsOnBots { get; set; }

    public int Deaths { get; set; }

    public int Crashes { get; set; }

    public int BulletShotCount { get; set; }

    public int BulletHitCount { get; set; }

    public int RocketShotCount { get; set; }

    public int RocketHitCount { get; set; }

    public int AutoRocketShotCount { get; set; }

    public int AutoRocketHitCount { get; set; }

    public int DeathMatchJoined { get; set; }

    public int DeathMatchLeft { get; set; }

    public int DeathMatchLost { get; set; }

    public int DeathMatchWonNotOnlyBot { get; set; }

    public int TeamJoined { get; set; }

    public int TeamLeft { get; set; }

    public int TeamLost { get; set; }

    public int TeamWonNotOnlyBot { get; set; }

    public int VictimJoined { get; set; }

    public int VictimLeft { get; set; }

    public int VictimLost { get; set; }

    public int VictimWonNotOnlyBot { get; set; }

    #endregion

    #region Serialization

    public static Pilot Deserialize(XmlElement pilotElement)
    {
        var pilot = new Pilot(pilotElement.GetAttribute(AttributeName));
        pilot.IsSelected = pilotElement.GetAttribute(AttributeSelected) == "1";

        var values = new int[Counters.Length];
        for (var i = 0; i < Counters.Length; i++)
        {
            int.TryParse(pilotElement.GetAttribute(Counters[i]), NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]);
        }

        pilot.SetCounters(values);
        pilot.FreeBonusesState = pilotElement.GetAttribute(AttributeFreeBonusesState);
        pilot.ArmoryCounts = pilotElement.GetAttribute(AttributeArmoryCounts);
        pilot.ArmorySelected = pilotElement.GetAttribute(AttributeArmorySelected);

        var helicopterElements = pilotElement.SelectNodes(string.Format("{0}/{1}", TagHelicopters, TagHelicopter));
        if (helicopterElements != null)
        {
            foreach (XmlElement helicopterElement in helicopterElements)
            {
                pilot.Helicopters.Add(PilotHelicopter.Deserialize(helicopterElement));
            }
        }

        int selectedHelicopter;
        if (int.TryParse(pilotElement.GetAttribute(AttributeSelectedHelicopter), NumberStyles.Integer, CultureInfo.InvariantCulture, out selectedHelicopter)
            && selectedHelicopter >= 0 && selectedHelicopter < pilot.Helicopters.Count)
        {
            pilot.Helicopter = pilot.Helicopters[selectedHelicopter];
        }

        pilot.CompletedMissions = MissionData.Deserialize(pilotElement);
        pilot.Rewards = RewardData.Deserialize(pilotElement);
        pilot.UpgradeBonuses = UpgradeBonusBase.Deserialize(pilotElement);

        var vip = pilotElement.SelectSingleNode(TagVip) as XmlElement;
        if (vip != null)
        {
            int status;
            double leftTime;
            DateTime lastSetLeftTime;
            if (int.TryParse(vip.GetAttribute(AttributeVipStatus), NumberStyles.Integer, CultureInfo.InvariantCulture, out status)
                && double.TryParse(vip.GetAttribute(AttributeVipLeftTime), NumberStyles.Float, CultureInfo.InvariantCulture, out leftTime)
                && DateTime.TryParse(vip.GetAttribute(AttributeVipLastSetLeftTime), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out lastSetLeftTime))
            {
                pilot.VipStatus = VipStatusBase.GetInstance((VipStatusEnum)status, leftTime, lastSetLeftTime);
            }
        }

        return pilot;
    }

    public XmlElement Serialize(XmlDocument document)
    {
        var pilotElement = document.CreateElement(TagPilot);
        pilotElement.SetAttribute(AttributeName, Name ?? string.Empty);
        pilotElement.SetAttribute(AttributeSelected, IsSelected ? "1" : "0");

        var values = GetCounters();
        for (var i = 0; i < Counters.Length; i++)
        {
            pilotElement.SetAttribute(Counters[i], values[i].ToString(CultureInfo.InvariantCulture));
        }

        pilotElement.SetAttribute(AttributeFreeBonusesState, FreeBonusesState);
        pilotElement.SetAttribute(AttributeArmoryCounts, ArmoryCounts);
        pilotElement.SetAttribute(AttributeArmorySelected, ArmorySelected);
        pilotElement.SetAttribute(AttributeSelectedHelicopter, Helicopters.IndexOf(Helicopter).ToString(CultureInfo.InvariantCulture));

        var helicopters = document.CreateElement(TagHelicopters);
        foreach (var pilotHelicopter in Helicopters)
        {
            helicopters.AppendChild(pilotHelicopter.Serialize(document));
        }

        pilotElement.AppendChild(helicopters);

        var records = document.CreateDocumentFragment();
        records.InnerXml = MissionData.Serialize(CompletedMissions) + RewardData.Serialize(Rewards) + UpgradeBonusBase.Serialize(UpgradeBonuses);
        pilotElement.AppendChild(records);

        if (VipStatus != null)
        {
            // SecondsLeft first brings the countdown up to date, so the time and its reference
            // point are saved as a pair.
            var secondsLeft = VipStatus.SecondsLeft;
            var vip = document.CreateElement(TagVip);
            vip.SetAttribute(AttributeVipStatus, ((int)VipStatus.Status).ToString(CultureInfo.InvariantCulture));
            vip.SetAttribute(AttributeVipLeftTime, secondsLeft.ToString("R", CultureInfo.InvariantCulture));
            vip.SetAttribute(AttributeVipLastSetLeftTime, VipStatus.LastSetLeftTime.ToString("o", CultureInfo.InvariantCulture));
            pilotElement.AppendChild(vip);
        }

        return pilotElement;
    }

    /// <summary>
    /// The integer fields in the order of Counters.
    /// </summary>
    private int[] GetCounters()
    {
        return new[]
            {
                Gold, Money, Experience, CanChangeName ? 1 : 0, AllContentUnlocked ? 1 : 0, FuelLevelInService, FlightSeconds,
                FragsOnPlayers, FragsOnBots, Deaths, Crashes, BulletShotCount, BulletHitCount, RocketShotCount, RocketHitCount,
                AutoRocketShotCount, AutoRocketHitCount, DeathMatchJoined, DeathMatchLeft, DeathMatchLost, DeathMatchWonNotOnlyBot,
                TeamJoined, TeamLeft, TeamLost, TeamWonNotOnlyBot, VictimJoined, VictimLeft, VictimLost, VictimWonNotOnlyBot
            };
    }

    private static void SetQueued(SecureInt32 counter, int value)
    {
        if (counter.Value != value)
        {
            counter.Value = value;
            Profile.SynchronizeWithPlayerPrefs();
        }
    }

    private void SetCounters(int[] values)
    {
        var i = 0;
        gold.Value = values[i++];
        money.Value = values[i++];
        experience.Value = values[i++];
        CanChangeName = values[i++] == 1;
        AllContentUnlocked = values[i++] == 1;
        FuelLevelInService = values[i++];
        FlightSeconds = values[i++];
        FragsOnPlayers = values[i++];
        FragsOnBots = values[i++];
        Deaths = values[i++];
        Crashes = values[i++];
        BulletShotCount = values[i++];
        BulletHitCount = values[i++];
        RocketShotCount = values[i++];
        RocketHitCount = values[i++];
        AutoRocketShotCount = values[i++];
        AutoRocketHitCount = values[i++];
        DeathMatchJoined = values[i++];
        DeathMatchLeft = values[i++];
        DeathMatchLost = values[i++];
        DeathMatchWonNotOnlyBot = values[i++];
        TeamJoined = values[i++];
        TeamLeft = values[i++];
        TeamLost = values[i++];
        TeamWonNotOnlyBot = values[i++];
        VictimJoined = values[i++];
        VictimLeft = values[i++];
        VictimLost = values[i++];
        VictimWonNotOnlyBot = values[i];
    }

    #endregion
}
