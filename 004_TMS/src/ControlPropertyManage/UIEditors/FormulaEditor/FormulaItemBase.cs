/*
 * Holds the three strings that each formula-editor entry carries: the text shown in the list, a
 * longer detail text, and the content that is inserted into the formula. Subclasses fill them, as
 * ControlFormulaItem does in its constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using NordaTor.TMS.Common.Controls;
using NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor;
using NordaTor.Common.Expression.PhraseAnalyzer;

namespace NordaTor.TMS.Common.ControlPropertyManage.UIEditors.FormulaEditor
{//公式编辑器所使用的数据提供器

    internal class FormulaItemBase
    {
        #region 显示信息（DisplayName 和 Detail）
        /// <summary>
        /// 显示的名称。
        /// </summary>
        private string mDisplayName;
        public string DisplayName
        {
            get { return mDisplayName; }
            set { mDisplayName = value; }
        }

        /// <summary>
        /// 详细信息。
        /// </summary>
        private string mDetail;
        public string Detail
        {
            get { return mDetail; }
            set { mDetail = value; }
        }
        #endregion


        #region 值信息（Value）
        /// <summary>
        /// 名称和值。
        /// </summary>
        private string mContent;
        /// <summary>
        /// Content can differ from DisplayName; the list shows DisplayName, while Content is the
        /// value the entry stands for.
        /// </summary>
        public string Content
        {
            get { return mContent; }
            set { mContent = value; }
        }
        #endregion


        /// <summary>
        /// List controls call ToString to draw an item, so the entry appears under its DisplayName.
        /// </summary>
        public override string ToString()
        {
            return DisplayName;
        }
    }
}
