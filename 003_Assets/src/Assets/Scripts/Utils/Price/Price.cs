using UnityUtils.Secure;

namespace Assets.Scripts.Utils.Price
{
    /// <summary>
    /// One entry of the price table. ValueInSilver holds gold prices too, at 10000 units per gold;
    /// PriceValue and Bonus are the store price and the bonus percentage of money packs.
    /// </summary>
    public class Price
    {
        private readonly SecureInt32 valueInSilver;
        private readonly SecureInt32 bonus;

        public Price(int valueInSilver, bool isGold) : this(valueInSilver, isGold, 0f, 0)
        {
        }

        public Price(int valueInSilver, bool isGold, float priceValue, int bonus)
        {
            this.valueInSilver = new SecureInt32(valueInSilver);
            this.bonus = new SecureInt32(bonus);
            IsGold = isGold;
            PriceValue = priceValue;
        }

        public int ValueInSilver
        {
            get { return valueInSilver.Value; }
        }

        public bool IsGold { get; private set; }

        public float PriceValue { get; private set; }

        public int Bonus
        {
            get { return bonus.Value; }
        }
    }
}
