// Part of the game-server stand-in: the in-game chat's bans and complaints (gameservice.example).
// CheckChatBan.ashx?userId=N answers CHATBLOCKED for a user the support has banned, else SUCCESS.
// SendChatComplaint.ashx takes the form fields userId, complainedUserId and message and answers
// SUCCESS (ERROR without a complaining user). The support's side: POST /admin/chat-bans?userId=N
// bans, /admin/chat-bans/remove?userId=N lifts the ban (or Ban, Unban).
using System.Collections.Generic;
using System.Web;

namespace GameServer
{
    public sealed class ChatArea : IArea
    {
        public const string Success = "SUCCESS";
        public const string ChatBlocked = "CHATBLOCKED";
        public const string Error = "ERROR";

        private readonly HashSet<int> bans = new HashSet<int>();

        public void Map(Router router)
        {
            router.Map("/CheckChatBan.ashx", request => Reply.Text(IsBanned(request.GetInt("userId")) ? ChatBlocked : Success));
            router.Map("/SendChatComplaint.ashx", request => Reply.Text(Complain(request.Body)));
            router.Map("/admin/chat-bans", request => Reply.Text(Ban(request.GetInt("userId"))));
            router.Map("/admin/chat-bans/remove", request => Reply.Text(Unban(request.GetInt("userId"))));
        }

        public bool IsBanned(int userId)
        {
            lock (bans)
            {
                return bans.Contains(userId);
            }
        }

        public string Ban(int userId)
        {
            lock (bans)
            {
                bans.Add(userId);
            }

            return Success;
        }

        public string Unban(int userId)
        {
            lock (bans)
            {
                bans.Remove(userId);
            }

            return Success;
        }

        private string Complain(string form)
        {
            var fields = HttpUtility.ParseQueryString(form ?? string.Empty);
            int userId;
            return int.TryParse(fields["userId"], out userId) && userId > 0 ? Success : Error;
        }
    }
}
