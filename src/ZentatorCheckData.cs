using System;
using System.Web;
using System.Text;
using System.Web.SessionState;

/// <summary>
/// Read-only session access lets this handler read SessionID without taking the exclusive
/// per-session lock.
/// </summary>
public class ZentatorCheckData : IHttpHandler, IReadOnlySessionState
{
    public bool IsReusable
    {
        get { return true; }
    }

    public void ProcessRequest(HttpContext context)
    {
        if (context == null) return;

        StringBuilder responses = new StringBuilder();

        responses.AppendLine("<?xml version=\"1.0\"?>");
        responses.AppendLine(String.Format("<user error=\"0\" exoot=\"0\" sid=\"{0}\" />", HttpContext.Current.Session.SessionID));

        context.Response.ContentType = "text/xml";
        context.Response.Write(responses.ToString());
        context.Response.Flush();
        // End aborts the request thread, so nothing after this runs.
        context.Response.End();
    }
}
