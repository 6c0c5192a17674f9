using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Holds no state; every call below creates its own cReceiptDataAccess and disposes it before
    /// returning, so one adapter can be reused or shared without carrying anything between calls.
    /// </summary>
    internal class cReceiptAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The type parameter shadows the cReceipt name inside this method, so any row type that
        /// implements IcReceipt and has a parameterless constructor can be written.
        /// </summary>
        internal bool Insert<cReceipt>(cReceipt obj, IDataBase DBBase)
            where cReceipt : IcReceipt, new()
        {
            bool f = false;

            using (cReceiptDataAccess<cReceipt> o = new cReceiptDataAccess<cReceipt>())
            {
                // The result is whatever InserObject reports; this method adds no check or retry
                // of its own.
                f = o.InserObject(obj, DBBase);
            }


            return f;
        }


        /// <summary>
        /// レシート更新
        /// </summary>
        internal bool Update<cReceipt>(cReceipt obj, IDataBase DBBase)
            where cReceipt : IcReceipt,new()
        {
            bool f = false;

            using (cReceiptDataAccess<cReceipt> o = new cReceiptDataAccess<cReceipt>())
            {
                f = o.UpdateObject(obj, DBBase);
            }


            return f;
        }


        /// <summary>
        /// Only a condition set is needed here, so the concrete TcReceipt type is used for the data
        /// access.
        /// </summary>
        internal bool Delete(TStint<cReceiptField> Stint, IDataBase DBBase)
        {
            bool f = false;

            using (cReceiptDataAccess<TcReceipt> o = new cReceiptDataAccess<TcReceipt>())
            {
                f = o.DeleteObject(Stint, DBBase);
            }


            return f;
        }


        internal cReceipt GetcReceipt<cReceipt>(TStint<cReceiptField> Stint, IDataBase DBBase)
            where cReceipt : IcReceipt, new()
        {
            // Stays at default, which is null for reference types, unless GetObject assigns it.
            cReceipt f = default(cReceipt);

            using (cReceiptDataAccess<cReceipt> o = new cReceiptDataAccess<cReceipt>())
            {
                f = o.GetObject(Stint, DBBase);
            }


            return f;
        }


        internal Collection<cReceipt> GetcReceipts<cReceipt>(IDataBase DBBase)
            where cReceipt : IcReceipt, new()
        {
            Collection<cReceipt> f = null;

            using (cReceiptDataAccess<cReceipt> o = new cReceiptDataAccess<cReceipt>())
            {
                // An empty condition set is passed, so no filter is added here; callers cannot
                // narrow this read.
                TStint<cReceiptField> Stint = new TStint<cReceiptField>();
                f = o.GetObjects(Stint, DBBase);
            }


            return f;
        }
        

    }
}
