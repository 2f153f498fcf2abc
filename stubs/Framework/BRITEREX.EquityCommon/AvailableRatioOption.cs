// Stand-in for the available-ratio option control of the client's equity library BRITEREX.EquityCommon (the real
// client library is not available): four ratio boxes (share of the available amount offered as quick choices),
// read and written as a list of "NN%" strings.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BRITEREX.EquityCommon
{
    /// <summary>可用比例选项</summary>
    public class AvailableRatioOption : UserControl
    {
        private static readonly decimal[] Defaults = { 25, 33, 50, 100 };
        private readonly List<NumericUpDown> ratios = new List<NumericUpDown>();

        public AvailableRatioOption()
        {
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(new Label { Text = "可用比例(%)：", AutoSize = true, Margin = new Padding(0, 6, 0, 0) });
            foreach (decimal value in Defaults)
            {
                var box = new NumericUpDown { Minimum = 0, Maximum = 100, DecimalPlaces = 1, Value = value, Width = 60 };
                ratios.Add(box);
                panel.Controls.Add(box);
            }
            Controls.Add(panel);
            MinimumSize = new Size(340, 62);
        }

        /// <summary>按保存的比例设置（"25%" 形式，少于四项时其余保持缺省）</summary>
        public void SetOption(List<string> options)
        {
            if (options == null) return;
            for (int i = 0; i < ratios.Count && i < options.Count; i++)
            {
                decimal value;
                if (decimal.TryParse(options[i].Replace("%", string.Empty), out value) && value >= 0 && value <= 100) ratios[i].Value = value;
            }
        }

        /// <summary>当前比例（"25%" 形式）</summary>
        public List<string> GetResult()
        {
            return ratios.ConvertAll(r => r.Value.ToString("0.#") + "%");
        }
    }
}
