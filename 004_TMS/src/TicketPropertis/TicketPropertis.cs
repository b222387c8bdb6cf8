/*
 * Describes one summary function of a ticket template: the template and version it belongs to, a
 * name, a Sybase and a Firebird SQL script, and the ticket-number column used in the query. An
 * instance is built either empty or from a sumfunction XML node. CreateSumFunctionNode writes out
 * the same element layout that the XML constructor reads, with sqlscript and fbscript nested
 * inside a sql element.
 */
using System;
using System.Xml;
using NordaTor.Utility;
using NordaTor.TMS.Common;
using NordaTor.TMS.Common.AppException;

namespace NordaTor.TMS.Common.TicketPropertis
{
    /// <summary>
    /// 票据模板的汇总功能定义属性对象
    /// </summary>
    public class SumFunctionDefineProperty
    {

        /// <summary>
        /// 票据模板和汇总功能定义属性
        /// </summary>
        private string mTicketID, mID;
        /// <summary>
        /// 票据模板和汇总功能定义属性
        /// </summary>
        public string TicketID
        {
            get { return mTicketID; }
            set { mTicketID = value; }
        }
        /// <summary>
        /// 票据模板和汇总功能定义属性
        /// </summary>
        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }

        /// <summary>
        /// 汇总功能归属的票据模板的版本。
        /// </summary>
        private string mVersion;
        /// <summary>
        /// 汇总功能归属的票据模板的版本。
        /// </summary>
        public string Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }

        /// <summary>
        /// 汇总功能名称，非SQL函数名称。
        /// </summary>
        private string mName;
        /// <summary>
        /// 汇总功能名称，非SQL函数名称。
        /// </summary>
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }

        /// <summary>
        /// 汇总功能的Sybase版本的SQL函数名称。
        /// </summary>
        private string mSQLScript;
        /// <summary>
        /// 汇总功能的Sybase版本的SQL函数名称。
        /// </summary>
        public string SQLScript
        {
            get { return mSQLScript; }
            set { mSQLScript = value; }
        }

        /// <summary>
        /// 汇总功能的Firebird版本的SQL脚本。
        /// </summary>
        private string mFBScript;
        /// <summary>
        /// 汇总功能的Firebird版本的SQL脚本。
        /// </summary>
        public string FBScript
        {
            get { return mFBScript; }
            set { mFBScript = value; }
        }

        /// <summary>
        /// 汇总功能执行时使用的参数，用于查询条件中的票据号列名。
        /// </summary>
        private string mTicketNoColumn;
        /// <summary>
        /// 汇总功能执行时使用的参数，用于查询条件中的票据号列名。
        /// </summary>
        public string TicketNoColumn
        {
            get { return mTicketNoColumn; }
            set { mTicketNoColumn = value; }
        }


        /// <summary>
        /// 本类的类名。
        /// </summary>
        private string ClassName
        {
            // Resolves to the runtime type's full name and is used as the prefix of the error
            // message.
            get { return this.GetType().FullName; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public SumFunctionDefineProperty()
        {
            // Every field starts as an empty string rather than null.
            InitFields();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="sumFunction">包含汇总功能属性的xml节点对象</param>
        public SumFunctionDefineProperty(XmlNode sumFunction)
        {
            // A null node gives the same empty object as the default constructor. Otherwise every
            // child element is required: SelectSingleNode returns null for a missing one, reading
            // InnerText then throws NullReferenceException, and this constructor does not catch
            // it.
            if (sumFunction != null)
            {
                mTicketID = sumFunction.SelectSingleNode("ticketid").InnerText;
                mID = sumFunction.SelectSingleNode("id").InnerText;
                mVersion = sumFunction.SelectSingleNode("version").InnerText;
                mName = sumFunction.SelectSingleNode("name").InnerText;
                // Both scripts are read from inside the shared sql element, using relative paths.
                mSQLScript = sumFunction.SelectSingleNode("sql/sqlscript").InnerText;
                mFBScript = sumFunction.SelectSingleNode("sql/fbscript").InnerText;
                mTicketNoColumn = sumFunction.SelectSingleNode("ticketnocolumn").InnerText;
            }
            else
            {
                InitFields();
            }
        }

        /// <summary>
        /// 生成用于保存操作的XML节点：汇总功能定义节点
        /// </summary>
        /// <param name="doc">XML文档对象</param>
        /// <returns>生成的控件定制属性XML节点</returns>
        public XmlNode CreateSumFunctionNode(XmlDocument doc)
        {
            string strErrorInfo;
            try
            {
                // The element is created in doc but not attached to it; the caller has to append
                // the returned node where it belongs.
                XmlNode node = doc.CreateNode(XmlNodeType.Element, "sumfunction", "");
                // AppendChild returns the appended child, so each line creates, attaches and fills
                // one element. Children are written in the order ticketid, id, version, name, sql,
                // ticketnocolumn.
                node.AppendChild(doc.CreateNode(XmlNodeType.Element, "ticketid", "")).InnerText = mTicketID;
                node.AppendChild(doc.CreateNode(XmlNodeType.Element, "id", "")).InnerText = mID;
                node.AppendChild(doc.CreateNode(XmlNodeType.Element, "version", "")).InnerText = mVersion;
                node.AppendChild(doc.CreateNode(XmlNodeType.Element, "name", "")).InnerText = mName;
                XmlNode node1 = doc.CreateNode(XmlNodeType.Element, "sql", "");
                node1.AppendChild(doc.CreateNode(XmlNodeType.Element, "sqlscript", "")).InnerText = mSQLScript;
                node1.AppendChild(doc.CreateNode(XmlNodeType.Element, "fbscript", "")).InnerText = mFBScript;
                node.AppendChild(node1);
                node.AppendChild(doc.CreateNode(XmlNodeType.Element, "ticketnocolumn", "")).InnerText = mTicketNoColumn;

                return node;
            }
            catch (Exception ex)
            {
                // The failure is written to the error log file and then rethrown as a TMSException
                // carrying the original message.
                strErrorInfo = ClassName + ".CreateSumFunctionNode()在 创建汇总功能定义节点 时出现错误！";
                ErrorLog.LogErrorInfo(BaseAppInfo.ErrorLogFile, strErrorInfo + "\r\n错误信息：" + ex.Message);
                TMSException ex2 = new TMSException(strErrorInfo + "错误描述： " + ex.Message);
                throw ex2;
            }
        }

        /// <summary>
        /// 初始化字段变量
        /// </summary>
        private void InitFields()
        {
            // Empty strings rather than null, so reading any property of an empty object gives "".
            mTicketID = "";
            mID = "";
            mVersion = "";
            mName = "";
            mSQLScript = "";
            mFBScript = "";
            mTicketNoColumn = "";
        }
    }
}
