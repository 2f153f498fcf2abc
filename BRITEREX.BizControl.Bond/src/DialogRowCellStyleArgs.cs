/*
 * Bundles a grid row-cell style event argument with an untyped row-data object for one
 * EventArgs-based handler. Both properties simply store what is set, and they default to null.
 */
using System.Windows.Forms;
using BRITEREX.Service;
using DevExpress.XtraGrid.Views.Grid;
namespace BRITEREX.BizControl.Bond
{
    public class DialogRowCellStyleArgs : System.EventArgs
    {
        private DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs myEventArgs;

        public DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs EventArgs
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
