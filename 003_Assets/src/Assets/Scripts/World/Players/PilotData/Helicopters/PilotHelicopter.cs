using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Assets.Resources.Objects.Helicopters.Scripts;
using Assets.Scripts.World.Players.PilotData.Skins;
using Enums;

namespace Assets.Scripts.World.Players.PilotData.Helicopters
{
    /// <summary>
    /// A helicopter the pilot owns: its model, bought upgrades, wear and paint. Kept in the pilot's
    /// profile XML as one "helicopter" element.
    /// </summary>
    public class PilotHelicopter
    {
        private const string TagHelicopter = "helicopter";
        private const string TagSkins = "skins";
        private const string TagSkin = "skin";
        private const string AttributeModel = "t";
        private const string AttributeWear = "w";
        private const string AttributeSelectedSkin = "s";
        private const string AttributeCustomSkin = "c";
        private const string AttributeBoughtInStore = "bs";
        private const string AttributeValue = "v";

        private float wear = 1f;

        public PilotHelicopter(HelicopterModelType helicopterModelType, bool isBoughtInStore = false)
        {
            HelicopterModelType = helicopterModelType;
            IsBoughtInStore = isBoughtInStore;
            Upgrades = new List<UpgradeData>();
            Skins = new List<Skin>();
            SelectedSkin = isBoughtInStore ? Skin.DefaultStore : Skin.Default;
            CustomSkin = Skin.None;
        }

        public HelicopterModelType HelicopterModelType { get; private set; }

        /// <summary>
        /// Every purchase is appended; the last record of a type gives its level.
        /// </summary>
        public List<UpgradeData> Upgrades { get; private set; }

        /// <summary>
        /// Technical condition from 0 to 1, where 1 is a new helicopter.
        /// </summary>
        public float Wear
        {
            get { return wear; }
            set { wear = Math.Max(0f, Math.Min(1f, value)); }
        }

        public bool NeedToRepair
        {
            get { return wear < 1f; }
        }

        /// <summary>
        /// Bought skins; the two stock skins are owned without being listed.
        /// </summary>
        public List<Skin> Skins { get; private set; }

        public Skin SelectedSkin { get; set; }

        /// <summary>
        /// A special skin granted to this helicopter, or None.
        /// </summary>
        public Skin CustomSkin { get; set; }

        public bool IsAvalibleCustomSkin
        {
            get { return CustomSkin != Skin.None; }
        }

        /// <summary>
        /// Bought for real money in the store; such a helicopter wears the store livery.
        /// </summary>
        public bool IsBoughtInStore { get; set; }

        /// <summary>
        /// Pays the repair in silver and makes the helicopter new. The caller has checked that the
        /// pilot can pay.
        /// </summary>
        public void Repair()
        {
            var cost = MoneyHelper.GetCostOfRepair();
            Profile.Pilot.Money -= cost;
            Wear = 1f;
            Profile.SynchronizeWithPlayerPrefs();
            NetworkManager.LogMoney(MoneyHistoryType.Expense, string.Format("Repair_{0}", HelicopterModelType), -cost, false, false, string.Empty);
        }

        /// <summary>
        /// Charges the skin's gold price, adds it to the owned skins and puts it on. The caller has
        /// checked that the pilot can pay.
        /// </summary>
        public void BuySkin(Skin skin)
        {
            if (!Skins.Contains(skin))
            {
                var price = SkinHelper.GetPriceForSkin(skin);
                Profile.Pilot.Gold -= price;
                Skins.Add(skin);
                NetworkManager.LogMoney(MoneyHistoryType.BuyItems, string.Format("Skin_{0}", skin), -price, true, false, string.Empty);
            }

            SelectedSkin = skin;
            Profile.SynchronizeWithPlayerPrefs();
        }

        public static PilotHelicopter Deserialize(XmlElement helicopter)
        {
            var result = new PilotHelicopter((HelicopterModelType)GetInt(helicopter, AttributeModel, 0), GetInt(helicopter, AttributeBoughtInStore, 0) == 1);
            float wearValue;
            if (float.TryParse(helicopter.GetAttribute(AttributeWear), NumberStyles.Float, CultureInfo.InvariantCulture, out wearValue))
            {
                result.Wear = wearValue;
            }

            result.SelectedSkin = (Skin)GetInt(helicopter, AttributeSelectedSkin, (int)result.SelectedSkin);
            result.CustomSkin = (Skin)GetInt(helicopter, AttributeCustomSkin, (int)Skin.None);
            result.Upgrades = UpgradeData.Deserialize(helicopter);

            var skinNodes = helicopter.SelectNodes(string.Format("{0}/{1}", TagSkins, TagSkin));
            if (skinNodes != null)
            {
                foreach (XmlElement skinNode in skinNodes)
                {
                    int skin;
                    if (int.TryParse(skinNode.GetAttribute(AttributeValue), NumberStyles.Integer, CultureInfo.InvariantCulture, out skin))
                    {
                        result.Skins.Add((Skin)skin);
                    }
                }
            }

            return result;
        }

        public XmlElement Serialize(XmlDocument document)
        {
            var helicopter = document.CreateElement(TagHelicopter);
            helicopter.SetAttribute(AttributeModel, ((int)HelicopterModelType).ToString(CultureInfo.InvariantCulture));
            helicopter.SetAttribute(AttributeWear, wear.ToString("R", CultureInfo.InvariantCulture));
            helicopter.SetAttribute(AttributeSelectedSkin, ((int)SelectedSkin).ToString(CultureInfo.InvariantCulture));
            helicopter.SetAttribute(AttributeCustomSkin, ((int)CustomSkin).ToString(CultureInfo.InvariantCulture));
            helicopter.SetAttribute(AttributeBoughtInStore, IsBoughtInStore ? "1" : "0");

            var skins = document.CreateElement(TagSkins);
            foreach (var skin in Skins)
            {
                var skinElement = document.CreateElement(TagSkin);
                skinElement.SetAttribute(AttributeValue, ((int)skin).ToString(CultureInfo.InvariantCulture));
                skins.AppendChild(skinElement);
            }

            helicopter.AppendChild(skins);

            var upgrades = document.CreateDocumentFragment();
            upgrades.InnerXml = UpgradeData.Serialize(Upgrades);
            helicopter.AppendChild(upgrades);

            return helicopter;
        }

        private static int GetInt(XmlElement element, string attribute, int defaultValue)
        {
            int value;
            return int.TryParse(element.GetAttribute(attribute), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : defaultValue;
        }
    }
}
