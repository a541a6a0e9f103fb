/*
 * Declares a creatable COM class for security problems whose extern members are carried out by the
 * COM object. Initialize takes a path and a description, both as BSTRs. DisplayProblem returns
 * nothing, unlike the other resolvers.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Runtime.InteropServices;
    using tsMiddleLayer = Interop.tsMiddleLayer;
    
    
    // CoClass: SecurityProblemResolverClass
    [ComImport()]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("9B2DBFED-1123-471A-8866-1AE38D0AFAA7")]
    public class SecurityProblemResolverClass : IResolveSecurityProblems, SecurityProblemResolver, tsMiddleLayer.IInitializeSecurityProblemResolvers
    {
        
        /// <summary>
        /// DispId 2 matches IResolveSecurityProblems.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void DisplayProblem();
        
        /// <summary>
        /// Implements tsMiddleLayer's security initializer. Unlike the other initializers, it takes
        /// no problem enum.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize([In()] [MarshalAs(UnmanagedType.BStr)] string bstrPath, [In()] [MarshalAs(UnmanagedType.BStr)] string bstrDescription);
    }
}
