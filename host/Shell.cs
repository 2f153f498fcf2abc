// BondHost: the shell's part. The client's shell is not part of this code; this fills GContext with the stand-ins
// (stubs/) the way the shell fills it with the real services, so that the menu and the panels can run.
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITEREX.Authority;
using BRITEREX.Cache;
using BRITEREX.DataService;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;

namespace BondHost
{
    public static class Shell
    {
        /// <summary>The starting data shipped beside the exe (copied from stubs/data).</summary>
        public static string DataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "cache.txt"); }
        }

        /// <summary>Loads the data and registers every service the code takes from GContext. Call on the UI thread.</summary>
        public static StubCacheData Start(Form mainForm, string dataFile = null)
        {
            if (SynchronizationContext.Current == null)
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            }
            GContext.Clear();
            StubCacheData data = StubCacheData.Load(dataFile ?? DataFile);
            data.Register();

            var login = data.Sections["Login"][0];
            int operatorNo = int.Parse(login["OperatorNo"]);
            var op = data.Cache.Operator.GetPK(operatorNo, false);
            var session = new AppSession();
            session.OperatorInfo.OperatorNo = operatorNo;
            session.OperatorInfo.CompanyId = int.Parse(login["CompanyId"]);
            session.OperatorInfo.CombiEnable = login["CombiEnable"] == "1";
            session.OperatorInfo.OperatorCode = op.OperatorCode;
            session.OperatorInfo.OperatorName = op.OperatorName;
            session.BizDate.ShBizDate = int.Parse(login["BizDate"]);
            GContext.Register<IAppSession>(session);
            GContext.Register<IAppPath>(new AppPath());
            GContext.Register<ILogManager>(new LogManager());
            GContext.Register<IFrameUtility>(new FrameUtility { MainForm = mainForm });
            GContext.Register<IDataService>(new ClientDataService());
            GContext.Register<IAuthorityManage>(new AuthorityManage(
                data.Sections["MenuRight"].Where(r => r["OperatorNo"] == login["OperatorNo"]).Select(r => r["MenuNo"])));
            GContext.Register<IQuotationService>(new CacheQuotationService());

            var server = new TradeServer(data);
            GContext.Register(new LSControllerEQ(server));
            GContext.Register(new LSController(server));
            GContext.Register(new LSControllerDE(server));
            GContext.Register<IAutoRunHandlerService>(new AutoRunHandlerService());
            GContext.Register(new AsyncManager());
            return data;
        }
    }
}
