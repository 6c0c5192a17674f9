using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Has no state to release; each method builds and disposes its own cReceiptDetailDataAccess,
    /// so calls are independent and the adapter can be reused.
    /// </summary>
    internal class cReceiptDetailAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The generic parameter hides the cReceiptDetail type name within this method; any
        /// IcReceiptDetail type with a parameterless constructor is accepted.
        /// </summary>
        internal bool Insert<cReceiptDetail>(cReceiptDetail obj, IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail, new()
        {
            bool f = false;

            using (cReceiptDetailDataAccess<cReceiptDetail> o = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                // The returned flag comes only from InserObject; nothing else is checked here.
                f = o.InserObject(obj, DBBase);
            }


            return f;
        }


        /// <summary>
        /// レシート明細更新
        /// </summary>
        internal bool Update<cReceiptDetail>(cReceiptDetail obj, IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail,new()
        {
            bool f = false;

            using (cReceiptDetailDataAccess<cReceiptDetail> o = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                f = o.UpdateObject(obj, DBBase);
            }


            return f;
        }


        internal bool Delete(TStint<cReceiptDetailField> Stint, IDataBase DBBase)
        {
            bool f = false;

            // Deleting needs no row object, so the concrete TcReceiptDetail type is fixed here
            // whatever row type callers use elsewhere.
            using (cReceiptDetailDataAccess<TcReceiptDetail> o = new cReceiptDetailDataAccess<TcReceiptDetail>())
            {
                f = o.DeleteObject(Stint, DBBase);
            }


            return f;
        }


        internal cReceiptDetail GetcReceiptDetail<cReceiptDetail>(TStint<cReceiptDetailField> Stint, IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail, new()
        {
            // Remains default, null for reference types, unless GetObject assigns a value.
            cReceiptDetail f = default(cReceiptDetail);

            using (cReceiptDetailDataAccess<cReceiptDetail> o = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                f = o.GetObject(Stint, DBBase);
            }


            return f;
        }


        internal Collection<cReceiptDetail> GetcReceiptDetails<cReceiptDetail>(IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail, new()
        {
            Collection<cReceiptDetail> f = null;

            using (cReceiptDetailDataAccess<cReceiptDetail> o = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                // An empty condition set adds no filter, so this read is not limited by receipt;
                // filtering needs another route.
                TStint<cReceiptDetailField> Stint = new TStint<cReceiptDetailField>();
                f = o.GetObjects(Stint, DBBase);
            }


            return f;
        }
        

    }
}
