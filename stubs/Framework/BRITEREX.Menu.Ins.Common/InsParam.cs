// Stand-in for the instruction menu settings of BRITEREX.Menu.Ins.Common (the real client library is not
// available): kept as XML in InsParamInfo.xml under the client's config path, read once, written by Save.
using System;
using System.IO;
using System.Xml.Serialization;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>指令菜单参数</summary>
    public class InsParam
    {
        private const string FileName = "InsParamInfo.xml";
        private static InsParam intance;

        /// <summary>风控提示："1" 时风控确认框一次列出全部触发的规则</summary>
        public string RiskFocus { get; set; } = "0";

        /// <summary>数量取整："1" 向上取整到手，"2"/"3" 向下取整，其他按默认</summary>
        public string RoundMode { get; set; } = "0";

        /// <summary>第一次使用时从配置文件读取；文件不存在或读取失败时取默认值</summary>
        public static InsParam Intance
        {
            get
            {
                if (intance == null)
                {
                    InsParam param = new InsParam();
                    string path = FilePath();
                    if (File.Exists(path))
                    {
                        using (FileStream stream = File.OpenRead(path))
                        {
                            param = (InsParam)new XmlSerializer(typeof(InsParam)).Deserialize(stream);
                        }
                    }
                    intance = param;
                }
                return intance;
            }
        }

        /// <summary>写回配置文件</summary>
        public void Save()
        {
            using (FileStream stream = File.Create(FilePath()))
            {
                new XmlSerializer(typeof(InsParam)).Serialize(stream, this);
            }
        }

        private static string FilePath()
        {
            IAppPath appPath = GContext.Get<IAppPath>();
            return Path.Combine(appPath != null ? appPath.ConfigPath : AppDomain.CurrentDomain.BaseDirectory, FileName);
        }
    }
}
