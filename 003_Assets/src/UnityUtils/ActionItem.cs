using System;

namespace UnityUtils
{
    /// <summary>
    /// A promo action from the game service. The fields that do not concern its ActionType are null.
    /// </summary>
    public class ActionItem : JsonBase
    {
        public int ActionType { get; set; }

        public int? FreeBonus { get; set; }

        public int? HelicopterModelType { get; set; }

        public int? SettedBoost1 { get; set; }

        public int? SettedBoost2 { get; set; }

        public int? SettedBoost3 { get; set; }

        public int? UpgradeBonus { get; set; }

        /// <summary>
        /// In days.
        /// </summary>
        public int? UpgradeBonusPeriod { get; set; }

        /// <summary>
        /// In gold.
        /// </summary>
        public decimal Price { get; set; }

        public DateTime? ValidFromDate { get; set; }

        public DateTime ValidTillDate { get; set; }

        public string TextEn { get; set; }

        public string TextRu { get; set; }

        public string TextGe { get; set; }

        public string TextFr { get; set; }

        public string TextSp { get; set; }

        public string TextCh { get; set; }

        public string TextKr { get; set; }

        public string TextJpn { get; set; }
    }
}
