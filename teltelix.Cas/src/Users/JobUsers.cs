/*
 * Holds the named parameters and SQL text used to read and write the users table and to look up
 * each user's own database host. The constructor seeds the user parameters through init. The
 * insert properties build their column and value lists from the Keys collection at the moment they
 * are read. The select statements find a user's database name, connection string, login or server
 * by joining users to mydbhosts on mydbhost and filtering by web services id.
 */
using System;
using System.Data;
using System.Web;
using System.Text;

using teltelix.Cas.Util;

namespace teltelix.Cas.Users
{
    public class JobUsers : teltelix.Cas.Util.SqlJob
    {
        /// <summary>
        /// Each name serves as the SQL placeholder and, with its '@' removed, as the column name in
        /// the two insert properties.
        /// </summary>
        public const string SIZE = "@size";
        public const string MAX_SIZE = "@max_size";
        public const string DB_NAME = "@dbname";
        public const string DB_FILENAME = "@DBfilename";
        public const string USERID = "@UserId";
        public const string NAME = "@Name";
        public const string EMAIL = "@Email";
        public const string PASSWORD = "@pwencrypted";
        public const string WEB_SERVICES_ID = "@WebServicesID";
        public const string PRIVILEGES = "@Privileges";
        public const string TIME_CREATED = "@TimeCreated";
        public const string CREATED_BY = "@CreatedBy";
        public const string EMAIL_LEVEL = "@EmailLevel";
        public const string GVISIBLE = "@gvisible";

        public const string MyDBConnectionStatement = @"
select u.mydbname,m.connectionstring 
from mydbhosts m,users u 
where u.webservicesid = @WebServicesID
and u.mydbhost = m.mydbhost";

        public const string MyDBConnectionLoginStatement =
            @"
select m.[user],m.pass from mydbhosts m,users u
where u.webservicesid = @WebServicesID and u.mydbhost = m.mydbhost";


        public const string MyDBServerStatement =
            @"
select server from mydbhosts m, users u
where u.webservicesid = @WebServicesID and u.mydbhost = m.mydbhost";

        /// <summary>
        /// The LIKE test is a substring match, so the row is returned whenever the parameter text
        /// appears anywhere inside the privileges column.
        /// </summary>
        public const string HasPrivilegeStatement
             = @"
select webservicesid from users where
privileges like '%' + @Privileges + '%' and webservicesid = @WebServicesID";


        public const string MyDBHostStatement =
            @"
select mydbhost from users where webservicesid = @WebServicesID";


        public const string MyDBNameStatement =
            @"
select mydbname from users where userid = @UserId";


        public const string MyDBNameStatementWS =
            @"
select mydbname from users where webservicesid = @WebServicesID";

        /// <summary>
        /// The password must match, together with either the userid or the email, so one statement
        /// serves a login by either identifier.
        /// </summary>
        public const string GetWebServicesIdStatement = @"
Select webservicesid from users 
where PWEncrypted = @pwencrypted
and (userid = @UserId
or email = @Email)";


        public JobUsers()
        {
            init();
        }

        public string CreateAccountStatement
        {
            get
            {
                StringBuilder b = new StringBuilder();
                b.Append("insert into users (");
                string s;
                foreach (object o in Keys)
                {
                    s = o.ToString();
                    // MAX_SIZE is skipped here and again in the values loop. Both loops must skip
                    // the same keys and walk Keys in the same order, or columns and values no
                    // longer line up.
                    if (s.CompareTo(MAX_SIZE) != 0)
                    {
                        s = s.Replace("@", "");
                        b.Append(s);
                        b.Append(",");
                    }
                }

                b.Append("lastmodified ");
                b.Append(") VALUES (");
                foreach (object o in Keys)
                {
                    if (o.ToString().CompareTo(MAX_SIZE) != 0)
                    {
                        b.Append(o);
                        b.Append(",");
                    }
                }
                b.Append("getdate()");
                b.Append(")");
                return b.ToString();
            }
        }//CreateAccountStatement()

        /// <summary>
        /// Same shape as CreateAccountStatement but keeps every key, MAX_SIZE included, in both the
        /// column list and the value list.
        /// </summary>
        public string ReplicateAccountStatement
        {
            get
            {
                StringBuilder b = new StringBuilder();
                b.Append("insert into users (");
                string s;
                foreach (object o in Keys)
                {
                    s = o.ToString();
                    s = s.Replace("@", "");
                    b.Append(s);
                    b.Append(",");
                }

                b.Append("lastmodified ");
                b.Append(") VALUES (");
                foreach (object o in Keys)
                {
                    b.Append(o);
                    b.Append(",");
                }
                b.Append("getdate()");
                b.Append(")");
                return b.ToString();
            }
        }//ReplicateAccountStatement()

        /// <summary>
        /// Differs from UpdateAccountStatement only in also setting privileges. The non-admin
        /// statement leaves privileges untouched.
        /// </summary>
        public const string UpdateAccountAdminStatement =
            @"
update users
set userid =@UserId
,name =@Name
,email =@Email
,pwencrypted =@pwencrypted
, privileges =@Privileges
, emaillevel =@EmailLevel
, gvisible = @gvisible
, lastmodified =getdate()
 where webservicesid = @WebServicesID";

        public const string UpdateAccountStatement =
            @"
update users
set userid =@UserId
,name =@Name
,email =@Email
,pwencrypted =@pwencrypted
, emaillevel =@EmailLevel
, gvisible = @gvisible
, lastmodified =getdate()
 where webservicesid = @WebServicesID";


        public const string FindUserStatement = "Select * from users ";


        public const string GetUniqueUserIdStatement =
            @"select webservicesid from users where userid = @UserId";

        public const string HasMyDBStatement = @"
select mydbname from users 
where mydbname is not null and webservicesid = @WebServicesID";

        // CREATE DATABASE takes no parameters: the caller writes the values in, the name with ']'
        // doubled and the file name with ' doubled
        public const string CreateMyDBStatement
             = @"
create database [@dbname]
on (NAME = [@dbname], 
FILENAME = N'@DBfilename',
SIZE = @size, 
FILEGROWTH = 5)";

        /// <summary>
        /// Registers the values for the database creation statement: size and max_size as 4-byte
        /// ints, and the name and file name as varchar of length 100.
        /// </summary>
        public void addCreateMyDBParams(string dbName
                                , string dbFileName
                                , int size
                                , int max_size
                                )
        {
            Add(SIZE, new JobInfo(SqlDbType.Int, 4, size));
            Add(MAX_SIZE, new JobInfo(SqlDbType.Int, 4, max_size));
            Add(DB_NAME, new JobInfo(SqlDbType.VarChar, 100, dbName));
            Add(DB_FILENAME, new JobInfo(SqlDbType.VarChar, 100, dbFileName));
        }


        /// <summary>
        /// Seeds every user parameter with an empty string or zero. The insert and update
        /// statements therefore always find a value for each placeholder even when the caller sets
        /// only some of them.
        /// </summary>
        public void init()
        {
            Add(USERID, new JobInfo(SqlDbType.VarChar, 32, ""));
            Add(NAME, new JobInfo(SqlDbType.VarChar, 80, ""));
            Add(EMAIL, new JobInfo(SqlDbType.VarChar, 80, ""));
            Add(PASSWORD, new JobInfo(SqlDbType.VarChar, 50, ""));
            Add(WEB_SERVICES_ID, new JobInfo(SqlDbType.BigInt, 0, 0));
            Add(PRIVILEGES, new JobInfo(SqlDbType.VarChar, 200, ""));
            Add(CREATED_BY, new JobInfo(SqlDbType.BigInt, 0, 0));
            Add(EMAIL_LEVEL, new JobInfo(SqlDbType.Int, 0, 0));
            // Seeded here, so it is present in Keys from construction on. CreateAccountStatement
            // filters it out, but ReplicateAccountStatement does not.
            Add(MAX_SIZE, new JobInfo(SqlDbType.Int, 0, 0));
            Add(GVISIBLE, new JobInfo(SqlDbType.Bit, 0, 0));
        }//init()
    }
}
