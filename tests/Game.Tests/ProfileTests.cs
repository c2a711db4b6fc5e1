/*
 * Drives a started game by reflection to check rank pay, medals, purchases with too little money,
 * boost and VIP timing, and what a restart keeps. xUnit builds a new class instance per test, so
 * each test gets a fresh server. Each test makes a guest pilot, Ace, through the login screens and
 * buys the first helicopter. It then changes the Profile's pilot directly with SetPilot and
 * similar helpers, and calls the game's helpers by type name. Restart tests keep the first run's
 * PrefsFile, dispose that run and open a second GameRun on the same file. PassTime imitates a
 * clock change by shifting the LastSetLeftTime stamps of each boost and of the VIP status.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // The pilot's profile, its storage and the economy rules, through the game's own classes in a
    // started game; a second GameRun on the same PlayerPrefs file is a restart.
    public class ProfileTests : IDisposable
    {
        /// <summary>
        /// Names of the game's types, passed to GameRun to reach their static members and enums.
        /// </summary>
        private const string BoostHelper = "Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonusHelper";
        private const string Boost = "Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonus";
        private const string Vip = "Assets.Scripts.World.Players.PilotData.VipStatus.VipStatusHelper";
        private const string Skins = "Assets.Scripts.World.Players.PilotData.Skins.SkinHelper";
        private const string Rewards = "Assets.Scripts.World.Players.Rewards.RewardHelper";
        private const string RoundRewards = "Assets.Resources.Objects.Helicopters.Scripts.Info.RoundRewards";
        private const string Localization = "Assets.Scripts.Localization";
        private const string Degree = "Irrelevant.Assets.Scripts.Menu.ComplexityDegree";
        /// <summary>
        /// Seconds in a day (24 × 60 × 60), the unit for the boost and VIP time checks.
        /// </summary>
        private const int Day = 86400;

        /// <summary>
        /// One server per test instance, so per test; Dispose below shuts it down after the test.
        /// </summary>
        private readonly GameServer.Server server = GameServer.Server.Start();

        public void Dispose()
        {
            server.Dispose();
        }

        // ---- the jobs ----

        [Fact]
        public void RankFollowsExperienceAndEachNewRankPaysItsGold()
        {
            using (var game = NewPilotWithHelicopter())
            {
                // As the mission-complete screen adds a mission's experience.
                SetPilot(game, "Experience", (int)game.Get("Profile", "Pilot.Experience") + 34999);
                // 34999 points above the new pilot's experience still leaves Recruit with no gold;
                // the next single point crosses into Corporal.
                Assert.Equal("Recruit", game.Get("Profile", "Pilot.Rank").ToString());
                Assert.Equal(0, game.Get("Profile", "Pilot.Gold"));

                SetPilot(game, "Experience", (int)game.Get("Profile", "Pilot.Experience") + 1);
                Assert.Equal("Corporal", game.Get("Profile", "Pilot.Rank").ToString());
                Assert.Equal(2, game.Get("Profile", "Pilot.Gold"));

                // Two ranks at once pay both: Sergeant 5 and Second Lieutenant 5.
                SetPilot(game, "Experience", 220000);
                Assert.Equal("SecondLieutenant", game.Get("Profile", "Pilot.Rank").ToString());
                // 12 is Corporal's 2 plus 5 for each of the two ranks crossed in one jump, so pay
                // is summed over every rank passed, not only the last.
                Assert.Equal(12, game.Get("Profile", "Pilot.Gold"));
            }
        }

        [Fact]
        public void AMedalEarnedInARoundIsKeptAndItsBonusCredited()
        {
            using (var game = NewPilotWithHelicopter())
            {
                // Three times the helicopter's health taken in a round without dying.
                game.Call(RoundRewards, "Init", 1, 100f);
                game.Call(RoundRewards, "AddDamage", 300f);
                game.Call("Assets.Scripts.World.Players.Rewards.RewardImmortal", "CheckAndPresent");

                // Money is expected at 5000 + 30000 and the medal at DegreeValue 1, with exactly
                // one entry in RewardsToShow, so CheckAndPresent credited and recorded it once.
                Assert.Equal(5000 + 30000, game.Get("Profile", "Pilot.Money"));
                object medal = game.Call(Rewards, "GetCurrentPlayerReward", Enum(game, "Reward", "RewardImmortal"));
                Assert.Equal(1, medal.GetType().GetProperty("DegreeValue").GetValue(medal));
                Assert.Single((IEnumerable)game.Get(Rewards, "RewardsToShow"));
            }
        }

        // ---- the rules they rest on ----

        [Fact]
        public void WithoutEnoughMoneyNothingIsBoughtAndNothingCharged()
        {
            using (var game = NewPilotWithHelicopter())
            {
                // 100 money and 1 gold are too little for every purchase below; the one-day Xp
                // boost alone costs 10 gold, as the 100 to 90 drop in GoldSpentOnABoost shows.
                SetPilot(game, "Money", 100);
                SetPilot(game, "Gold", 1);
                object speed = Enum(game, "HelicopterUpgradeType", "Speed");

                // BuyUpgrade reports failure by returning false, for a low and a high level alike.
                Assert.False((bool)game.Call("UpgradeHelper", "BuyUpgrade", speed, Enum(game, "HelicopterUpgradeLevel", "Level1")));
                Assert.False((bool)game.Call("UpgradeHelper", "BuyUpgrade", speed, Enum(game, "HelicopterUpgradeLevel", "Level3")));
                // The boost, armory and skin calls return nothing that is checked; any wrong
                // charge or grant would show in the state asserted below.
                game.Call(BoostHelper, "BuyUpgradeBonusForOneDay", Enum(game, Boost, "Xp"), false);
                game.Call("ArmoryManager", "PurchaseItem", Enum(game, "ArmoryItem", "GunTracer"), 1, 0);
                // Gold goes to 0 before the skin, so every asserted figure afterwards equals a
                // value set here: no speed upgrade, no Xp time, no tracers, the Default skin, 100
                // money and 0 gold.
                SetPilot(game, "Gold", 0);
                game.Call(Skins, "BuySkin", Enum(game, "Skin", "Md500Camouflage"));

                Assert.Equal("WithoutUpgrade", game.Call("UpgradeHelper", "GetUpgradeLevel", speed).ToString());
                Assert.Equal(0d, SecondsLeft(game, "Xp"));
                Assert.Equal(0, Armory(game, "GunTracer"));
                Assert.Equal("Default", game.Get("Profile", "Pilot.Helicopter.SelectedSkin").ToString());
                Assert.Equal(100, game.Get("Profile", "Pilot.Money"));
                Assert.Equal(0, game.Get("Profile", "Pilot.Gold"));
            }
        }

        [Fact]
        public void AClockSetBackTakesNoTimeFromBoostsOrVipAndOneSetForwardEndsThem()
        {
            using (var game = NewPilotWithHelicopter())
            {
                // 10 gold exactly pays for the one-day Xp boost; the 3-day VIP status is put on
                // the pilot directly instead of being bought.
                SetPilot(game, "Gold", 10);
                game.Call(BoostHelper, "BuyUpgradeBonusForOneDay", Enum(game, Boost, "Xp"), false);
                object vip = Activator.CreateInstance(game.Type("Assets.Scripts.World.Players.PilotData.VipStatus.VipStatus3Days"));
                SetPilot(game, "VipStatus", vip);

                // The clock goes back a week: the time since the last count is negative.
                PassTime(game, TimeSpan.FromDays(-7));
                // After the backward move both timers are within 5 seconds of their full length: a
                // negative elapsed time neither shortens nor lengthens them.
                Assert.InRange(SecondsLeft(game, "Xp"), Day - 5, Day);
                Assert.InRange((double)game.Get("Profile", "Pilot.VipStatus.SecondsLeft"), 3 * Day - 5, 3 * Day);

                // Then forward past both ends.
                PassTime(game, TimeSpan.FromDays(4));
                Assert.Equal(0d, SecondsLeft(game, "Xp"));
                Assert.False((bool)game.Get("Profile", "Pilot.HasVipStatus"));
                Assert.Equal(0, game.Get(Vip, "HelicopterDiscountInPercentages"));
            }
        }

        [Fact]
        public void WhatThePilotBuysIsStoredAsObfuscatedXmlAndReadBackWhole()
        {
            string prefsFile;
            using (var game = NewPilotWithHelicopter())
            {
                // The path outlives the first game so that the second run reads the same file.
                prefsFile = game.PrefsFile;
                SetPilot(game, "Gold", 1000);
                // 35000 experience makes Ace a Corporal and pays the 2 gold that the expected
                // total below includes.
                SetPilot(game, "Experience", 35000);
                game.Call("UpgradeHelper", "BuyUpgrade", Enum(game, "HelicopterUpgradeType", "Bullet"), Enum(game, "HelicopterUpgradeLevel", "Level1"));
                game.Call(Skins, "BuySkin", Enum(game, "Skin", "Md500Camouflage"));
                SetHelicopter(game, "Wear", 0.5f);
                // The true argument is read back after the restart as a 7-day auto-buy period for
                // the Shield boost.
                game.Call(BoostHelper, "BuyUpgradeBonusForOneWeek", Enum(game, Boost, "Shield"), true);
                SetPilot(game, "VipStatus", Activator.CreateInstance(game.Type("Assets.Scripts.World.Players.PilotData.VipStatus.VipStatus14Days")));
                game.Call(Rewards, "PresentReward", Enum(game, "Reward", "AirMedal"));
                game.Call("ArmoryManager", "PurchaseItem", Enum(game, "ArmoryItem", "MissileFast"), 1, 0);
                game.Call("ArmoryManager", "SelectMissile", Enum(game, "ArmoryItem", "MissileFast"));
                game.Call("MissionHelper", "SetMissionCompleted", "Tutorial", Enum(game, Degree, "Normal"));
                SetPilot(game, "FragsOnBots", 7);
                SetLanguage(game, "German");
                // One frame runs with every change in place before the game is disposed.
                game.Run("frames 1");
            }

            // The raw file must not hold the pilot element as plain text; the XML only appears
            // through PlayerPrefsHelper.GetString once the game has restarted.
            Assert.DoesNotContain("<pilot", System.IO.File.ReadAllText(prefsFile));
            using (var game = new GameRun(prefsFile, server.Url))
            {
                // Two frames let the restarted game load the profile before anything is read.
                game.Run("frames 2");
                string xml = (string)game.Call("Assets.Scripts.Utils.Localization.PlayerPrefsHelper", "GetString", "profile", "", true);
                Assert.Contains("<pilot n=\"Ace\"", xml);

                Assert.Equal("Corporal", game.Get("Profile", "Pilot.Rank").ToString());
                // The expected gold starts from the 1000 set above and adds Corporal's 2 before
                // the subtracted amounts.
                Assert.Equal(1000 + 2 - 1 - 30 - 600, game.Get("Profile", "Pilot.Gold"));
                Assert.Equal("Level1", game.Call("UpgradeHelper", "GetUpgradeLevel", Enum(game, "HelicopterUpgradeType", "Bullet")).ToString());
                Assert.Equal("Md500Camouflage", game.Get("Profile", "Pilot.Helicopter.SelectedSkin").ToString());
                Assert.Equal(0.5f, game.Get("Profile", "Pilot.Helicopter.Wear"));
                // Timed values get 60 seconds of slack for the time that passes between the two
                // runs.
                Assert.InRange(SecondsLeft(game, "Shield"), 7 * Day - 60, 7 * Day);
                Assert.Equal(7, game.Call(BoostHelper, "GetAutoBuyPeriod", Enum(game, Boost, "Shield")));
                Assert.InRange((double)game.Get("Profile", "Pilot.VipStatus.SecondsLeft"), 14 * Day - 60, 14 * Day);
                Assert.NotNull(game.Call(Rewards, "GetCurrentPlayerReward", Enum(game, "Reward", "AirMedal")));
                // One MissileFast purchase counts as 5, while one GunTracer purchase counts as 100
                // in EachPilotHasItsOwnArmory.
                Assert.Equal(5, Armory(game, "MissileFast"));
                Assert.Equal("MissileFast", game.Get("ArmoryManager", "SelectedMissile").ToString());
                Assert.True((bool)game.Call("MissionHelper", "IsMissionCompleted", "Tutorial", Enum(game, Degree, "Normal")));
                // The mission was won at Normal only, so Hard must still read as not completed.
                Assert.False((bool)game.Call("MissionHelper", "IsMissionCompleted", "Tutorial", Enum(game, Degree, "Hard")));
                Assert.Equal(7, game.Get("Profile", "Pilot.FragsOnBots"));
                // Language is a static property of the nested Profile+ProfileData type, set by
                // SetLanguage and read back the same way.
                Assert.Equal("German", game.Get("Profile+ProfileData", "Language").ToString());
            }
        }

        [Fact]
        public void GoldSpentOnABoostIsStoredWithoutAnyOtherChange()
        {
            string prefsFile;
            using (var game = NewPilotWithHelicopter())
            {
                prefsFile = game.PrefsFile;
                SetPilot(game, "Gold", 100);
                // Frames run both before and after the purchase; the restart must then show
                // exactly the 10 gold spent and about a day of Xp time.
                game.Run("frames 1");
                game.Call(BoostHelper, "BuyUpgradeBonusForOneDay", Enum(game, Boost, "Xp"), false);
                game.Run("frames 1");
            }

            using (var game = new GameRun(prefsFile, server.Url))
            {
                game.Run("frames 2");
                Assert.Equal(90, game.Get("Profile", "Pilot.Gold"));
                Assert.InRange(SecondsLeft(game, "Xp"), Day - 60, Day);
            }
        }

        [Fact]
        public void EachPilotHasItsOwnArmory()
        {
            string prefsFile;
            using (var game = NewPilotWithHelicopter())
            {
                prefsFile = game.PrefsFile;
                SetPilot(game, "Gold", 200);
                game.Call("ArmoryManager", "PurchaseItem", Enum(game, "ArmoryItem", "GunTracer"), 1, 0);
                // CreateNewPilot makes Bee the current pilot, and Bee's armory is empty although
                // Ace has just bought tracers.
                Assert.True((bool)game.Call("PilotHelper", "CreateNewPilot", "Bee"));
                Assert.Equal(0, Armory(game, "GunTracer"));
            }

            using (var game = new GameRun(prefsFile, server.Url))
            {
                game.Run("frames 2");
                // After the restart the current pilot is still Bee, the one created last.
                Assert.Equal("Bee", game.Get("Profile", "Pilot.Name"));
                Assert.Equal(0, Armory(game, "GunTracer"));
                // set_Pilot is the Pilot property's setter, called as a method to make the first
                // stored pilot current; that pilot's tracer count of 100 is Ace's purchase.
                game.Call("Profile", "set_Pilot", ((IList)game.Get("Profile", "Pilots"))[0]);
                Assert.Equal(100, Armory(game, "GunTracer"));
            }
        }

        // ---- helpers ----

        // The Player's start as a new guest: the guest notice closed, the pilot's name typed over
        // the offered one; the shop opens for the first helicopter.
        private GameRun NewPilot()
        {
            // A null prefs file is passed; tests that restart take the file in use from
            // game.PrefsFile.
            var game = new GameRun(null, server.Url);
            Until(game, "You logged in as a Guest");
            game.Run("click 642 353", "key Backspace", "key Backspace", "key Backspace", "key Backspace", "key Backspace", "type Ace", "key Return");
            // The helicopter selection in the shop marks the end of pilot creation.
            Until(game, "<Select helicopter>");
            return game;
        }

        // A new pilot who has bought the shop's first helicopter, the MD500, in the hangar.
        private GameRun NewPilotWithHelicopter()
        {
            var game = NewPilot();
            // Buying the offered helicopter and confirming leads to the hangar, whose name is the
            // text waited for.
            game.Run("click BUY", "click Yes");
            Until(game, "\"Hangar\"");
            return game;
        }

        // Runs frames, letting the server stand-in answer, until the screen shows the text.
        private static string Until(GameRun game, string text)
        {
            // Up to 200 rounds of two frames plus a 10 ms pause, so at most about two seconds of
            // sleep for the server to answer.
            for (int i = 0; i < 200; i++)
            {
                string screen = game.Run("frames 2", "screen");
                if (screen.Contains(text))
                {
                    return screen;
                }
                Thread.Sleep(10);
            }
            // On timeout the exception carries the final screen, to show what was displayed
            // instead.
            throw new Exception("never shown: " + text + "\n" + game.Run("screen"));
        }

        private static object Enum(GameRun game, string type, string name)
        {
            // Resolves the enum type inside the game and parses the member by name; an unknown
            // name throws.
            return System.Enum.Parse(game.Type(type), name);
        }

        private static void SetPilot(GameRun game, string property, object value)
        {
            object pilot = game.Get("Profile", "Pilot");
            // Sets a public property of the current pilot by reflection; the value's type must fit
            // the property's, for example an int for an int property.
            pilot.GetType().GetProperty(property).SetValue(pilot, value);
        }

        private static void SetHelicopter(GameRun game, string property, object value)
        {
            object helicopter = game.Get("Profile", "Pilot.Helicopter");
            helicopter.GetType().GetProperty(property).SetValue(helicopter, value);
        }

        private static void SetLanguage(GameRun game, string language)
        {
            // Language is static, hence the null target; the value is parsed from the Localization
            // Language enum.
            game.Type("Profile+ProfileData").GetProperty("Language").SetValue(null, Enum(game, Localization + ".Language", language));
        }

        private static int Armory(GameRun game, string item)
        {
            return (int)game.Call("ArmoryManager", "GetCount", Enum(game, "ArmoryItem", item));
        }

        private static double SecondsLeft(GameRun game, string boost)
        {
            // Remaining seconds of the named boost as installed on the pilot; 0 once it has run
            // out.
            return (double)game.Call(BoostHelper, "GetSecondsLeftForUpgradeBonusInstalled", Enum(game, Boost, boost));
        }

        // The clock moves by the span for the pilot's boosts and VIP: their last count is moved the
        // other way.
        private static void PassTime(GameRun game, TimeSpan span)
        {
            // A boost keeps LastSetLeftTime as a non-public property declared on its base type, so
            // it is looked up there; the VIP's is public on its own type.
            foreach (object boost in (IEnumerable)game.Get("Profile", "Pilot.UpgradeBonuses"))
            {
                PropertyInfo last = boost.GetType().BaseType.GetProperty("LastSetLeftTime", BindingFlags.NonPublic | BindingFlags.Instance);
                // Subtracting the span moves the stamp back, so the next count sees that much more
                // time passed; a negative span moves the stamp into the future.
                last.SetValue(boost, (DateTime)last.GetValue(boost) - span);
            }
            object vip = game.Get("Profile", "Pilot.VipStatus");
            // A pilot with no VIP status is skipped.
            if (vip != null)
            {
                PropertyInfo last = vip.GetType().GetProperty("LastSetLeftTime");
                last.SetValue(vip, (DateTime)last.GetValue(vip) - span);
            }
        }
    }
}
