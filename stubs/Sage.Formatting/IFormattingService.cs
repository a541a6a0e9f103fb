// Stand-in for the maker's formatting service contract, which journal sections are given.
namespace Sage.Formatting
{
    public interface IFormattingService
    {
    }
}
