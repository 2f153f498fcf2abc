/*
 * Carries a grid column's display-text event arguments together with an arbitrary row-data object,
 * so one event can hand both to a handler. Both are plain settable properties with no checks, and
 * both start as null.
 */
using System.Windows.Forms;
using BRITEREX.Service;
using DevExpress.XtraGrid.Views.Base;
namespace BRITEREX.BizControl.Bond
{
    public class DialogCustomColumnDisplayTextArgs : System.EventArgs
    {
        private DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs myEventArgs;

        public DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs EventArgs
        {
            get { return myEventArgs; }
            set { myEventArgs = value; }
        }

        private object myRowData;

        public object RowData
        {
            get { return myRowData; }
            set { myRowData = value; }
        }
    }
}
