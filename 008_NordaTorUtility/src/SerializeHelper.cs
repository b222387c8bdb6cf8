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
            // Any failure, such as a type that cannot be serialized, is rethrown as
            // ApplicationException with the original kept as the inner exception.
            try
            {
                // A null object gives null bytes, and DeserializeObject maps null back to null.
                if (pObj == null)
                {
                    return null;
                }
                System.IO.MemoryStream _memoryStream = new System.IO.MemoryStream();
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                _formatter.Serialize(_memoryStream, pObj);
                // Serialize leaves the stream at its end. Without rewinding, Read copies nothing
                // and the array stays all zeros.
                _memoryStream.Position = 0;
                byte[] read = new byte[_memoryStream.Length];
                _memoryStream.Read(read, 0, read.Length);
                _memoryStream.Close();
                return read;
            }
            catch (Exception _ex)
            {
                string _msg = "NordaTor.Utility.SerializeHelper.SerializeObject()在 把对象序列化并返回相应的字节 时出现错误！";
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
                // Null input yields null. An empty array passes this check, so the formatter
                // throws and the error is wrapped below.
                if (pBytes == null)
                {
                    return _newOjb;
                }
                System.IO.MemoryStream _memoryStream = new System.IO.MemoryStream(pBytes);
                using (_memoryStream)
                {
                    _memoryStream.Position = 0;
                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter _formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    _newOjb = _formatter.Deserialize(_memoryStream);
                    _memoryStream.Close();
                }
                return _newOjb;
            }
            catch (Exception _ex)
            {
                string _msg = "NordaTor.Utility.SerializeHelper.DeserializeObject()在 把字节反序列化成相应的对象 时出现错误！";
                System.ApplicationException _ae = new System.ApplicationException(_msg, _ex);
                throw _ae;
            }
        }
    }
}
