/*
 * Describes the login POST: the body sends username, password and botId, and the reply carries a
 * token and botId.
 */
namespace Sinusbot.JsonClasses.General
{
    public class Login
    {
        public const string RequestMethod = "POST";
        public const string RequestPath = "api/v1/bot/login";

        public class Params
        {
            public string username { get; set; }
            public string password { get; set; }
            public string botId { get; set; }
        }

        public class Success
        {
            /// <summary>
            /// Bot.Login stores this token and sends it in the Authorization header of every later
            /// request.
            /// </summary>
            public string token { get; set; }
            public string botId { get; set; }
        }
    }
}
