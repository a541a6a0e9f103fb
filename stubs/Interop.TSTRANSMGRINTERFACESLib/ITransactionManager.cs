// Stand-in for the COM type library TSTRANSMGRINTERFACESLib: an application's transaction manager, which
// processes transactions into a batch.
using Interop.tsComUtils;

namespace Interop.TSTRANSMGRINTERFACESLib
{
    public interface ITransactionManager
    {
        void ReserveResources();
        void OpenBatch(string application, string batch, string description);
        void ProcessTransaction(object transactionData, out StringCollection messages);
        void CloseBatch();
        void ReleaseResources();
    }
}
