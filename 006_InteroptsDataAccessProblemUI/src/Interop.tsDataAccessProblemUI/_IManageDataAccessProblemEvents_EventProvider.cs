/*
 * Wires managed handlers to _IManageDataAccessProblemEvents through the COM connection-point
 * protocol. The constructor only stores the source as an IConnectionPointContainer. Init finds the
 * connection point for the sink interface's IID and creates the sink-helper list. Dispose releases
 * the connection point.
 */
namespace Interop.tsDataAccessProblemUI
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    // Event provider for event interface _IManageDataAccessProblemEvents
    internal sealed partial class _IManageDataAccessProblemEvents_EventProvider : _IManageDataAccessProblemEvents_Event, System.IDisposable
    {
        
        /// <summary>
        /// This is the event source object, cast once in the constructor.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Created in Init, and holds sink helpers.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Set by Init. It stays null until Init runs, and Dispose checks for that null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        private void Init()
        {
            IConnectionPoint pCP = null;
            // Builds the sink interface IID from its 16-byte form.
            Guid iidSink = new System.Guid(new byte[] {
                        241,
                        29,
                        61,
                        163,
                        155,
                        138,
                        180,
                        77,
                        161,
                        25,
                        215,
                        233,
                        201,
                        39,
                        171,
                        107});
            // Asks the container for the connection point matching that IID. The result comes back
            // through pCP.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iidSink, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public _IManageDataAccessProblemEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            // Releases the runtime-callable wrapper's reference to the connection point.
            // SuppressFinalize then tells the GC to skip finalization for this object.
            if (this.m_ConnectionPoint != null) Marshal.ReleaseComObject(this.m_ConnectionPoint);
            System.GC.SuppressFinalize(this);
        }
    }
}
