/*
 * Describes one named, typed value that a data source offers: its name, display caption,
 * expression value type and a default kept as text. The three-argument constructor derives the
 * default from the type through ExpressionValue.GetDefaultValueOfTextStyle, while the
 * four-argument one stores the given default unchanged. TemplateVariable adds no members and only
 * forwards both constructors.
 */
using System;
using System.Windows.Forms;

using NordaTor.Common.Expression.PhraseAnalyzer;


namespace NordaTor.TMS.Common.DataSourceDefine
{
    [Serializable]
    public class DataSourceItem : ICloneable
    {
        private string _Caption;
        private string _Name;
        private ExpressionValueTypes _DataType;
        private string _DefaultValue;

        public string Caption
        {
            get { return this._Caption; }
            set { this._Caption = value; }
        }
        public string Name
        {
            get { return this._Name; }
            set { this._Name = value; }
        }
        public ExpressionValueTypes DataType
        {
            get { return this._DataType; }
            set { this._DataType = value; }
        }
        public string DefaultValue
        {
            get { return this._DefaultValue; }
            set { this._DefaultValue = value; }
        }

        public DataSourceItem(string name, ExpressionValueTypes dataType, string caption)
        {
            this._Name = name;
            this._DataType = dataType;
            this._Caption = caption;
            // The default is computed once here; setting DataType later does not update it.
            this._DefaultValue = ExpressionValue.GetDefaultValueOfTextStyle(dataType);
        }

        public DataSourceItem(string name, ExpressionValueTypes dataType, string caption, string defaultValue)
        {
            this._Name = name;
            this._DataType = dataType;
            this._Caption = caption;
            this._DefaultValue = defaultValue;
        }

        #region ICloneable 成员

        /// <summary>
        /// Goes through the four-argument constructor, so the current DefaultValue is copied
        /// instead of being recomputed from the type. The result is always a plain DataSourceItem,
        /// even when called on a TemplateVariable.
        /// </summary>
        public object Clone()
        {
            return new DataSourceItem(this.Name, this.DataType, this.Caption, this.DefaultValue);
        }

        #endregion
    }

    [Serializable]
    public class TemplateVariable : DataSourceItem
    {
        public TemplateVariable(string name, ExpressionValueTypes dataType, string caption) 
            :base(name,dataType,caption)
        {
        }

        public TemplateVariable(string name, ExpressionValueTypes dataType, string caption, string defaultValue) 
            :base(name,dataType,caption,defaultValue)
        {
        }

    }
}
