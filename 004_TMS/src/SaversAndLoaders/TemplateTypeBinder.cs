/*
 * Turns the bytes saved in a template back into objects with BinaryFormatter. Every type named in
 * the stream is checked against an allow-list before it is bound. A type that cannot be resolved
 * or is not allowed throws SerializationException, which stops the whole read.
 */
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using NordaTor.Common.Expression.PhraseAnalyzer;
using NordaTor.TMS.Common.ControlPropertyManage;
using NordaTor.Utility.DateTimeEx;

namespace NordaTor.TMS.Common.SaversAndLoaders
{
    /// <summary>
    /// 模板数据的反序列化绑定器：只允许模板中保存的类型（本产品的类型、基本类型、System.Drawing 的类型与集合）。
    /// </summary>
    internal sealed class TemplateTypeBinder : SerializationBinder
    {
        /// <summary>
        /// 把模板中的字节反序列化成相应的对象。
        /// </summary>
        public static object Deserialize(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                BinaryFormatter bf = new BinaryFormatter();
                // The binder is set before Deserialize, so every type name in the stream goes
                // through BindToType.
                bf.Binder = new TemplateTypeBinder();
                return bf.Deserialize(ms);
            }
        }

        public override Type BindToType(string assemblyName, string typeName)
        {
            Type t = Type.GetType(typeName + ", " + assemblyName, false);
            // The type is resolved from its assembly-qualified name without throwing; a null
            // result and a rejected type lead to the same exception.
            if (t == null || !IsAllowed(t))
                throw new SerializationException("不允许的类型：" + typeName);
            return t;
        }

        private static bool IsAllowed(Type t)
        {
            // Arrays are judged by their element type, recursively, so int[][] comes down to int.
            if (t.IsArray) return IsAllowed(t.GetElementType());
            if (t.IsGenericType)
            {
                Type def = t.GetGenericTypeDefinition();
                // The generic definition must be Nullable<>, a System.Collections.Generic type or
                // a type from the product's own assembly, and each type argument is then checked
                // too; e.g. List<Dictionary<string, Color>> checks both string and Color.
                if (def != typeof(Nullable<>) && def.Namespace != "System.Collections.Generic"
                    && def.Assembly != typeof(BaseProperty).Assembly) return false;
                foreach (Type arg in t.GetGenericArguments())
                    if (!IsAllowed(arg)) return false;
                return true;
            }
            // Any enum passes, from whatever assembly, as do types in the System.Drawing namespace
            // and all types of the three listed assemblies.
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal)
                || t == typeof(DateTime) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(ArrayList)
                || t.FullName == "System.UnitySerializationHolder" || t.Namespace == "System.Drawing"
                || t.Assembly == typeof(BaseProperty).Assembly || t.Assembly == typeof(DateTimeEx).Assembly
                || t.Assembly == typeof(ExpressionValueTypes).Assembly;
        }
    }
}
