/*
 * Describes the POST that spawns an instance; both reply shapes carry only a success flag.
 */
namespace Sinusbot.JsonClasses.Instances
{
    public class Launch
    {
        public const string RequestMethod = "POST";
        /// <summary>
        /// ":instanceId" has to be replaced with the instance id before this path is sent.
        /// </summary>
        public const string RequestPath = "api/v1/bot/i/:instanceId/spawn";

        public class Params
        {
            public string instanceId { get; set; }
        }
     
        public class Success
        {
            public bool success {get;set;}
        }

        public class Error
        {
            public bool success { get; set; }
        }
    }
}
