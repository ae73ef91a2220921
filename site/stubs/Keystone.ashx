<%@ WebHandler Language="C#" Class="KeystoneIdentityStandIn" %>
// Stand-in for the Keystone (OpenStack identity, v2.0) service that validates tokens. The openstack stand-in
// (stubs/openstack, OpenStackIdentityProvider.ValidateToken) asks GET <this URL>/tokens/<token>; a token issued by the
// portal stand-in (KeystonePortal.aspx, kept in the application's "KeystoneTokens" table) is answered with
// {"access":{"user":{"id":"...","name":"..."}}}, any other with 404.
using System;
using System.Collections;
using System.Web;

public class KeystoneIdentityStandIn : IHttpHandler
{
    public bool IsReusable { get { return true; } }

    public void ProcessRequest(HttpContext context)
    {
        string path = context.Request.PathInfo ?? "";
        Hashtable tokens = context.Application["KeystoneTokens"] as Hashtable;
        string[] user = null;
        if (path.StartsWith("/tokens/") && tokens != null)
            user = tokens[path.Substring("/tokens/".Length)] as string[];

        if (user == null)
        {
            context.Response.StatusCode = 404;
            return;
        }
        context.Response.ContentType = "application/json";
        context.Response.Write("{\"access\":{\"user\":{\"id\":\"" + user[0] + "\",\"name\":\""
            + HttpUtility.JavaScriptStringEncode(user[1]) + "\"}}}");
    }
}
