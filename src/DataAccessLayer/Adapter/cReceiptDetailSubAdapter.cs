/*
 * Routes sub-receipt-detail records through cReceiptDetailSubDataAccess. Insert and Update take an
 * IcReceiptDetailSub object, Delete and GetcReceiptDetailSub take a TStint<cReceiptDetailSubField>
 * condition, and GetcReceiptDetailSubs takes no condition. Each call opens its own data-access
 * object, makes a single forwarded call, disposes the object and returns that call's result. The
 * adapter keeps no state.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cReceiptDetailSubAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// Insert and Update share the same constraint: the type argument must implement
        /// IcReceiptDetailSub and expose a parameterless constructor.
        /// </summary>
        internal bool Insert<cReceiptDetailSub>(cReceiptDetailSub obj, IDataBase DBBase)
            where cReceiptDetailSub : IcReceiptDetailSub, new()
        {
            bool result = false;

            using (cReceiptDetailSubDataAccess<cReceiptDetailSub> DataAccess = new cReceiptDetailSubDataAccess<cReceiptDetailSub>())
            {
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        /// <summary>
        /// レシート明細更新
        /// </summary>
        internal bool Update<cReceiptDetailSub>(cReceiptDetailSub obj, IDataBase DBBase)
            where cReceiptDetailSub : IcReceiptDetailSub,new()
        {
            bool result = false;

            using (cReceiptDetailSubDataAccess<cReceiptDetailSub> DataAccess = new cReceiptDetailSubDataAccess<cReceiptDetailSub>())
            {
                // The bool from UpdateObject is returned as is. This adapter adds no check, retry
                // or logging when the value is false.
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cReceiptDetailSubField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Delete is not generic, so TcReceiptDetailSub is supplied as the type argument only
            // to create the data-access object.
            using (cReceiptDetailSubDataAccess<TcReceiptDetailSub> DataAccess = new cReceiptDetailSubDataAccess<TcReceiptDetailSub>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cReceiptDetailSub GetcReceiptDetailSub<cReceiptDetailSub>(TStint<cReceiptDetailSubField> Stint, IDataBase DBBase)
            where cReceiptDetailSub : IcReceiptDetailSub, new()
        {
            cReceiptDetailSub result = default(cReceiptDetailSub);

            using (cReceiptDetailSubDataAccess<cReceiptDetailSub> DataAccess = new cReceiptDetailSubDataAccess<cReceiptDetailSub>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cReceiptDetailSub> GetcReceiptDetailSubs<cReceiptDetailSub>(IDataBase DBBase)
            where cReceiptDetailSub : IcReceiptDetailSub, new()
        {
            Collection<cReceiptDetailSub> result = null;

            using (cReceiptDetailSubDataAccess<cReceiptDetailSub> DataAccess = new cReceiptDetailSubDataAccess<cReceiptDetailSub>())
            {
                // No conditions are put on this TStint, so callers cannot narrow the set here. To
                // read a single record, use GetcReceiptDetailSub with a condition built by the
                // caller.
                TStint<cReceiptDetailSubField> Stint = new TStint<cReceiptDetailSubField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }
        

    }
}
