// Stand-in for FormHelper of the client library BRITEREX.Common (the real library is not available): tells design
// time from run time, converts integer dates, serializes settings to XML and back.
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace BRITEREX.Common
{
    /// <summary>窗体帮助</summary>
    public static class FormHelper
    {
        /// <summary>是否处于设计器中（设计时许可）</summary>
        public static bool IsDesignMode()
        {
            return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        /// <summary>整数日期 yyyyMMdd（和时间 HHmmss）转为日期，0 为 DateTime.MinValue</summary>
        public static DateTime IntToDate(int date, int time = 0)
        {
            if (date == 0) return DateTime.MinValue;
            return new DateTime(date / 10000, date / 100 % 100, date % 100, time / 10000, time / 100 % 100, time % 100);
        }

        /// <summary>对象序列化为 XML 文本</summary>
        public static string ObjectSerializeXml<T>(T obj)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>XML 文本反序列化为对象</summary>
        public static T XmlDeserializeObject<T>(string xml)
        {
            using (var reader = new StringReader(xml))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
