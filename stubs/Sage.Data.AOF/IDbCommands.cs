// Stand-in for the maker's data layer contract: a data assembly's list of named commands. The entity
// service asks it for an operation set's command text before it falls back to the stored procedure.
namespace Sage.Data.AOF
{
    public interface IDbCommands
    {
        /// <summary>The command text of the named command, or "" when the provider has none.</summary>
        string Command(string commandName);
    }
}
