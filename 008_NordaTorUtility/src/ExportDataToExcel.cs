/*
 * Writes a DataTable into an .xls workbook through the Jet 4.0 OLE DB provider, treating one
 * worksheet as a database table. The one-argument Export asks the user for a file, confirms
 * overwriting, and then calls the three-argument Export with the sheet name Sheet1. That overload
 * opens one connection and runs three steps on it in order: drop any sheet of the same name,
 * create the sheet with columns derived from the DataTable while building the matching insert
 * commands, and push the rows through an OleDbDataAdapter. The catch blocks rethrow a plain
 * Exception whose message joins a location text with the original Message, without attaching the
 * original exception.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace NordaTor.Utility
{
    /// <summary>
    /// 导出数据到Excel
    /// </summary>
    public class ExportDataToExcel
    {
        /// <summary>
        /// Parents the file dialog and has its cursor switched in the three-argument Export, where
        /// it is dereferenced, so a null owner makes that export fail.
        /// </summary>
        private Form mOwnerForm;

        /// <summary>
        /// Prefix for the error messages built by this class.
        /// </summary>
        private string mClassName;

        /// <summary>
        /// 创建实例。
        /// </summary>
        public ExportDataToExcel(Form ownerForm)
        {
            mOwnerForm = ownerForm;
            mClassName = "NordaTor.Utility.ExportDataToExcel";
        }

        /// <summary>
        /// 导出。
        /// </summary>
        public void Export(DataTable data)
        {
            string message = "导出DataTable数据到Excel文件 时出现错误！";
            try
            {
                // An OpenFileDialog serves as the save prompt: CheckFileExists is false so a new
                // file name can be typed, and AddExtension appends .xls when the user leaves it
                // off.
                OpenFileDialog op = new OpenFileDialog();
                op.DefaultExt = "xls";
                op.Filter = "Excel文件(*.xls)|*.xls";
                op.ShowHelp = true;
                op.Title = "选择Excel文件";
                op.CheckFileExists = false;
                op.CheckPathExists = true;
                op.AddExtension = true;
                op.Multiselect = false;
                op.RestoreDirectory = false;

                // Cancel or an empty name ends the export silently with nothing written.
                if (op.ShowDialog(mOwnerForm) == DialogResult.Cancel
                    || op.FileName.Length == 0)
                {
                    return;
                }

                // The overwrite prompt defaults to No. Answering Yes does not delete the file: the
                // workbook is opened and only the Sheet1 table inside it is dropped and recreated,
                // so other sheets stay in place.
                if (File.Exists(op.FileName))
                {
                    DialogResult re = MessageBox.Show("文件已经存在，覆盖吗？", "提示",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2);
                    if (re == DialogResult.No)
                    {
                        return;
                    }
                }

                //导出数据到Excel文件
                Export(data, op.FileName, "Sheet1");
            }
            catch (Exception ex)
            {
                throw new Exception(message + "错误信息：" + ex.Message);
            }
        }/*Export方法结束。*/

        /// <summary>
        /// 导出数据到指定Excel文件。
        /// </summary>
        public void Export(DataTable data, string excelFile, string sheetName)
        {
            string message = mClassName + ".Export() 导出数据到指定Excel文件。 时出现错误！";
            try
            {
                // The wait cursor is put back in the finally block, also when an error is
                // rethrown.
                mOwnerForm.Cursor = Cursors.WaitCursor;

                // Excel 8.0 in Extended Properties selects the .xls workbook format for the Jet
                // provider; the file path goes into Data Source as given.
                string connString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="
                + "" + excelFile + ""
                + ";Extended Properties=Excel 8.0;";

                using (OleDbConnection mycon = new OleDbConnection(connString))
                {
                    // Order matters on this one connection: the old sheet is dropped before Create
                    // Table reuses its name, and CreateDataTable fills both commands before
                    // CommitDataToExcel uses them.
                    mycon.Open();

                    ////删除已经准备好的工作表。
                    DropPreparedDataTable(mycon, sheetName);

                    // Both commands start empty and receive their text and parameters from
                    // CreateDataTable.
                    OleDbCommand insertCommand = mycon.CreateCommand();
                    OleDbCommand updateCommand = mycon.CreateCommand();

                    ////创建Excel工作表。
                    CreateDataTable(mycon, data, sheetName, insertCommand, updateCommand);

                    ////提交数据到工作表。
                    CommitDataToExcel(data, insertCommand, updateCommand);

                    ////关闭已经打开的OleDbConnection对象。
                    mycon.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(message + "错误信息：" + ex.Message);
            }
            finally
            {
                mOwnerForm.Cursor = Cursors.Default;
            }
        }/*Export方法结束。*/

        /// <summary>
        /// 删除现有Excel文件中的Sheet。
        /// </summary>
        private void DropPreparedDataTable(OleDbConnection con, string sheetName)
        {
            string message = mClassName + ".DropPreparedDataTable()"
            + "在 删除现有Excel文件中的Sheet 时出现错误！";
            try
            {
                // The Tables schema lists the workbook's sheets and tables under TABLE_NAME;
                // doubling single quotes keeps a name such as Q'1 from breaking the
                // DataTable.Select filter expression.
                DataTable excelSheets = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                DataRow[] selectedRows = excelSheets.Select("TABLE_NAME = '" + ("" + sheetName).Replace("'", "''") + "'");

                // Only an exact name match is dropped; with no match nothing happens and the sheet
                // is simply created later.
                if (selectedRows.Length > 0)
                {
                    ////删除Excel工作表。
                    OleDbCommand dropCommand = con.CreateCommand();

                    dropCommand.CommandType = CommandType.Text;

                    // Backticks are stripped from the name before it is wrapped in backticks, so
                    // the name stays one quoted identifier; CreateDataTable quotes the sheet name
                    // the same way, so both statements address the same name.
                    dropCommand.CommandText = "Drop Table `" + ("" + sheetName).Replace("`", "") + "`";

                    dropCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(message + "错误信息：" + ex.Message);
            }
        }/*DropPreparedDataTable方法结束。*/

        /// <summary>
        /// 创建Excel工作表。
        /// </summary>
        private void CreateDataTable(OleDbConnection con, DataTable data, string sheetName, OleDbCommand insertCommand, OleDbCommand updateCommand)
        {
            string message = mClassName + ".CreateDataTable()"
            + "在 创建Excel工作表 时出现错误！";

            try
            {
                // Three statement parts are built side by side in one pass over the columns: the
                // Create Table text, the insert column list and the list of ? placeholders. For a
                // table with Name (String) and Qty (Int32) and the sheet Sheet1, the results are
                // Create Table `Sheet1` (`Name` LongText,`Qty` Long) and Insert Into
                // Sheet1(`Name`,`Qty`) Values (?,?).
                StringBuilder createText = new StringBuilder("Create Table `");
                createText.Append(("" + sheetName).Replace("`", ""));
                createText.Append("` (");

                StringBuilder insertHeadText = new StringBuilder("Insert Into ");
                insertHeadText.Append(sheetName);
                insertHeadText.Append("(");
                StringBuilder insertValueText = new StringBuilder(" Values (");

                DataColumn dc = null;
                OleDbParameter insertParameter = null;
                OleDbParameter updatePatameter = null;
                string fDataType;

                for (int i = 0; i < data.Columns.Count; i++)
                {
                    dc = data.Columns[i];
                    // Column names lose any backticks before being quoted, the same way the sheet
                    // name is quoted.
                    string quotedName = "`" + dc.ColumnName.Replace("`", "") + "`";

                    createText.Append(quotedName);
                    createText.Append(" ");

                    insertHeadText.Append(quotedName);
                    insertHeadText.Append(",");

                    insertValueText.Append("?");
                    insertValueText.Append(",");

                    // The column's .NET type chooses both the Jet column type for Create Table and
                    // the OleDbType of the two parameters; types not listed, such as Guid, fall to
                    // LongText with a LongVarChar parameter.
                    fDataType = dc.DataType.FullName;

                    switch (fDataType)
                    {
                        // Booleans are created as VarChar text columns while their parameters stay
                        // Boolean.
                        case "System.Boolean":
                            createText.Append("VarChar,");
                            insertParameter = new OleDbParameter("@" + dc.ColumnName, OleDbType.Boolean);
                            updatePatameter = new OleDbParameter("@" + dc.ColumnName, OleDbType.Boolean);
                            break;

                        case "System.Byte":
                            createText.Append("Byte,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.SmallInt);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.SmallInt);
                            break;

                        case "System.Char":
                            createText.Append("VarChar,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Char);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Char);
                            break;

                        case "System.DateTime":
                            createText.Append("DateTime,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Date);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Date);
                            break;

                        case "System.Decimal":
                            createText.Append("Decimal,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Decimal);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Decimal);
                            break;

                        case "System.Double":
                            createText.Append("Double,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Double);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Double);
                            break;

                        case "System.Int16":
                            createText.Append("Short,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.SmallInt);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.SmallInt);
                            break;

                        case "System.Int32":
                            createText.Append("Long,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Integer);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Integer);
                            break;

                        case "System.Int64":
                            createText.Append("Long,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.BigInt);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.BigInt);
                            break;

                        case "System.SByte":
                            createText.Append("Short,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.SmallInt);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.SmallInt);
                            break;

                        case "System.Single":
                            createText.Append("Single,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Single);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Single);
                            break;

                        case "System.String":
                            createText.Append("LongText,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.LongVarChar);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.LongVarChar);
                            break;

                        case "System.TimeSpan":
                            createText.Append("LongText,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.DBTime);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.DBTime);
                            break;

                        case "System.UInt16":
                            createText.Append("Long,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Integer);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.Integer);
                            break;

                        case "System.UInt32":
                            createText.Append("Long,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.BigInt);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.BigInt);
                            break;

                        case "System.UInt64":
                            createText.Append("Long,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.BigInt);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.BigInt);
                            break;

                        default:
                            createText.Append("LongText,");
                            insertParameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.LongVarChar);
                            updatePatameter
                            = new OleDbParameter("@" + dc.ColumnName, OleDbType.LongVarChar);
                            break;
                    }//switch (fDataType)结束。

                    // The parameters are added in column order, the same order as the ?
                    // placeholders they fill; SourceColumn lets the adapter take each value from
                    // the row's current version.
                    insertParameter.SourceColumn = dc.ColumnName;
                    insertParameter.SourceVersion = DataRowVersion.Current;
                    insertCommand.Parameters.Add(insertParameter);

                    updatePatameter.SourceColumn = dc.ColumnName;
                    updatePatameter.SourceVersion = DataRowVersion.Current;
                    updateCommand.Parameters.Add(updatePatameter);
                }//for循环结束。

                // Each list ends with a trailing comma from the loop, which is removed here before
                // the closing parenthesis.
                createText.Remove(createText.Length - 1, 1);
                createText.Append(")");

                insertHeadText.Remove(insertHeadText.Length - 1, 1);
                insertHeadText.Append(")");

                insertValueText.Remove(insertValueText.Length - 1, 1);
                insertValueText.Append(")");

                insertCommand.CommandText
                 = insertHeadText.ToString() + insertValueText.ToString();

                // The update command reuses the insert text, so rows the adapter treats as
                // modified are also written as new worksheet rows.
                updateCommand.CommandText = insertCommand.CommandText;

                ////创建Excel工作表。
                OleDbCommand createCommand = con.CreateCommand();
                createCommand.CommandType = CommandType.Text;
                createCommand.CommandText = createText.ToString();
                createCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(message + "错误信息：" + ex.Message);
            }
        }/*CreateDataTable方法结束。*/

        /// <summary>
        /// 提交数据到工作表。
        /// </summary>
        private void CommitDataToExcel(DataTable data, OleDbCommand insertCommand, OleDbCommand updateCommand)
        {
            // The adapter would skip rows that are still Unchanged, so assigning the first column
            // to itself marks each one Modified and sends it through the update command, which
            // inserts it. This changes row states in the caller's DataTable, and the loop runs
            // outside the try below, so errors here are not wrapped.
            for (int i = 0; i < data.Rows.Count; i++)
            {
                if (data.Rows[i].RowState == DataRowState.Unchanged)
                {
                    data.Rows[i][0] = data.Rows[i][0];
                }
            }

            string message = mClassName + ".CommitDataToExcel()"
            + "在 提交数据 时出现错误！";
            try
            {
                ////提交数据到Excel工作表。
                OleDbDataAdapter adapter = new OleDbDataAdapter();
                adapter.InsertCommand = insertCommand;
                adapter.UpdateCommand = updateCommand;
                // CurrentRows selects added, modified and unchanged rows but not deleted ones.
                // Update sends Added rows through InsertCommand and Modified rows through
                // UpdateCommand. With the adapter's default settings, rows that succeed are
                // accepted afterwards and become Unchanged again.
                adapter.Update(data.Select("", "", DataViewRowState.CurrentRows));
            }
            catch (Exception ex)
            {
                throw new Exception(message + "错误信息：" + ex.Message);
            }
        }/*CommitDataToExcel方法结束。*/

    }/*ExportDataToExcel类结束。*/
}/*namespace NordaTor.Utility结束。*/
