using Sage.Data.AOF;

namespace Sage.ELNETIA.FieldReportsData
{
	/// <summary>
	/// A list of named SQL commands
	/// </summary>
	public class CommandProvider : IDbCommands
	{
		/// <summary>
		/// Resolves TS path for Shared Folder
		/// </summary>
		private string _defaultAssembly = "tsPath://Shared/Sage.ELNETIA.FieldReportsStoredProcedures.dll";

		/// <summary>
		/// Default assembly
		/// </summary>
		private string DefaultAssembly
		{
			get
			{
				// The tsPath URL is resolved on every read, so the result follows the current path
				// registration.
				return Sage.Configuration.PathRegistrar.ResolveUrl(_defaultAssembly);
			}
		}

		/// <summary>
		/// Default type
		/// </summary>
		private string _defaultType = "Sage.ELNETIA.FieldReportsStoredProcedures";
		/// <summary>
		/// Returned as stored, with no path resolution.
		/// </summary>
		private string DefaultType
		{
			get
			{
				return _defaultType;
			}
		}

		/// <summary>
		/// Default constructor
		/// </summary>
		public CommandProvider()
		{

		}

		/// <summary>
		/// Gets a Command based on the commandName 
		/// </summary>
		/// <param name="commandName">Name of the command</param>
		/// <returns>string</returns>
		public string Command(string commandName)
		{
			return "";
		}

	}
}
