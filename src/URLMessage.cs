using System;
using System.Collections.Specialized;
using System.Web;

/// <summary>
/// A message carried as one URL-encoded string of name=value pairs, such as the user data of
/// the forms sign-in ticket.
/// </summary>
public class URLMessage
{
    private NameValueCollection parameters;

    /// <summary>
    /// Parses the URL-encoded name=value pairs of the message.
    /// </summary>
    public URLMessage(string message)
    {
        parameters = HttpUtility.ParseQueryString(message);
    }

    /// <summary>
    /// Gives the value under the name, or the fallback when the message has none.
    /// </summary>
    public string GetParam(string name, string fallback)
    {
        return parameters[name] ?? fallback;
    }
}
