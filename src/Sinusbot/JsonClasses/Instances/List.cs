/*
 * Describes the GET request that lists instances, with each instance's uuid, nick, running state
 * and whether it is the main one.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sinusbot.JsonClasses.Instances
{
    public class List
    {
        public const string RequestMethod = "GET";
        public const string RequestPath = "api/v1/bot/instances";

        public class Success
        {
            [JsonArray]
            [JsonObject]
            public class Instances
            {
                public string uuid {get;set;}
                public string nick {get;set;}
                public bool running {get;set;}
                public bool mainInstance {get;set;}
            }
        }
    }
}
