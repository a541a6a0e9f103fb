using System;
using System.Runtime.InteropServices;

namespace Sage.Business.Reporting
{
	/// <summary>
	/// The base class for report and inquiry design information.
	/// </summary>
	[ComVisible(false)]
	internal class DesignInfoBase : IDesignInfo
	{
		private design_dir_def _design;

		protected DesignInfoBase()
		{
		}

		protected DesignInfoBase(design_dir_def design)
		{
			_design = design;
		}

		/// <summary>
		/// Gets the design title.
		/// </summary>
		public string Title
		{
			get
			{
				// Trim only drops leading and trailing whitespace of the fixed-width field. NUL
				// characters are not whitespace and are kept.
				return new string(_design.title).Trim();
			}
		}

		/// <summary>
		/// Gets the design submenu.
		/// </summary>
		public string SubMenu
		{
			get
			{
				return new string(_design.sub_menu).Trim();
			}
		}

		/// <summary>
		/// Gets the design bitmap description.
		/// </summary>
		public string BitmapText
		{
			get
			{
				return new string(_design.bitmap_text).Trim();
			}
		}

		/// <summary>
		/// Gets the design report type.
		/// </summary>
		public int ReportType
		{
			get
			{
				return _design.report_type;
			}
		}

		/// <summary>
		/// Gets the design path to the report or inquiry.
		/// </summary>
		/// <remarks>
		/// Users should note that inquiry task designs do not
		/// contain a path and file name to the inquiry and will return
		/// an empty string.
		/// </remarks>
		public virtual string ReportPath
		{
			// Only MnuDesignInfo overrides this, returning its path name; every other design gets
			// an empty string.
			get
			{
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets the zero-based position of the submenu accelerator.
		/// </summary>
		public int SubMenuAcceleratorPosition
		{
			get
			{
				return _design.sub_accel_pos;
			}
		}

		/// <summary>
		/// Gets the zero-based position of the title accelerator.
		/// </summary>
		public int TitleAcceleratorPosition
		{
			get
			{
				return _design.accel_pos;
			}
		}
	}

	/// <summary>
	/// Provides information about a standard report design retrieved
	/// from a report's MNU file.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("CD66B16F-D967-4b0f-B524-840B95EB7794")]
	internal class MnuDesignInfo : DesignInfoBase, IReportInfo
	{
		private report_dir_def _report;

		private MnuDesignInfo()
		{
		}

		/// <summary>
		/// The base reads title, submenu, bitmap text and accelerator data from the design record
		/// held in the report entry's d_dir.
		/// </summary>
		internal MnuDesignInfo(report_dir_def report) : base(report.d_dir)
		{
			_report = report;
		}
		
		/// <summary>
		/// Gets the path name to the report.
		/// </summary>
		public string PathName
		{
			get
			{
				return new string(_report.path_name).Trim();
			}
		}

		/// <summary>
		/// Gets the path name to the report.
		/// </summary>
		public override string ReportPath
		{
			get
			{
				return PathName;
			}
		}
	}
	
	/// <summary>
	/// Provides information about an inquiry design read from
	/// an inquiry's MNU file.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("870256F4-0587-4cdc-AC51-3E7A42C5B53E")]
	internal class InqDesignInfo : DesignInfoBase
	{
		/// <summary>
		/// With this constructor private, an instance can only be built from a design record.
		/// </summary>
		private InqDesignInfo()
		{
		}

		internal InqDesignInfo(design_dir_def design) : base(design)
		{
		}
	}
}
