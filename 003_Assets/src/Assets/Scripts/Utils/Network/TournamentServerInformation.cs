/*
 * Represents a tournament server as server information; the constructor only checks that the
 * server argument is not null.
 */
using TournamentUtils.Models;

namespace Assets.Scripts.Utils.Network
{
	public class TournamentServerInformation : Irrelevant.Assets.Scripts.Utils.Network.ServerInformation
	{
		public TournamentServerInformation(TournamentServer tournamentServer)
		{
			if (tournamentServer == null) throw new System.ArgumentNullException("tournamentServer");
		}
	}
}
