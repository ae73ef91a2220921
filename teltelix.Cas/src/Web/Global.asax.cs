using System.Collections.Generic;
using System.Web;

namespace teltelix.Cas.Web
{
    /// <summary>
    /// The application (Global.asax).
    /// </summary>
    public class Global : HttpApplication
    {
        /// <summary>
        /// User ids of the users who signed in since the application started.
        /// </summary>
        public static readonly UserSet users = new UserSet();

        public class UserSet
        {
            private HashSet<string> set = new HashSet<string>();

            // requests run on several threads
            public bool Add(string userid)
            {
                lock (set)
                {
                    return set.Add(userid);
                }
            }
        }
    }
}
