/*
 * Imports monthly shift allocations from an uploaded CSV file. The upload handler saves the file
 * under Uploads with a per-request prefix. ImportShiftData then reads it into a 36-column DataSet,
 * turns it into XML and passes it, with the chosen weekly off days and the skip flag, to
 * ShiftAllocationEvendata. The returned DataSet decides the alert and whether rows go to the grid.
 * Rows returned with an Employee_Id column are kept in Session["ShiftAllocaData"], which Page_Load
 * binds to the grid on each request, and the saved file is deleted after each upload attempt.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Resources;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.IO;
public partial class Transactions_TA_UI_Transaction_ShiftImport : Base.BasePage
{
    #region Defintion

    /// <summary>
    /// Set in Page_Load on every request, which runs before the click handlers, so the handlers,
    /// ImportShiftData and LoadStrings can all read it for alert and label text.
    /// </summary>
    ResourceManager rm;
    CultureInfo ci;
    /// <summary>
    /// Opened by ImportShiftData and also disposed by the upload handler, so the stream is released
    /// even when reading stops part-way with an exception.
    /// </summary>
    System.IO.FileStream aFile;
    string strScript = string.Empty;
    // The upload is saved under a name of this request's own, so two users' files of the same name never meet.
    string strUploadPrefix = Guid.NewGuid().ToString("N") + "_";

    #region Class Defintions
    ShiftAllocationEvendata objShiftAlloc = new ShiftAllocationEvendata();
    cls_Common objcls_Common = new cls_Common();
    #endregion

    #endregion

    #region Events

    /// <summary>
    /// Page_Load
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected override void Page_Load(object sender, EventArgs e)
    {
        try
        {
            base.Page_Load(sender, e);
            grvImportDetails.Styles.CssFilePath = Convert.ToString(Session["GridCSS"]);

            string strLocale = Convert.ToString(Session["Session_ActiveLanguage"]);
            rm = new ResourceManager(strLocale, Assembly.Load("App_GlobalResources"));
            ci = Thread.CurrentThread.CurrentCulture;
            site.SiteMapProvider = Convert.ToString(Session["SiteMapProvider"]);
            if (!Page.IsPostBack)
            {
                // Done only on first load, because LoadStrings clears and rebuilds
                // lstWeeklyOffDays, which would drop the user's day selection on a postback.
                CheckPages(201);
                LoadStrings(ci);
                objcls_Common.menu("ShiftTransaction", "201");
            }
            // Binding the session data on every request keeps rejected rows from an earlier upload
            // on the grid across postbacks; the upload handler rebinds after a new import.
            grvImportDetails.DataSource = Session["ShiftAllocaData"];
            grvImportDetails.DataBind();
        }
        catch (Exception ex)
        {
            Message(ex.ToString());
        }
    }

    protected void btn_Upload_Click(object sender, EventArgs e)
    {
        try
        {
            if (fup_ShiftImport.HasFile)
            {
                // Keeps only the part after the last backslash, so a full client path such as
                // C:\Data\shifts.csv becomes shifts.csv.
                String FileName = fup_ShiftImport.FileName.Substring(fup_ShiftImport.FileName.LastIndexOf("\\") + 1);
                string extension = System.IO.Path.GetExtension(FileName).ToLower();

                // The ToLower above lets .CSV pass as well; any other extension gets the not-CSV
                // alert.
                if (extension == ".csv")
                {
                    string savePath = GetUploadPath();
                    // FileInfo reads the length on its first access, which here comes after
                    // SaveAs, so the comparison below checks the saved file against the posted
                    // ContentLength and a mismatch gives the error alert.
                    System.IO.FileInfo info = new System.IO.FileInfo(savePath);
                    fup_ShiftImport.SaveAs(savePath);
                    if (fup_ShiftImport.PostedFile.ContentLength == info.Length)
                    {
                        DataSet reports = ImportShiftData(info);
                        if (reports.Tables.Count > 0)
                        {
                            // An Employee_Id column marks rows the import did not accept; they are
                            // shown on the grid and stored with the not-successful alert.
                            if (reports.Tables[0].Columns.Contains("Employee_Id"))
                            {
                                // Stored so that Page_Load rebinds the same rows on later
                                // postbacks.
                                Session["ShiftAllocaData"] = reports;
                                grvImportDetails.DataSource = reports;
                                grvImportDetails.DataBind();
                                strScript = "<script language='javascript'>";
                                strScript = strScript + "alert('" + rm.GetString("Alert_ImportNotSuccessed", ci) + "');";
                                strScript = strScript + "</script>";
                                this.Page.RegisterStartupScript("Alert", strScript); 
                            }
                            else
                            {
                                grvImportDetails.DataSource =null;
                                grvImportDetails.DataBind();
                                // Otherwise the first row's Message decides the alert: text
                                // containing "Msg:" counts as success, anything else as failure.
                                string Message = Convert.ToString(reports.Tables[0].Rows[0]["Message"]);
                                strScript = "<script language='javascript'>";
                                strScript = strScript + "alert('" + rm.GetString(Message.Contains("Msg:") ? "Alert_ImportSuccessed" : "Alert_ImportNotSuccessed", ci) + "');";
                                strScript = strScript + "</script>";
                                this.Page.RegisterStartupScript("Alert", strScript);
                            }

                        }
                    }
                    else
                    {
                        strScript = "<script language='javascript'>";
                        strScript = strScript + "alert('" + rm.GetString("Alert_ErrorinShiftImporting", ci) + "');";
                        strScript = strScript + "</script>";
                        this.Page.RegisterStartupScript("Alert", strScript);
                    }
                }
                else
                {
                    strScript = "<script language='javascript'>";
                    strScript = strScript + "alert('" + rm.GetString("Alert_TheUploadedfileisnotCsvfile", ci) + "');";
                    strScript = strScript + "</script>";
                    this.Page.RegisterStartupScript("Alert", strScript);
                }
            }
            else
            {
                strScript = "<script language='javascript'>";
                strScript = strScript + "alert('" + rm.GetString("Alert_Youhavenotspecifiedafile", ci) + "');";
                strScript = strScript + "</script>";
                this.Page.RegisterStartupScript("Alert", strScript);
            }
        }
        catch (Exception ex)
        {
            // Failures from GetUploadPath, reading or the import call all end here as a browser
            // alert, with line breaks removed so the script string stays on one line.
            string str = ex.Message;
            strScript = "<script language='javascript' type='text/javascript'>";
            strScript = strScript + "alert('" + str.Replace("\r", "").Replace("\n", "") + "');";
            strScript = strScript + "</script>";
            this.Page.RegisterStartupScript("Alert", strScript);
            if (aFile != null)
            {
                aFile.Dispose();
            }
        }
        finally
        {
            try
            {
                // GetUploadPath rebuilds the same path because strUploadPrefix is fixed for this
                // page instance, so the saved file is removed after success or failure;
                // File.Delete does nothing if the file was never saved, and errors here are
                // swallowed so cleanup cannot replace the result alert.
                if (fup_ShiftImport.HasFile)
                {
                    string saveDir = GetUploadPath();
                    System.IO.File.Delete(saveDir);
                }
            }
            catch (Exception) { }
            // A FileStream may be disposed more than once, so this is harmless after the dispose
            // in ImportShiftData.
            if (aFile != null)
            {
                aFile.Dispose();
            }
        }
    }

    #region Menu

    #region btn_Cancel
    /// <summary>
    /// btn_Cancel_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btn_Cancel_Click(object sender, EventArgs e)
    {
        try
        {
            Response.Redirect("TA_UI_Transaction_ShiftAllocation.aspx");
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    #endregion btn_Cancel
    #endregion Menu 

    #region btnTemplate_Click
    /// <summary>
    /// btnTemplate_Click
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    protected void btnTemplate_Click(object sender, EventArgs e)
    {
        try
        {
            string filePath = Server.MapPath("Templates/Shift_Allocation_Import_Template.csv");
            Byte[] bytes = File.ReadAllBytes(filePath);
            Response.Clear();
            Response.AddHeader("Content-Type", "application/Excel");
            Response.AddHeader("Content-Disposition", "attachment;filename=Shift_Allocation_Import.csv");
            Response.BinaryWrite(bytes);
            // Ending the response right after the bytes stops the page markup from being appended
            // to the downloaded file.
            Response.End();                                                  
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }
    #endregion btnTemplate_Click

    #endregion  Events

    #region Methods

    /// <summary>
    /// Forward slashes become backslashes so Path.GetFileName drops any folders, then the
    /// per-request prefix is added and the full path resolved; for shifts.csv the result is
    /// Uploads\&lt;prefix&gt;_shifts.csv under the application folder. An empty name, or one
    /// resolving to any directory other than Uploads, throws with the import error text, which the
    /// upload handler shows as an alert.
    /// </summary>
    private string GetUploadPath()
    {
        string saveDir = Path.GetFullPath(Server.MapPath("Uploads"));
        string fileName = Path.GetFileName(fup_ShiftImport.FileName.Replace('/', '\\'));
        string fullPath = Path.GetFullPath(Path.Combine(saveDir, strUploadPrefix + fileName));
        // GetDirectoryName returns no trailing backslash, hence the TrimEnd on saveDir; case is
        // ignored as it is in Windows paths.
        if (string.IsNullOrEmpty(fileName) || !string.Equals(Path.GetDirectoryName(fullPath), saveDir.TrimEnd('\\'), StringComparison.OrdinalIgnoreCase))
        {
            throw new InvalidOperationException(rm.GetString("Alert_ErrorinShiftImporting", ci));
        }
        return fullPath;
    }

    /// <summary>
    /// ImportShiftData
    /// </summary>
    /// <param name="fileInfo"></param>
    private DataSet ImportShiftData(System.IO.FileInfo fileInfo)
    {
        // Five fixed columns then Day1 to Day31, 36 in all; the header line is checked only for
        // its field count, not for these names.
        string[] ColumnsOfHeaders = { "Employee_Code_Id", "Employee_Name", "Company_Name","Year","Mon","Day1","Day2","Day3","Day4","Day5","Day6","Day7","Day8","Day9","Day10","Day11","Day12","Day13","Day14","Day15","Day16","Day17","Day18","Day19","Day20","Day21","Day22","Day23","Day24","Day25","Day26","Day27","Day28","Day29","Day30","Day31" };
        char[] columnSplitArray = new char[] { ',' };
        string line; string[] fields;

        DataSet importDataSet = new DataSet("Dst_ShiftAlloc");
        DataTable importDataTable = importDataSet.Tables.Add("Tbl_ShiftAlloc");

        foreach (String str in ColumnsOfHeaders)
        {
            importDataTable.Columns.Add(str);
        }
         
        aFile = new System.IO.FileStream(fileInfo.FullName, System.IO.FileMode.Open);
        {
            System.IO.StreamReader readFile = new System.IO.StreamReader(aFile);

            line = readFile.ReadLine();
            // The header is split on plain commas, so a header with 35 fields, or one whose quoted
            // name holds a comma, gives the error alert and a null result.
            fields = line.Split(columnSplitArray);
            if (fields.Length != importDataTable.Columns.Count)
            {
                strScript = "<script language='javascript'>";
                strScript = strScript + "alert('" + rm.GetString("Alert_ErrorinShiftImporting", ci) + "');";
                strScript = strScript + "</script>"; 
                this.Page.RegisterStartupScript("Alert", strScript);
                return null;
            }
            line = readFile.ReadLine(); fields = null;
            while (line != null)
            {
                // Values are placed by position. A line with more than 36 fields makes Rows.Add
                // throw, and a shorter line leaves the remaining columns empty.
                fields = objcls_Common.ReadCsvFields(line);
                importDataTable.Rows.Add(fields);
                line = readFile.ReadLine();
            }

            // Joins the values of selected days in list order, so Monday and Sunday selected give
            // "2,1"; each item is deselected as it is read, leaving no selection after an upload.
            string strWeeklyoffDays = string.Empty;
            for (int i = 0; i < lstWeeklyOffDays.Items.Count; i++)
            {
                strWeeklyoffDays = lstWeeklyOffDays.Items[i].Selected ? (strWeeklyoffDays.Trim() == string.Empty ? lstWeeklyOffDays.Items[i].Value : strWeeklyoffDays + "," + lstWeeklyOffDays.Items[i].Value) : strWeeklyoffDays;
                lstWeeklyOffDays.Items[i].Selected = false;
            }
             
            System.IO.StringWriter importDataSetWriter = new System.IO.StringWriter();

            // WriteXml writes Dst_ShiftAlloc as the root with one Tbl_ShiftAlloc element per row
            // and no schema; columns left empty by short lines hold DBNull and are omitted from
            // their row.
            importDataSet.WriteXml(importDataSetWriter);


            // Convert.ToString on the StringWriter returns the XML text it has gathered.
            string strXmlSource = Convert.ToString(importDataSetWriter);

            // The file is closed before the import call so the upload handler's finally block can
            // delete it.
            aFile.Dispose();

            return objShiftAlloc.EmployeeShiftAllcationImport(strXmlSource, strWeeklyoffDays, chkSkip.Checked);

            
        }
    }
    /// <summary>
    /// LoadStrings
    /// </summary>
    /// <param name="ci"></param>
    void LoadStrings(System.Globalization.CultureInfo ci)
    {
        #region LabelText
        lbl_Header.Text = rm.GetString("Transaction_Shift_Import", ci);
        btn_Upload.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Upload", ci);
        btn_Cancel.Text = "&nbsp;&nbsp;" + rm.GetString("btn_Back", ci);
        btn_Template.Text = "&nbsp;&nbsp;" + rm.GetString("strDownloadTemplate", ci);
        lblWeeklyOffDays.Text = rm.GetString("ShiftAllocationWeeklyOffDays", ci);
        lblImportFilePath.Text = rm.GetString("SelectFileImport", ci);
        #endregion

        #region lstWeeklyOffDays

        // Clearing first keeps repeated calls from duplicating items. Sunday is valued 1 and
        // Monday 2 through Saturday 7 although Monday is listed first; these values make up the
        // weekly off string sent with the import.
        lstWeeklyOffDays.Items.Clear();
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Monday", ci) + "  ", "2"));
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Tuesday", ci) + "  ", "3"));
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Wednesday", ci) + "  ", "4"));
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Thursday", ci) + "  ", "5"));
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Friday", ci) + "  ", "6"));
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Saturday", ci) + "  ", "7"));
        lstWeeklyOffDays.Items.Add(new ListItem("  " + rm.GetString("Sunday", ci) + "  ", "1"));
        #endregion 
    }
    #endregion Methods
}
