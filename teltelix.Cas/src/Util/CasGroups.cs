using System;
using System.Data;

namespace teltelix.Cas.Util
{
    /// <summary>
    /// Groups of users: groups (gid, name, description, owner, privs), groupmembers (gid,
    /// webservicesid, status: 1 invited, 2 member) and publishedtables (gid, webservicesid,
    /// tablename), the MyDB tables a member shares with a group.
    /// </summary>
    public class CasGroups
    {
        private const string GroupColumns = "select g.gid, g.name, g.description, g.owner, u.userid as adminid from groups g, users u ";

        private static readonly string[] GidWsidParams = new string[] { "@GID", "@WSID" };
        private static readonly SqlDbType[] GidWsidTypes = new SqlDbType[] { SqlDbType.BigInt, SqlDbType.BigInt };
        private static readonly int[] GidWsidSizes = new int[] { 0, 0 };

        /// <summary>
        /// True when the table of user theirWsid is yours, or is published to a group you are a member of.
        /// </summary>
        public bool CanReadTable(long yourWsid, long theirWsid, string table)
        {
            if (yourWsid == theirWsid)
            {
                return true;
            }
            DataSet ds = SqlFactory.select_param(@"
select p.tablename from publishedtables p, groupmembers gm
where p.webservicesid = @THEIRS and p.tablename = @TABLE
and gm.gid = p.gid and gm.webservicesid = @YOURS and gm.status = 2",
                new string[] { "@THEIRS", "@TABLE", "@YOURS" },
                new SqlDbType[] { SqlDbType.BigInt, SqlDbType.VarChar, SqlDbType.BigInt },
                new int[] { 0, 128, 0 }, theirWsid, table, yourWsid);
            return ds.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// The group gid; UserIsMember tells whether wsid is a member of it.
        /// </summary>
        public Group GetGroupByID(long wsid, long gid)
        {
            DataSet ds = SqlFactory.select_param(GroupColumns + "where g.gid = @GID and u.webservicesid = g.owner",
                new string[] { "@GID" }, new SqlDbType[] { SqlDbType.BigInt }, new int[] { 0 }, gid);
            Group[] g = DataConverter.Rows2Objects<Group>(ds.Tables[0]);
            if (g.Length == 0)
            {
                throw new CasJobsException("Group " + gid + " does not exist.");
            }
            g[0].UserIsMember = MemberStatus(gid, wsid) == 2;
            return g[0];
        }

        /// <summary>
        /// The owner of group gid (wsid) invites the user userWsid: status 1 until accepted.
        /// </summary>
        public void InviteUser(long wsid, long userWsid, long gid)
        {
            CheckOwner(wsid, gid);
            if (MemberStatus(gid, userWsid) >= 0)
            {
                throw new CasJobsException("The user is already in this group.");
            }
            SqlFactory.nonselect_param("insert into groupmembers (gid, webservicesid, status) values (@GID, @WSID, 1)",
                GidWsidParams, GidWsidTypes, GidWsidSizes, gid, userWsid);
        }

        /// <summary>
        /// The owner of group gid (wsid) takes the user userWsid out of it.
        /// </summary>
        public void RemoveUser(long wsid, long userWsid, long gid)
        {
            CheckOwner(wsid, gid);
            SqlFactory.nonselect_param("delete from groupmembers where gid = @GID and webservicesid = @WSID",
                GidWsidParams, GidWsidTypes, GidWsidSizes, gid, userWsid);
        }

        /// <summary>
        /// A new group owned by wsid, who is its first member.
        /// </summary>
        public void CreateGroup(long wsid, string name, string description)
        {
            SqlJob j = new SqlJob();
            j.Add("@NAME", new JobInfo(SqlDbType.VarChar, 100, name));
            j.Add("@DESCRIPTION", new JobInfo(SqlDbType.VarChar, 1000, description));
            j.Add("@WSID", new JobInfo(SqlDbType.BigInt, 0, wsid));
            long gid = Convert.ToInt64(SqlFactory.scalar(j, @"
insert into groups (name, description, owner) values (@NAME, @DESCRIPTION, @WSID) ;
select scope_identity()"));
            SqlFactory.nonselect_param("insert into groupmembers (gid, webservicesid, status) values (@GID, @WSID, 2)",
                GidWsidParams, GidWsidTypes, GidWsidSizes, gid, wsid);
        }

        /// <summary>
        /// The groups wsid is a member of; with onlyMine only those wsid owns.
        /// </summary>
        public Group[] FindGroups(long wsid, bool onlyMine)
        {
            DataSet ds = SqlFactory.select_param(GroupColumns + @", groupmembers gm
where gm.gid = g.gid and gm.webservicesid = @WSID and gm.status = 2 and u.webservicesid = g.owner"
                + (onlyMine ? " and g.owner = @WSID" : "") + " order by g.name",
                new string[] { "@WSID" }, new SqlDbType[] { SqlDbType.BigInt }, new int[] { 0 }, wsid);
            Group[] groups = DataConverter.Rows2Objects<Group>(ds.Tables[0]);
            foreach (Group g in groups)
            {
                g.UserIsMember = true;
            }
            return groups;
        }

        private void CheckOwner(long wsid, long gid)
        {
            if (GetGroupByID(wsid, gid).Owner != wsid)
            {
                throw new CasJobsException("Only the owner of a group may change its members.");
            }
        }

        // status of the user in the group, -1 when not in it
        private int MemberStatus(long gid, long wsid)
        {
            DataSet ds = SqlFactory.select_param("select status from groupmembers where gid = @GID and webservicesid = @WSID",
                GidWsidParams, GidWsidTypes, GidWsidSizes, gid, wsid);
            return ds.Tables[0].Rows.Count == 0 ? -1 : Convert.ToInt32(ds.Tables[0].Rows[0][0]);
        }
    }
}
