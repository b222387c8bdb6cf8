/*
 * Describes one custom formula: its name, short description, formula type, syntax text, parameter
 * description, return type, detailed text and example. The constructor sets every value once, and
 * each property only has a getter, so an instance does not change after it is built. ToString
 * returns Name, so a list control bound to these objects shows the formula names.
 */
namespace NordaTor.Common.Expression.PhraseAnalyzer
{
    /// <summary>
    /// 每个自定义公式的定义信息
    /// </summary>
    public class FunctionDefInfo
    {
        private string _Name;

        /// <summary>
        /// 公式名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
        }
        private string _Description;

        /// <summary>
        /// 公式描述
        /// </summary>
        public string Description
        {
            get { return _Description; }
        }
        /// <summary>
        /// Read through the FunctionType property; the field name differs from the property name.
        /// </summary>
        private FunctionTypes _FunctionTypes;

        /// <summary>
        /// 公式类型
        /// </summary>
        public FunctionTypes FunctionType
        {
            get { return _FunctionTypes; }
        }
        private string _Grammer;

        /// <summary>
        /// 公式语法
        /// </summary>
        public string Grammer
        {
            get { return _Grammer; }
        }
        private string _ParasDesctiption;

        /// <summary>
        /// 参数描述
        /// </summary>
        public string ParasDesctiption
        {
            get { return _ParasDesctiption; }
        }
        private ExpressionValueTypes _ReturnType;

        /// <summary>
        /// 公式返回值类型
        /// </summary>
        public ExpressionValueTypes ReturnType
        {
            get { return _ReturnType; }
        }
        private string _Detail;

        /// <summary>
        /// 公式详细描述
        /// </summary>
        public string Detail
        {
            get { return _Detail; }
        }
        private string _Demo;

        /// <summary>
        /// 公式详细实例
        /// </summary>
        public string Demo
        {
            get { return _Demo; }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public FunctionDefInfo(string name,string description,FunctionTypes functionType, string grammer,string parasDescription, ExpressionValueTypes returnType,string detail,string demo)
        {
            // Arguments are stored exactly as given, with no null or empty checks, so any property
            // can come back null.
            _Name = name;
            _Description = description;
            _FunctionTypes = functionType;
            _Grammer = grammer;
            _ParasDesctiption = parasDescription;
            _ReturnType = returnType;
            _Detail = detail;
            _Demo = demo;
        }

        /// <summary>
        /// 重写此方法是为了WinForm绑定
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns null for an instance built with a null name.
            return Name;
        }
    }
}
