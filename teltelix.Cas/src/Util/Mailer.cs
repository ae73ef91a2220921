/*
 * Emails job notices to job owners. MaybeMail loads the job and its owner, skips any task whose
 * name contains "__SYSTEM__", and calls Mail according to the owner's EmailLevel. Mail points the
 * static SmtpMail server at ID.SMTP before each send.
 */
using System;
using System.Linq;
using System.Web.Mail;
using teltelix.Cas.Users;

using teltelix.Cas.Jobs;
using teltelix.Cas.Util;

namespace teltelix.Cas.Util
{
	public class Mailer
	{
		public static void Mail(string email, string message, long jobid)
		{
			string from = ID.MAIL_FROM;
			string subj = ID.MAIL_SUBJECT;

			SmtpMail.SmtpServer = ID.SMTP;

			// A failed send is caught and discarded, so callers never see a mail error.
			try
			{
				SmtpMail.Send(from, email, subj + " job#" + jobid, message);
			}
			catch { }
		}

		public static void MaybeMail(long wsid, string message, int status, long jobid)
		{
			CasJobs cj = new CasJobs();
			Job j = cj.FindJob(wsid, " jobid = " + jobid)[0];

			if(j.TaskName == null || (j.TaskName.IndexOf("__SYSTEM__") == -1))
			{
				CasUsers cu = new CasUsers();
				User u = cu.FindUser(ID.SERVICE_ID, " webservicesid = " + wsid)[0];

				// Level 3 mails on every status; otherwise level 1 mails only Failed jobs and
				// level 2 only Finished ones.
				if (u.EmailLevel == 3) 
				{
					Mail(u.Email, message, jobid);
					return;
				}

				switch (status)
				{
					case (int)Status.Failed:
						if (u.EmailLevel == 1)
						{
							Mail(u.Email, message, jobid); 
						}
						break;
					case (int)Status.Finished:
						if (u.EmailLevel == 2)
						{
							Mail(u.Email, message, jobid);
						}
						break;
				}
			}
		}
	}
}
