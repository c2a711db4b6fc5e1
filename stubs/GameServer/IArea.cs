// Part of the game-server stand-in: one area of the services (accounts, promotions, ...), one file each.
namespace GameServer
{
    public interface IArea
    {
        void Map(Router router);
    }
}
