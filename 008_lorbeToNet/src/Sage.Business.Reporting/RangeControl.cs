using System;
using System.Windows.Forms;

namespace Sage.Business.Reporting
{
    /// <summary>
    /// A control holding the start and the end control of a range parameter, side by side.
    /// </summary>
    public class RangeControl : FlowLayoutPanel
    {
        Control _start;
        Control _end;

        public RangeControl()
        {
            // AutoSize lets the panel grow to fit the start and end controls rather than clip
            // them.
            AutoSize = true;
        }

        /// <summary>
        /// Controls flow in the order added, so add the start control before the end control.
        /// </summary>
        public void AddStartControl(Control c)
        {
            _start = c;
            Controls.Add(c);
        }

        public void AddEndControl(Control c)
        {
            _end = c;
            Controls.Add(c);
        }

        /// <summary>
        /// Each getter gives null until its Add method has been called.
        /// </summary>
        public Control GetStartControl() { return _start; }
        public Control GetEndControl() { return _end; }
    }
}
