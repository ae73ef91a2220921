/*
 * Holds the settings for one database server and builds its connection string from them, plus
 * CJQueue, which pairs a context name with a timeout. Setting Host stores both the full name and
 * the part before the first dot.
 */
using System;

namespace teltelix.Cas.Util
{
    public class Server
    {
        public string Name;
        public string Target;
        public string User;
        public string Catalog;
        public string Priv;
        public string Pass;
        public string CStringExtra;
        public int Queue;
        public int ExecLimit;
        public int Rank;
        public int Type;

        private string host_long;
        private string host_short;
        public string Host
        {
            get { return host_short; }
            set
            {
                // save short and long name
                host_long = value;
                // For "a.b.c", Host then returns "a", while the full name is kept for
                // ConnectionString.
                string[] arg = value.Split('.');
                host_short = arg[0];
            }
        }

        public string ConnectionString
        {
            get
            {
                // Uses the full host name, not the short one that Host returns; CStringExtra is
                // appended as is after the last semicolon.
                return "Initial Catalog=" + Catalog + "; Data Source = " + host_long + "; User ID = " + User + "; Password = " + Pass + "; " + CStringExtra;
            }
        }
    }
	
	    public class CJQueue
    {
        public string Context;
        public int Timeout;

        public CJQueue() { }

        public CJQueue(string Context, int Timeout)
        {
            this.Context = Context;
            this.Timeout = Timeout;
        }
    }
}
