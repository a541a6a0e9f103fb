// Stand-in for Crystal Reports' CrystalDecisions.Shared: how a report uses a parameter field.
namespace CrystalDecisions.Shared
{
    public enum ParameterFieldUsage
    {
        NotInUse = 0,
        InUse = 1
    }
}
