// Part of the game-server stand-in: the promo actions (gameservice.example/GetPromoActionItems.ashx),
// a JSON array of the game's ActionItem objects as they were added (POST /admin/promotions). The game
// filters them by type and by ValidFromDate/ValidTillDate (UTC) itself.
namespace GameServer
{
    public sealed class PromotionArea : IArea
    {
        public PromotionArea()
        {
            Items = new ItemList();
        }

        public ItemList Items { get; private set; }

        public void Map(Router router)
        {
            router.Map("/GetPromoActionItems.ashx", request => Reply.Json(Items.ToArray()));
            Items.MapAdmin(router, "/admin/promotions");
        }
    }
}
