using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// One user's browser on the site: keeps the session cookie, reads a page's form as a browser
/// would and posts it back with some fields changed, clicking a postback target.
/// </summary>
public class Browser
{
    private readonly HttpClient client;

    public Browser(SiteFixture site)
    {
        client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri(site.BaseUrl),
        };
    }

    public Page Get(string path)
    {
        return Send(new HttpRequestMessage(HttpMethod.Get, path), path);
    }

    /// <summary>
    /// Posts the page's form with the changes (a null value leaves the field out, as an unticked
    /// box), raising eventTarget as __doPostBack does, with an uploaded file when one is given.
    /// </summary>
    public Page Post(Page page, string eventTarget, Dictionary<string, string> changes = null, string fileField = null, string fileName = null, string fileText = null)
    {
        Dictionary<string, string> form = page.Form();
        form["__EVENTTARGET"] = eventTarget;
        foreach (KeyValuePair<string, string> change in changes ?? new Dictionary<string, string>())
        {
            if (change.Value == null)
            {
                form.Remove(change.Key);
            }
            else
            {
                form[change.Key] = change.Value;
            }
        }
        HttpContent content = new FormUrlEncodedContent(form);
        if (fileField != null)
        {
            MultipartFormDataContent multipart = new MultipartFormDataContent();
            foreach (KeyValuePair<string, string> field in form)
            {
                multipart.Add(new StringContent(field.Value), "\"" + field.Key + "\"");
            }
            ByteArrayContent file = new ByteArrayContent(Encoding.UTF8.GetBytes(fileText));
            file.Headers.ContentType = new MediaTypeHeaderValue("text/csv");
            multipart.Add(file, "\"" + fileField + "\"", "\"" + fileName + "\"");
            content = multipart;
        }
        return Send(new HttpRequestMessage(HttpMethod.Post, page.Path) { Content = content }, page.Path);
    }

    public Page Login(string code, string password)
    {
        return Post(Get("Login.aspx"), "", new Dictionary<string, string> { ["txtEmployeeCode"] = code, ["txtPassword"] = password, ["btnLogin"] = "Login" });
    }

    private Page Send(HttpRequestMessage request, string path)
    {
        HttpResponseMessage response = client.Send(request);
        return new Page
        {
            Path = path,
            Status = response.StatusCode,
            Location = response.Headers.Location == null ? null : WebUtility.UrlDecode(response.Headers.Location.OriginalString),
            Attachment = response.Content.Headers.ContentDisposition == null ? null : response.Content.Headers.ContentDisposition.FileName,
            Body = response.Content.ReadAsStringAsync().Result,
        };
    }
}

public class Page
{
    public string Path;
    public HttpStatusCode Status;
    public string Location;
    public string Attachment;
    public string Body;

    /// <summary>The texts of the alert('...') calls the page registers.</summary>
    public List<string> Alerts
    {
        get { return Regex.Matches(Body, @"alert\('([^']*)'\)").Select(m => m.Groups[1].Value).ToList(); }
    }

    /// <summary>The value of the named input, or the selected option of the named select.</summary>
    public string Value(string name)
    {
        string value;
        return Form().TryGetValue(name, out value) ? value : null;
    }

    /// <summary>The fields a browser would post: inputs, ticked boxes, selected options.</summary>
    public Dictionary<string, string> Form()
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Body, @"<input\b[^>]*>"))
        {
            string type = Attribute(input.Value, "type") ?? "text";
            string name = Attribute(input.Value, "name");
            bool ticked = input.Value.Contains("checked=\"checked\"");
            if (name != null && (type == "text" || type == "hidden" || type == "password" || ((type == "checkbox" || type == "radio") && ticked)))
            {
                form[name] = Attribute(input.Value, "value") ?? (ticked ? "on" : "");
            }
        }
        foreach (Match select in Regex.Matches(Body, @"<select\b[^>]*>.*?</select>", RegexOptions.Singleline))
        {
            MatchCollection options = Regex.Matches(select.Value, @"<option\b[^>]*>");
            Match chosen = options.FirstOrDefault(o => o.Value.Contains("selected=\"selected\"")) ?? options.FirstOrDefault();
            if (chosen != null)
            {
                form[Attribute(select.Value, "name")] = Attribute(chosen.Value, "value");
            }
        }
        return form;
    }

    private static string Attribute(string tag, string name)
    {
        Match match = Regex.Match(tag, @"\s" + name + "=\"([^\"]*)\"");
        return match.Success ? WebUtility.HtmlDecode(match.Groups[1].Value) : null;
    }
}
