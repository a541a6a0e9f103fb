/*
 * Loads the design directory of a binary inquiry or menu file into a list of design-info objects,
 * and serves that list by index, by enumeration or by a submenu and title lookup. The base class
 * holds the list and the file header. Each subclass constructor stores the path and then calls
 * PopulateDesignCollection, which reads the file, keeps its header and wraps each directory entry.
 * Version, ReadOnly and Processed read that stored header.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using Sage.Business.Reporting;

namespace Sage.Business.Reporting
{
	[ComVisible(false)]
	internal abstract class DesignCollectionBase: IDesignInfoCollection
	{
		/// <summary>
		/// Holds designs in file directory order, and AddDesign appends after them.
		/// </summary>
		protected ArrayList _designs=new ArrayList();
		string _fullPath;
		protected hdr_def _HdrDef=null;

		protected DesignCollectionBase(){}

		protected DesignCollectionBase(string fullPath)
		{
			this._fullPath=fullPath;
		}

		public string FileNameAndPath
		{
			get
			{
				return this._fullPath;
			}
		}

		/// <summary>
		/// The index goes straight to the ArrayList, so an index out of range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public IDesignInfo DesignInfo(int index)
		{
			return (IDesignInfo)_designs[index];
		}

		public IEnumerator GetEnumerator()
		{
			return _designs.GetEnumerator();
		}

		public int Count
		{
			get
			{
				return _designs.Count;
			}
		}

		public string Version
		{
			get
			{
				// BytesToChars pads after the first null with spaces, so a version of "2.0" in the
				// 6-char field comes back as "2.0" followed by three spaces.
				return new string(_HdrDef.version);
			}
		}

		public bool ReadOnly
		{
			get
			{
				// Any nonzero short counts as true, not only 1.
				return _HdrDef.read_only!=0;
			}
		}

		public bool Processed
		{
			get
			{
				return _HdrDef.processed!=0;
			}
		}

		public abstract int TaskBaseId
		{
			get;
		}

		protected abstract void PopulateDesignCollection();
		public abstract void AddDesign(IDesignInfo design);


		#region IDesignInfoCollection Members

		public IDesignInfo this[int index] 
		{
			get	
			{
				return DesignInfo(index);
			}
		}

		/// <summary>
		/// Uses a linear scan with case-sensitive ordinal string equality, and the first match
		/// wins; returnInfo stays null when nothing matches.
		/// </summary>
		public bool Find(string submenu, string title, out IDesignInfo returnInfo)
		{
			returnInfo = null;
			bool bFnd = false; 
			
			// look for the description
			foreach(IDesignInfo d in this._designs)
			{
				if (d.SubMenu == submenu && d.Title == title)
				{
					bFnd = true;
					returnInfo = d;
					break;
				}
			}
			return bFnd;
		
		}

		#endregion
	}

	[ClassInterface(ClassInterfaceType.None)]
	[Guid("27A9299E-5BD3-4469-83B5-611827EECBAE")]
	internal class MnuDesignCollection: DesignCollectionBase
	{
		private MnuDesignCollection(){}

		/// <summary>
		/// Building the collection reads the file at once, so any exception from that read comes
		/// out of this constructor.
		/// </summary>
		internal MnuDesignCollection(string fullPath): base(fullPath)
		{
			PopulateDesignCollection();
		}

		/// <summary>
		/// Keeps menu task numbers apart from the 5000 base used by InqDesignCollection.
		/// </summary>
		public override int TaskBaseId
		{
			// start of the task numbers for 'menus'
			get{ return 6000; }
		}

		protected override void PopulateDesignCollection()
		{
			tsMnuFile mnuFile = new tsMnuFile(this.FileNameAndPath);
			mnuFile.OpenReadClose();
			// The header is kept before the null check, so the header-based properties still work
			// for a file with no reports.
			this._HdrDef = mnuFile.HdrDef;

			if (mnuFile.Reports == null)
			{
				//new structure correct, but no reports in designs structure, nothing to do here
				return;
			}

			// Each entry becomes one MnuDesignInfo in file order, so collection indexes match
			// directory positions.
			for (int i=0; i < mnuFile.Reports.Length; i++)
			{
				_designs.Add(new MnuDesignInfo(mnuFile.Reports[i]));
			}
		}

		/// <summary>
		/// Add a design to this Collection
		/// </summary>
		/// <param name="design">The design to add</param>
		public override void AddDesign(IDesignInfo design)
		{
			// Only MnuDesignInfo is accepted, which keeps the list of one type; null or any other
			// IDesignInfo throws ArgumentException.
			MnuDesignInfo d= design as MnuDesignInfo;
			if (d==null)
			{
				throw new ArgumentException();
			}
			_designs.Add(d);
		}
	}


	[ClassInterface(ClassInterfaceType.None)]
	[Guid("65ED69D3-3D7A-4dca-B9AD-D458D6E9BFA1")]
	internal class InqDesignCollection: DesignCollectionBase
	{
		private InqDesignCollection(){}

		internal InqDesignCollection(string fullPath): base(fullPath)
		{
			PopulateDesignCollection();
		}

		public override int TaskBaseId
		{
			// start of the task numbers for inquiries
			get{ return 5000; }
		}

		protected override void PopulateDesignCollection()
		{
			tsInqFile inqFile = new tsInqFile(this.FileNameAndPath);
			inqFile.OpenReadClose();
			this._HdrDef = inqFile.HdrDef;

			if (inqFile.Designs == null)
			{
				//new structure correct, but no designs, nothing more to do
				return;
			}

			for (int i=0; i < inqFile.Designs.Length; i++)
			{
				_designs.Add(new InqDesignInfo(inqFile.Designs[i]));
			}
		}

		/// <summary>
		/// Add a design to this Collection
		/// </summary>
		/// <param name="design">The design to add</param>
		public override void AddDesign(IDesignInfo design)
		{
			// Only InqDesignInfo is accepted here; null or a menu design throws ArgumentException.
			InqDesignInfo d= design as InqDesignInfo;
			if (d==null)
			{
				throw new ArgumentException();
			}
			_designs.Add(d);
		}

	}
}
