// Part of the game-server stand-in: the recommended applications
// (recommendations.example/GetRecommendedApplications.ashx), a JSON array of the objects added through
// POST /admin/recommended-applications.
namespace GameServer
{
    public sealed class RecommendationArea : IArea
    {
        public RecommendationArea()
        {
            Items = new ItemList();
        }

        public ItemList Items { get; private set; }

        public void Map(Router router)
        {
            router.Map("/GetRecommendedApplications.ashx", request => Reply.Json(Items.ToArray()));
            Items.MapAdmin(router, "/admin/recommended-applications");
        }
    }
}
