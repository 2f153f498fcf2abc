/*
 * Pairs an image-cell custom-image event argument with an arbitrary row-data object so both travel
 * in a single EventArgs. The properties are plain stored fields with no validation and no defaults
 * beyond null.
 */
using System.Windows.Forms;
using BRITEREX.Service;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;

namespace BRITEREX.BizControl.Bond
{
    public class DialogImageCellCustomImageArgs : System.EventArgs
    {
        private BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs myEventArgs;

        public BRITEREX.BizControlWF.GridControls.ImageCellCustomImageArgs EventArgs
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
