/*
 * Drives the game through a GameRun the way a player would, against a GameServer.Server started
 * for each test. NewPilot first brings every test to the hangar with one pilot. Screen parses the
 * text dump of the "screen" command into controls, and the helpers click by label or by position.
 * Until runs frames until a text shows, and results are read back with Get and Call by type and
 * member name. Restart and RestartDaysLater dispose the run and start a new GameRun on the same
 * prefs file, so tests that restart reassign game and dispose it themselves instead of with using.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Game.Tests
{
    // The pilot's screens: profile, hangar, shop, purchases, boosts, armory and the mission
    // choice, each driven from the Player's start by the clicks a player makes, with the result read
    // from the screen and from the profile after a restart.
    public class PilotScreensTests
    {
        // ---- Profile ----

        [Fact]
        public void ProfileCreatesAPilotAndTheArrowsSwitchBetweenPilots()
        {
            using (var server = GameServer.Server.Start())
            {
                // NewPilot leaves PilotAce in the hangar, so the pilot created below is the second
                // one and the profile then holds two.
                var game = NewPilot(server);
                OpenProfile(game);
                ClickButton(game, "CREATE NEW PILOT");
                // Clicks the name field at 140,230 and types the name; every name dialog in these
                // tests is filled at that point.
                game.Run("click 140 230", "type Bob");
                ClickButton(game, "Ok");
                Shown("Bob", Until(game, "<Select helicopter>"));
                // The new pilot also lands on the helicopter choice, so it buys the shown
                // helicopter just as NewPilot does.
                BuyShownHelicopter(game);
                OpenProfile(game);
                // ClickArrow returns the screen from before its click, so this checks that Bob was
                // shown; the following screen checks that the left arrow brought PilotAce back.
                Shown("\"Bob\"", ClickArrow(game, left: true));
                Shown("\"PilotAce\"", game.Run("screen"));

                // After the restart the current pilot is PilotAce, the one the arrow left
                // selected, and both pilots were saved.
                game = Restart(game, server);
                Assert.Equal("PilotAce", game.Get("Profile", "Pilot.Name"));
                Assert.Equal(2, game.Get("Profile", "Pilots.Count"));
                game.Dispose();
            }
        }

        [Fact]
        public void ProfileRenamesForFreeOnceThenAsksTheStoreWhichAnswersUnpaid()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                OpenProfile(game);
                // The first rename opens the name dialog at once, with no store call.
                ClickButton(game, "Rename");
                game.Run("click 140 230", "type Zed");
                ClickButton(game, "Ok");
                Shown("\"Zed\"", game.Run("screen"));

                // The used rename stays used after a restart, so the second Rename goes to the
                // store. The unpaid answer shows the notice and no renaming dialog opens; the
                // screen is checked in upper case so any casing of that title counts.
                game = Restart(game, server);
                Assert.Equal("Zed", game.Get("Profile", "Pilot.Name"));
                OpenProfile(game);
                ClickButton(game, "Rename");
                Until(game, "You cannot make a purchase");
                NotShown("CHANGING", game.Run("screen").ToUpperInvariant());
                game.Dispose();
            }
        }

        [Fact]
        public void ProfileRenameOpensWhenTheRenameProductIsPaid()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // Turns off the free rename so that Rename has to go through the store.
                SetPilot(game, "CanChangeName", false);
                OpenProfile(game);
                // The store answers on the next frame; this test's own call pays it first.
                ClickWithoutFrames(game, "Rename");
                // The call returns true when a purchase of that product was waiting; the product
                // name is passed as it stands.
                Assert.True((bool)game.Call("StoreKitBinding", "CompletePurchaseForTest", "com.example.chaos.newpilotname"));
                // Two frames let the paid answer open the name dialog before the field is clicked.
                game.Run("frames 2", "click 140 230", "type Neo");
                ClickButton(game, "Ok");
                Assert.Equal("Neo", game.Get("Profile", "Pilot.Name"));
            }
        }

        [Fact]
        public void ProfileDeletesThePilotAfterConfirmation()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // Creates the second pilot directly; SelectPilot then makes PilotAce, the first,
                // current again so that it is the one deleted.
                game.Call("PilotHelper", "CreateNewPilot", "Bob");
                SelectPilot(game, 0);
                OpenProfile(game);
                ClickButton(game, "Delete");
                Shown("Do you really want to remove PilotAce?", game.Run("screen"));
                ClickButton(game, "Yes");
                // After the deletion and two frames, Bob is shown as the remaining pilot.
                Shown("\"Bob\"", game.Run("frames 2", "screen"));

                // Waits for Bob instead of HANGAR, which also skips the daily-bonus step of
                // Restart.
                game = Restart(game, server, "\"Bob\"");
                Assert.Equal(1, game.Get("Profile", "Pilots.Count"));
                Assert.Equal("Bob", game.Get("Profile", "Pilot.Name"));
                game.Dispose();
            }
        }

        [Fact]
        public void ProfileShowsTheStatisticsAndRewardsTabs()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                OpenProfile(game);
                Shown("Games won", game.Run("screen"));
                ClickButton(game, "Rewards");
                // The rewards tab is read once so both checks see the same screen: the rewards
                // text is there and the statistics rows are gone.
                string rewards = game.Run("screen");
                Shown("You haven't been given any rewards", rewards);
                NotShown("Games won", rewards);
                ClickButton(game, "Statistics");
                Shown("Bullet accuracy", game.Run("screen"));
            }
        }

        [Fact]
        public void ProfileRefusesASixthPilot()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // With PilotAce from NewPilot, these four make five pilots.
                foreach (var name in new[] { "B", "C", "D", "E" })
                {
                    // Each of the four creations must report true, so a refusal before the fifth
                    // pilot fails here.
                    Assert.True((bool)game.Call("PilotHelper", "CreateNewPilot", name));
                }
                // Makes the first pilot current again before the profile opens.
                SelectPilot(game, 0);
                OpenProfile(game);
                ClickButton(game, "CREATE NEW PILOT");
                string screen = game.Run("screen");
                // The sixth pilot is refused with a message, no name dialog opens and the count
                // stays at five.
                Shown("Cannot create more than 5 pilots.", screen);
                NotShown("Enter pilot's name", screen);
                Assert.Equal(5, game.Get("Profile", "Pilots.Count"));
            }
        }

        // ---- Hangar ----

        [Fact]
        public void HangarArrowsSwitchBetweenThePilotsHelicopters()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // Gives the pilot a UH-1 besides the MD500 bought by NewPilot, through the helper
                // with its two flags as shown; two frames then let the hangar show it.
                game.Call("ProfileHelicopterHelper", "BuyHelicopter", Enum(game, "Assets.Resources.Objects.Helicopters.Scripts.HelicopterModelType", "Uh1"), false, true);
                game.Run("frames 2");
                Shown("UH-1", game.Run("screen"));
                // The left arrow is drawn at 280,250 and the right one at 900,250; one step each
                // way goes to the MD500 and back.
                ClickButtonAt(game, 280, 250);
                Shown("\"MD500\"", game.Run("screen"));
                ClickButtonAt(game, 900, 250);
                Shown("UH-1", game.Run("screen"));

                // The helicopter left current before the quit is the one saved as the pilot's
                // model.
                game = Restart(game, server);
                Assert.Equal("Uh1", game.Get("Profile", "Pilot.HelicopterModelType").ToString());
                game.Dispose();
            }
        }

        [Fact]
        public void HangarBuysUpgradeLevelsOneAndTwoForSilverAndThreeForGold()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // 20,000 silver covers both silver levels (7,200 + 9,400 = 16,600), and 5 gold
                // covers the gold level.
                SetPilot(game, "Money", 20000);
                SetPilot(game, "Gold", 5);
                // Icon 0 of the bottom row opens the upgrade whose level is read back below as
                // Speed.
                ClickIcon(game, 0);
                ClickButton(game, "UPGRADE");
                // The first UPGRADE click shows the price and the second buys it: 20,000 − 7,200 =
                // 12,800 silver.
                Shown("7,200", game.Run("screen"));
                ClickButton(game, "UPGRADE");
                Assert.Equal(20000 - 7200, game.Get("Profile", "Pilot.Money"));
                ClickButton(game, "UPGRADE");
                // Level 2 costs 9,400, which leaves 3,400 silver.
                Assert.Equal(20000 - 7200 - 9400, game.Get("Profile", "Pilot.Money"));
                // Level 3 is priced in gold: 21,200 silver's worth at the exchange rate.
                Shown("\"2\"", game.Run("screen"));
                // The level-3 click takes 2 of the 5 gold (5 − 2 = 3) and no silver.
                ClickButton(game, "UPGRADE");
                Assert.Equal(3, game.Get("Profile", "Pilot.Gold"));
                Assert.Equal(20000 - 7200 - 9400, game.Get("Profile", "Pilot.Money"));

                game = Restart(game, server);
                // GetUpgradeLevel reads the level that was saved and loaded again after the
                // restart.
                Assert.Equal("Level3", game.Call("UpgradeHelper", "GetUpgradeLevel", Enum(game, "HelicopterUpgradeType", "Speed")).ToString());
                game.Dispose();
            }
        }

        [Fact]
        public void HangarBuysAnAmmunitionPackAtTheVipDiscount()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // BuyVipForThreeDays adds 200 gold to these 1,000.
                SetPilot(game, "Gold", 1000);
                BuyVipForThreeDays(game);
                ClickButton(game, "HANGAR");
                Until(game, "\"Hangar\"");
                // Icon 2 of the bottom row opens the ammunition list with the PUB-3M pack.
                ClickIcon(game, 2);
                // The first click on the pack shows its VIP price of 100 gold and the second buys
                // it: 1,000 + 200 − 100 = 1,100 gold and 100 GunTracer rounds.
                ClickButton(game, "PUB-3M");
                Shown("\"100\"", game.Run("screen"));
                ClickButton(game, "PUB-3M");
                Assert.Equal(1000 + 200 - 100, game.Get("Profile", "Pilot.Gold"));
                Assert.Equal(100, game.Call("ArmoryManager", "GetCount", Enum(game, "ArmoryItem", "GunTracer")));
            }
        }

        [Fact]
        public void HangarPreviewsASkinAndBuysItOnTheSecondClick()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                SetPilot(game, "Gold", 10);
                // Icon 5 opens the skins. The first click on Camouflage only previews it, so the
                // skin stays Default and the gold stays 10; the second click buys it for 1 gold.
                ClickIcon(game, 5);
                ClickButton(game, "Camouflage");
                Assert.Equal("Default", game.Get("Profile", "Pilot.Helicopter.SelectedSkin").ToString());
                Assert.Equal(10, game.Get("Profile", "Pilot.Gold"));
                ClickButton(game, "Camouflage");
                Assert.Equal(9, game.Get("Profile", "Pilot.Gold"));

                game = Restart(game, server);
                // The bought skin is saved as the selected skin of the current helicopter.
                Assert.Equal("Md500Camouflage", game.Get("Profile", "Pilot.Helicopter.SelectedSkin").ToString());
                game.Dispose();
            }
        }

        [Fact]
        public void HangarRepairsTheWornHelicopterAfterTheAlert()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // Sets the current helicopter's Wear to 0.5 through reflection; after two frames
                // the hangar shows it as 50.0%.
                var helicopter = game.Get("Profile", "Pilot.Helicopter");
                helicopter.GetType().GetProperty("Wear").SetValue(helicopter, 0.5f);
                // At half wear the repair costs 22,500 silver, so 30,000 leaves 7,500.
                SetPilot(game, "Money", 30000);
                Shown("50.0%", game.Run("frames 2", "screen"));
                ClickButton(game, "Repair");
                // Repair asks for confirmation first; only Yes spends the money and brings the
                // helicopter to 100%.
                Shown("Confirmation", game.Run("screen"));
                ClickButton(game, "Yes");
                Shown("100%", game.Run("frames 2", "screen"));
                Assert.Equal(30000 - 22500, game.Get("Profile", "Pilot.Money"));
                // With no wear left, the Repair button is no longer drawn.
                NotShown("\"Repair\"", game.Run("screen"));
            }
        }

        [Fact]
        public void HangarTopButtonsOpenTheShopAndTheBoosts()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                ClickButton(game, "Shop");
                // The output of the frames command names each dialog that opens, so "dialog: Shop"
                // shows the shop opened within ten frames.
                Shown("dialog: Shop", game.Run("frames 10"));
                ClickButton(game, "Back");
                Until(game, "\"Hangar\"");
                ClickButton(game, "Boosts");
                // Boosts opens the UpgradeBonus dialog, whose screen shows SHIELD.
                Shown("dialog: UpgradeBonus", game.Run("frames 10"));
                Shown("SHIELD", game.Run("screen"));
            }
        }

        // ---- Shop ----

        [Fact]
        public void ShopBuysAHelicopterWithEnoughMoney()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // The shop lists the UH-1 at 49,000 silver, so 50,000 leaves 1,000.
                SetPilot(game, "Money", 50000);
                ClickButton(game, "Shop");
                Shown("49,000 silver", Until(game, "UH-1"));
                // BUY asks "Buy UH-1"; only Yes spends the money and returns to the hangar.
                ClickButton(game, "BUY");
                Shown("Buy UH-1", game.Run("screen"));
                ClickButton(game, "Yes");
                Until(game, "\"Hangar\"");
                Assert.Equal(1000, game.Get("Profile", "Pilot.Money"));

                game = Restart(game, server);
                // Two helicopters are saved: the one from NewPilot and the UH-1.
                Assert.Equal(2, game.Get("Profile", "Pilot.Helicopters.Count"));
                game.Dispose();
            }
        }

        [Fact]
        public void ShopShowsTheRankAHelicopterNeedsAndSellsItOnlyFromThatRank()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // With this much money, only the rank can hold the purchase back.
                SetPilot(game, "Money", 1000000);
                ClickButton(game, "Shop");
                Until(game, "UH-1");
                // The right arrow moves past the UH-1 to a helicopter that needs the rank of
                // Corporal.
                ClickButtonAt(game, 900, 250);
                string screen = game.Run("screen");
                Shown("The helicopter is available with the rank of Corporal.", screen);
                // ClickLabel clicks the middle of the BUY label; the count staying at 1 shows that
                // the helicopter was not sold below the rank.
                ClickLabel(game, "BUY");
                Assert.Equal(1, game.Get("Profile", "Pilot.Helicopters.Count"));

                // With 35,000 experience the rank is reached here: two frames later the price of
                // 80,000 silver is shown, and BUY and Yes add the helicopter.
                SetPilot(game, "Experience", 35000);
                Shown("80,000 silver", game.Run("frames 2", "screen"));
                ClickButton(game, "BUY");
                ClickButton(game, "Yes");
                Assert.Equal(2, game.Get("Profile", "Pilot.Helicopters.Count"));
            }
        }

        [Fact]
        public void ShopSaysWhenTheMoneyIsNotEnough()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // The new pilot holds less than 49,000 silver, so BUY shows the missing-money
                // notice with the price.
                ClickButton(game, "Shop");
                Until(game, "UH-1");
                ClickButton(game, "BUY");
                Shown("Not enough money. It costs 49,000 silver", game.Run("screen"));
                // Yes on that notice opens the Purchase dialog within fifteen frames, and no
                // helicopter is added.
                ClickButton(game, "Yes");
                Shown("dialog: Purchase", game.Run("frames 15"));
                Assert.Equal(1, game.Get("Profile", "Pilot.Helicopters.Count"));
            }
        }

        // ---- Purchase ----

        [Fact]
        public void PurchasePromotionSellsItsBoostForGold()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // Adds one promotion, as JSON, to the server's list before the shop opens, so the
                // Promotion tab loads it; its Price of 12 is what the buy dialog quotes.
                server.Promotions.Items.Add("{\"ActionType\":2,\"UpgradeBonus\":2,\"UpgradeBonusPeriod\":7,\"Price\":12,\"ValidTillDate\":\"2099-01-01T00:00:00Z\",\"TextEn\":\"Shield week\"}");
                SetPilot(game, "Gold", 20);
                OpenShopTab(game, "Promotion");
                Until(game, "Shield week");
                ClickButton(game, "BUY");
                Shown("Do you really want to buy boost Shield for 12?", game.Run("screen"));
                ClickButton(game, "Yes");
                // 20 − 12 = 8 gold, and the Shield boost is installed.
                Assert.Equal(8, game.Get("Profile", "Pilot.Gold"));
                Assert.True(IsBoostInstalled(game, "Shield"));
            }
        }

        [Fact]
        public void PurchaseHelicoptersTabSellsAHelicopter()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // The tab lists the UH-1 before the money is set; the money is needed only when
                // BUY is clicked.
                OpenShopTab(game, "Helicopters");
                Until(game, "UH-1 Iroquous");
                SetPilot(game, "Money", 50000);
                ClickButton(game, "BUY");
                Shown("Buy UH-1", game.Run("screen"));
                ClickButton(game, "Yes");
                Assert.Equal(1000, game.Get("Profile", "Pilot.Money"));
                Assert.Equal(2, game.Get("Profile", "Pilot.Helicopters.Count"));
                // After the purchase, the bought helicopter drops out of the tab's list.
                NotShown("UH-1 Iroquous", game.Run("frames 2", "screen"));
            }
        }

        [Fact]
        public void PurchaseBoostsTabSellsADayAWeekAndAMonthForGold()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // 300 gold covers the three terms of the XP boost: 10, 60 and 200 gold.
                SetPilot(game, "Gold", 300);
                OpenShopTab(game, "Boosts");
                Until(game, "Increases the resulting experience by 30%");
                foreach (var duration in new[] { "1 Day", "7 Days", "30 Days" })
                {
                    // The "after" argument picks the BUY label drawn after each duration's text,
                    // so each pass of the loop buys one term.
                    ClickButton(game, "BUY", duration);
                    ClickButton(game, "Yes");
                }
                // 300 − 10 − 60 − 200 = 30 gold left.
                Assert.Equal(300 - 10 - 60 - 200, game.Get("Profile", "Pilot.Gold"));
                // The terms add up to 1 + 7 + 30 = 38 days; the lower bound allows for the seconds
                // that passed during the test.
                double days = BoostSecondsLeft(game, "Xp") / 86400;
                Assert.InRange(days, 37.9, 38);
            }
        }

        // A click on the dot of the page shown leaves the pages to a drag: a drag of the mouse to
        // the left turns to the second page, whose dot lights up.
        [Fact]
        public void PurchaseBoostsTabTurnsItsPageByADragAfterTheShownPagesDotIsClicked()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                OpenShopTab(game, "Boosts");
                Until(game, "Increases the resulting experience by 30%");
                // Clicking the lit dot and running twenty frames leaves that dot drawn at 436,563.
                Shown("(436,563 70x70) [GUI/Textures/Menu3/MenuPromoPagingYes]", game.Run("click MenuPromoPagingYes", "frames 20", "screen"));
                var mouse = Enum(game, "UnityEngine.KeyCode", "Mouse0");
                // Holds the left mouse button through both clicks, which turns them into one drag
                // from x 850 to x 350, 500 pixels to the left.
                game.Call("UnityEngine.Internal.PlayerInput", "Hold", mouse, true);
                game.Run("click 850 600", "click 350 600");
                game.Call("UnityEngine.Internal.PlayerInput", "Hold", mouse, false);
                // The lit dot is now drawn 30 pixels to the right, at 466,563.
                Shown("(466,563 70x70) [GUI/Textures/Menu3/MenuPromoPagingYes]", game.Run("frames 30", "screen"));
            }
        }

        [Fact]
        public void PurchaseBankPackIsAnsweredUnpaidAndSaysSo()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                OpenShopTab(game, "Bank");
                // Buy 100 goes to the store, whose unpaid answer shows the notice, and the gold
                // stays at 0.
                ClickButton(game, "Buy 100");
                Until(game, "You cannot make a purchase");
                Assert.Equal(0, game.Get("Profile", "Pilot.Gold"));
            }
        }

        [Fact]
        public void PurchaseBankPackPaidByTheStoreCreditsTheGold()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                OpenShopTab(game, "Bank");
                // Presses the pack's button and runs one frame, so the purchase is paid by the
                // next line before further frames let the store answer.
                ClickWithoutFrames(game, "Buy 285");
                Assert.True((bool)game.Call("StoreKitBinding", "CompletePurchaseForTest", "com.example.chaos.twogoldposition"));
                // Two frames let the paid answer credit the gold.
                game.Run("frames 2");
                // 285 gold and its 15% bonus.
                Assert.Equal(327, game.Get("Profile", "Pilot.Gold"));

                game = Restart(game, server);
                // The credited gold was saved: 327 again after the restart.
                Assert.Equal(327, game.Get("Profile", "Pilot.Gold"));
                game.Dispose();
            }
        }

        [Fact]
        public void PurchaseVipIsAnsweredUnpaidAndWhenPaidGivesItsStatus()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                OpenShopTab(game, "VIP");
                // The first BUY is answered unpaid, so the VIP status stays off.
                Until(game, "VIP on 3 days");
                ClickButton(game, "BUY 0.99");
                Until(game, "You cannot make a purchase");
                Assert.False((bool)game.Get("Profile", "Pilot.HasVipStatus"));
                // The Ok drawn after the "Notification" text closes the notice, and Back then
                // returns to the main menu.
                ClickButton(game, "Ok", "Notification");
                ClickButton(game, "Back");
                Until(game, "\"HANGAR\"");

                // The paid purchase gives VIP together with 200 gold and the Radar boost.
                BuyVipForThreeDays(game);
                Assert.Equal(200, game.Get("Profile", "Pilot.Gold"));
                Assert.True(IsBoostInstalled(game, "Radar"));
                game = Restart(game, server);
                Assert.True((bool)game.Get("Profile", "Pilot.HasVipStatus"));
                OpenProfile(game);
                // The profile shows the pilot's name with the (VIP) mark.
                Shown("(VIP) PilotAce", game.Run("screen"));
                game.Dispose();
            }
        }

        [Fact]
        public void PurchaseDailyBonusTabShowsTheLadderAfterTheBonusIsTaken()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // Back from the hangar leads to the main menu, where the untaken daily bonus is
                // offered; NewPilot leaves it untaken.
                ClickButton(game, "Back");
                Until(game, "TAKE BONUS");
                ClickButton(game, "TAKE BONUS");
                Shown("You've just received 1,000 silver", game.Run("screen"));
                ClickButton(game, "Ok", "Notification");
                // 1,000 silver on top of the 5,000 the pilot held makes 6,000.
                Assert.Equal(6000, game.Get("Profile", "Pilot.Money"));
                ClickButton(game, "Earn Gold");
                // Earn Gold opens Daily Bonus, which shows the next day's 2,000 silver and no
                // second TAKE BONUS.
                string screen = Until(game, "Daily Bonus");
                Shown("Tomorrow bonus: 2,000 silver", screen);
                NotShown("TAKE BONUS", screen);
            }
        }

        [Fact]
        public void PurchaseOtherBonusesGiveTheFacebookBonusOnce()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // As if the pilot had linked a Facebook account (the stand-in never signs in).
                game.Type("Profile").GetProperty("FBUserId").SetValue(null, "100001");
                // The daily bonus taken by ToMainMenu pays silver, so the 20 gold read below comes
                // from GET alone.
                ToMainMenu(game);
                ClickButton(game, "Earn Gold");
                Until(game, "Other bonuses");
                ClickButton(game, "Other bonuses");
                Until(game, "Facebook");
                ClickButton(game, "GET");
                Assert.Equal(20, game.Get("Profile", "Pilot.Gold"));

                // After the restart the 20 gold remain and the bonus row is no longer offered.
                game = Restart(game, server);
                Assert.Equal(20, game.Get("Profile", "Pilot.Gold"));
                ClickButton(game, "Earn Gold");
                Until(game, "Other bonuses");
                ClickButton(game, "Other bonuses");
                NotShown("Facebook", game.Run("frames 10", "screen"));
                game.Dispose();
            }
        }

        // ---- Boosts ----

        [Fact]
        public void BoostsScreenBuysTheHangarsBoostAndShowsItsTimeLeft()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // 40 gold: the week of Shield costs 30, which leaves 10.
                SetPilot(game, "Gold", 40);
                ClickButton(game, "Boosts");
                Shown("Not installed", Until(game, "SHIELD"));
                // The duration is chosen before BUY, and the dialog names the boost and its price.
                ClickButton(game, "7 Days");
                ClickButton(game, "BUY");
                Shown("Do you really want to buy boost Shield for 30?", game.Run("screen"));
                ClickButton(game, "Yes");
                // Right after the purchase, the time left reads exactly 7 days.
                Shown("Installed: 7d 00h 00m", game.Run("frames 2", "screen"));
                Assert.Equal(10, game.Get("Profile", "Pilot.Gold"));

                game = Restart(game, server);
                // After the restart slightly less than 7 days are left, by the seconds the test
                // took.
                Assert.InRange(BoostSecondsLeft(game, "Shield") / 86400, 6.99, 7);
                game.Dispose();
            }
        }

        [Fact]
        public void BoostsAndVipExpireOnALaterStart()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // VIP for three days also installs the Radar boost.
                BuyVipForThreeDays(game);
                Assert.True(IsBoostInstalled(game, "Radar"));

                // Moved 31 days later, both the VIP status and the Radar boost have run out.
                game = RestartDaysLater(game, server, 31);
                Assert.False((bool)game.Get("Profile", "Pilot.HasVipStatus"));
                Assert.False(IsBoostInstalled(game, "Radar"));
                OpenProfile(game);
                NotShown("(VIP)", game.Run("screen"));
                game.Dispose();
            }
        }

        [Fact]
        public void AnAutoRenewedBoostIsBoughtAgainForGoldOnALaterStart()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // 12 gold: BUY with the default term costs 5 here, so 12 − 5 = 7.
                SetPilot(game, "Gold", 12);
                ClickButton(game, "Boosts");
                Until(game, "SHIELD");
                // BUY opens the dialog in which Auto-Renew is ticked before Yes.
                ClickButton(game, "BUY");
                ClickButton(game, "Auto-Renew");
                ClickButton(game, "Yes");
                Assert.Equal(7, game.Get("Profile", "Pilot.Gold"));

                // 1.5 days later, the one-day term ended 0.5 days ago. One renewal for 5 gold
                // leaves 2 gold and a renewed day with 1 − 0.5 = 0.5 days left.
                game = RestartDaysLater(game, server, 1.5);
                Assert.Equal(2, game.Get("Profile", "Pilot.Gold"));
                Assert.InRange(BoostSecondsLeft(game, "Shield") / 86400, 0.49, 0.5);

                // Another day later the renewed day has ended too, and 2 gold is short of 5, so
                // the notice shows and the boost is no longer installed.
                game = RestartDaysLater(game, server, 1);
                Shown("You have not enough gold for Shield boost Auto-Renew", game.Run("screen"));
                Assert.False(IsBoostInstalled(game, "Shield"));
                game.Dispose();
            }
        }

        // ---- Armory ----

        [Fact]
        public void ArmoryFromTheLoadingScreensEmptySlotSellsPacksAndFillsTheSlot()
        {
            using (var server = GameServer.Server.Start())
            {
                var game = NewPilot(server);
                // 500 gold: the pack of 100 costs 200.
                SetPilot(game, "Gold", 500);
                ToMainMenu(game);
                ClickButton(game, "MISSIONS");
                Until(game, Title("Missions"));
                ClickButton(game, "PLAY");
                // PLAY leads to the loading screen, which waits for a click.
                Until(game, "CLICK TO CONTINUE");
                // The five slots of the loading screen, all empty (default items).
                var slots = Screen(game).Where(c => c.Kind == "Button" && c.Y > 470 && c.W > 100).ToList();
                // Buttons wider than 100 and below y 470 are taken as the slots, and exactly five
                // must be found.
                Assert.Equal(5, slots.Count);
                // Clicks the middle of the first slot; the pack bought for it is checked later
                // under the Gun type.
                game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", slots[0].X + slots[0].W / 2, slots[0].Y + slots[0].H / 2));
                Until(game, Title("Armament"));
                ClickLabel(game, "BUY x100");
                // 500 − 200 = 300 gold; the new pack then shows both in the list and in the slot.
                Assert.Equal(300, game.Get("Profile", "Pilot.Gold"));
                string screen = game.Run("screen");
                Shown("Balanced PUB-3M  x100", screen);
                Shown("\"PUB-3M x100\"", screen);
                // The default item back into the slot, then the pack again.
                ClickLabel(game, "INSTALL");
                // The first INSTALL puts DEFAULT back, the second puts the pack back in the slot.
                Shown("\"DEFAULT\"", game.Run("screen"));
                NotShown("\"PUB-3M x100\"", game.Run("screen"));
                ClickLabel(game, "INSTALL");
                Shown("\"PUB-3M x100\"", game.Run("screen"));

                // After the restart, the 100 rounds, the pack in the gun slot and the 300 gold are
                // all kept.
                game = Restart(game, server);
                Assert.Equal(100, game.Call("ArmoryManager", "GetCount", Enum(game, "ArmoryItem", "GunTracer")));
                Assert.Equal("GunTracer", game.Call("ArmoryManager", "GetSelectedItemForType", Enum(game, "ArmoryItemType", "Gun")).ToString());
                Assert.Equal(300, game.Get("Profile", "Pilot.Gold"));
                game.Dispose();
            }
        }

        // ---- Choose mission ----

        [Fact]
        public void ChooseMissionCarouselRunsThroughTheFifteenMissionsAndPlayHandsOnTheChoice()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                // The menu's list of missions is read by reflection and must hold fifteen entries.
                var missions = (System.Collections.IList)game.Get("GuiMenuChooseMission", "AllMissions");
                Assert.Equal(15, missions.Count);
                foreach (var mission in missions)
                {
                    // Each mission is marked as completed at Easy.
                    CompleteMission(game, mission, "Easy");
                }
                // A guest who has flown missions is asked to register: not now.
                Until(game, "Sign up to enjoy");
                // No closes the registration prompt.
                ClickButton(game, "No");
                ToMainMenu(game);
                ClickButton(game, "MISSIONS");
                Until(game, Title("Missions"));
                // Clicks the right arrow at 890,519 as long as it is drawn; 14 clicks move from
                // index 0 to 14, and the limit of 20 ends the loop even if the arrow stays drawn.
                for (int i = 0; i < 20 && Screen(game).Any(c => c.Kind == "Button" && c.X == 890 && c.Y == 519); i++)
                {
                    ClickButtonAt(game, 890, 519);
                }
                Assert.Equal(14, game.Get("GuiMenuChooseMission", "selectedMissionIndex"));
                // The FullName of the last mission must be on the screen.
                string last = (string)missions[14].GetType().GetProperty("FullName").GetValue(missions[14]);
                Shown(last, game.Run("screen"));
                ClickButton(game, "Normal");
                ClickButton(game, "PLAY");
                // PLAY hands the mission's Key and the Normal level to PlayerFactory, and the
                // output logs the loaded scene as "scene: " followed by the mission's Level.
                Assert.Equal(missions[14].GetType().GetProperty("Key").GetValue(missions[14]), game.Get("PlayerFactory", "MissionDescription.Key"));
                Assert.Equal("Normal", game.Get("PlayerFactory", "MissionDescription.ComplexityDegree").ToString());
                Shown("scene: " + missions[14].GetType().GetProperty("Level").GetValue(missions[14]), game.Output);
            }
        }

        [Fact]
        public void ChooseMissionLocksAMissionUntilThePreviousOneAndItsHarderLevelsUntilTheEasierOnes()
        {
            using (var server = GameServer.Server.Start())
            using (var game = NewPilot(server))
            {
                var missions = (System.Collections.IList)game.Get("GuiMenuChooseMission", "AllMissions");
                ToMainMenu(game);
                ClickButton(game, "MISSIONS");
                Until(game, Title("Missions"));
                // A locked icon takes no click.
                ClickLabel(game, "DEFENSE");
                // The selection stays at 0, and the lock art is drawn.
                Assert.Equal(0, game.Get("GuiMenuChooseMission", "selectedMissionIndex"));
                Shown("MenuMissionLock", game.Run("screen"));

                // A completed mission 3 lets the DEFENSE icon take a button click, which selects
                // index 4.
                CompleteMission(game, missions[3], "Easy");
                ClickButton(game, "DEFENSE");
                Assert.Equal(4, game.Get("GuiMenuChooseMission", "selectedMissionIndex"));
                // Normal takes no click while mission 4 has no Easy win, so its level stays Easy.
                ClickLabel(game, "Normal");
                Assert.Equal("Easy", Complexity(missions[4]));

                // After an Easy win, Hard still takes no click but Normal can be chosen.
                CompleteMission(game, missions[4], "Easy");
                ClickLabel(game, "Hard");
                Assert.Equal("Easy", Complexity(missions[4]));
                ClickButton(game, "Normal");
                Assert.Equal("Normal", Complexity(missions[4]));
            }
        }

        // ---- helpers ----

        // A new guest with one pilot who has bought the first helicopter: the Player's start, the
        // guest notice, the pilot's name typed after the "Pilot" the field holds ("PilotAce"), the
        // shop's first helicopter bought; the hangar opens.
        private static GameRun NewPilot(GameServer.Server server)
        {
            // Starts the run with no prefs file; Restart later passes the file this run writes.
            var game = new GameRun(null, server.Url);
            Until(game, "You logged in as a Guest");
            // Picks the Ok drawn after the "Notification" text, so the guest notice is the one
            // closed.
            ClickButton(game, "Ok", "Notification");
            game.Run("click 140 230", "type Ace");
            ClickButton(game, "Ok");
            Until(game, "<Select helicopter>");
            // Leaves the run in the hangar with one pilot and one helicopter, and the daily bonus
            // untaken.
            BuyShownHelicopter(game);
            return game;
        }

        // Buys the helicopter the shop shows and waits for the hangar.
        private static void BuyShownHelicopter(GameRun game)
        {
            // Each ClickButton reads a fresh screen, so the Yes it finds is the one in the dialog
            // that BUY opened.
            ClickButton(game, "BUY");
            ClickButton(game, "Yes");
            Until(game, "\"Hangar\"");
        }

        // Quits (the profile saved) and starts the Player again on the same saved data.
        private static GameRun Restart(GameRun game, GameServer.Server server, string shown = "HANGAR")
        {
            // Five frames run before the prefs file path is read and the run is disposed.
            game.Run("frames 5");
            string prefsFile = game.PrefsFile;
            game.Dispose();
            // The new run gets the same prefs file and server, so it continues with the saved
            // profile.
            var again = new GameRun(prefsFile, server.Url);
            Until(again, shown);
            // Only the default wait for HANGAR goes on to the daily bonus; a caller that waits for
            // another text gets the run as it stands.
            if (shown == "HANGAR")
            {
                TakeDailyBonusIfWaiting(again);
            }
            return again;
        }

        /// <summary>
        /// Full type name, passed to Get and Call so that the game's helper class is found by name.
        /// </summary>
        private const string DailyBonusHelper = "Assets.Scripts.World.Players.PilotData.Multiplayer.DailyBonusHelper";

        // Back to the main menu, where today's daily bonus is taken when it waits (once the game
        // knows it is online).
        private static void ToMainMenu(GameRun game)
        {
            // Back from the hangar reaches the main menu, whose HANGAR label is awaited.
            ClickButton(game, "Back");
            Until(game, "HANGAR");
            TakeDailyBonusIfWaiting(game);
        }

        private static void TakeDailyBonusIfWaiting(GameRun game)
        {
            // Waits up to 500 rounds of two frames and 10 ms for the game to report that it is
            // online; past that, it checks the bonus anyway.
            for (int i = 0; i < 500 && !(bool)game.Get("NetworkManager", "IsInternetAvailable"); i++)
            {
                game.Run("frames 2");
                Thread.Sleep(10);
            }
            // The bonus is taken only when the helper says it can be, and its notice is then
            // closed.
            if ((bool)game.Get(DailyBonusHelper, "CanTakeBonus"))
            {
                Until(game, "TAKE BONUS");
                ClickButton(game, "TAKE BONUS");
                ClickButton(game, "Ok", "Notification");
            }
        }

        private static void OpenProfile(GameRun game)
        {
            // Any screen without the quoted HANGAR label is taken as not the main menu, so the
            // helper goes back there first.
            if (!game.Run("screen").Contains("\"HANGAR\""))
            {
                ToMainMenu(game);
            }
            ClickButton(game, "PROFILE");
            ClickButton(game, "Pilots");
            Until(game, "Create or delete profile");
        }

        // The game's enum value of that name.
        private static object Enum(GameRun game, string type, string name)
        {
            // Enum.Parse throws when the name is not a member of the game's type.
            return System.Enum.Parse(game.Type(type), name);
        }

        // Clicks the button of the bottom row's icon number index (the icons carry no labels).
        private static void ClickIcon(GameRun game, int index)
        {
            // The bottom row is the buttons with Y from 510 up to 530, ordered left to right;
            // ElementAt throws when the row has fewer than index + 1 buttons.
            var icon = Screen(game).Where(c => c.Kind == "Button" && c.Y >= 510 && c.Y < 530).OrderBy(c => c.X).ElementAt(index);
            game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", icon.X + icon.W / 2, icon.Y + icon.H / 2));
        }

        // Clicks the button drawn at that corner (the arrows carry no labels).
        private static void ClickButtonAt(GameRun game, float x, float y)
        {
            // X and Y must equal the drawn position exactly, as it was parsed from the screen.
            var button = Screen(game).FirstOrDefault(c => c.Kind == "Button" && c.X == x && c.Y == y)
                         ?? throw new Exception(string.Format("no button at {0},{1}\n{2}", x, y, Texts(game.Run("screen"))));
            game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", button.X + button.W / 2, button.Y + button.H / 2));
        }

        // VIP for three days through the shop's VIP tab, the store's answer paid by this test.
        private static void BuyVipForThreeDays(GameRun game)
        {
            if (!game.Run("screen").Contains("\"HANGAR\""))
            {
                ToMainMenu(game);
            }
            ClickButton(game, "SuperMarket");
            Until(game, Title("SuperMarket"));
            ClickButton(game, "VIP");
            Until(game, "VIP on 3 days");
            // Pays for the VIP product right after the one-frame press; two frames then let the
            // status apply before it is asserted.
            ClickWithoutFrames(game, "BUY 0.99");
            Assert.True((bool)game.Call("StoreKitBinding", "CompletePurchaseForTest", "com.example.chaos.vip3days"));
            game.Run("frames 2");
            Assert.True((bool)game.Get("Profile", "Pilot.HasVipStatus"));
            ClickButton(game, "Back");
            Until(game, "\"HANGAR\"");
        }

        // The title of a dialog, as drawn at its top left.
        private static string Title(string title)
        {
            // Example: Title("Missions") gives Label (200,4 350x30) "Missions", the head of the
            // screen line for a label drawn there, so the same word elsewhere on the screen does
            // not match.
            return "Label (200,4 350x30) \"" + title + "\"";
        }

        // Opens a tab of the shop (the SuperMarket of the main menu).
        private static void OpenShopTab(GameRun game, string tab)
        {
            if (!game.Run("screen").Contains("\"HANGAR\""))
            {
                ToMainMenu(game);
            }
            ClickButton(game, "SuperMarket");
            Until(game, Title("SuperMarket"));
            ClickButton(game, tab);
        }

        private const string UpgradeBonusHelper = "Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonusHelper";

        private static bool IsBoostInstalled(GameRun game, string boost)
        {
            return (bool)game.Call(UpgradeBonusHelper, "IsUpgradeBonusInstalled", Enum(game, "Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonus", boost));
        }

        private static double BoostSecondsLeft(GameRun game, string boost)
        {
            // Returns the seconds left as the helper gives them; the tests divide by 86,400 to get
            // days.
            return (double)game.Call(UpgradeBonusHelper, "GetSecondsLeftForUpgradeBonusInstalled", Enum(game, "Assets.Scripts.World.Players.PilotData.UpgradeBonus.UpgradeBonus", boost));
        }

        // Marks a mission completed at a level, as if it had been flown (a test's setup).
        private static void CompleteMission(GameRun game, object mission, string complexity)
        {
            // Passes the mission's Key and the parsed level to the helper; two frames then let the
            // menu see the change.
            game.Call("MissionHelper", "SetMissionCompleted", mission.GetType().GetProperty("Key").GetValue(mission),
                Enum(game, "Irrelevant.Assets.Scripts.Menu.ComplexityDegree", complexity));
            game.Run("frames 2");
        }

        private static string Complexity(object mission)
        {
            // ComplexityDegree is a field of the mission object, read as the name of its enum
            // value.
            return mission.GetType().GetField("ComplexityDegree").GetValue(mission).ToString();
        }

        // Quits and starts again as if the given days had passed since: the clocks of the boosts
        // and of the VIP status are set back, the profile is saved, and the Player starts anew.
        private static GameRun RestartDaysLater(GameRun game, GameServer.Server server, double days)
        {
            // Example: 1.5 days moves every clock back by 36 hours.
            var back = TimeSpan.FromDays(days);
            var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            foreach (var boost in (System.Collections.IEnumerable)game.Get("Profile", "Pilot.UpgradeBonuses"))
            {
                // Each boost's LastSetLeftTime is declared on the base type of its class and is
                // found whether public or not; moving it back makes the boost look that much
                // older.
                var last = boost.GetType().BaseType.GetProperty("LastSetLeftTime", flags);
                last.SetValue(boost, (DateTime)last.GetValue(boost) - back);
            }
            // A null value means the pilot has no VIP object, so there is no clock to move.
            var vip = game.Get("Profile", "Pilot.VipStatus");
            if (vip != null)
            {
                var last = vip.GetType().GetProperty("LastSetLeftTime", flags);
                last.SetValue(vip, (DateTime)last.GetValue(vip) - back);
            }
            // Writes the profile at once, so the shifted times are in the prefs file before the
            // run is disposed.
            game.Call("Profile", "SynchronizeWithPlayerPrefsImmediately");
            string prefsFile = game.PrefsFile;
            game.Dispose();
            var again = new GameRun(prefsFile, server.Url);
            // Waits for HANGAR without taking the daily bonus, unlike Restart.
            Until(again, "HANGAR");
            return again;
        }

        // Makes pilot number index the current one, as a test's setup.
        private static void SelectPilot(GameRun game, int index)
        {
            var pilots = (System.Collections.IList)game.Get("Profile", "Pilots");
            // Pilot is a static property of Profile, so its value is set with a null target.
            game.Type("Profile").GetProperty("Pilot").SetValue(null, pilots[index]);
        }

        // Clicks one of the profile's pilot arrows (drawn without labels at the window's sides).
        private static string ClickArrow(GameRun game, bool left)
        {
            // Arrow candidates are buttons between y 200 and 350, either left of x 120 or right of
            // x 800.
            var arrows = Screen(game).Where(c => c.Kind == "Button" && c.Y > 200 && c.Y < 350 && (left ? c.X < 120 : c.X > 800)).ToList();
            var arrow = arrows.FirstOrDefault() ?? throw new Exception("no arrow\n" + game.Run("screen"));
            // The screen is read before the click and returned, so the caller can check what was
            // shown before the switch.
            string before = game.Run("screen");
            game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", arrow.X + arrow.W / 2, arrow.Y + arrow.H / 2));
            return before;
        }

        // Presses the button of a label for one frame only, so that a test can answer the store
        // before the stand-in does.
        private static void ClickWithoutFrames(GameRun game, string text)
        {
            var controls = Screen(game);
            // First throws when no label holds the text.
            var label = controls.First(c => c.Kind == "Label" && c.Text != null && c.Text.Contains(text));
            // Takes the button that covers the label most, without the before/after choice of
            // ClickButton.
            var button = controls.Where(c => c.Kind == "Button").OrderByDescending(c => Overlap(c, label)).First();
            // One click and a single engine frame, with no further frames.
            game.Call("UnityEngine.Internal.PlayerInput", "Click", button.X + button.W / 2, button.Y + button.H / 2);
            game.Call("UnityEngine.Internal.Engine", "Frame");
        }

        // Asserts that the screen (or output) holds the text; a failure shows the screen's texts.
        private static void Shown(string text, string screen)
        {
            if (!screen.Contains(text))
            {
                throw new Xunit.Sdk.XunitException("not shown: " + text + "\n" + Texts(screen));
            }
        }

        private static void NotShown(string text, string screen)
        {
            if (screen.Contains(text))
            {
                throw new Xunit.Sdk.XunitException("shown: " + text + "\n" + Texts(screen));
            }
        }

        private static string Texts(string screen)
        {
            // Drops the DrawTexture lines so that failure messages list the controls and their
            // texts.
            return string.Join("\n", screen.Split('\n').Where(line => !line.StartsWith("DrawTexture")));
        }

        // Runs frames (letting the stand-in server answer) until the screen shows the text.
        private static string Until(GameRun game, string text, int attempts = 500)
        {
            // Each of the 500 tries runs two frames and sleeps 10 ms, so it gives up after at
            // least five seconds of sleep and 1,000 frames.
            for (int i = 0; i < attempts; i++)
            {
                string screen = game.Run("frames 2", "screen");
                if (screen.Contains(text))
                {
                    // Returns the matching screen so the caller can check it further.
                    return screen;
                }
                Thread.Sleep(10);
            }
            throw new Exception("never shown: " + text + "\n" + game.Run("screen"));
        }

        /// <summary>
        /// Example: Button (436,563 70x70) gives Kind Button, X 436, Y 563, W 70, H 70 and no Text.
        /// A quoted text after the size goes into group 6; a bracketed part is matched but not
        /// kept; negative positions are allowed.
        /// </summary>
        private static readonly Regex ControlLine = new Regex(@"^(\w+) \((-?\d+),(-?\d+) (\d+)x(\d+)\)(?: ""(.*?)"")?(?: \[(.*)\])?$");

        private sealed class Control
        {
            public string Kind;
            public float X, Y, W, H;
            public string Text;
        }

        private static List<Control> Screen(GameRun game)
        {
            var controls = new List<Control>();
            foreach (var line in game.Run("screen").Split('\n'))
            {
                // The carriage return is trimmed so that the $ anchor also matches lines with CRLF
                // endings; lines that don't match the pattern are skipped.
                var m = ControlLine.Match(line.TrimEnd('\r'));
                if (m.Success)
                {
                    controls.Add(new Control
                    {
                        Kind = m.Groups[1].Value,
                        X = float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture),
                        Y = float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture),
                        W = float.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture),
                        H = float.Parse(m.Groups[5].Value, CultureInfo.InvariantCulture),
                        Text = m.Groups[6].Success ? m.Groups[6].Value : null,
                    });
                }
            }
            return controls;
        }

        // Clicks the button that a label shows (the first label that is the text, else the first
        // that holds it, drawn after the text "after" when given). The placeholder art is smaller
        // than the labels, so the button is the one drawn just before or after the label that
        // covers it most, else the nearer of the two.
        private static string ClickButton(GameRun game, string text, string after = null)
        {
            var controls = Screen(game);
            // FindIndex gives −1 when no control holds "after", so Math.Max makes the search start
            // at the top.
            int from = after == null ? 0 : Math.Max(0, controls.FindIndex(c => c.Text != null && c.Text.Contains(after)));
            var labels = controls.Skip(from).Where(c => c.Kind == "Label" && c.Text != null).ToList();
            // An exact text wins over one that only contains it, so "BUY" is preferred to "BUY
            // 0.99" when both are shown.
            var label = labels.FirstOrDefault(c => c.Text == text) ?? labels.FirstOrDefault(c => c.Text.Contains(text));
            if (label == null)
            {
                throw new Exception("no label " + text + "\n" + game.Run("screen"));
            }
            int index = controls.IndexOf(label);
            // The candidates are the nearest button drawn before the label in screen order and the
            // nearest one from the label onward.
            var before = controls.Take(index).LastOrDefault(c => c.Kind == "Button");
            var next = controls.Skip(index).FirstOrDefault(c => c.Kind == "Button");
            // A candidate that covers at least 10% of the smaller rect ranks by that share; a
            // smaller share counts as 0, and ties go to the smaller Gap. Example: shares of 0.4
            // and 0.05 pick the first; 0.05 and 0 both count as 0, and the nearer one wins.
            var button = new[] { before, next }.Where(c => c != null)
                .OrderByDescending(c => Overlap(c, label) >= 0.1f ? Overlap(c, label) : 0f).ThenBy(c => Gap(c, label)).FirstOrDefault()
                ?? throw new Exception("no button for " + text + "\n" + game.Run("screen"));
            return game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", button.X + button.W / 2, button.Y + button.H / 2));
        }

        // Clicks the middle of the first label that is the text, else the first that holds it:
        // the buttons of a scrolled list are only made while the pointer is over them.
        private static string ClickLabel(GameRun game, string text)
        {
            var labels = Screen(game).Where(c => c.Kind == "Label" && c.Text != null).ToList();
            var label = labels.FirstOrDefault(c => c.Text == text) ?? labels.FirstOrDefault(c => c.Text.Contains(text))
                        ?? throw new Exception("no label " + text + "\n" + game.Run("screen"));
            // Clicks the label's centre, where a button made under the pointer would take the
            // click.
            return game.Run(string.Format(CultureInfo.InvariantCulture, "click {0} {1}", label.X + label.W / 2, label.Y + label.H / 2));
        }

        // The share of the smaller rect that the two rects have in common.
        private static float Overlap(Control a, Control b)
        {
            // Example: a 100x40 rect at 0,0 and a 50x20 rect at 80,10 share 20 by 20 = 400, which
            // over the smaller area of 1,000 gives 0.4.
            float w = Math.Min(a.X + a.W, b.X + b.W) - Math.Max(a.X, b.X);
            float h = Math.Min(a.Y + a.H, b.Y + b.H) - Math.Max(a.Y, b.Y);
            return w <= 0 || h <= 0 ? 0 : w * h / Math.Min(a.W * a.H, b.W * b.H);
        }

        // The distance between the edges of two rects (0 when they touch or overlap).
        private static float Gap(Control a, Control b)
        {
            // Example: rects of 10x10 at 0,0 and 5x5 at 13,14 are 3 apart across and 4 apart down,
            // so the gap is 5.
            float dx = Math.Max(0, Math.Max(a.X - (b.X + b.W), b.X - (a.X + a.W)));
            float dy = Math.Max(0, Math.Max(a.Y - (b.Y + b.H), b.Y - (a.Y + a.H)));
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        // Sets a property of the current pilot (Profile.Pilot), as a test's setup.
        private static void SetPilot(GameRun game, string property, object value)
        {
            var pilot = game.Get("Profile", "Pilot");
            // SetValue does not convert values, so the value's type must fit the property, for
            // example a bool for CanChangeName.
            pilot.GetType().GetProperty(property).SetValue(pilot, value);
        }
    }
}
