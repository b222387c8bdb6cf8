/*
 * Runs a modal wizard that collects data source items, each a name, an ExpressionValueTypes value
 * and a caption. The items come either from the columns of a SQL Server or Oracle table, view or
 * custom query, or from the public properties of a class or interface in an assembly file. All
 * step panels are stacked at one spot and ShowPanel shows one at a time; each Next or Back handler
 * validates its step, fills the next step's controls and switches panels. Both paths end by
 * filling lvwDataItem, and ImportDataSourceItem turns its checked rows into the result after the
 * dialog closes with OK. State between steps lives in the DacProduct field and in control Tag
 * values: the chosen assembly, a load flag, the Type behind each object row, the value type behind
 * each item row and the panel that Back returns to from the last step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Raltetec.Tools.DAC;
using Raltetec.Tools.DAC.DACProducts;
using Raltetec.Tools.DAC.DACException;
using System.IO;

using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.DataSourceDefine;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.Forms.BaseForms;
using System.Security;

namespace NordaTor.TMS.Design.Forms
{
    /// <summary>
    /// The caller creates the form and calls ImportDataSourceItem, which shows it modally; the
    /// event handlers below move the user through the steps.
    /// </summary>
    public class DataSourceItemImportForm : BaseDialogForm
    {
        /// <summary>
        /// Creates the DAC product when the connection step succeeds; one factory serves every
        /// connection made from this form instance.
        /// </summary>
        private DACFactory m_DacFactory = new DACFactory();
        /// <summary>
        /// Set by the connection step's Next handler and used by the query step to read column
        /// schemas and comments; null until a connection step has succeeded.
        /// </summary>
        private IDACProduct m_DacProduct;

        private DACFactory DacFactory
        {
            get
            {
                return m_DacFactory;
            }
        }
        private IDACProduct DacProduct
        {
            get
            {
                return m_DacProduct;
            }
            set
            {
                m_DacProduct = value;
            }
        }

        public DataSourceItemImportForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the wizard modally over ownerForm and, only when it closes with OK, builds one
        /// DataSourceItem per checked row of lvwDataItem, in list order. Cancel or an error returns
        /// an empty list, and an error is also reported in a message box. For example, a SQL Server
        /// column OrderId with no stored description is returned with OrderId as its caption,
        /// because the comment query falls back to the column name.
        /// </summary>
        internal List< DataSourceItem> ImportDataSourceItem(Form ownerForm)
        {
            List< DataSourceItem> items = new List< DataSourceItem>();

            try
            {
                if (this.ShowDialog(ownerForm) == DialogResult.OK)
                {
                    if (lvwDataItem.Items.Count > 0)
                    {
                        for (int i = 0; i < lvwDataItem.Items.Count; i++)
                        {
                            if (lvwDataItem.Items[i].Checked)
                            {
                                // SubItems[0] is the row text, [1] the type name and [2] the
                                // caption, as the query and object steps add them; the Tag holds
                                // the value type.
                                items.Add(new DataSourceItem( lvwDataItem.Items[i].Text,
                                                                       (ExpressionValueTypes)lvwDataItem.Items[i].Tag,
                                                                      lvwDataItem.Items[i].SubItems[2].Text));
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MsgHelper.ShowErrorMsg(this, "导入数据源项时出现错误！错误信息：" + exp.Message);
            }

            return items;
        }

        /// <summary>
        /// All step panels start visible and share one position, so the first step is raised above
        /// the others here; the first ShowPanel call then hides the rest.
        /// </summary>
        private void DataSourceItemImportForm_Load(object sender, EventArgs e)
        {
            string errorInfomation = "加载数据源导入窗口时出现错误！";

            try
            {
                this.pnlSelectDataSourceType.BringToFront();
            }
            catch (Exception exp)
            {
                // Failures are written to the error log and a generic warning is shown; most
                // handlers below follow the same pattern.
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Shared by every Cancel button; a Cancel result makes ImportDataSourceItem return an
        /// empty list.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The data table path goes on to the database type step, the object path to the assembly
        /// step.
        /// </summary>
        private void btnSelectDataSourceType_Next_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                if (this.optDataTable.Checked)
                {
                    this.ShowPanel(this.pnlDBType);
                }
                else
                {
                    this.ShowPanel(this.pnlSelectAssembly);
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        private void btnPreStep_DBType_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                this.ShowPanel(this.pnlSelectDataSourceType);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Both connection group boxes sit at the same place inside the connection step; only the
        /// one for the chosen database is shown, and the connection step's Next handler later reads
        /// grpSQL.Visible to pick the provider.
        /// </summary>
        private void btnNextStep_DBType_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                if (this.optSqlServer.Checked)
                {
                    grpSQL.Visible = true;
                    grpOracle.Visible = false;
                }
                else
                {
                    grpSQL.Visible = false;
                    grpOracle.Visible = true;
                }

                this.ShowPanel(this.pnlDBConnection);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        private void btnPreStep_DBConnection_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                this.ShowPanel(this.pnlDBType);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// TestSqlConnection reports success as an empty string and failure, including a missing
        /// required field, as a message.
        /// </summary>
        private void btnTestSqlConnection_Click(object sender, EventArgs e)
        {
            try
            {
                string message = this.TestSqlConnection();

                if (message.Length == 0)
                {
                    MsgHelper.ShowInformationMsg(this, "测试连接成功。");
                }
                else
                {
                    MsgHelper.ShowExclamationMsg(this, "测试连接失败！\r\n失败信息：" + message);
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "程序出现错误。错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, "程序出现错误。错误描述：" + exp.Message);
            }
        }

        /// <summary>
        /// Same as the SQL Server test, for the Oracle fields.
        /// </summary>
        private void btnTestOracleConnection_Click(object sender, EventArgs e)
        {
            try
            {
                string message = this.TestOracleConnection();

                if (message.Length == 0)
                {
                    MsgHelper.ShowInformationMsg(this, "测试连接成功。");
                }
                else
                {
                    MsgHelper.ShowExclamationMsg(this, "测试连接失败！\r\n失败信息：" + message);
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "程序出现错误。错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, "程序出现错误。错误描述：" + exp.Message);
            }
        }

        /// <summary>
        /// Connects to the chosen database and fills lstTableView with its tables and then its
        /// views before moving to the query step. The connection is tested first so that a bad
        /// setting shows the test's message instead of failing while objects are listed; the test
        /// closes its own connection, and the DAC product created afterwards is kept in DacProduct
        /// for the next step.
        /// </summary>
        private void btnNextStep_DBConnection_Click(object sender, EventArgs e)
        {
            try
            {
                string message = "";

                if (grpSQL.Visible)
                {
                    message = this.TestSqlConnection();

                    if (message.Length == 0)
                    {
                        try
                        {
                            // Uses the same format as TestSqlConnection, so the settings that
                            // passed the test are the ones connected with here.
                            string connectionString = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};PWD={3}",
                                                                            txtSQLIP.Text, txtSQLDataBase.Text, txtSQLUserName.Text, txtSQLUserPWD.Text);
                            this.DacProduct = DacFactory.CreateDACProduct(ProviderType.SQLServer,
                                                                                 DBConnectType.Instance,
                                                                                 connectionString);

                            // Cleared first so that pressing Next again does not append the same
                            // names twice.
                            lstTableView.Items.Clear();

                            // index runs across both tables and views, so row colours keep
                            // alternating from the last table into the first view; with three
                            // tables and two views the rows go LightCyan, White, LightCyan, White,
                            // LightCyan.
                            int index = 0;
                            // Reads user tables (type U) from sysobjects, ordered by name; the
                            // views follow with type V.
                            string query = "select name from sysobjects t where t.type='U' and t.status>0 order by t.name";
                            DataTable dt = DacProduct.ExecuteTextDataTable(query, "");

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (index++ % 2 == 0)
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.LightCyan;
                                }
                                else
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.White;
                                }
                            }

                            query = "select name from sysobjects t where t.type='V' and t.status>0 order by t.name";
                            dt = DacProduct.ExecuteTextDataTable(query, "");

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (index++ % 2 == 0)
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.LightCyan;
                                }
                                else
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.White;
                                }
                            }

                            this.ShowPanel(this.pnlQuery);
                        }
                        catch (Exception exp)
                        {
                            MsgHelper.ShowErrorMsg(this, "查询数据库中的表和视图时出现错误。错误信息：" + exp.Message);
                        }
                    }
                    else
                    {
                        MsgHelper.ShowExclamationMsg(this, "测试连接失败！\r\n失败信息：" + message);
                    }
                }
                else
                {
                    message = this.TestOracleConnection();

                    if (message.Length == 0)
                    {
                        try
                        {
                            string connectionString = string.Format("Host={0};Port={1};SID={2};User ID={3};Password={4}",
                                                                            txtOracleIP.Text, txtOraclePort.Text, txtOracleSID.Text, txtOracleUserName.Text, txtOracleUserPWD.Text);
                            this.DacProduct = DacFactory.CreateDACProduct(ProviderType.DDOracle,
                                                                                 DBConnectType.Instance,
                                                                                 connectionString);

                            lstTableView.Items.Clear();

                            int index = 0;
                            // user_tables and user_views list the objects owned by the connected
                            // user, so only that schema's tables and views appear.
                            string query = "select table_name from user_tables Order by table_name";
                            DataTable dt = DacProduct.ExecuteTextDataTable(query, "");

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (index++ % 2 == 0)
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.LightCyan;
                                }
                                else
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.White;
                                }
                            }

                            query = "select view_name from user_views Order by view_name";
                            dt = DacProduct.ExecuteTextDataTable(query, "");

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                if (index++ % 2 == 0)
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.LightCyan;
                                }
                                else
                                {
                                    lstTableView.Items.Add(dt.Rows[i][0].ToString()).BackColor = Color.White;
                                }
                            }

                            this.ShowPanel(this.pnlQuery);
                        }
                        catch (Exception exp)
                        {
                            MsgHelper.ShowErrorMsg(this, "查询数据库中的表和视图时出现错误。错误信息：" + exp.Message);
                        }
                    }
                    else
                    {
                        MsgHelper.ShowExclamationMsg(this, "测试连接失败！\r\n失败信息：" + message);
                    }
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, "程序出现错误。错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, "程序出现错误。错误描述：" + exp.Message);
            }
        }

        /// <summary>
        /// The custom query box and the table list exclude each other; the query step's Next
        /// handler reads only the one that matches this box.
        /// </summary>
        private void chkCusmtomQuery_CheckedChanged(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                txtCustomQuery.Enabled = chkCusmtomQuery.Checked;
                lstTableView.Enabled = !chkCusmtomQuery.Checked;
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        private void btnPreStep_Query_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                this.ShowPanel(this.pnlDBConnection);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Gets an empty DataTable whose columns describe either the custom query result or the
        /// single checked table or view. It then lists those columns in lvwDataItem with their
        /// value type and caption. Captions come from stored column comments only on the table
        /// path; for a custom query the columns dictionary stays empty and every caption is blank.
        /// An empty custom query, a failing query or no checked table keeps the wizard on this
        /// step.
        /// </summary>
        private void btnNextStep_Query_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                DataTable dt = null;
                Dictionary<string, string> columns = new Dictionary<string, string>();

                if (chkCusmtomQuery.Checked)
                {
                    if (txtCustomQuery.Text.Trim().Length == 0)
                    {
                        MsgHelper.ShowExclamationMsg(this, "请输入自定义查询语句。");
                        txtCustomQuery.Select();

                        return;
                    }

                    try
                    {
                        // The custom text is run as entered; only the column definitions of its
                        // result are used.
                        dt = DacProduct.ExecuteTextDataTable(txtCustomQuery.Text, "");
                    }
                    catch (Exception exp)
                    {
                        MsgHelper.ShowExclamationMsg(this, "自定义查询执行失败！\r\n错误信息： " + exp.Message + "\r\n请检查查询语句是否正确。");

                        return;
                    }
                }
                else
                {
                    string sqlQuery = "";

                    // lstTableView lets one item be checked at a time (see listView_ItemChecked),
                    // so the first checked item is the chosen one.
                    for (int i = 0; i < lstTableView.Items.Count; i++)
                    {
                        if (lstTableView.Items[i].Checked)
                        {
                            try
                            {
                                string tableName = lstTableView.Items[i].Text;
                                // Quotes the name for the chosen database and doubles any closing
                                // quote inside it; for example a]b becomes [a]]b] on SQL Server,
                                // and x"y becomes "x""y" on Oracle.
                                string quotedTableName = optSqlServer.Checked
                                                             ? "[" + tableName.Replace("]", "]]") + "]"
                                                             : "\"" + tableName.Replace("\"", "\"\"") + "\"";
                                // The 1=2 condition matches no row, so the result carries the
                                // column schema without any data.
                                dt = DacProduct.ExecuteTextDataTable("Select * from " + quotedTableName + " where 1=2", "");

                                if (optSqlServer.Checked)
                                {
                                    // For each column, returns the description stored in
                                    // sysproperties or, when none exists, the column name itself
                                    // through isnull.
                                    sqlQuery = @"
select isnull((select p.value from sysproperties p where p.id=c.id and p.smallid=c.colid), c.name) as comment
from syscolumns c 
where c.id=(select id from sysobjects o where o.type='U' and o.name='{0}') and c.name='{1}'";
                                }
                                else
                                {
                                    // Reads the column comment from user_col_comments, joined with
                                    // user_tab_columns on the same table and column names.
                                    sqlQuery = @"
select m.comments from user_tab_columns c, user_col_comments m 
where c.TABLE_NAME='{0}' and m.table_name='{0}' and c.COLUMN_NAME='{1}' and m.column_name = '{1}' and c.COLUMN_NAME=m.column_name";
                                }

                                for (int j = 0; j < dt.Columns.Count; j++)
                                {
                                    // Both names go inside single-quoted literals, so each ' is
                                    // doubled; it's becomes it''s.
                                    string commentQuery = string.Format(sqlQuery, tableName.Replace("'", "''"), dt.Columns[j].ColumnName.Replace("'", "''"));

                                    try
                                    {
                                        // A failing comment lookup only leaves that caption empty;
                                        // the other columns are still read.
                                        columns.Add(dt.Columns[j].ColumnName, DacProduct.GetString(commentQuery));
                                    }
                                    catch
                                    {
                                        columns.Add(dt.Columns[j].ColumnName, "");
                                    }
                                }

                                // Only one table is read, so the loop ends after the first checked
                                // item.
                                break;
                            }
                            catch (Exception exp)
                            {
                                MsgHelper.ShowExclamationMsg(this, "查询表或视图信息时出现错误。错误信息：" + exp.Message);

                                return;
                            }
                        }
                    }

                    // dt is still null here only when no item was checked.
                    if (dt == null)
                    {
                        MsgHelper.ShowExclamationMsg(this, "请选择表或视图。");
                        lstTableView.Select();

                        return;
                    }
                }

                try
                {
                    ListViewItem item = null;

                    lvwDataItem.Items.Clear();

                    // Tag keeps the ExpressionValueTypes that ImportDataSourceItem later casts
                    // back; SubItems[1] holds its display name, the text lstDataItem_ItemChecked
                    // compares to reject unsupported types, and SubItems[2] the caption.
                    for (int i = 0; i < dt.Columns.Count; i++)
                    {
                        item = new ListViewItem(dt.Columns[i].ColumnName);
                        item.Tag = ExpressionValue.GetTypeByType(dt.Columns[i].DataType);
                        item.SubItems.Add(ExpressionValue.GetTypeName((ExpressionValueTypes)item.Tag));
                        item.SubItems.Add(columns.ContainsKey(dt.Columns[i].ColumnName) ? columns[dt.Columns[i].ColumnName] : "");

                        // Columns at even positions get the LightCyan background: columns 0, 2 and
                        // 4 are tinted.
                        if (i % 2 == 0)
                        {
                            item.BackColor = Color.LightCyan;
                        }

                        lvwDataItem.Items.Add(item);
                    }
                }
                catch (Exception exp)
                {
                    MsgHelper.ShowErrorMsg(this, "获取并显示列信息时出现错误！错误信息：" + exp.Message);
                    return;
                }

                // Records this step so that Back on the item step returns here instead of to the
                // object step.
                pnlSelectItem.Tag = this.pnlQuery;
                this.ShowPanel(this.pnlSelectItem);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Returns to whichever step filled lvwDataItem, as recorded in pnlSelectItem.Tag by the
        /// query or object step.
        /// </summary>
        private void btnPreStep_SelectItem_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                this.ShowPanel((Panel)pnlSelectItem.Tag);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Closes with OK once lvwDataItem has rows and at least one is checked; with no rows or
        /// none checked the user is told and the dialog stays on this step.
        /// </summary>
        private void btnComplete_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                if (lvwDataItem.Items.Count > 0)
                {
                    bool checkedItem = false;

                    for (int i = 0; i < lvwDataItem.Items.Count; i++)
                    {
                        if (lvwDataItem.Items[i].Checked)
                        {
                            checkedItem = true;
                            break;
                        }
                    }

                    if (!checkedItem)
                    {
                        MsgHelper.ShowExclamationMsg(this, "请选择数据项。");
                        lvwDataItem.Select();

                        return;
                    }
                }
                else
                {
                    MsgHelper.ShowExclamationMsg(this, "没有可选的数据项。");
                    return;
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Lets the user pick an .exe or .dll, reads its identity, loads it and the files it
        /// references into the reflection-only context, and records the outcome for the next step.
        /// On success btnSelAssembly.Tag becomes true and txtAssembly.Tag the Assembly; on failure
        /// they become false and null. A cancelled file dialog leaves both Tags as they were. The
        /// finally block writes assemblyInfo to lblAssemblyInfo in every case, so a cancel shows
        /// only the header text.
        /// </summary>
        private void btnSelAssembly_Click(object sender, EventArgs e)
        {
            string assemblyInfo = "程序集信息：\r\n\r\n";

            try
            {
                openFileDialog.InitialDirectory = DesignAppInfo.CurrentPath;
                openFileDialog.FileName = "";
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The folder is kept in DesignAppInfo.CurrentPath so the next file dialog
                    // opens there.
                    DesignAppInfo.CurrentPath = Path.GetDirectoryName(openFileDialog.FileName);

                    txtAssembly.Text = openFileDialog.FileName;

                    AssemblyName assemblyName = null;
                    try
                    {
                        // GetAssemblyName reads only the file's identity; each catch below turns
                        // one kind of failure into a line of the information text and leaves
                        // assemblyName null.
                        assemblyName = AssemblyName.GetAssemblyName(txtAssembly.Text);
                        assemblyInfo += assemblyName.FullName + "\r\n\r\n";
                    }
                    catch (ArgumentNullException)
                    {
                        assemblyInfo += "程序集文件名称为空。";
                    }
                    catch (ArgumentException exp)
                    {
                        assemblyInfo += "程序集文件无效。详细信息：" + exp.Message + "。";
                    }
                    catch (FileNotFoundException exp)
                    {
                        assemblyInfo += "未找到程序集文件。详细信息：" + exp.Message + "。";
                    }
                    catch (SecurityException exp)
                    {
                        assemblyInfo += "系统没有访问程序集文件所在路径的权限。详细信息：" + exp.Message + "。";
                    }
                    catch (BadImageFormatException exp)
                    {
                        assemblyInfo += "程序集文件不是有效程序集。详细信息：" + exp.Message + "。";
                    }
                    catch (FileLoadException exp)
                    {
                        assemblyInfo += "用两组不同的证据将一个程序集加载了两次。详细信息：" + exp.Message + "。";
                    }

                    if (assemblyName != null)
                    {
                        try
                        {
                            // An assembly with the same full name already in the reflection-only
                            // context is reused instead of loading the chosen file again, and the
                            // label says where it was loaded from.
                            Assembly loadedAssembly = GetLoadedAssembly(assemblyName);

                            if (loadedAssembly == null)
                            {
                                loadedAssembly = Assembly.ReflectionOnlyLoadFrom(txtAssembly.Text);
                            }
                            else
                            {
                                assemblyInfo += string.Format("程序集 [{0}] 已经从“{1}”位置加载成功，系统将使用已加载的程序集。\r\n\r\n", assemblyName.FullName, loadedAssembly.Location);
                            }

                            AssemblyName[] assemblies = loadedAssembly.GetReferencedAssemblies();

                            if (assemblies.Length > 0)
                            {
                                assemblyInfo += string.Format("程序集 [{0}] 引用了其他尚未加载的程序集。\r\n系统将在{1}文件所在路径查找并加载其他程序集。\r\n如果其他程序集无法加载，系统将忽略掉相关的类定义。", assemblyName.FullName, Path.GetDirectoryName(loadedAssembly.Location));

                                string assemblyPath = Path.GetDirectoryName(loadedAssembly.Location);
                                string assemblyFileName = "";
                                // A reference's file name is its simple name, the text before the
                                // first comma of its full name, plus .dll, looked for in the
                                // loaded assembly's folder; "Foo.Core, Culture=neutral,
                                // PublicKeyToken=null" becomes Foo.Core.dll. Loading these ahead
                                // lets GetTypes resolve types that depend on them in the
                                // reflection-only context. A reference that cannot be loaded is
                                // skipped, so types that need it may be missing later.
                                for (int i = 0; i < assemblies.Length; i++)
                                {
                                    assemblyFileName = Path.Combine(assemblyPath, assemblies[i].FullName.Substring(0,
                                                                                              assemblies[i].FullName.IndexOf(",")) + ".dll");

                                    try
                                    {
                                        Assembly.ReflectionOnlyLoadFrom(assemblyFileName);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }

                            // These two Tags are the only hand-off to
                            // btnNextStep_SelectAssembly_Click.
                            btnSelAssembly.Tag = true;
                            txtAssembly.Tag = loadedAssembly;
                        }
                        catch (Exception exp)
                        {
                            assemblyInfo += "获取或加载程序集出现错误。错误信息：" + exp.Message;

                            btnSelAssembly.Tag = false;
                            txtAssembly.Tag = null;
                        }
                    }
                    else
                    {
                        btnSelAssembly.Tag = false;
                        txtAssembly.Tag = null;
                    }
                }
            }
            finally
            {
                lblAssemblyInfo.Text = assemblyInfo;
            }
        }

        private void btnPreStep_SelectAssembly_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                this.ShowPanel(this.pnlSelectDataSourceType);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Lists the classes and interfaces of the assembly chosen in the previous step.
        /// Convert.ToBoolean of a null Tag is false, so Next before any successful choice only
        /// shows a warning.
        /// </summary>
        private void btnNextStep_SelectAssembly_Click(object sender, EventArgs e)
        {
            Assembly asmObject = null;

            if (Convert.ToBoolean(btnSelAssembly.Tag))
            {
                asmObject = (Assembly)txtAssembly.Tag;
            }
            else
            {
                MsgHelper.ShowExclamationMsg(this, "程序集文件错误，请重新选择程序集。");
                return;
            }

            Type[] types = null;

            try
            {
                types = asmObject.GetTypes();
            }
            catch (ReflectionTypeLoadException exp)
            {
                // When some types fail to load, the exception still carries the type array, with
                // null in place of each type that failed; the loop below skips those nulls.
                types = exp.Types;
            }
            catch (Exception exp)
            {
                MsgHelper.ShowExclamationMsg(this, "无法加载程序集内的类型列表。错误信息：" + exp.Message);
                return;
            }

            string errorInfomation = "程序出现错误！";

            try
            {
                ListViewItem item = null;

                lvwObjects.Items.Clear();
                for (int i = 0; i < types.Length; i++)
                {
                    if (types[i] != null && (types[i].IsClass || types[i].IsInterface))
                    {
                        item = new ListViewItem(types[i].FullName);
                        item.Tag = types[i];
                        // The background follows the position in the type array, not the row
                        // number, since skipped types still advance i.
                        if (i % 2 == 0)
                        {
                            item.BackColor = Color.LightCyan;
                        }
                        lvwObjects.Items.Add(item);
                    }
                }

                this.ShowPanel(this.pnlSelectObject);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        private void btnPreStep_SelectObject_Click(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                this.ShowPanel(this.pnlSelectAssembly);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Takes the first checked class or interface in list order and lists its public properties
        /// in lvwDataItem, using each property's name as both row text and caption. An empty list
        /// or no checked item keeps the wizard on this step.
        /// </summary>
        private void btnNextStep_btnPreStep_SelectObject_Click(object sender, EventArgs e)
        {
            if (lvwObjects.Items.Count == 0)
            {
                MsgHelper.ShowExclamationMsg(this, "指定的程序集中没有类或接口定义。");
                return;
            }

            ListViewItem selectedItem = null;
            for (int i = 0; i < lvwObjects.Items.Count; i++)
            {
                if (lvwObjects.Items[i].Checked)
                {
                    selectedItem = lvwObjects.Items[i];
                    break;
                }
            }

            if (selectedItem == null)
            {
                MsgHelper.ShowExclamationMsg(this, "请选择类或接口定义。");
                lvwObjects.Select();

                return;
            }

            try
            {
                Type targetType = (Type)selectedItem.Tag;
                // GetProperties with no arguments returns the type's public properties, both
                // instance and static.
                PropertyInfo[] properties = targetType.GetProperties();
                
                lvwDataItem.Items.Clear();

                ListViewItem item = null;
                foreach (PropertyInfo prop in properties)
                {
                    item = new ListViewItem(prop.Name);
                    item.Tag = ExpressionValue.GetTypeByType(prop.PropertyType);
                    item.SubItems.Add(ExpressionValue.GetTypeName((ExpressionValueTypes)item.Tag));
                    item.SubItems.Add(prop.Name);

                    // Colours by the row count before the add, so rows 0, 2 and 4 are tinted.
                    if (lvwDataItem.Items.Count % 2 == 0)
                    {
                        item.BackColor = Color.LightCyan;
                    }

                    lvwDataItem.Items.Add(item);
                }
            }
            catch (Exception exp)
            {
                MsgHelper.ShowErrorMsg(this, "查询指定类或接口的属性列表时出现错误！错误信息：" + exp.Message);
                return;
            }

            // Records this step so that Back on the item step returns here.
            pnlSelectItem.Tag = this.pnlSelectObject;
            this.ShowPanel(this.pnlSelectItem);
        }

        /// <summary>
        /// Keeps lstTableView at one checked item: checking an item unchecks and deselects every
        /// other item and selects the checked one, while unchecking leaves the list with none
        /// checked. The handler detaches itself first because each Checked change in the loop would
        /// raise ItemChecked again and re-enter this method; it is attached again at the end.
        /// </summary>
        private void listView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                ListView list = (ListView)sender;
                list.ItemChecked -= new ItemCheckedEventHandler(listView_ItemChecked);

                foreach (ListViewItem item in list.Items)
                {
                    if (e.Item.Checked)
                    {
                        item.Checked = item == e.Item;
                        item.Selected = item == e.Item;
                    }
                    else
                    {
                        item.Checked = false;
                    }
                }

                list.ItemChecked += new ItemCheckedEventHandler(listView_ItemChecked);
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Undoes a check on any row whose type column shows the unsupported type name, so such
        /// rows are left out of what ImportDataSourceItem returns.
        /// </summary>
        private void lstDataItem_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                if (e.Item.SubItems[1].Text == "不支持")
                {
                    e.Item.Checked = false;
                    return;
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// Sets every row to the box's state; unsupported rows are unchecked again by
        /// lstDataItem_ItemChecked.
        /// </summary>
        private void chkSelectAllDataItem_CheckedChanged(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                for (int i = 0; i < lvwDataItem.Items.Count; i++)
                {
                    lvwDataItem.Items[i].Checked = chkSelectAllDataItem.Checked;
                }
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        /// <summary>
        /// optDataTable and optObject form one radio group, so both handlers run on a change and
        /// agree: the description label of the checked option is shown and the other hidden.
        /// </summary>
        private void optDataTable_CheckedChanged(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                lblDataSouceTypeInfo_DB.Visible = optDataTable.Checked;
                lblDataSouceTypeInfo_Object.Visible = !optDataTable.Checked;
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        private void optObject_CheckedChanged(object sender, EventArgs e)
        {
            string errorInfomation = "程序出现错误！";

            try
            {
                lblDataSouceTypeInfo_DB.Visible = !optObject.Checked;
                lblDataSouceTypeInfo_Object.Visible = optObject.Checked;
            }
            catch (Exception exp)
            {
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, errorInfomation + "错误描述：" + exp.Message);
                MsgHelper.ShowExclamationMsg(this, errorInfomation);
            }
        }

        #region 辅助功能

        /// <summary>
        /// Checks that address, database and user name are filled, leaving the password optional,
        /// then asks ConnectionsManager to open a connection with that connection string. Returns
        /// an empty string on success, after closing the test connection. Otherwise it returns a
        /// message: a prompt for the first empty field, the error reported by TestConnection, or
        /// the message of any thrown exception. Callers treat only an empty result as success.
        /// </summary>
        private string TestSqlConnection()
        {
            try
            {
                if (txtSQLIP.Text.Length == 0)
                {
                    return "请输入IP地址。";
                }
                if (txtSQLDataBase.Text.Length == 0)
                {
                    return "请输入数据库名称。";
                }
                if (txtSQLUserName.Text.Length == 0)
                {
                    return "请输入用户名。";
                }

                string connectionString = string.Format("Data Source={0};Initial Catalog={1};Persist Security Info=True;User ID={2};PWD={3}",
                                                                txtSQLIP.Text, txtSQLDataBase.Text, txtSQLUserName.Text, txtSQLUserPWD.Text);

                // The initial object is replaced through the out parameter.
                DACBaseException exp = new DACBaseException();
                if (ConnectionsManager.TestConnection(ProviderType.SQLServer,
                                                                   connectionString,
                                                                   DBConnectType.Instance, out exp))
                {
                    ConnectionsManager.CloseConnection();

                    return "";
                }
                else
                {
                    return exp.Message;
                }
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        /// <summary>
        /// Same contract as TestSqlConnection; here address, port, SID and user name are required
        /// and the password is optional.
        /// </summary>
        private string TestOracleConnection()
        {
            try
            {
                if (txtOracleIP.Text.Length == 0)
                {
                    return "请输入IP地址。";
                }
                if (txtOraclePort.Text.Length == 0)
                {
                    return "请输入数据库服务端口。";
                }
                if (txtOracleSID.Text.Length == 0)
                {
                    return "请输入数据库服务名（SID）。";
                }
                if (txtOracleUserName.Text.Length == 0)
                {
                    return "请输入数据库用户。";
                }

                string connectionString = string.Format("Host={0};Port={1};SID={2};User ID={3};Password={4}",
                                                                txtOracleIP.Text, txtOraclePort.Text, txtOracleSID.Text, txtOracleUserName.Text, txtOracleUserPWD.Text);

                DACBaseException exp = new DACBaseException();
                if (ConnectionsManager.TestConnection(ProviderType.DDOracle,
                                                                  connectionString,
                                                                  DBConnectType.Instance, out exp))
                {
                    ConnectionsManager.CloseConnection();

                    return "";
                }
                else
                {
                    return exp.Message;
                }
            }
            catch (Exception exp)
            {
                return exp.Message;
            }
        }

        /// <summary>
        /// Hides every Panel that is a direct child of the form, that is each wizard step, then
        /// shows the given one; group boxes inside the steps are not touched. All steps share the
        /// form's client area, so afterwards only the given step is visible.
        /// </summary>
        private void ShowPanel(Panel panel)
        {
            foreach (Control ctl in this.Controls)
            {
                if (ctl is Panel)
                {
                    ctl.Visible = false;
                }
            }

            panel.Visible = true;
        }

        /// <summary>
        /// 获取指定程序集的已加载映像。
        /// </summary>
        /// <param name="assemblyName">程序集名称。</param>
        /// <returns>如果指定的程序集已加载，则为已加载映像；否则为<c>null</c>。</returns>
        private Assembly GetLoadedAssembly(AssemblyName assemblyName)
        {
            // Only the reflection-only context is searched, the one ReflectionOnlyLoadFrom fills;
            // assemblies loaded for execution are not matched.
            Assembly[] assemblies = AppDomain.CurrentDomain.ReflectionOnlyGetAssemblies();

            Assembly loadedAssemlby = null;
            for (int i = 0; i < assemblies.Length; i++)
            {
                if (assemblies[i].FullName == assemblyName.FullName)
                {
                    loadedAssemlby = assemblies[i];
                    break;
                }
            }

            return loadedAssemlby;
        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the components container, when one exists, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control and wires its events. The seven step panels are all placed at (0,
        /// 0) with the form's 417 by 315 client size and added straight to the form, which
        /// ShowPanel relies on; the SQL Server and Oracle group boxes also share one spot inside
        /// the connection step. Data table, SqlServer and the database description label start
        /// selected or shown. Only lstTableView gets the single-check handler, and only lvwDataItem
        /// gets the unsupported-type handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceItemImportForm));
            this.btnSelectDataSourceType_Next = new System.Windows.Forms.Button();
            this.btnCancel_SelectDataSourceType = new System.Windows.Forms.Button();
            this.grpSelectDataSourceType = new System.Windows.Forms.GroupBox();
            this.optObject = new System.Windows.Forms.RadioButton();
            this.optDataTable = new System.Windows.Forms.RadioButton();
            this.lblDataSouceTypeInfo_DB = new System.Windows.Forms.Label();
            this.lblDataSouceTypeInfo_Object = new System.Windows.Forms.Label();
            this.pnlSelectDataSourceType = new System.Windows.Forms.Panel();
            this.pnlDBType = new System.Windows.Forms.Panel();
            this.btnCancel_DBType = new System.Windows.Forms.Button();
            this.btnNextStep_DBType = new System.Windows.Forms.Button();
            this.grpDBType = new System.Windows.Forms.GroupBox();
            this.optOracle = new System.Windows.Forms.RadioButton();
            this.optSqlServer = new System.Windows.Forms.RadioButton();
            this.btnPreStep_DBType = new System.Windows.Forms.Button();
            this.pnlDBConnection = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.grpSQL = new System.Windows.Forms.GroupBox();
            this.txtSQLDataBase = new System.Windows.Forms.TextBox();
            this.btnTestSqlConnection = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSQLUserPWD = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSQLUserName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSQLIP = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.grpOracle = new System.Windows.Forms.GroupBox();
            this.btnTestOracleConnection = new System.Windows.Forms.Button();
            this.txtOracleUserPWD = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOracleUserName = new System.Windows.Forms.TextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtOracleSID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOraclePort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOracleIP = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel_DBConnection = new System.Windows.Forms.Button();
            this.btnNextStep_DBConnection = new System.Windows.Forms.Button();
            this.btnPreStep_DBConnection = new System.Windows.Forms.Button();
            this.pnlQuery = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtCustomQuery = new System.Windows.Forms.TextBox();
            this.chkCusmtomQuery = new System.Windows.Forms.CheckBox();
            this.lstTableView = new System.Windows.Forms.ListView();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.btnCancel_Query = new System.Windows.Forms.Button();
            this.btnNextStep_Query = new System.Windows.Forms.Button();
            this.btnPreStep_Query = new System.Windows.Forms.Button();
            this.pnlSelectItem = new System.Windows.Forms.Panel();
            this.chkSelectAllDataItem = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lvwDataItem = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnCancel_SelectItem = new System.Windows.Forms.Button();
            this.btnComplete = new System.Windows.Forms.Button();
            this.btnPreStep_SelectItem = new System.Windows.Forms.Button();
            this.pnlSelectAssembly = new System.Windows.Forms.Panel();
            this.btnCancel_SelectAssembly = new System.Windows.Forms.Button();
            this.btnNextStep_SelectAssembly = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtAssembly = new System.Windows.Forms.TextBox();
            this.btnSelAssembly = new System.Windows.Forms.Button();
            this.lblAssemblyInfo = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btnPreStep_SelectAssembly = new System.Windows.Forms.Button();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.pnlSelectObject = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lvwObjects = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.btnCancel_SelectObject = new System.Windows.Forms.Button();
            this.btnNextStep_btnPreStep_SelectObject = new System.Windows.Forms.Button();
            this.btnPreStep_SelectObject = new System.Windows.Forms.Button();
            this.grpSelectDataSourceType.SuspendLayout();
            this.pnlSelectDataSourceType.SuspendLayout();
            this.pnlDBType.SuspendLayout();
            this.grpDBType.SuspendLayout();
            this.pnlDBConnection.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpSQL.SuspendLayout();
            this.grpOracle.SuspendLayout();
            this.pnlQuery.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.pnlSelectItem.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.pnlSelectAssembly.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlSelectObject.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSelectDataSourceType_Next
            // 
            this.btnSelectDataSourceType_Next.Location = new System.Drawing.Point(254, 284);
            this.btnSelectDataSourceType_Next.Name = "btnSelectDataSourceType_Next";
            this.btnSelectDataSourceType_Next.Size = new System.Drawing.Size(75, 22);
            this.btnSelectDataSourceType_Next.TabIndex = 1;
            this.btnSelectDataSourceType_Next.Text = "下一步(&N)";
            this.btnSelectDataSourceType_Next.UseVisualStyleBackColor = true;
            this.btnSelectDataSourceType_Next.Click += new System.EventHandler(this.btnSelectDataSourceType_Next_Click);
            // 
            // btnCancel_SelectDataSourceType
            // 
            this.btnCancel_SelectDataSourceType.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_SelectDataSourceType.Name = "btnCancel_SelectDataSourceType";
            this.btnCancel_SelectDataSourceType.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_SelectDataSourceType.TabIndex = 2;
            this.btnCancel_SelectDataSourceType.Text = "取消(&C)";
            this.btnCancel_SelectDataSourceType.UseVisualStyleBackColor = true;
            this.btnCancel_SelectDataSourceType.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpSelectDataSourceType
            // 
            this.grpSelectDataSourceType.Controls.Add(this.optObject);
            this.grpSelectDataSourceType.Controls.Add(this.optDataTable);
            this.grpSelectDataSourceType.Controls.Add(this.lblDataSouceTypeInfo_DB);
            this.grpSelectDataSourceType.Controls.Add(this.lblDataSouceTypeInfo_Object);
            this.grpSelectDataSourceType.Location = new System.Drawing.Point(8, 5);
            this.grpSelectDataSourceType.Name = "grpSelectDataSourceType";
            this.grpSelectDataSourceType.Size = new System.Drawing.Size(400, 270);
            this.grpSelectDataSourceType.TabIndex = 0;
            this.grpSelectDataSourceType.TabStop = false;
            this.grpSelectDataSourceType.Text = "选择数据源类型";
            // 
            // optObject
            // 
            this.optObject.AutoSize = true;
            this.optObject.Location = new System.Drawing.Point(24, 60);
            this.optObject.Name = "optObject";
            this.optObject.Size = new System.Drawing.Size(47, 16);
            this.optObject.TabIndex = 1;
            this.optObject.Text = "对象";
            this.optObject.UseVisualStyleBackColor = true;
            this.optObject.CheckedChanged += new System.EventHandler(this.optObject_CheckedChanged);
            // 
            // optDataTable
            // 
            this.optDataTable.AutoSize = true;
            this.optDataTable.Checked = true;
            this.optDataTable.Location = new System.Drawing.Point(24, 33);
            this.optDataTable.Name = "optDataTable";
            this.optDataTable.Size = new System.Drawing.Size(59, 16);
            this.optDataTable.TabIndex = 0;
            this.optDataTable.TabStop = true;
            this.optDataTable.Text = "数据集";
            this.optDataTable.UseVisualStyleBackColor = true;
            this.optDataTable.CheckedChanged += new System.EventHandler(this.optDataTable_CheckedChanged);
            // 
            // lblDataSouceTypeInfo_DB
            // 
            this.lblDataSouceTypeInfo_DB.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblDataSouceTypeInfo_DB.Location = new System.Drawing.Point(24, 107);
            this.lblDataSouceTypeInfo_DB.Name = "lblDataSouceTypeInfo_DB";
            this.lblDataSouceTypeInfo_DB.Size = new System.Drawing.Size(348, 136);
            this.lblDataSouceTypeInfo_DB.TabIndex = 2;
            this.lblDataSouceTypeInfo_DB.Text = "使用数据集类型的数据源，可以连接SqlServer或Oracle数据库，\r\n\r\n并选择其中的一个表、视图或自定义，将查询结果的列定义导入\r\n\r\n为数据源项。";
            // 
            // lblDataSouceTypeInfo_Object
            // 
            this.lblDataSouceTypeInfo_Object.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblDataSouceTypeInfo_Object.Location = new System.Drawing.Point(24, 107);
            this.lblDataSouceTypeInfo_Object.Name = "lblDataSouceTypeInfo_Object";
            this.lblDataSouceTypeInfo_Object.Size = new System.Drawing.Size(348, 136);
            this.lblDataSouceTypeInfo_Object.TabIndex = 3;
            this.lblDataSouceTypeInfo_Object.Text = "使用对象类型的数据源，可以通过加载指定程序集，\r\n\r\n并选择其中的一个类，将类的属性导入为数据源项。";
            this.lblDataSouceTypeInfo_Object.Visible = false;
            // 
            // pnlSelectDataSourceType
            // 
            this.pnlSelectDataSourceType.Controls.Add(this.grpSelectDataSourceType);
            this.pnlSelectDataSourceType.Controls.Add(this.btnCancel_SelectDataSourceType);
            this.pnlSelectDataSourceType.Controls.Add(this.btnSelectDataSourceType_Next);
            this.pnlSelectDataSourceType.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectDataSourceType.Name = "pnlSelectDataSourceType";
            this.pnlSelectDataSourceType.Size = new System.Drawing.Size(417, 315);
            this.pnlSelectDataSourceType.TabIndex = 0;
            // 
            // pnlDBType
            // 
            this.pnlDBType.Controls.Add(this.btnCancel_DBType);
            this.pnlDBType.Controls.Add(this.btnNextStep_DBType);
            this.pnlDBType.Controls.Add(this.grpDBType);
            this.pnlDBType.Controls.Add(this.btnPreStep_DBType);
            this.pnlDBType.Location = new System.Drawing.Point(0, 0);
            this.pnlDBType.Name = "pnlDBType";
            this.pnlDBType.Size = new System.Drawing.Size(417, 315);
            this.pnlDBType.TabIndex = 3;
            // 
            // btnCancel_DBType
            // 
            this.btnCancel_DBType.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_DBType.Name = "btnCancel_DBType";
            this.btnCancel_DBType.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_DBType.TabIndex = 0;
            this.btnCancel_DBType.Text = "取消(&C)";
            this.btnCancel_DBType.UseVisualStyleBackColor = true;
            this.btnCancel_DBType.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextStep_DBType
            // 
            this.btnNextStep_DBType.Location = new System.Drawing.Point(254, 284);
            this.btnNextStep_DBType.Name = "btnNextStep_DBType";
            this.btnNextStep_DBType.Size = new System.Drawing.Size(75, 22);
            this.btnNextStep_DBType.TabIndex = 0;
            this.btnNextStep_DBType.Text = "下一步(&N)";
            this.btnNextStep_DBType.UseVisualStyleBackColor = true;
            this.btnNextStep_DBType.Click += new System.EventHandler(this.btnNextStep_DBType_Click);
            // 
            // grpDBType
            // 
            this.grpDBType.Controls.Add(this.optOracle);
            this.grpDBType.Controls.Add(this.optSqlServer);
            this.grpDBType.Location = new System.Drawing.Point(8, 5);
            this.grpDBType.Name = "grpDBType";
            this.grpDBType.Size = new System.Drawing.Size(400, 270);
            this.grpDBType.TabIndex = 1;
            this.grpDBType.TabStop = false;
            this.grpDBType.Text = "选择数据库类型";
            // 
            // optOracle
            // 
            this.optOracle.AutoSize = true;
            this.optOracle.Location = new System.Drawing.Point(24, 60);
            this.optOracle.Name = "optOracle";
            this.optOracle.Size = new System.Drawing.Size(59, 16);
            this.optOracle.TabIndex = 0;
            this.optOracle.Text = "Oracle";
            this.optOracle.UseVisualStyleBackColor = true;
            // 
            // optSqlServer
            // 
            this.optSqlServer.AutoSize = true;
            this.optSqlServer.Checked = true;
            this.optSqlServer.Location = new System.Drawing.Point(24, 33);
            this.optSqlServer.Name = "optSqlServer";
            this.optSqlServer.Size = new System.Drawing.Size(77, 16);
            this.optSqlServer.TabIndex = 0;
            this.optSqlServer.TabStop = true;
            this.optSqlServer.Text = "SqlServer";
            this.optSqlServer.UseVisualStyleBackColor = true;
            // 
            // btnPreStep_DBType
            // 
            this.btnPreStep_DBType.Location = new System.Drawing.Point(175, 284);
            this.btnPreStep_DBType.Name = "btnPreStep_DBType";
            this.btnPreStep_DBType.Size = new System.Drawing.Size(75, 22);
            this.btnPreStep_DBType.TabIndex = 0;
            this.btnPreStep_DBType.Text = "上一步(&B)";
            this.btnPreStep_DBType.UseVisualStyleBackColor = true;
            this.btnPreStep_DBType.Click += new System.EventHandler(this.btnPreStep_DBType_Click);
            // 
            // pnlDBConnection
            // 
            this.pnlDBConnection.Controls.Add(this.groupBox2);
            this.pnlDBConnection.Controls.Add(this.btnCancel_DBConnection);
            this.pnlDBConnection.Controls.Add(this.btnNextStep_DBConnection);
            this.pnlDBConnection.Controls.Add(this.btnPreStep_DBConnection);
            this.pnlDBConnection.Location = new System.Drawing.Point(0, 0);
            this.pnlDBConnection.Name = "pnlDBConnection";
            this.pnlDBConnection.Size = new System.Drawing.Size(417, 315);
            this.pnlDBConnection.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.grpSQL);
            this.groupBox2.Controls.Add(this.grpOracle);
            this.groupBox2.Location = new System.Drawing.Point(8, 5);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 270);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "设置数据库连接";
            // 
            // grpSQL
            // 
            this.grpSQL.Controls.Add(this.txtSQLDataBase);
            this.grpSQL.Controls.Add(this.btnTestSqlConnection);
            this.grpSQL.Controls.Add(this.label7);
            this.grpSQL.Controls.Add(this.txtSQLUserPWD);
            this.grpSQL.Controls.Add(this.label5);
            this.grpSQL.Controls.Add(this.txtSQLUserName);
            this.grpSQL.Controls.Add(this.label6);
            this.grpSQL.Controls.Add(this.txtSQLIP);
            this.grpSQL.Controls.Add(this.label9);
            this.grpSQL.Location = new System.Drawing.Point(14, 20);
            this.grpSQL.Name = "grpSQL";
            this.grpSQL.Size = new System.Drawing.Size(315, 159);
            this.grpSQL.TabIndex = 0;
            this.grpSQL.TabStop = false;
            this.grpSQL.Text = "连接信息";
            // 
            // txtSQLDataBase
            // 
            this.txtSQLDataBase.Location = new System.Drawing.Point(69, 49);
            this.txtSQLDataBase.Name = "txtSQLDataBase";
            this.txtSQLDataBase.Size = new System.Drawing.Size(228, 21);
            this.txtSQLDataBase.TabIndex = 1;
            // 
            // btnTestSqlConnection
            // 
            this.btnTestSqlConnection.Location = new System.Drawing.Point(222, 130);
            this.btnTestSqlConnection.Name = "btnTestSqlConnection";
            this.btnTestSqlConnection.Size = new System.Drawing.Size(74, 23);
            this.btnTestSqlConnection.TabIndex = 4;
            this.btnTestSqlConnection.Text = "测试连接(&T)";
            this.btnTestSqlConnection.UseVisualStyleBackColor = true;
            this.btnTestSqlConnection.Click += new System.EventHandler(this.btnTestSqlConnection_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 53);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "数据库：";
            // 
            // txtSQLUserPWD
            // 
            this.txtSQLUserPWD.Location = new System.Drawing.Point(68, 103);
            this.txtSQLUserPWD.Name = "txtSQLUserPWD";
            this.txtSQLUserPWD.PasswordChar = '*';
            this.txtSQLUserPWD.Size = new System.Drawing.Size(228, 21);
            this.txtSQLUserPWD.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 107);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "密  码：";
            // 
            // txtSQLUserName
            // 
            this.txtSQLUserName.Location = new System.Drawing.Point(68, 76);
            this.txtSQLUserName.Name = "txtSQLUserName";
            this.txtSQLUserName.Size = new System.Drawing.Size(228, 21);
            this.txtSQLUserName.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "IP地址：";
            // 
            // txtSQLIP
            // 
            this.txtSQLIP.Location = new System.Drawing.Point(69, 22);
            this.txtSQLIP.Name = "txtSQLIP";
            this.txtSQLIP.Size = new System.Drawing.Size(228, 21);
            this.txtSQLIP.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "用户名：";
            // 
            // grpOracle
            // 
            this.grpOracle.Controls.Add(this.btnTestOracleConnection);
            this.grpOracle.Controls.Add(this.txtOracleUserPWD);
            this.grpOracle.Controls.Add(this.label4);
            this.grpOracle.Controls.Add(this.txtOracleUserName);
            this.grpOracle.Controls.Add(this.lblIP);
            this.grpOracle.Controls.Add(this.txtOracleSID);
            this.grpOracle.Controls.Add(this.label1);
            this.grpOracle.Controls.Add(this.txtOraclePort);
            this.grpOracle.Controls.Add(this.label2);
            this.grpOracle.Controls.Add(this.txtOracleIP);
            this.grpOracle.Controls.Add(this.label3);
            this.grpOracle.Location = new System.Drawing.Point(14, 20);
            this.grpOracle.Name = "grpOracle";
            this.grpOracle.Size = new System.Drawing.Size(315, 185);
            this.grpOracle.TabIndex = 0;
            this.grpOracle.TabStop = false;
            this.grpOracle.Text = "连接信息";
            // 
            // btnTestOracleConnection
            // 
            this.btnTestOracleConnection.Location = new System.Drawing.Point(223, 153);
            this.btnTestOracleConnection.Name = "btnTestOracleConnection";
            this.btnTestOracleConnection.Size = new System.Drawing.Size(74, 23);
            this.btnTestOracleConnection.TabIndex = 5;
            this.btnTestOracleConnection.Text = "测试连接(&T)";
            this.btnTestOracleConnection.UseVisualStyleBackColor = true;
            this.btnTestOracleConnection.Click += new System.EventHandler(this.btnTestOracleConnection_Click);
            // 
            // txtOracleUserPWD
            // 
            this.txtOracleUserPWD.Location = new System.Drawing.Point(69, 126);
            this.txtOracleUserPWD.Name = "txtOracleUserPWD";
            this.txtOracleUserPWD.PasswordChar = '*';
            this.txtOracleUserPWD.Size = new System.Drawing.Size(228, 21);
            this.txtOracleUserPWD.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 130);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 9;
            this.label4.Text = "密  码：";
            // 
            // txtOracleUserName
            // 
            this.txtOracleUserName.Location = new System.Drawing.Point(69, 100);
            this.txtOracleUserName.Name = "txtOracleUserName";
            this.txtOracleUserName.Size = new System.Drawing.Size(228, 21);
            this.txtOracleUserName.TabIndex = 3;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(16, 26);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(53, 12);
            this.lblIP.TabIndex = 5;
            this.lblIP.Text = "IP地址：";
            // 
            // txtOracleSID
            // 
            this.txtOracleSID.Location = new System.Drawing.Point(69, 74);
            this.txtOracleSID.Name = "txtOracleSID";
            this.txtOracleSID.Size = new System.Drawing.Size(228, 21);
            this.txtOracleSID.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "端  口：";
            // 
            // txtOraclePort
            // 
            this.txtOraclePort.Location = new System.Drawing.Point(69, 48);
            this.txtOraclePort.Name = "txtOraclePort";
            this.txtOraclePort.Size = new System.Drawing.Size(228, 21);
            this.txtOraclePort.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 78);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "服务名：";
            // 
            // txtOracleIP
            // 
            this.txtOracleIP.Location = new System.Drawing.Point(69, 22);
            this.txtOracleIP.Name = "txtOracleIP";
            this.txtOracleIP.Size = new System.Drawing.Size(228, 21);
            this.txtOracleIP.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 8;
            this.label3.Text = "用户名：";
            // 
            // btnCancel_DBConnection
            // 
            this.btnCancel_DBConnection.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_DBConnection.Name = "btnCancel_DBConnection";
            this.btnCancel_DBConnection.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_DBConnection.TabIndex = 3;
            this.btnCancel_DBConnection.Text = "取消(&C)";
            this.btnCancel_DBConnection.UseVisualStyleBackColor = true;
            this.btnCancel_DBConnection.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextStep_DBConnection
            // 
            this.btnNextStep_DBConnection.Location = new System.Drawing.Point(254, 284);
            this.btnNextStep_DBConnection.Name = "btnNextStep_DBConnection";
            this.btnNextStep_DBConnection.Size = new System.Drawing.Size(75, 22);
            this.btnNextStep_DBConnection.TabIndex = 2;
            this.btnNextStep_DBConnection.Text = "下一步(&N)";
            this.btnNextStep_DBConnection.UseVisualStyleBackColor = true;
            this.btnNextStep_DBConnection.Click += new System.EventHandler(this.btnNextStep_DBConnection_Click);
            // 
            // btnPreStep_DBConnection
            // 
            this.btnPreStep_DBConnection.Location = new System.Drawing.Point(175, 284);
            this.btnPreStep_DBConnection.Name = "btnPreStep_DBConnection";
            this.btnPreStep_DBConnection.Size = new System.Drawing.Size(75, 22);
            this.btnPreStep_DBConnection.TabIndex = 1;
            this.btnPreStep_DBConnection.Text = "上一步(&B)";
            this.btnPreStep_DBConnection.UseVisualStyleBackColor = true;
            this.btnPreStep_DBConnection.Click += new System.EventHandler(this.btnPreStep_DBConnection_Click);
            // 
            // pnlQuery
            // 
            this.pnlQuery.Controls.Add(this.groupBox3);
            this.pnlQuery.Controls.Add(this.btnCancel_Query);
            this.pnlQuery.Controls.Add(this.btnNextStep_Query);
            this.pnlQuery.Controls.Add(this.btnPreStep_Query);
            this.pnlQuery.Location = new System.Drawing.Point(0, 0);
            this.pnlQuery.Name = "pnlQuery";
            this.pnlQuery.Size = new System.Drawing.Size(417, 315);
            this.pnlQuery.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtCustomQuery);
            this.groupBox3.Controls.Add(this.chkCusmtomQuery);
            this.groupBox3.Controls.Add(this.lstTableView);
            this.groupBox3.Location = new System.Drawing.Point(8, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(400, 270);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "选择表或视图";
            // 
            // txtCustomQuery
            // 
            this.txtCustomQuery.Enabled = false;
            this.txtCustomQuery.Location = new System.Drawing.Point(177, 45);
            this.txtCustomQuery.Multiline = true;
            this.txtCustomQuery.Name = "txtCustomQuery";
            this.txtCustomQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtCustomQuery.Size = new System.Drawing.Size(210, 215);
            this.txtCustomQuery.TabIndex = 2;
            // 
            // chkCusmtomQuery
            // 
            this.chkCusmtomQuery.AutoSize = true;
            this.chkCusmtomQuery.Location = new System.Drawing.Point(177, 23);
            this.chkCusmtomQuery.Name = "chkCusmtomQuery";
            this.chkCusmtomQuery.Size = new System.Drawing.Size(84, 16);
            this.chkCusmtomQuery.TabIndex = 1;
            this.chkCusmtomQuery.Text = "自定义查询";
            this.chkCusmtomQuery.UseVisualStyleBackColor = true;
            this.chkCusmtomQuery.CheckedChanged += new System.EventHandler(this.chkCusmtomQuery_CheckedChanged);
            // 
            // lstTableView
            // 
            this.lstTableView.CheckBoxes = true;
            this.lstTableView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colName});
            this.lstTableView.FullRowSelect = true;
            this.lstTableView.GridLines = true;
            this.lstTableView.HideSelection = false;
            this.lstTableView.Location = new System.Drawing.Point(13, 23);
            this.lstTableView.MultiSelect = false;
            this.lstTableView.Name = "lstTableView";
            this.lstTableView.Size = new System.Drawing.Size(153, 237);
            this.lstTableView.TabIndex = 0;
            this.lstTableView.UseCompatibleStateImageBehavior = false;
            this.lstTableView.View = System.Windows.Forms.View.Details;
            this.lstTableView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listView_ItemChecked);
            // 
            // colName
            // 
            this.colName.Text = "名称";
            this.colName.Width = 131;
            // 
            // btnCancel_Query
            // 
            this.btnCancel_Query.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_Query.Name = "btnCancel_Query";
            this.btnCancel_Query.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_Query.TabIndex = 3;
            this.btnCancel_Query.Text = "取消(&C)";
            this.btnCancel_Query.UseVisualStyleBackColor = true;
            this.btnCancel_Query.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextStep_Query
            // 
            this.btnNextStep_Query.Location = new System.Drawing.Point(254, 284);
            this.btnNextStep_Query.Name = "btnNextStep_Query";
            this.btnNextStep_Query.Size = new System.Drawing.Size(75, 22);
            this.btnNextStep_Query.TabIndex = 2;
            this.btnNextStep_Query.Text = "下一步(&N)";
            this.btnNextStep_Query.UseVisualStyleBackColor = true;
            this.btnNextStep_Query.Click += new System.EventHandler(this.btnNextStep_Query_Click);
            // 
            // btnPreStep_Query
            // 
            this.btnPreStep_Query.Location = new System.Drawing.Point(175, 284);
            this.btnPreStep_Query.Name = "btnPreStep_Query";
            this.btnPreStep_Query.Size = new System.Drawing.Size(75, 22);
            this.btnPreStep_Query.TabIndex = 1;
            this.btnPreStep_Query.Text = "上一步(&B)";
            this.btnPreStep_Query.UseVisualStyleBackColor = true;
            this.btnPreStep_Query.Click += new System.EventHandler(this.btnPreStep_Query_Click);
            // 
            // pnlSelectItem
            // 
            this.pnlSelectItem.Controls.Add(this.chkSelectAllDataItem);
            this.pnlSelectItem.Controls.Add(this.groupBox4);
            this.pnlSelectItem.Controls.Add(this.btnCancel_SelectItem);
            this.pnlSelectItem.Controls.Add(this.btnComplete);
            this.pnlSelectItem.Controls.Add(this.btnPreStep_SelectItem);
            this.pnlSelectItem.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectItem.Name = "pnlSelectItem";
            this.pnlSelectItem.Size = new System.Drawing.Size(417, 315);
            this.pnlSelectItem.TabIndex = 0;
            // 
            // chkSelectAllDataItem
            // 
            this.chkSelectAllDataItem.AutoSize = true;
            this.chkSelectAllDataItem.Location = new System.Drawing.Point(21, 284);
            this.chkSelectAllDataItem.Name = "chkSelectAllDataItem";
            this.chkSelectAllDataItem.Size = new System.Drawing.Size(48, 16);
            this.chkSelectAllDataItem.TabIndex = 1;
            this.chkSelectAllDataItem.Text = "全选";
            this.chkSelectAllDataItem.UseVisualStyleBackColor = true;
            this.chkSelectAllDataItem.CheckedChanged += new System.EventHandler(this.chkSelectAllDataItem_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lvwDataItem);
            this.groupBox4.Location = new System.Drawing.Point(8, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(400, 270);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "选择数据源项";
            // 
            // lvwDataItem
            // 
            this.lvwDataItem.CheckBoxes = true;
            this.lvwDataItem.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader4});
            this.lvwDataItem.FullRowSelect = true;
            this.lvwDataItem.GridLines = true;
            this.lvwDataItem.HideSelection = false;
            this.lvwDataItem.Location = new System.Drawing.Point(13, 23);
            this.lvwDataItem.Name = "lvwDataItem";
            this.lvwDataItem.Size = new System.Drawing.Size(374, 237);
            this.lvwDataItem.TabIndex = 0;
            this.lvwDataItem.UseCompatibleStateImageBehavior = false;
            this.lvwDataItem.View = System.Windows.Forms.View.Details;
            this.lvwDataItem.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lstDataItem_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "名称";
            this.columnHeader1.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "类型";
            this.columnHeader3.Width = 48;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "标题";
            this.columnHeader4.Width = 222;
            // 
            // btnCancel_SelectItem
            // 
            this.btnCancel_SelectItem.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_SelectItem.Name = "btnCancel_SelectItem";
            this.btnCancel_SelectItem.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_SelectItem.TabIndex = 4;
            this.btnCancel_SelectItem.Text = "取消(&C)";
            this.btnCancel_SelectItem.UseVisualStyleBackColor = true;
            this.btnCancel_SelectItem.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnComplete
            // 
            this.btnComplete.Location = new System.Drawing.Point(254, 284);
            this.btnComplete.Name = "btnComplete";
            this.btnComplete.Size = new System.Drawing.Size(75, 22);
            this.btnComplete.TabIndex = 3;
            this.btnComplete.Text = "完  成";
            this.btnComplete.UseVisualStyleBackColor = true;
            this.btnComplete.Click += new System.EventHandler(this.btnComplete_Click);
            // 
            // btnPreStep_SelectItem
            // 
            this.btnPreStep_SelectItem.Location = new System.Drawing.Point(175, 284);
            this.btnPreStep_SelectItem.Name = "btnPreStep_SelectItem";
            this.btnPreStep_SelectItem.Size = new System.Drawing.Size(75, 22);
            this.btnPreStep_SelectItem.TabIndex = 2;
            this.btnPreStep_SelectItem.Text = "上一步(&B)";
            this.btnPreStep_SelectItem.UseVisualStyleBackColor = true;
            this.btnPreStep_SelectItem.Click += new System.EventHandler(this.btnPreStep_SelectItem_Click);
            // 
            // pnlSelectAssembly
            // 
            this.pnlSelectAssembly.Controls.Add(this.btnCancel_SelectAssembly);
            this.pnlSelectAssembly.Controls.Add(this.btnNextStep_SelectAssembly);
            this.pnlSelectAssembly.Controls.Add(this.groupBox5);
            this.pnlSelectAssembly.Controls.Add(this.btnPreStep_SelectAssembly);
            this.pnlSelectAssembly.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectAssembly.Name = "pnlSelectAssembly";
            this.pnlSelectAssembly.Size = new System.Drawing.Size(417, 315);
            this.pnlSelectAssembly.TabIndex = 0;
            // 
            // btnCancel_SelectAssembly
            // 
            this.btnCancel_SelectAssembly.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_SelectAssembly.Name = "btnCancel_SelectAssembly";
            this.btnCancel_SelectAssembly.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_SelectAssembly.TabIndex = 3;
            this.btnCancel_SelectAssembly.Text = "取消(&C)";
            this.btnCancel_SelectAssembly.UseVisualStyleBackColor = true;
            this.btnCancel_SelectAssembly.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextStep_SelectAssembly
            // 
            this.btnNextStep_SelectAssembly.Location = new System.Drawing.Point(254, 284);
            this.btnNextStep_SelectAssembly.Name = "btnNextStep_SelectAssembly";
            this.btnNextStep_SelectAssembly.Size = new System.Drawing.Size(75, 22);
            this.btnNextStep_SelectAssembly.TabIndex = 2;
            this.btnNextStep_SelectAssembly.Text = "下一步(&N)";
            this.btnNextStep_SelectAssembly.UseVisualStyleBackColor = true;
            this.btnNextStep_SelectAssembly.Click += new System.EventHandler(this.btnNextStep_SelectAssembly_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtAssembly);
            this.groupBox5.Controls.Add(this.btnSelAssembly);
            this.groupBox5.Controls.Add(this.lblAssemblyInfo);
            this.groupBox5.Controls.Add(this.label8);
            this.groupBox5.Location = new System.Drawing.Point(8, 5);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(400, 270);
            this.groupBox5.TabIndex = 0;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "选择程序集";
            // 
            // txtAssembly
            // 
            this.txtAssembly.BackColor = System.Drawing.SystemColors.Window;
            this.txtAssembly.Location = new System.Drawing.Point(55, 20);
            this.txtAssembly.Name = "txtAssembly";
            this.txtAssembly.ReadOnly = true;
            this.txtAssembly.Size = new System.Drawing.Size(302, 21);
            this.txtAssembly.TabIndex = 0;
            // 
            // btnSelAssembly
            // 
            this.btnSelAssembly.Location = new System.Drawing.Point(362, 20);
            this.btnSelAssembly.Name = "btnSelAssembly";
            this.btnSelAssembly.Size = new System.Drawing.Size(31, 21);
            this.btnSelAssembly.TabIndex = 2;
            this.btnSelAssembly.Text = "...";
            this.btnSelAssembly.UseVisualStyleBackColor = true;
            this.btnSelAssembly.Click += new System.EventHandler(this.btnSelAssembly_Click);
            // 
            // lblAssemblyInfo
            // 
            this.lblAssemblyInfo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblAssemblyInfo.Location = new System.Drawing.Point(6, 48);
            this.lblAssemblyInfo.Name = "lblAssemblyInfo";
            this.lblAssemblyInfo.Size = new System.Drawing.Size(387, 214);
            this.lblAssemblyInfo.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "程序集：";
            // 
            // btnPreStep_SelectAssembly
            // 
            this.btnPreStep_SelectAssembly.Location = new System.Drawing.Point(175, 284);
            this.btnPreStep_SelectAssembly.Name = "btnPreStep_SelectAssembly";
            this.btnPreStep_SelectAssembly.Size = new System.Drawing.Size(75, 22);
            this.btnPreStep_SelectAssembly.TabIndex = 1;
            this.btnPreStep_SelectAssembly.Text = "上一步(&B)";
            this.btnPreStep_SelectAssembly.UseVisualStyleBackColor = true;
            this.btnPreStep_SelectAssembly.Click += new System.EventHandler(this.btnPreStep_SelectAssembly_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "*.dll";
            this.openFileDialog.Filter = "程序文件|*.exe|动态链接库文件|*.dll";
            this.openFileDialog.FilterIndex = 2;
            this.openFileDialog.Title = "选择程序集";
            // 
            // pnlSelectObject
            // 
            this.pnlSelectObject.Controls.Add(this.groupBox6);
            this.pnlSelectObject.Controls.Add(this.btnCancel_SelectObject);
            this.pnlSelectObject.Controls.Add(this.btnNextStep_btnPreStep_SelectObject);
            this.pnlSelectObject.Controls.Add(this.btnPreStep_SelectObject);
            this.pnlSelectObject.Location = new System.Drawing.Point(0, 0);
            this.pnlSelectObject.Name = "pnlSelectObject";
            this.pnlSelectObject.Size = new System.Drawing.Size(417, 315);
            this.pnlSelectObject.TabIndex = 6;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.lvwObjects);
            this.groupBox6.Location = new System.Drawing.Point(8, 5);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(400, 270);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "选择对象";
            // 
            // lvwObjects
            // 
            this.lvwObjects.CheckBoxes = true;
            this.lvwObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2});
            this.lvwObjects.FullRowSelect = true;
            this.lvwObjects.GridLines = true;
            this.lvwObjects.HideSelection = false;
            this.lvwObjects.Location = new System.Drawing.Point(13, 23);
            this.lvwObjects.MultiSelect = false;
            this.lvwObjects.Name = "lvwObjects";
            this.lvwObjects.Size = new System.Drawing.Size(374, 237);
            this.lvwObjects.TabIndex = 0;
            this.lvwObjects.UseCompatibleStateImageBehavior = false;
            this.lvwObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "名称";
            this.columnHeader2.Width = 364;
            // 
            // btnCancel_SelectObject
            // 
            this.btnCancel_SelectObject.Location = new System.Drawing.Point(333, 284);
            this.btnCancel_SelectObject.Name = "btnCancel_SelectObject";
            this.btnCancel_SelectObject.Size = new System.Drawing.Size(75, 22);
            this.btnCancel_SelectObject.TabIndex = 0;
            this.btnCancel_SelectObject.Text = "取消(&C)";
            this.btnCancel_SelectObject.UseVisualStyleBackColor = true;
            this.btnCancel_SelectObject.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNextStep_btnPreStep_SelectObject
            // 
            this.btnNextStep_btnPreStep_SelectObject.Location = new System.Drawing.Point(254, 284);
            this.btnNextStep_btnPreStep_SelectObject.Name = "btnNextStep_btnPreStep_SelectObject";
            this.btnNextStep_btnPreStep_SelectObject.Size = new System.Drawing.Size(75, 22);
            this.btnNextStep_btnPreStep_SelectObject.TabIndex = 0;
            this.btnNextStep_btnPreStep_SelectObject.Text = "下一步(&N)";
            this.btnNextStep_btnPreStep_SelectObject.UseVisualStyleBackColor = true;
            this.btnNextStep_btnPreStep_SelectObject.Click += new System.EventHandler(this.btnNextStep_btnPreStep_SelectObject_Click);
            // 
            // btnPreStep_SelectObject
            // 
            this.btnPreStep_SelectObject.Location = new System.Drawing.Point(175, 284);
            this.btnPreStep_SelectObject.Name = "btnPreStep_SelectObject";
            this.btnPreStep_SelectObject.Size = new System.Drawing.Size(75, 22);
            this.btnPreStep_SelectObject.TabIndex = 0;
            this.btnPreStep_SelectObject.Text = "上一步(&B)";
            this.btnPreStep_SelectObject.UseVisualStyleBackColor = true;
            this.btnPreStep_SelectObject.Click += new System.EventHandler(this.btnPreStep_SelectObject_Click);
            // 
            // DataSourceItemImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 315);
            this.Controls.Add(this.pnlDBConnection);
            this.Controls.Add(this.pnlSelectAssembly);
            this.Controls.Add(this.pnlDBType);
            this.Controls.Add(this.pnlSelectDataSourceType);
            this.Controls.Add(this.pnlSelectItem);
            this.Controls.Add(this.pnlSelectObject);
            this.Controls.Add(this.pnlQuery);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataSourceItemImportForm";
            this.Text = "数据源项导入窗口";
            this.Load += new System.EventHandler(this.DataSourceItemImportForm_Load);
            this.grpSelectDataSourceType.ResumeLayout(false);
            this.grpSelectDataSourceType.PerformLayout();
            this.pnlSelectDataSourceType.ResumeLayout(false);
            this.pnlDBType.ResumeLayout(false);
            this.grpDBType.ResumeLayout(false);
            this.grpDBType.PerformLayout();
            this.pnlDBConnection.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.grpSQL.ResumeLayout(false);
            this.grpSQL.PerformLayout();
            this.grpOracle.ResumeLayout(false);
            this.grpOracle.PerformLayout();
            this.pnlQuery.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.pnlSelectItem.ResumeLayout(false);
            this.pnlSelectItem.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.pnlSelectAssembly.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.pnlSelectObject.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnSelectDataSourceType_Next;
        private System.Windows.Forms.Button btnCancel_SelectDataSourceType;
        private System.Windows.Forms.GroupBox grpSelectDataSourceType;
        private System.Windows.Forms.Panel pnlSelectDataSourceType;
        private System.Windows.Forms.RadioButton optObject;
        private System.Windows.Forms.RadioButton optDataTable;
        private System.Windows.Forms.Panel pnlDBType;
        private System.Windows.Forms.GroupBox grpDBType;
        private System.Windows.Forms.RadioButton optSqlServer;
        private System.Windows.Forms.RadioButton optOracle;
        private System.Windows.Forms.Button btnCancel_DBType;
        private System.Windows.Forms.Button btnNextStep_DBType;
        private System.Windows.Forms.Button btnPreStep_DBType;
        private System.Windows.Forms.Panel pnlDBConnection;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox grpOracle;
        private System.Windows.Forms.TextBox txtOracleUserPWD;
        private System.Windows.Forms.Button btnTestOracleConnection;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOracleUserName;
        private System.Windows.Forms.Label lblIP;
        private System.Windows.Forms.TextBox txtOracleSID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOraclePort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOracleIP;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox grpSQL;
        private System.Windows.Forms.TextBox txtSQLDataBase;
        private System.Windows.Forms.Button btnTestSqlConnection;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtSQLUserPWD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSQLUserName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSQLIP;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnCancel_DBConnection;
        private System.Windows.Forms.Button btnNextStep_DBConnection;
        private System.Windows.Forms.Button btnPreStep_DBConnection;
        private System.Windows.Forms.Panel pnlQuery;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Tables, then views, of the connected database; one item at a time can be checked.
        /// </summary>
        private System.Windows.Forms.ListView lstTableView;
        private System.Windows.Forms.Button btnCancel_Query;
        private System.Windows.Forms.Button btnNextStep_Query;
        private System.Windows.Forms.Button btnPreStep_Query;
        private System.Windows.Forms.TextBox txtCustomQuery;
        private System.Windows.Forms.CheckBox chkCusmtomQuery;
        private System.Windows.Forms.ColumnHeader colName;
        /// <summary>
        /// Its Tag holds the step that Back returns to.
        /// </summary>
        private System.Windows.Forms.Panel pnlSelectItem;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Rows describe candidate data source items: the Tag holds the ExpressionValueTypes, and
        /// the subitems hold the type name and the caption.
        /// </summary>
        private System.Windows.Forms.ListView lvwDataItem;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Button btnCancel_SelectItem;
        private System.Windows.Forms.Button btnComplete;
        private System.Windows.Forms.Button btnPreStep_SelectItem;
        private System.Windows.Forms.Panel pnlSelectAssembly;
        private System.Windows.Forms.Button btnCancel_SelectAssembly;
        private System.Windows.Forms.Button btnNextStep_SelectAssembly;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Shows the chosen file path; its Tag holds the loaded Assembly, or null after a failed
        /// attempt.
        /// </summary>
        private System.Windows.Forms.TextBox txtAssembly;
        private System.Windows.Forms.Button btnPreStep_SelectAssembly;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        /// <summary>
        /// Its Tag is true after an assembly was loaded and false after a failed attempt.
        /// </summary>
        private System.Windows.Forms.Button btnSelAssembly;
        private System.Windows.Forms.Panel pnlSelectObject;
        private System.Windows.Forms.GroupBox groupBox6;
        /// <summary>
        /// Each item's Tag is the Type it lists.
        /// </summary>
        private System.Windows.Forms.ListView lvwObjects;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnCancel_SelectObject;
        private System.Windows.Forms.Button btnNextStep_btnPreStep_SelectObject;
        private System.Windows.Forms.Button btnPreStep_SelectObject;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox chkSelectAllDataItem;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lblAssemblyInfo;
        private System.Windows.Forms.Label lblDataSouceTypeInfo_DB;
        private System.Windows.Forms.Label lblDataSouceTypeInfo_Object;
    }
}
