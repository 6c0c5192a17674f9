/*
 * Forwards receipt-detail operations to cReceiptDetailDataAccess. Each method builds one
 * data-access object inside a using block, passes on the caller's IDataBase, and returns the
 * data-access result unchanged. The adapter holds no fields and its Dispose is empty, so one
 * instance can serve any number of calls.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cReceiptDetailAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        internal bool Insert<cReceiptDetail>(cReceiptDetail obj, IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail, new()
        {
            bool result = false;

            // Each call creates its own data-access object, so nothing is shared between an Insert
            // and a later Update on the same adapter.
            using (cReceiptDetailDataAccess<cReceiptDetail> DataAccess = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        /// <summary>
        /// レシート明細更新
        /// </summary>
        internal bool Update<cReceiptDetail>(cReceiptDetail obj, IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail,new()
        {
            bool result = false;

            using (cReceiptDetailDataAccess<cReceiptDetail> DataAccess = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cReceiptDetailField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Delete is not generic, so TcReceiptDetail is named as the type argument. Only the
            // Stint is handed to DeleteObject.
            using (cReceiptDetailDataAccess<TcReceiptDetail> DataAccess = new cReceiptDetailDataAccess<TcReceiptDetail>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cReceiptDetail GetcReceiptDetail<cReceiptDetail>(TStint<cReceiptDetailField> Stint, IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail, new()
        {
            // default(cReceiptDetail) is null when the type argument is a reference type. It is
            // replaced by whatever GetObject returns, so the caller must handle that value itself.
            cReceiptDetail result = default(cReceiptDetail);

            using (cReceiptDetailDataAccess<cReceiptDetail> DataAccess = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cReceiptDetail> GetcReceiptDetails<cReceiptDetail>(IDataBase DBBase)
            where cReceiptDetail : IcReceiptDetail, new()
        {
            Collection<cReceiptDetail> result = null;

            using (cReceiptDetailDataAccess<cReceiptDetail> DataAccess = new cReceiptDetailDataAccess<cReceiptDetail>())
            {
                // The TStint is created here with no conditions added, so GetcReceiptDetails does
                // no filtering of its own.
                TStint<cReceiptDetailField> Stint = new TStint<cReceiptDetailField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }
        

    }
}
