/*
 * Converts objects to bytes with BinaryFormatter and back, returning null for null input in both
 * directions. Deserialization sends each type name read from the stream through a nested binder,
 * which resolves the type and rejects it unless it is allowed. Allowed types are primitives,
 * enums, string, decimal, DateTime, TimeSpan, Guid, types in the System.Drawing namespace, types
 * from an assembly whose name starts with "NordaTor.", or arrays of these. Any failure in either
 * method is rethrown as ApplicationException with the original as its inner exception.
 */
using System;

namespace NordaTor.Utility
{
    /// <summary>
    /// 序列化辅助类。
    /// </summary>
    public class SerializeHelper
    {
        /// <summary>
        /// 把对象序列化并返回相应的字节。
        /// </summary>
        /// <param name="pObj">需要序列化的对象。</param>
        /// <returns>返回相应的字节。</returns>
        public static byte[] SerializeObject(object pObj)
        {
            try
            {
                if (pObj == null)
                {
                    return null;
                }
                System.IO.MemoryStream _memoryStream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                _formatter.Serialize(_memoryStream, pObj);
                // Serialize leaves the position at the end of the stream, so without rewinding,
                // Read copies nothing and the array stays all zeros.
                _memoryStream.Position = 0;
                byte[] read = new byte[_memoryStream.Length];
                _memoryStream.Read(read, 0, read.Length);
                _memoryStream.Close();
                return read;
            }
            catch (Exception _ex)
            {
                string _msg = "NordaTor.Utility.SerializeHelper.SerializeObject()在 把对象序列化并返回相应的字节 时出现错误！";
                // Callers see one exception type for every failure, and the original cause is kept
                // as InnerException.
                System.ApplicationException _ae = new System.ApplicationException(_msg, _ex);
                throw _ae;
            }
        }
        /// <summary>
        /// 把字节反序列化成相应的对象。
        /// </summary>
        /// <param name="pBytes">需要反序列化的字节。</param>
        /// <returns>返回相应的对象。</returns>
        public static object DeserializeObject(byte[] pBytes)
        {
            try
            {
                object _newOjb = null;
                if (pBytes == null)
                {
                    return _newOjb;
                }
                System.IO.MemoryStream _memoryStream = new System.IO.MemoryStream(pBytes);
                using (_memoryStream)
                {
                    _memoryStream.Position = 0;
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder must be set before Deserialize so that each type named in the
                    // stream passes through BindToType.
                    _formatter.Binder = new AllowedTypesBinder();
                    _newOjb = _formatter.Deserialize(_memoryStream);
                    _memoryStream.Close();
                }
                return _newOjb;
            }
            catch (Exception _ex)
            {
                string _msg = "NordaTor.Utility.SerializeHelper.DeserializeObject()在 把字节反序列化成相应的对象 时出现错误！";
                // A binder rejection surfaces here too, as the inner exception of this
                // ApplicationException.
                System.ApplicationException _ae = new System.ApplicationException(_msg, _ex);
                throw _ae;
            }
        }
        /// <summary>
        /// 反序列化时只允许的类型：基本类型、字符串、枚举、System.Drawing 的类型（颜色、字体、图片）与本产品的类型。
        /// </summary>
        private sealed class AllowedTypesBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // With throwOnError false, an unresolvable name gives null, so an unknown type
                // fails the same way as a disallowed one.
                Type _type = Type.GetType(typeName + ", " + assemblyName, false);
                if (_type == null || !IsAllowed(_type))
                {
                    throw new System.Runtime.Serialization.SerializationException("不允许反序列化的类型：" + typeName);
                }
                return _type;
            }

            private static bool IsAllowed(Type pType)
            {
                // Arrays are judged by their element type, recursively: int[][] reduces to int and
                // is allowed, while object[] is rejected because object matches no rule.
                if (pType.IsArray)
                {
                    return IsAllowed(pType.GetElementType());
                }
                // The namespace test is exact, so System.Drawing.Imaging types do not match.
                // List<int> is rejected because its namespace is System.Collections.Generic.
                return pType.IsPrimitive || pType.IsEnum || pType == typeof(string) || pType == typeof(decimal)
                    || pType == typeof(DateTime) || pType == typeof(TimeSpan) || pType == typeof(Guid)
                    || pType.Namespace == "System.Drawing" || pType.Assembly.GetName().Name.StartsWith("NordaTor.");
            }
        }
    }
}
