// BondHost: opens a BizControl.Bond panel by class name, for the panels that no menu of this code opens, and does for
// each what its caller in the client does with it (starting its load, answering the jobs it hands on by events).
// The callers' part for each group of panels is in a Panels.<group>.cs file.
using System;
using System.Windows.Forms;

namespace BondHost
{
    public static partial class Panels
    {
        public static Control Create(string className)
        {
            Type type = Type.GetType("BRITEREX.BizControl.Bond." + className + ", BRITEREX.BizControl.Bond");
            if (type == null || !typeof(Control).IsAssignableFrom(type))
            {
                return null;
            }
            Control control = null;
            CreateDeal(type, ref control);
            if (control == null)
            {
                control = (Control)Activator.CreateInstance(type);
            }
            WireOrder(control);
            WireEntrust(control);
            WireDeal(control);
            return control;
        }

        /// <summary>Makes a panel or dialog whose constructor takes what its caller hands it.</summary>
        static partial void CreateDeal(Type type, ref Control control);
        static partial void WireOrder(Control control);
        static partial void WireEntrust(Control control);
        static partial void WireDeal(Control control);
    }
}
