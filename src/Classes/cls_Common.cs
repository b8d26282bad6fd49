using System;
using System.Globalization;
using System.IO;
using System.Web;
using Microsoft.VisualBasic.FileIO;

/// <summary>
/// Helpers the pages share: date conversion, the fields of an import line, the licence check
/// and the active menu.
/// </summary>
public class cls_Common
{
    /// <summary>
    /// Parses text in the display format (a .NET custom format such as dd-MMM-yyyy) and returns
    /// the date as MM/dd/yyyy, the form the pages and the data classes read.
    /// </summary>
    public string DateConvertion(string format, string text)
    {
        return DateTime.ParseExact(text.Trim(), format, CultureInfo.InvariantCulture).ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The same as DateConvertion; the kind "D", the only one used, means the date alone.
    /// </summary>
    public string DateTimeConvertion(string format, string text, string kind)
    {
        return DateConvertion(format, text);
    }

    /// <summary>
    /// The fields of one CSV data line: a field in quotes may hold commas; a blank line is one
    /// empty field.
    /// </summary>
    public string[] ReadCsvFields(string line)
    {
        return new TextFieldParser(new StringReader(line)) { Delimiters = new[] { "," }, TrimWhiteSpace = false }.ReadFields() ?? new[] { line };
    }

    /// <summary>
    /// 1 when the licence holds the page, else 0.
    /// </summary>
    public int CheckPageExistsInLicense(int pageId)
    {
        return LicenceServer.HoldsPage(pageId) ? 1 : 0;
    }

    /// <summary>
    /// Keeps the active menu group and page id in the session.
    /// </summary>
    public void menu(string group, string pageId)
    {
        HttpContext.Current.Session["MenuGroup"] = group;
        HttpContext.Current.Session["MenuPageId"] = pageId;
    }
}
