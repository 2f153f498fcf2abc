// Stand-in for the client's path context (BRITEREX.GlobalContext.IAppPath; the real client library is not
// available): the folder where panels keep their settings files.
using System.IO;

namespace BRITEREX.GlobalContext
{
    /// <summary>客户端路径</summary>
    public interface IAppPath
    {
        /// <summary>配置文件目录</summary>
        string ConfigPath { get; }
    }

    /// <summary>路径的普通实现：默认在用户临时目录下，可设定</summary>
    public class AppPath : IAppPath
    {
        private string configPath = Path.Combine(Path.GetTempPath(), "BRITEREX.Bond", "Config");

        public string ConfigPath
        {
            get { Directory.CreateDirectory(configPath); return configPath; }
            set { configPath = value; }
        }
    }
}
