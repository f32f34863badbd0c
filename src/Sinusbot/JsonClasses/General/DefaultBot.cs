/*
 * Describes the GET request for the default bot id and the shape of its JSON reply.
 */
namespace Sinusbot.JsonClasses.General
{
    public class DefaultBot
    {
        public const string RequestMethod = "GET";
        public const string RequestPath = "api/v1/botId";

        public class Success
        {
            public string defaultBotId { get; set; }
        }
    }
}
