/*
 * Stores, deletes and lists free-text notes attached to a database object, keyed by author, object
 * name, object type and context, through parameterized SQL run by SqlFactory. Each public method
 * first rewrites a context of "MYDB" (in any case) through ConvertMyDBObject, so callers can name
 * their own database either by a group-qualified object name or by a bare one. Each query has
 * three parallel arrays of parameter names, SQL types and sizes, and their positions must match
 * the values passed after them. GetObjNotesHTML uses GetObjNotes and renders the rows as encoded
 * HTML.
 */
using System;
using System.Data;
using teltelix.Cas.Util;


namespace teltelix.Cas.Users
{
	public class CasNotes
	{
		#region Queries

        /// <summary>
        /// Removes every note one author has on one object, so a purge clears all of that author's
        /// notes there rather than a single note.
        /// </summary>
        public const string PurgeNotesQry =
            @"
delete from notes 
where author = @author
and objname = @objname
and objtype = @objtype
and context = @context
";

        /// <summary>
        /// The timestamp comes from the database server's getdate(), not from the caller.
        /// </summary>
        public const string AddNotesQry =
            @"
insert into notes(note,time,author,objname,objtype,context) values (@note,getdate(),@author,@objname,@objtype,@context)
";

        /// <summary>
        /// Entry i of the names, types and sizes arrays describes the i-th value passed to
        /// nonselect_param, so reordering one array without the others binds values to the wrong
        /// parameters.
        /// </summary>
        static string[] PurgeNotesQryParams =
            new string[] { "@author", "@objname", "@objtype", "@context" };
        static SqlDbType[] PurgeNotesQryTypes =
            new SqlDbType[] { SqlDbType.BigInt, SqlDbType.VarChar, SqlDbType.TinyInt, SqlDbType.VarChar };
        static int[] PurgeNotesQrySizes =
            new int[] { 64, 100, 8, 50 };

        public void PurgeObjNotes(long wsid, string context, string objname, CasDBObjType type)
        {
            if (context.ToUpper() == "MYDB")
            {
                ConvertMyDBObject(objname, wsid, out context, out objname);
            }


            SqlFactory.nonselect_param(PurgeNotesQry, PurgeNotesQryParams,
                PurgeNotesQryTypes, PurgeNotesQrySizes,
                wsid, objname, (short)type, context);
        }

        static string[] AddNotesQryParams =
            new string[] { "@note", "@author", "@objname", "@objtype", "@context" };
        static SqlDbType[] AddNotesQryTypes =
            new SqlDbType[] { SqlDbType.VarChar, SqlDbType.BigInt, SqlDbType.VarChar, SqlDbType.TinyInt, SqlDbType.VarChar };
        static int[] AddNotesQrySizes =
            new int[] { 2000, 64, 50, 8, 50 };

        public void AddNote(long author_wsid,
            string context, string cjobjname, string note, CasDBObjType cjobjtype)
        {
            if (note == null)
                throw new CasJobsException ("Note cannot be null");
            
            // Trimming before the length check rejects whitespace-only input, so a note of only
            // spaces throws the same as an empty one.
            note = note.Trim();
            if (note.Length == 0)
                throw new Exception("Cannot add an empty note");

            if (context.ToUpper() == "MYDB")
            {
                ConvertMyDBObject(cjobjname, author_wsid, out context, out cjobjname);
            }
            SqlFactory.nonselect_param(AddNotesQry, AddNotesQryParams, AddNotesQryTypes, AddNotesQrySizes,
                note, author_wsid, cjobjname, (short)cjobjtype, context);
        }

        static string[] GetNotesQryParams =
            new string[] { "@objname", "@objtype", "@context" };
        static SqlDbType[] GetNotesQryTypes =
            new SqlDbType[] { SqlDbType.VarChar, SqlDbType.TinyInt, SqlDbType.VarChar };
        static int[] GetNotesQrySizes =
            new int[] { 50, 8, 50 };

        /// <summary>
        /// The inner join on users drops any note whose author has no users row, and rows come back
        /// oldest first.
        /// </summary>
        private const string GetNotesQry =
            @"
select n.note,n.time,n.author,n.objname,n.objtype,n.context,u.userid from notes n, users u
where objname = @objname and objtype = @objtype and context = @context
and n.author = u.webservicesid
order by time asc
";

        #endregion

        /// <summary>
        /// If the name matches FilterPower.grpRegx, capture group 1 becomes the context and group 2
        /// the object name. Otherwise the context becomes the owner's UserID and the name is kept
        /// as given.
        /// </summary>
        private void ConvertMyDBObject(string objname, long wsid, out string context, out string newobjname)
        {
                            System.Text.RegularExpressions.Match m = 
				FilterPower.grpRegx.Match (objname);

			if (m.Success)
			{
				newobjname = m.Result ("$2");
                context = m.Result("$1");
                return;
			}
            
            
            CasUsers cus = new CasUsers();
            // The first user returned for this webservicesid supplies the UserID used as context.
            User user = cus.FindUser(ID.SERVICE_ID, " webservicesid = " + wsid)[0];
            context = user.UserID;
            newobjname = objname;
        }

		#region Query Wrappers 

        public DataSet GetObjNotes(long wsid, string context, string objname, CasDBObjType type)
        {
            if (context.ToUpper() == "MYDB")
            {               
                ConvertMyDBObject(objname, wsid, out context, out objname);
            }
            DataSet data = SqlFactory.select_param(GetNotesQry, GetNotesQryParams, GetNotesQryTypes,
                GetNotesQrySizes,
                objname, (short)type, context);

            return data;
        }

        public string GetObjNotesHTML(long wsid, string context, string objname, CasDBObjType type)
        {

            System.Text.StringBuilder result = new System.Text.StringBuilder();


            DataSet ds = GetObjNotes(wsid, context, objname, type);
            // With no rows the method returns plain text rather than HTML.
            if (ds.Tables[0].Rows.Count == 0)
            {
                return "No notes found";
            }

            // Each note is rendered as a one-row table with the author's userid on the left, a
            // full-width spacer and the time on the right, followed by the note text. The userid
            // and the note are HTML-encoded, and the time string is appended as it is.
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                result.AppendLine("<div><table class=\"notesTab\"><tr><td>");
                result.Append(System.Net.WebUtility.HtmlEncode(r["userid"] as string));
                long authorWsId = (long)r["author"];
                result.AppendLine("</td><td style=\"width:100%;\">&nbsp;</td><td>");
                

                result.Append (r["time"].ToString ());
                result.AppendLine("</td></tr></table></div>");
                string note = r["note"] as string;
                note = System.Net.WebUtility.HtmlEncode(note);
                result.AppendLine(note);
            }
            return result.ToString();
        }
		#endregion

	}

	
}
