using System;
using System.Windows.Forms;

namespace Sage.Business.Reporting
{
    /// <summary>
	/// This class wraps a generated control that allows an end-user to view and
	/// modify a report parameter.  Once modified, the new value over-writes the
	/// old parameter value.  Callers use these controls to build a prompt that
	/// they present to the end-user.
	/// </summary>
	public class ParameterControl
    {
        Control _control;
        int _index;

        /// <summary>
        /// This constructor is internal because you should never need to generate one
        /// directly.  The Parameters class should generate these for you.
        /// </summary>
        /// <param name="i"></param>
		internal ParameterControl(int i)
		{
			_index = i;
		}

        /// <summary>
        /// Returns null until SetControl has been called, so callers must check it before placing
        /// it in a prompt.
        /// </summary>
        public Control Control { get { return _control; } }
        public int Index { get { return _index; } }

        /// <summary>
        /// Replaces any earlier control; the index stays as set at construction.
        /// </summary>
        internal void SetControl(Control c)
		{
			_control = c;
		}
	}
}
