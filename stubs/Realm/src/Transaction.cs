// Stand-in for the Realm .NET package (Realms.Transaction): changes apply as they are made, so
// Commit and Dispose only close the transaction.
using System;

namespace Realms
{
    public class Transaction : IDisposable
    {
        public void Commit()
        {
        }

        public void Dispose()
        {
        }
    }
}
