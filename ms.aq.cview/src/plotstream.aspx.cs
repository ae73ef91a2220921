/*
 * Sends the image stream that preview stored in session under ISTREAM as PNG. It rewinds the
 * stream and copies it in 1024-byte chunks. Without that entry the response is empty.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;


namespace ms.aq.cview
{
	public class plotstream : System.Web.UI.Page
	{
		override protected void OnInit(EventArgs e)
		{
			InitializeComponent();
			base.OnInit(e);
		}
		
		private void InitializeComponent()
		{
			Response.ContentType = "image/png";

			Stream s = null;
			if(Session["ISTREAM"] == null) return;
			else s = (Stream)Session["ISTREAM"];
			s.Position = 0;
			byte[] buff = new byte[1024];
			int total = 0, curr = 0;
			while(s.CanRead){
				curr = total + buff.Length > s.Length ? (int)s.Length - total : buff.Length;
				curr = s.Read(buff,0,curr);
				if(curr <= 0) return;
				Response.OutputStream.Write(buff,0,curr);
				total += curr;
			}
		}
	}
}
