/*
 * COM interop declarations for a type library. Each default interface names its coclass, so `new`
 * on the interface creates that class. The manager's interface also inherits an event interface,
 * whose events are wired through a generated event provider.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System.Runtime.InteropServices;
    
    
    // CoClass interfaces of the type library: each is the coclass's default interface.
    [ComImport()]
    [Guid("D4627E2C-8DB1-4556-8219-2509CCC3D068")]
    [CoClass(typeof(DataAccessProblemsManagerClass))]
    public interface DataAccessProblemsManager : IManageDataAccessProblems, _IManageDataAccessProblemEvents_Event
    {
    }
    
    [ComImport()]
    [Guid("120DDDDC-457E-46FE-B6F7-ECC2CC1203C5")]
    [CoClass(typeof(DataAccessProblemResolverClass))]
    public interface DataAccessProblemResolver : IResolveDataAccessProblems
    {
    }
    
    [ComImport()]
    [Guid("D68394D5-94F8-4957-A3A9-466358A3996A")]
    [CoClass(typeof(CompatibilityProblemResolverClass))]
    public interface CompatibilityProblemResolver : IResolveCompatibilityProblems
    {
    }
    
    [ComImport()]
    [Guid("B614FD30-18A2-41F7-A166-6A58B90BD825")]
    [CoClass(typeof(SecurityProblemResolverClass))]
    public interface SecurityProblemResolver : IResolveSecurityProblems
    {
    }
    
    // Source interface of the manager's events.
    [ComImport()]
    [Guid("A33D1DF1-8A9B-4DB4-A119-D7E9C927AB6B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public interface _IManageDataAccessProblemEvents
    {
    }
    
    /// <summary>
    /// ComEventInterface links this interface to the dispatch source interface and to the provider
    /// class that connects handlers to the COM connection point.
    /// </summary>
    [ComEventInterface(typeof(_IManageDataAccessProblemEvents), typeof(_IManageDataAccessProblemEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _IManageDataAccessProblemEvents_Event
    {
    }
}
