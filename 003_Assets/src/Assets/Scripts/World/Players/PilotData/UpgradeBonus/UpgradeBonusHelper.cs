using System;
using System.Linq;
using Assets.Plugins.Analytics;
using Assets.Scripts.Localization;
using Assets.Scripts.Utils;
using Assets.Scripts.Utils.Price;
using Assets.Scripts.World.Players.PilotData.VipStatus;
using GuiMenuCommon = Irrelevant.Assets.Scripts.GuiMenu.GuiMenuCommon;

namespace Assets.Scripts.World.Players.PilotData.UpgradeBonus
{
    /// <summary>
    /// Класс реализует работу с бонусами. Все бонусы хранятся в профайле пилота. Если бонус выкуплен, то тот
    /// кому принадлежит данный профиль может пользоваться им.
    /// </summary>
    public static class UpgradeBonusHelper
    {
        /// <summary>
        /// Clear drops every existing record first, so free-use flags and auto-renew periods are
        /// reset, and each type ends up with exactly one record.
        /// </summary>
        public static void UnlockAllBonuses()
        {
            Profile.Pilot.UpgradeBonuses.Clear();

            // 365 * 24 * 60 * 60 = 31,536,000 seconds, a 365-day duration that starts now.
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusGesture(365 * 24 * 60 * 60, DateTime.UtcNow));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusRadar(365 * 24 * 60 * 60, DateTime.UtcNow));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusRepair(365 * 24 * 60 * 60, DateTime.UtcNow));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusShield(365 * 24 * 60 * 60, DateTime.UtcNow));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusSilver(365 * 24 * 60 * 60, DateTime.UtcNow));
            Profile.Pilot.UpgradeBonuses.Add(new UpgradeBonusXp(365 * 24 * 60 * 60, DateTime.UtcNow));
        }

        /// <summary>
        /// Покупка бонуса на один день. Если влючен флаг автопокупки то бонус будет авто-перепокупаться.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса, который нужно купить.</param>
        /// <param name="turnOnAutoBuy">Нужно ли включить авто-покупку или нет.</param>
        /// <param name="discountInPercentages">Скидка в процентах при покупке.</param>
        public static void BuyUpgradeBonusForOneDay(UpgradeBonus upgradeBonus, bool turnOnAutoBuy, int discountInPercentages = 0)
        {
            int costInGold = GetPriceInGoldForUpgradeBonusForOneDay(upgradeBonus, discountInPercentages);
            // The auto-buy period is in days (1, 7 or 30), and 0 turns auto-renew off. The
            // duration is 86,400 seconds.
            BuyUpgradeBonus(upgradeBonus, costInGold, 1 * 24 * 60 * 60, turnOnAutoBuy ? 1 : 0);
        }

        /// <summary>
        /// Покупка бонуса на одну неделю. Если влючен флаг автопокупки то бонус будет авто-перепокупаться.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса, который нужно купить.</param>
        /// <param name="turnOnAutoBuy">Нужно ли включить авто-покупку или нет.</param>
        /// <param name="discountInPercentages">Скидка в процентах при покупке.</param>
        public static void BuyUpgradeBonusForOneWeek(UpgradeBonus upgradeBonus, bool turnOnAutoBuy, int discountInPercentages = 0)
        {
            int costInGold = GetPriceInGoldForUpgradeBonusForOneWeek(upgradeBonus, discountInPercentages);
            // 7 days is 604,800 seconds. Buying without the toggle passes 0, which switches off
            // any auto-renew already set.
            BuyUpgradeBonus(upgradeBonus, costInGold, 7 * 24 * 60 * 60, turnOnAutoBuy ? 7 : 0);
        }

        /// <summary>
        /// Покупка бонуса на один месяц. Если влючен флаг автопокупки то бонус будет авто-перепокупаться.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса, который нужно купить.</param>
        /// <param name="turnOnAutoBuy">Нужно ли включить авто-покупку или нет.</param>
        /// <param name="discountInPercentages">Скидка в процентах при покупке.</param>
        public static void BuyUpgradeBonusForOneMonth(UpgradeBonus upgradeBonus, bool turnOnAutoBuy, int discountInPercentages = 0)
        {
            int costInGold = GetPriceInGoldForUpgradeBonusForOneMonth(upgradeBonus, discountInPercentages);
            // A month here is a fixed 30 days (2,592,000 seconds), not a calendar month.
            BuyUpgradeBonus(upgradeBonus, costInGold, 30 * 24 * 60 * 60, turnOnAutoBuy ? 30 : 0);
        }

        /// <summary>
        /// Покупка бонуса за нулевую цену.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса, который нужно купить.</param>
        public static void BuyUpgradeBonusFree(UpgradeBonus upgradeBonus)
        {
            // One hour at zero cost. It sets the free-used flag, and because the cost is 0 it
            // assigns no auto-buy period, sends no analytics and logs nothing to the server.
            BuyUpgradeBonus(upgradeBonus, 0, 60 * 60, 0, true);
        }

        /// <summary>
        /// Покупка бонуса в режиме промо.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса, который нужно купить.</param>
        /// <param name="durationInSeconds">Длительность бонуса.</param>
        /// <param name="price">Цена бонуса.</param>
        public static void BuyUpgradeBonusPromo(UpgradeBonus upgradeBonus, double durationInSeconds, int price)
        {
            // A price of zero or less is rejected the same way as too little gold.
            if (Profile.Pilot.Gold >= price && price > 0)
            {
                UpgradeBonusBase existingUpgradeBonus = GetInstalledUpgradeBonus(upgradeBonus);

                // This is taken before any remaining time is added, so the log shows only the
                // bought length. 259,200 s gives 3, and 43,200 s gives 0.5.
                double durationInDays = durationInSeconds / (24 * 60 * 60);

                // Makes sense to keep track of these two variables after installment
                var isUpgradeBonusFreeUsed = false;
                var autoBuyPeriod = 0;

                // Unlike BuyUpgradeBonus, a promo keeps both the free-used flag and the auto-renew
                // period of the replaced record.
                if (existingUpgradeBonus != null)
                {
                    isUpgradeBonusFreeUsed = existingUpgradeBonus.IsUpgradeBonusFreeUsed;
                    autoBuyPeriod = existingUpgradeBonus.AutoBuyPeriod;

                    // Time left on an active boost is added to the new one: 2 days left plus a
                    // 7-day promo gives 9 days from now. An expired record adds nothing.
                    if (existingUpgradeBonus.IsActive)
                        durationInSeconds += existingUpgradeBonus.SecondsLeft;

                    // The old record is removed before the new one is added, so there is at most
                    // one record per type.
                    Profile.Pilot.UpgradeBonuses.Remove(existingUpgradeBonus);
                }

                UpgradeBonusBase newUpgradeBonus = UpgradeBonusBase.GetInstance(upgradeBonus, durationInSeconds, DateTime.UtcNow);
                newUpgradeBonus.IsUpgradeBonusFreeUsed = isUpgradeBonusFreeUsed;
                newUpgradeBonus.AutoBuyPeriod = autoBuyPeriod;

                Profile.Pilot.UpgradeBonuses.Add(newUpgradeBonus);
                // Gold is taken only after the record is in place.
                Profile.Pilot.Gold -= price;

                Analytics.LogEvent(
                    category: "Billing",
                    action: "offer_buy",
                    label: "lvl" + (int) Profile.Pilot.Rank,
                    value: MoneyHelper.GoldToSilverExchange(price) // value of item in coppers
                );

                // promo upgrade bonus bought -> send message on server
                NetworkManager.LogMoney(
                    moneyHistoryType: Enums.MoneyHistoryType.BuyItems,
                    reason: string.Format("Promo_{0}Boost_{1}_days", upgradeBonus, durationInDays),
                    moneyChangedGold: -price,
                    silverChangedToSilverEquivalentForDonate: true,
                    silverChangedToSpecialOffer: false,
                    additionalInfo: string.Format("AutobuyPeriod={0} days", autoBuyPeriod));
            }
            else
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, price });
        }

        /// <summary>
        /// Покупка бонуса лобойе время.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <param name="hours">Длительность бонуса в часах.</param>
        public static void GetUpgradeBonus(UpgradeBonus upgradeBonus, int hours)
        {
            // This stays within int for up to 596,523 hours.
            int seconds = hours * 60 * 60;
            // Cost 0 with isFree false gives a grant with no charge, no analytics and no server
            // log. The free-used flag keeps its existing value.
            BuyUpgradeBonus(upgradeBonus, costInGold: 0, durationInSeconds: seconds, autoBuyPeriod: 0, isFree: false);
        }

        public static string GetDescriptionForUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            // This reads from a fresh instance of the type, not from the pilot's installed record.
            return UpgradeBonusBase.GetInstance(upgradeBonus).Description;
        }

        public static UnityEngine.Texture GetIconForUpgradeBonus(this UpgradeBonus upgradeBonus)
        {
            return UpgradeBonusBase.GetInstance(upgradeBonus).Texture;
        }

        public static string GetNameForUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            return UpgradeBonusBase.GetInstance(upgradeBonus).Name;
        }

        /// <summary>
        /// The boosts as the shop lists them: every boost three times in declaration order, so
        /// entry i is offered for the duration GetKindOfTime(i) names.
        /// </summary>
        public static UpgradeBonus[] GetUpgradeBonusListForDraw()
        {
            var upgradeBonuses = (UpgradeBonus[])Enum.GetValues(typeof(UpgradeBonus));
            var result = new UpgradeBonus[upgradeBonuses.Length * 3];
            for (int i = 0; i < result.Length; i++)
            {
                result[i] = upgradeBonuses[i / 3];
            }
            return result;
        }

        /// <summary>
        /// "day", "week" or "month" for an entry of GetUpgradeBonusListForDraw.
        /// </summary>
        public static string GetKindOfTime(int absoluteIndex)
        {
            switch (absoluteIndex % 3)
            {
                case 1:
                    return "week";
                case 2:
                    return "month";
                default:
                    return "day";
            }
        }

        /// <summary>
        /// Anything other than "day" or "week" counts as a month.
        /// </summary>
        public static Duration GetDurationValue(string kindOfTime)
        {
            switch (kindOfTime)
            {
                case "day":
                    return Duration.Day;
                case "week":
                    return Duration.Week;
                default:
                    return Duration.Month;
            }
        }

        /// <summary>
        /// "1 day", "7 days" or "30 days", localized.
        /// </summary>
        public static string GetDurationText(string kindOfTime)
        {
            switch (GetDurationValue(kindOfTime))
            {
                case Duration.Day:
                    return "1 " + LocalizationManager.ToLocalizedString(LocalizationKey.Day);
                case Duration.Week:
                    return "7 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
                default:
                    return "30 " + LocalizationManager.ToLocalizedString(LocalizationKey.DaysLong);
            }
        }

        /// <summary>
        /// The store product of a boost for a duration. The products run day, week, month per boost,
        /// in their own boost order.
        /// </summary>
        public static Product? GetProductIdByUpgradeBonus(UpgradeBonus upgradeBonus, Duration duration)
        {
            Product productForOneDay;
            switch (upgradeBonus)
            {
                case UpgradeBonus.Xp:
                    productForOneDay = Product.BootsXpDay;
                    break;
                case UpgradeBonus.Repair:
                    productForOneDay = Product.BootsRepairDay;
                    break;
                case UpgradeBonus.Shield:
                    productForOneDay = Product.BootsShieldDay;
                    break;
                case UpgradeBonus.Gesture:
                    productForOneDay = Product.BootsGestureDay;
                    break;
                case UpgradeBonus.Silver:
                    productForOneDay = Product.BootsSilverDay;
                    break;
                case UpgradeBonus.Radar:
                    productForOneDay = Product.BootsRadarDay;
                    break;
                default:
                    return null;
            }
            return (Product)((int)productForOneDay + (int)duration);
        }

        /// <summary>
        /// Возвращает цену бонуса на сутки с учетом указанной скидки.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <param name="discountInPercentages">Скидка в процентах.</param>
        /// <returns>Цена бонуса на сутки со скидкой.</returns>
        public static int GetPriceInGoldForUpgradeBonusForOneDay(UpgradeBonus upgradeBonus, int discountInPercentages = 0)
        {
            var price = PriceManager.GetPriceWithDiscount(UpgradeBonusBase.GetInstance(upgradeBonus).PriceInGoldForOneDay, discountInPercentages);
            return price;
        }

        /// <summary>
        /// Возвращает цену бонуса на неделю с учетом указанной скидки.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <param name="discountInPercentages">Скидка в процентах.</param>
        /// <returns>Цена бонуса на неделю со скидкой.</returns>
        public static int GetPriceInGoldForUpgradeBonusForOneWeek(UpgradeBonus upgradeBonus, int discountInPercentages = 0)
        {
            var price = PriceManager.GetPriceWithDiscount(UpgradeBonusBase.GetInstance(upgradeBonus).PriceInGoldForOneWeek, discountInPercentages);
            return price;
        }

        /// <summary>
        /// Возвращает цену бонуса на месяц с учетом указанной скидки.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <param name="discountInPercentages">Скидка в процентах.</param>
        /// <returns>Цена бонуса на месяц со скидкой.</returns>
        public static int GetPriceInGoldForUpgradeBonusForOneMonth(UpgradeBonus upgradeBonus, int discountInPercentages = 0)
        {
            var price = PriceManager.GetPriceWithDiscount(UpgradeBonusBase.GetInstance(upgradeBonus).PriceInGoldForOneMonth, discountInPercentages);
            return price;
        }

        /// <summary>
        /// Возвращает количество секунд до конца действия бонуса.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <returns>Количество секунд до конца действия бонуса.</returns>
        public static double GetSecondsLeftForUpgradeBonusInstalled(UpgradeBonus upgradeBonus)
        {
            // Returns 0 when there is no record or the record has expired, even though an expired
            // record can stay in the list.
            double secondsLeft = 0;
            UpgradeBonusBase upgradeBonusBase = GetInstalledUpgradeBonus(upgradeBonus);

            if (upgradeBonusBase != null && upgradeBonusBase.IsActive)
            {
                secondsLeft = upgradeBonusBase.SecondsLeft;
            }

            return secondsLeft;
        }

        /// <summary>
        /// Проверяет был ли уже использован бесплатный на текущий момент бонус.
        /// Метод всегда возвращает False кроме тех случаев, когда в игре предоставляется возможность бесплатной
        /// установки бонуса и пользователь уже воспользовался бесплатной установкой бонуса.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <returns>Булево значения, которое указываеь на то, был ли уже использован бесплатный бонус.</returns>
        public static bool IsUpgradeBonusFreeUsed(UpgradeBonus upgradeBonus)
        {
            UpgradeBonusBase upgradeBonusBase = GetInstalledUpgradeBonus(upgradeBonus);

            // The flag is read even from an expired record. Every purchase copies it forward, so
            // once set it stays set until the record is cleared.
            if (upgradeBonusBase != null && upgradeBonusBase.IsUpgradeBonusFreeUsed)
                return true;

            return false;
        }

        public static bool IsUpgradeBonusInstalled(this UpgradeBonus upgradeBonus)
        {
            UpgradeBonusBase upgradeBonusBase = GetInstalledUpgradeBonus(upgradeBonus);

            // "Installed" requires both a record and an active one. An expired record counts as
            // not installed.
            if (upgradeBonusBase != null && upgradeBonusBase.IsActive)
                return true;

            return false;
        }

        /// <summary>
        /// Unlike the auto-buy variant below, this expects Profile.Pilot and its list to be
        /// non-null.
        /// </summary>
        public static void CheckAllBoostsForExpire()
        {
            foreach (var item in Profile.Pilot.UpgradeBonuses)
            {
                item.UdpateExpirationTime();
            }
        }

        public static void CheckAllBoostsWithAutoBuyForExpire()
        {
            if (Profile.Pilot != null && Profile.Pilot.UpgradeBonuses != null)
            {
                foreach (var item in Profile.Pilot.UpgradeBonuses)
                {
                    // Only boosts with auto-renew on (period > 0) are checked.
                    if (item.AutoBuyPeriod > 0)
                        item.UdpateExpirationTime();
                }
            }
        }

        /// <summary>
        /// Возвращает период на который автоматически обновляется бонус.
        /// </summary>
        public static int GetAutoBuyPeriod(UpgradeBonus upgradeBonus)
        {
            // Returns 0 (auto-renew off) when the type has no record. Otherwise it returns the
            // stored period in days.
            var autoBuyPeriod = 0;
            UpgradeBonusBase existingUpgradeBonus = GetInstalledUpgradeBonus(upgradeBonus);

            if (existingUpgradeBonus != null)
                autoBuyPeriod = existingUpgradeBonus.AutoBuyPeriod;

            return autoBuyPeriod;
        }

        public static void SetAutoBuyPeriod(UpgradeBonus upgradeBonus, int autoBuyPeriod)
        {
            UpgradeBonusBase existingUpgradeBonus = GetInstalledUpgradeBonus(upgradeBonus);

            // Without a record the call does nothing and the profile is not synchronized.
            if (existingUpgradeBonus != null)
            {
                existingUpgradeBonus.AutoBuyPeriod = autoBuyPeriod;
                Profile.SynchronizeWithPlayerPrefs();
            }
        }

        /// <summary>
        /// Показывает сообщение с запрос о покупеке бонуса в магазине.
        /// </summary>
        /// <param name="upgradeBonus">Тип бонуса.</param>
        /// <param name="priceInGold">Стоимость включения бонуса.</param>
        /// <param name="onOkClick">Делегат на вызов при согласии.</param>
        /// <param name="parametersOk">Параметры делегата при согласии.</param>
        /// <param name="onCancelClick">Делегат на вызов при отмене.</param>
        /// <param name="parametersCancel">Параметры делегата при отмене.</param>
        /// <param name="message">Отображаемое сообщение. Если не указано будет сформировано сообщение по умолчанию.</param>
        public static void ShowBuyUpgradeBonusMessage(UpgradeBonus upgradeBonus, int priceInGold,
            Delegates.DelegateWithManyParameters onOkClick = null, object[] parametersOk = null,
            Delegates.DelegateWithManyParameters onCancelClick = null, object[] parametersCancel = null,
            string message = "")
        {
            // The default text formats {0} as the lower-cased "boost" word plus the boost name,
            // and {1} as the formatted price.
            if (string.IsNullOrEmpty(message))
            {
                message = string.Format(
                    LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToBuyFor),
                    LocalizationManager.ToLocalizedString(LocalizationKey.Boost).ToLower() + " " +
                    GetNameForUpgradeBonus(upgradeBonus),
                    MoneyHelper.GetFormattedMoneyString(priceInGold));
            }

            var toggleFieldText = LocalizationManager.ToLocalizedString(LocalizationKey.AutoRenew);

            // The auto-renew label is passed as the toggle text. The turn-off and low-funds alerts
            // pass an empty string there.
            AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                message,
                true, onOkClick, parametersOk, onCancelClick, parametersCancel,
                false, 0f, true, false, true, false, false, true,
                toggleFieldText);
        }

        public static void ShowTurnOffAutoBuyUpgradeBonusMessage(UpgradeBonus upgradeBonus)
        {
            var autoBuyPeriod = GetAutoBuyPeriod(upgradeBonus);

            // The confirmation appears only while auto-renew is on. Otherwise the call does
            // nothing.
            if (autoBuyPeriod > 0)
            {
                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Confirmation),
                    string.Format(
                      LocalizationManager.ToLocalizedString(LocalizationKey.DoYouReallyWantToTurnOffBoostAutoRenew),
                      GetNameForUpgradeBonus(upgradeBonus)),
                  true,
                  OnTurnOffAutoBuyConfirmClick, new object[] { upgradeBonus }, null, null,
                  false, 0f, true, false, true, false, false, false,
                  string.Empty);
            }
        }


        /// <summary>
        /// Показывает сообщение о нехватке золота для автопродления бонуса.
        /// </summary>
        /// <param name="objects">объекты содержат тип бонуса (одного) и его цену (два)</param>
        public static void ShowNotEnoughMoneyForAutoBuyBoostMessage(object[] objects)
        {
            // The alert is dropped, not queued, unless there is no other alert, the player is not
            // in a game, no dialog is loading, and the main menu or boost dialog is open.
            if (!AlertHelper.IsActive &&
                !DialogsHelper.IsInGame &&
                (DialogsHelper.CurrentDialog == GameDialog.MainMenu ||
                DialogsHelper.CurrentDialog == GameDialog.UpgradeBonus) &&
                !GuiMenuCommon.Click.IsDialogLoading)
            {
                // objects[0] must be the UpgradeBonus, because the cancel handler casts it.
                // objects[1] is the price, shown as text.
                string upgradeBonusPriceString = objects[1].ToString();

                AlertHelper.AddAlert(LocalizationManager.ToLocalizedString(LocalizationKey.Notification),
                        string.Format(LocalizationManager.ToLocalizedString(LocalizationKey.NotEnoughGoldForBoostAutoRenew),
                        upgradeBonusPriceString), true,
                        OnGoToShopOkClick, null, OnGoToShopCancelClick, objects,
                        false, 0f, true, false, true, false, false, false,
                        string.Empty);
            }
        }

        public static void OnTurnOffAutoBuyConfirmClick(object[] objects)
        {
            // objects[0] must be an UpgradeBonus. Setting the period to 0 turns auto-renew off.
            var upgradeBonus = (UpgradeBonus)objects[0];

            SetAutoBuyPeriod(upgradeBonus, 0);
        }

        /// <summary>
        /// Метод заменяет один бонус на другой и сразу же устанавливает его.
        /// Работакт на уровне профайла пилота, поэтому для переключения бонуса в работающем уровне
        /// необходимо выполнить так же другие операции.
        /// </summary>
        /// <param name="costInGold">Цена бонуса в голде.</param>
        /// <param name="durationInSeconds">Длительность бонуса в секундах.</param>
        /// <param name="upgradeBonus">Бонус.</param>
        private static void BuyUpgradeBonus(UpgradeBonus upgradeBonus, int costInGold, double durationInSeconds,
            int autoBuyPeriod = 0, bool isFree = false)
        {
            // A negative cost returns quietly, with no message and no change.
            if (costInGold < 0)
                return;

            // A zero cost always passes this check when gold is non-negative.
            if (Profile.Pilot.Gold >= costInGold)
            {
                UpgradeBonusBase existingUpgradeBonus = GetInstalledUpgradeBonus(upgradeBonus);
                bool isUpgradeBonusFreeUsed = false;
                // This is computed from the bought duration before any extension. 604,800 s gives
                // 7.
                double durationInDays = durationInSeconds / (24 * 60 * 60);

                if (existingUpgradeBonus != null)
                {
                    isUpgradeBonusFreeUsed = existingUpgradeBonus.IsUpgradeBonusFreeUsed;

                    if (existingUpgradeBonus.IsActive)
                        durationInSeconds += existingUpgradeBonus.SecondsLeft;

                    Profile.Pilot.UpgradeBonuses.Remove(existingUpgradeBonus);
                }

                UpgradeBonusBase newUpgradeBonus = UpgradeBonusBase.GetInstance(upgradeBonus, durationInSeconds, DateTime.UtcNow);
                // The free-used flag is sticky: once true, later paid purchases keep it true.
                newUpgradeBonus.IsUpgradeBonusFreeUsed = isFree || isUpgradeBonusFreeUsed;

                // Only paid, non-free purchases set the auto-buy period and send analytics. Any
                // other purchase does not carry over the old record's period.
                if (costInGold > 0 && !isFree)
                {
                    newUpgradeBonus.AutoBuyPeriod = autoBuyPeriod;
                    LogBuyUpgradeBonusEvent(upgradeBonus, costInGold);
                }

                Profile.Pilot.UpgradeBonuses.Add(newUpgradeBonus);
                Profile.Pilot.Gold -= costInGold;
                // The boost and the gold are stored with the profile on the next update.
                Profile.SynchronizeWithPlayerPrefs();

                // The server is told only when gold actually changed.
                if (costInGold > 0)
                {
                    // Купили бонус за долоты -> фиксируем событие на сервере
                    NetworkManager.LogMoney(
                          moneyHistoryType: Enums.MoneyHistoryType.BuyItems,
                          reason: string.Format("{0}Boost_{1}days", upgradeBonus, durationInDays),
                          moneyChangedGold: -costInGold,
                          silverChangedToSilverEquivalentForDonate: true,
                          silverChangedToSpecialOffer: false,
                          additionalInfo: string.Format("Discount={0}%, AutobuyPeriod={1} days", VipStatusHelper.BoostDiscountInPercentages, autoBuyPeriod));
                }
            }
            else
                GuiMenuCommon.Draw.ShowNotEnoughMoneyMessage(new object[] { true, costInGold });
        }

        /// <summary>
        /// Возвращает инстанс бонуса уже выкупленного пользователем. Если бонус не не выкуплен, то метод
        /// вернет Null.
        /// </summary>
        /// <param name="upgradeBonus">ТИп бонуса.</param>
        /// <returns>Инстанс выкупленного бонуса или Null.</returns>
        private static UpgradeBonusBase GetInstalledUpgradeBonus(UpgradeBonus upgradeBonus)
        {
            // This takes the first match by type. Purchases remove the old record before adding,
            // which keeps one record per type.
            UpgradeBonusBase upgradeBonusBase =
                Profile.Pilot.UpgradeBonuses
                    .FirstOrDefault(bonus => bonus.UpgradeBonus == upgradeBonus);
            return upgradeBonusBase;
        }

        private static void OnGoToShopOkClick(object[] objects)
        {
            // When purchases are unavailable, the click is treated as a cancel, so auto-renew is
            // switched off.
            if (MoneyHelper.CanMakePurchase)
            {
                GuiMenuCommon.Draw.GoToPurchasePage(objects);
            }
            else
            {
                OnGoToShopCancelClick(objects);
            }
        }

        private static void OnGoToShopCancelClick(object[] objects)
        {
            // objects[0] must be an UpgradeBonus. Declining to top up turns auto-renew off for
            // that boost.
            var upgradeBonus = (UpgradeBonus)objects[0];

            SetAutoBuyPeriod(upgradeBonus, 0);
        }

        private static void LogBuyUpgradeBonusEvent(UpgradeBonus upgradeBonus, int costInGold)
        {
            var label = "lvl" + (int)Profile.Pilot.Rank;
            var value = MoneyHelper.GoldToSilverExchange(costInGold); // value of item in coppers

            // The action is "bbuy_" plus the enum name, for example "bbuy_Radar".
            Analytics.LogEvent(
                category: "Shop Boost",
                action: "bbuy_" + upgradeBonus.ToString(),
                label: label,
                value: value);
        }
    }
}
