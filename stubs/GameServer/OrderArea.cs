// Part of the game-server stand-in: product orders (orders.example/GetProductOrderCount.ashx?pId=N answers
// the count as a plain integer). Orders are added by POST /admin/orders?pId=N[&count=K].
using System.Collections.Generic;
using System.Globalization;

namespace GameServer
{
    public sealed class OrderArea : IArea
    {
        private readonly Dictionary<int, int> counts = new Dictionary<int, int>();

        public void Map(Router router)
        {
            router.Map("/GetProductOrderCount.ashx", request => Reply.Text(GetCount(request.GetInt("pId")).ToString(CultureInfo.InvariantCulture)));
            router.Map("/admin/orders", request => Reply.Text(Add(request.GetInt("pId"), request.GetInt("count", 1)).ToString(CultureInfo.InvariantCulture)));
        }

        public int GetCount(int productId)
        {
            lock (counts)
            {
                int count;
                return counts.TryGetValue(productId, out count) ? count : 0;
            }
        }

        /// <summary>
        /// Records orders of a product; gives its new count.
        /// </summary>
        public int Add(int productId, int count = 1)
        {
            lock (counts)
            {
                counts[productId] = GetCount(productId) + count;
                return counts[productId];
            }
        }
    }
}
