/*
 * Describes a DELETE on the same instances path that Create posts to; both reply shapes carry only
 * a success flag.
 */
namespace Sinusbot.JsonClasses.Instances
{
    public class Delete
    {
        public const string RequestMethod = "DELETE";
        public const string RequestPath  = "api/v1/bot/instances";

        public class Success
        {
            public bool success {get;set;}
        }

        public class Error
        {
            public bool success {get;set;}
        }
    }
}
