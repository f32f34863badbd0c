/*
 * Describes the bot information request and its reply: an untyped bot field, the system codec and
 * format lists, and memory usage.
 */
using Newtonsoft.Json;

namespace Sinusbot.JsonClasses.General
{
    public class Information
    {
        public const string RequestMethod = "GET";
        public const string RequestPath = "api/v1/bot/info";

        public class Success
        {
            /// <summary>
            /// Typed as object, so Newtonsoft.Json fills it with whatever JSON shape arrives.
            /// </summary>
            public object bot { get; set; }

            [JsonObject]
            [JsonArray]
            public class System
            {
                public string[] codecs { get; set; }

                public string[] formats { get; set; }
            }

            public System system { get; set; }

            public float usageMemory { get; set; }
        }
    }
}
