// Stand-in for BRITEREX.EquityCommon.InsPriRadioBtnList (the real client library is not available): the instruction
// priority as a row of radio buttons; ItemValue is the checked priority (0 普通, 1 紧急, 2 简单 - the values the
// instruction trees show for InsPriority).
using System.Drawing;
using System.Windows.Forms;

namespace BRITEREX.EquityCommon
{
    public class InsPriRadioBtnList : UserControl
    {
        private readonly RadioButton[] localButtons =
        {
            new RadioButton { Text = "普通", Tag = 0, Checked = true, AutoSize = true },
            new RadioButton { Text = "紧急", Tag = 1, AutoSize = true },
            new RadioButton { Text = "简单", Tag = 2, AutoSize = true },
        };

        public InsPriRadioBtnList()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            panel.Controls.Add(new Label { Text = "优先级", AutoSize = true, Margin = new Padding(0, 6, 6, 0) });
            panel.Controls.AddRange(localButtons);
            Controls.Add(panel);
        }

        /// <summary>选中的优先级</summary>
        public int ItemValue
        {
            get
            {
                foreach (var button in localButtons)
                {
                    if (button.Checked) return (int)button.Tag;
                }
                return 0;
            }
            set
            {
                foreach (var button in localButtons)
                    button.Checked = (int)button.Tag == value;
            }
        }
    }
}
