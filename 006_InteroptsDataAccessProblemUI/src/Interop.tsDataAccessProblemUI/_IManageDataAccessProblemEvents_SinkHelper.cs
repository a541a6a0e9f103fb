/*
 * Implements the _IManageDataAccessProblemEvents sink that is handed to a connection point. The
 * type is hidden from type-library browsers.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System.Runtime.InteropServices;
    
    
    // Sinkhelper for event interface _IManageDataAccessProblemEvents
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IManageDataAccessProblemEvents_SinkHelper : _IManageDataAccessProblemEvents
    {
        
        /// <summary>
        /// Holds the cookie that identifies this sink's connection.
        /// </summary>
        public int m_dwCookie;
        
        internal _IManageDataAccessProblemEvents_SinkHelper()
        {
            // The cookie starts at 0 and is stored in m_dwCookie.
            this.m_dwCookie = 0;
        }
    }
}
