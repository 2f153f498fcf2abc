/*
 * Starts the position panel's load as a background AsyncManager task, which then calls the panel's
 * AsyncLoad, and sends failures to the panel's FailHandle.
 */
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.TaskWF;
using BRITEREX.EquityCommon;
using BRITEREX.Common;

namespace BRITEREX.BizControl.Bond
{
    public class InsPositionPresenter
    {
        private InsPositionPanel _view;
        private AsyncManager _async;


        public InsPositionPresenter(InsPositionPanel view)
        {
            _view = view;
            _async = new BRITEREX.TaskWF.AsyncManager(view.FailHandle);
        }

        public void AsyncOnLoad()
        {
            // A load that is still running is stopped before a new one starts.
            if (_async.IsRunning(load))
            {
                _async.StopInvoke(load);
            }
            _async.BeginInvoke(load);
        }

        private void load(AsyncContext context)
        {
            _async.CallView(_view.AsyncLoad);
        }
    }
}
