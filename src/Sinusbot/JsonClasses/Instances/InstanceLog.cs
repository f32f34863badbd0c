/*
 * Describes the GET request for one instance's log; Bot.InstanceLog deserializes the reply as an
 * array of Entries.
 */
using Newtonsoft.Json;

namespace Sinusbot.JsonClasses.Instances
{
    public class InstanceLog
    {
        public const string RequestMethod = "GET";
        /// <summary>
        /// Bot.InstanceLog replaces ":instanceId" with the instance id before sending.
        /// </summary>
        public const string RequestPath = "api/v1/bot/i/:instanceId/log";
                                             
        public class Params
        {
            public string instanceId { get; set; }
        }

        public class Success
        {
            /// <summary>
            /// One log line, with its message text, severity and time read as JSON numbers.
            /// </summary>
            [JsonObject]
            public class Entries{
                public string message {get;set;}
                public double severity {get;set;}
                public double time {get;set;}        
            }
        }

        public class Error
        {
            public bool success {get;set;}
        }
    }
}
