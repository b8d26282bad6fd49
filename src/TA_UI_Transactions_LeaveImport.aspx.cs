/*
 * Lets a user with add rights upload a CSV of leave applications and sends its rows to the
 * database as XML. On first load the page checks access and sets the menu and labels. The upload
 * handler saves the file under a per-request prefix. It then has ImportLeaveData check the header,
 * turn each line into a row of a seven-column table and pass that table's XML to
 * ImportLeaveApplication. The returned DataSet decides between showing rejected rows in the grid
 * and a success or failure alert, and the saved file is deleted afterwards.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.IO;
using System.Data;
using DevExpress.Web;

using System.Resources;
using System.Globalization;
using System.Text;

public partial class Transactions_TA_UI_Transactions_LeaveImport : Base.BasePage
{
    private LeaveApplicationEventData objLeaveApp = new LeaveApplicationEventData();

    private Cls_CheckUser objCheckUser = new Cls_CheckUser();
    string gstrDateFormat = "dd-MMM-yyyy";
    string strScript = "";

    cls_Common objCommon = new cls_Common();

    char chrImportDelimiter = ',';
    private DataSet ds_Checkuser = new DataSet();
    ResourceManager rm;
    CultureInfo ci;
    /// <summary>
    /// Holds the upload's stream from its opening in ImportLeaveData; the StreamReader's using
    /// block also closes it, including on the early return.
    /// </summary>
    FileStream aFile;
    int gintUserId;
    string gstrUserGroupName = string.Empty;
    // The upload is saved under a name of this request's own, so two users' files of the same name never meet.
    string gstrUploadPrefix = Guid.NewGuid().ToString("N") + "_";
    protected override void Page_Load(object sender, EventArgs e)
    {
        base.Page_Load(sender, e);
        String str = Convert.ToString(Session["Session_ActiveLanguage"]);
        // rm and ci are rebuilt on every request, postbacks included, because the upload handlers
        // read alert texts through them.
        rm = new System.Resources.ResourceManager(str, System.Reflection.Assembly.Load("App_GlobalResources"));
        ci = System.Threading.Thread.CurrentThread.CurrentCulture;
        site.SiteMapProvider = Convert.ToString(Session["SiteMapProvider"]);
        // On postbacks gintUserId and gstrUserGroupName keep their defaults; ImportLeaveData reads
        // the session directly instead.
        if (!IsPostBack)
        {
            // Check if user is allowed to Access this page

            CheckPages(220); // 220 id for leave import page
            objCommon.menu("LeaveTransaction", "22");
            // Load labels from respective language table with current culture 
            LoadStrings(ci);
            UserRights();
            gintUserId = int.Parse(Session["EmpAutoID"].ToString());
            gstrUserGroupName = Convert.ToString(Session["UserGroupName"]);
            grvImportDetails.Styles.CssFilePath = Convert.ToString(Session["GridCSS"]);
        }

    }
    protected void btnTemplate_Click(object sender, EventArgs e)
    {
        try
        {

            // The template is read from Templates under the page's folder and sent whole as an
            // attachment, and Response.End stops normal page rendering after the bytes.
            String FilePath = Server.MapPath("Templates/LeaveImport.xls");

            if (File.Exists(FilePath))
            {
                Byte[] buffer = File.ReadAllBytes(FilePath);
                Response.Clear();
                Response.AddHeader("Content-Type", "application/Excel");
                Response.AddHeader("Content-Disposition", "attachment;filename=LeaveImport.csv");
                Response.BinaryWrite(buffer);
                Response.End();
            }
            else
            {
                Message("Template file is not available in the source file");                
                return;
            }
        }
        catch(Exception ex)
        {
            Message(ex.ToString());
        }
    }

    protected void btn_Upload_Click(object sender, EventArgs e)
    {
        try
        {
            if (fuleave.HasFile)
            {
                string strFilename = Path.GetFileName(fuleave.FileName);
                // The extension is lowercased, so ".CSV" passes too.
                string ext = Path.GetExtension(strFilename).ToLower();
                if (ext == ".csv")
                {
                    string strDirPath = Server.MapPath("Uploads");
                    // FileInfo reads Length from disk when first asked, which happens after SaveAs
                    // below.
                    FileInfo fileInfo = new FileInfo(strDirPath + "\\" + gstrUploadPrefix + strFilename);
                    fuleave.SaveAs(strDirPath + "\\" + gstrUploadPrefix + strFilename);
                    // A saved size that differs from the posted content length counts as a failed
                    // upload, and no import is tried.
                    if (fuleave.PostedFile.ContentLength == fileInfo.Length)
                    {
                        if (ext == ".csv")
                        {
                            DataSet ds = ImportLeaveData(fileInfo);
                            string strScript = "";
                            // A null result means ImportLeaveData rejected the header and
                            // registered its own alert.
                            if (ds != null && ds.Tables.Count > 0)
                            {
                                // An Employee_Id column in the first table marks the result as
                                // rejected rows: they are shown in the grid and the user is told
                                // the import failed.
                                if (ds.Tables[0].Columns.Contains("Employee_Id"))
                                {
                                    grvImportDetails.DataSource = ds;
                                    grvImportDetails.DataBind();
                                    strScript = "<script language='javascript'>";
                                    strScript += "alert('Leave data is not imported Successfully. Invalid data found in excel sheet, please correct it first and then import the file.');";
                                    strScript += "</script>";
                                    Page.RegisterStartupScript("Alert", strScript);
                                }
                                else
                                {
                                    grvImportDetails.DataSource = null;
                                    grvImportDetails.DataBind();
                                    int i = ds.Tables.Count;
                                    if (i > 0)
                                    {
                                        // Here the first row of the last table carries the
                                        // outcome. A Message containing "Msg:" is reported as
                                        // success, anything else as failure. For example, with two
                                        // tables returned, Tables[1].Rows[0]["Message"] is read.
                                        string MessageText = Convert.ToString(ds.Tables[i - 1].Rows[0]["Message"]);
                                        strScript = "<script language='javascript'>";
                                        strScript += "alert('" + (MessageText.Contains("Msg:") ? "Leave data imported successfully" : "Leave data not imported successfully") + "');";
                                        strScript += "</script>";
                                        Page.RegisterStartupScript("Alert", strScript);
                                    }
                                    else
                                    {
                                        strScript = "<script language='javascript'>";
                                        strScript += "alert('Leave data imported successfully');";
                                        strScript += "</script>";
                                        Page.RegisterStartupScript("Alert", strScript);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        CommonAlertMessage(rm.GetString("Alert_ErrorinImportingEmployee", ci));
                    }
                }
                else
                {
                    CommonAlertMessage(rm.GetString("Alert_TheUploadedfileisnotExcelfile", ci));
                }

            }
            else
            {
                CommonAlertMessage(rm.GetString("Alert_Youhavenotspecifiedafile", ci));
            }
        }
        catch (Exception ex)
        {
            string strError = ex.Message;
            // Line breaks are stripped so the exception text fits on one alert line.
            CommonAlertMessage(strError.Replace("\r", "").Replace("\n", ""));
        }
        finally
        {
            try
            {
                if (fuleave.HasFile)
                {
                    // gstrUploadPrefix is fixed for this page instance, so this rebuilt path names
                    // the file saved above. A failed delete is ignored so it cannot replace the
                    // import's alert.
                    string fileExportedPath = Server.MapPath("Uploads") + "\\" + gstrUploadPrefix + Path.GetFileName(fuleave.FileName);
                    File.Delete(fileExportedPath);
                }
            }
            catch
            {
                // ignored
            }
        }
    }

    private void CommonAlertMessage(string alertmsg)
    {
        Message(alertmsg);
    }

    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        try
        {
            Response.Redirect("Transactions_TA_UI_Transactions_LeaveApplication.aspx");
        }
        catch (Exception ex)
        {
            Message(ex.ToString());
        }
    }

    private void LoadStrings(CultureInfo ci)
    {
        // Get text from Resource file based on Current Culture
        lbl_ImportEmployeeHeader.Text = "Import - Leave Application";
         btn_Upload.Text ="&nbsp;&nbsp;"+ rm.GetString("btn_Upload", ci);
        lbl_ImportFilePath.Text = rm.GetString("SelectFileImport", ci);
        btnTemplate.Text = "&nbsp;&nbsp;"+ rm.GetString("strDownloadTemplate", ci);
        lbl_IndicatesMandatoryFields.Text = rm.GetString("IndicatesMandatoryFields", ci);
        lblImportNote.Text = rm.GetString("lblChangepassImportant", ci);
         btn_back.Text  ="&nbsp;&nbsp;"+rm.GetString("btn_Back", ci);


    }

    private void UserRights()
    {
        // An empty first table for the session's user group and the "addPrv" flag sends the user
        // to the transaction landing page.
        ds_Checkuser = objCheckUser.checkRights(22, Convert.ToInt32(Session["userGroup_Id"]), "addPrv");
        if (ds_Checkuser.Tables[0].Rows.Count == 0)
        {
            Response.Redirect("TransactionLandingPage.aspx");
        }

    }
    protected void btn_back_Click(object sender, EventArgs e)
    {
        Response.Redirect("TA_UI_Transactions_LeaveApplication.aspx");
    }

    /// <summary>
    /// Import Leave from the given Template and write this to the database.
    /// </summary>
    private DataSet ImportLeaveData(FileInfo fileInfo)
    {

        // Returns null when the header does not split into seven fields, otherwise the DataSet
        // from ImportLeaveApplication.
        String sLine;
        String[] splitArray;
        char[] chrImportDelimiter = { ',' };
        // Data fields map to these columns by position, not by header text, so the CSV must keep
        // this order.
        String[] sLeaveColumn =
            {
                "Sl.no","Employee_Code_Id", "FromDate", "ToDate", "LeaveType",
        "NumberOfDays","Reason"
            };
        DataSet dsLeave = new DataSet("dsLeave");
        DataTable dtLeave = dsLeave.Tables.Add("dtLeave");

        foreach (String column in sLeaveColumn)
        {
            dtLeave.Columns.Add(column);
        }
        aFile = new FileStream(fileInfo.FullName, FileMode.Open); // open file for reading
        {
            using (StreamReader sr = new StreamReader(aFile))        // open it and attach it to the thing  
            {
                sLine = sr.ReadLine();
                splitArray = sLine.Split(chrImportDelimiter);
                // Only the header's field count is checked, so any seven names pass.
                if (splitArray.Length != dtLeave.Columns.Count)
                {
                    strScript = "<script language='javascript'>";
                    strScript += "alert('Import the valid CSV file');";
                    strScript += "</script>";
                    Page.RegisterStartupScript("Alert", strScript);
                    return null;
                }
                // Each remaining line becomes a row. A line with more than seven fields makes
                // Rows.Add throw, which the upload handler turns into an alert, while fewer fields
                // leave the later columns empty.
                sLine = sr.ReadLine();
                splitArray = null;
                while (sLine != null)
                {
                    splitArray = objCommon.ReadCsvFields(sLine);
                    dtLeave.Rows.Add(splitArray);
                    sLine = sr.ReadLine();
                }
                using (StringWriter strWriter = new StringWriter())
                {
                    // WriteXml uses dsLeave as the root and dtLeave for each row, with one child
                    // per non-null column, and that text goes to the database with the session's
                    // employee id and group name.
                    dsLeave.WriteXml(strWriter);
                    string strXmlSource = Convert.ToString(strWriter);
                    aFile.Dispose();
                    return objLeaveApp.ImportLeaveApplication(strXmlSource, Convert.ToInt64(Session["EmpAutoID"]), Convert.ToString(Session["UserGroupName"]));
                }

            }
        }
    }
    protected void btnClear_Click(object sender, EventArgs e)
    {
        // Only the grid is cleared.
        grvImportDetails.DataSource = null;
        grvImportDetails.DataBind();
    }
}
