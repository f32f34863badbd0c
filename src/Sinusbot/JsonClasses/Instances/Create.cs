/*
 * Describes a POST to the instances path; the success reply carries a flag and a uuid, the error
 * reply only the flag.
 */
namespace Sinusbot.JsonClasses.Instances
{
    public class Create
    {      
        public const string RequestMethod = "POST";
        public const string RequestPath  = "api/v1/bot/instances";

        public class Success
        {
            public bool success {get;set;}
            public string uuid {get;set;}
        }

        public class Error
        {
            public bool success {get;set;}
        }
    }
}
