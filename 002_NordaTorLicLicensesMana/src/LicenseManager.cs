/*
 * Checks a license, read from a file or given as text, against a vendor RSA public key and reports
 * the result as a LicenseInfo. ValidateLicenseFile only reads the text and hands it to
 * ValidateLicenseString. That method parses the XML, verifies the signature over the type and date
 * text, and then compares the end date with today. Each failing step returns early through
 * Invalid, which carries a reason and any exception message, so callers check LicenseIsRight
 * instead of catching exceptions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace NordaTor.Lic.LicensesMana
{
    /// <summary>
    /// 许可管理类，用厂商的 RSA 公钥验证许可文件或许可字符串。
    /// </summary>
    /// <remarks>
    /// 许可格式（许可文件 *.lic 的内容与许可字符串相同，文件按 Encoding.Default 读取）：
    /// <code>
    /// &lt;License&gt;
    ///   &lt;LicenseType&gt;NormalVersion&lt;/LicenseType&gt;   LicenseTypes 的成员名
    ///   &lt;EndDate&gt;2027-12-31&lt;/EndDate&gt;               截止日期 yyyy-MM-dd，当天仍有效
    ///   &lt;Signature&gt;...&lt;/Signature&gt;                 Base64 签名
    /// &lt;/License&gt;
    /// </code>
    /// 签名 = 厂商私钥对 UTF-8 字节串 "LicenseType|EndDate"（两个元素的原文）做 RSA PKCS#1 v1.5 SHA256 签名，
    /// 即 RSACryptoServiceProvider.SignData(data, "SHA256")；验证用 FromXmlString(公钥) 与 VerifyData(data, "SHA256", signature)。
    /// 本程序不带任何私钥和许可文件。
    /// 两个方法从不抛出异常，也从不返回 null：许可不合法时 LicenseIsRight = false，
    /// 原因在 LicenseInvalidateInfo，异常信息在 LicenseExcpetionInfo。
    /// </remarks>
    public class LicenseManager
    {
        /// <summary>
        /// 验证许可文件。
        /// </summary>
        /// <param name="licFile">许可文件全路径</param>
        /// <param name="publicKeyXml">RSA 公钥（XML 格式）</param>
        /// <returns>许可信息</returns>
        public LicenseInfo ValidateLicenseFile(string licFile, string publicKeyXml)
        {
            string licText;
            try
            {
                // A missing or empty path is reported as invalid before ReadAllText can throw, and
                // the exception text stays empty.
                if (string.IsNullOrEmpty(licFile) || !File.Exists(licFile))
                {
                    return Invalid("许可文件不存在！" + licFile, "");
                }
                // The file is read with the system default code page, and the decoded text, not
                // the raw bytes, is what gets validated.
                licText = File.ReadAllText(licFile, Encoding.Default);
            }
            catch (Exception ex)
            {
                return Invalid("读取许可文件时出现错误！" + licFile, ex.Message);
            }
            return ValidateLicenseString(licText, publicKeyXml);
        }

        /// <summary>
        /// 验证许可字符串。
        /// </summary>
        /// <param name="licText">许可字符串（许可文件的内容）</param>
        /// <param name="publicKeyXml">RSA 公钥（XML 格式）</param>
        /// <returns>许可信息</returns>
        public LicenseInfo ValidateLicenseString(string licText, string publicKeyXml)
        {
            // Null, empty or whitespace-only text fails before any XML parsing.
            if (string.IsNullOrWhiteSpace(licText))
            {
                return Invalid("许可信息为空！", "");
            }

            #region 读取许可中的各项
            string typeText, endDateText;
            byte[] signature;
            LicenseTypes licType;
            DateTime endDate;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(licText);
                XmlElement root = doc.DocumentElement;
                XmlNode typeNode = root.SelectSingleNode("LicenseType");
                XmlNode endDateNode = root.SelectSingleNode("EndDate");
                XmlNode signatureNode = root.SelectSingleNode("Signature");
                // SelectSingleNode with a bare name finds only direct children of the root, so the
                // three elements must sit right under a root named License.
                if (root.Name != "License" || typeNode == null || endDateNode == null || signatureNode == null)
                {
                    return Invalid("许可信息格式不正确！", "缺少 License/LicenseType、EndDate 或 Signature。");
                }
                typeText = typeNode.InnerText;
                endDateText = endDateNode.InnerText;
                // IsDefined with a string is case-sensitive and matches member names only, so a
                // lower-case name or a numeric string is rejected here before Parse runs.
                if (!Enum.IsDefined(typeof(LicenseTypes), typeText))
                {
                    return Invalid("许可信息格式不正确！", "未知的许可类型：" + typeText);
                }
                licType = (LicenseTypes)Enum.Parse(typeof(LicenseTypes), typeText);
                // A date that does not match the exact pattern throws and is reported by the catch
                // below as a format error.
                endDate = DateTime.ParseExact(endDateText, "yyyy-MM-dd", CultureInfo.InvariantCulture);
                // Bad Base64 in Signature also throws into the same catch.
                signature = Convert.FromBase64String(signatureNode.InnerText);
            }
            catch (Exception ex)
            {
                // Every parse failure, including malformed XML from LoadXml, ends here, and the
                // exception message is kept in LicenseExcpetionInfo.
                return Invalid("许可信息格式不正确！", ex.Message);
            }
            #endregion

            #region 验证签名
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            try
            {
                try
                {
                    // A null or malformed key is reported separately from a bad signature.
                    rsa.FromXmlString(publicKeyXml);
                }
                catch (Exception ex)
                {
                    return Invalid("验证许可的公钥不正确！", ex.Message);
                }
                // The signed bytes are the raw element text joined by '|', not the parsed values,
                // so they must match what was signed byte for byte, and any whitespace inside an
                // element changes them.
                byte[] data = Encoding.UTF8.GetBytes(typeText + "|" + endDateText);
                // VerifyData hashes with SHA256 and checks a PKCS#1 v1.5 signature; false means
                // the text or the signature was altered, or another key made it.
                if (!rsa.VerifyData(data, "SHA256", signature))
                {
                    return Invalid("许可信息的签名不正确！", "");
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown by VerifyData itself are also reported as a bad signature.
                return Invalid("许可信息的签名不正确！", ex.Message);
            }
            finally
            {
                // Clear runs on every path, including the early returns inside the try.
                rsa.Clear();
            }
            #endregion

            LicenseInfo info = new LicenseInfo();
            info.LicenseType = licType;
            info.EndDate = endDate;
            // An end date equal to today is still valid; only a date before today marks the
            // license expired.
            if (endDate < DateTime.Today)
            {
                // An expired license keeps its type and date, but LicenseIsRight stays false.
                info.LicenseInvalidateInfo = "许可已于 " + endDateText + " 过期！";
                return info;
            }
            info.LicenseIsRight = true;
            return info;
        }

        /// <summary>
        /// 生成不合法的许可信息。
        /// </summary>
        private static LicenseInfo Invalid(string reason, string exceptionInfo)
        {
            // Type and EndDate keep their defaults here, so only LicenseIsRight and the two
            // messages carry meaning.
            LicenseInfo info = new LicenseInfo();
            info.LicenseInvalidateInfo = reason;
            info.LicenseExcpetionInfo = exceptionInfo;
            return info;
        }
    }
}
