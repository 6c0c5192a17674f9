/*
 * Wraps receipt persistence. Each method creates a fresh cReceiptDataAccess, passes it the object
 * or TStint condition together with the caller's IDataBase, and returns that call's result. The
 * adapter keeps no state between calls, so its methods may run in any order. Its empty Dispose
 * leaves all cleanup to each method's own using block.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cReceiptAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The type parameter reuses the name cReceipt, so inside this method that name means the
        /// caller's type argument. That argument must implement IcReceipt and have a parameterless
        /// constructor.
        /// </summary>
        internal bool Insert<cReceipt>(cReceipt obj, IDataBase DBBase)
            where cReceipt : IcReceipt, new()
        {
            bool result = false;

            using (cReceiptDataAccess<cReceipt> DataAccess = new cReceiptDataAccess<cReceipt>())
            {
                // If InserObject throws, the using block still disposes the data-access object and
                // the exception propagates. The initial false is then never returned.
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        /// <summary>
        /// レシート更新
        /// </summary>
        internal bool Update<cReceipt>(cReceipt obj, IDataBase DBBase)
            where cReceipt : IcReceipt,new()
        {
            bool result = false;

            using (cReceiptDataAccess<cReceipt> DataAccess = new cReceiptDataAccess<cReceipt>())
            {
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cReceiptField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Delete has no type parameter, so the data-access object is closed over TcReceipt.
            // Only the Stint condition is passed to DeleteObject.
            using (cReceiptDataAccess<TcReceipt> DataAccess = new cReceiptDataAccess<TcReceipt>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cReceipt GetcReceipt<cReceipt>(TStint<cReceiptField> Stint, IDataBase DBBase)
            where cReceipt : IcReceipt, new()
        {
            cReceipt result = default(cReceipt);

            using (cReceiptDataAccess<cReceipt> DataAccess = new cReceiptDataAccess<cReceipt>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cReceipt> GetcReceipts<cReceipt>(IDataBase DBBase)
            where cReceipt : IcReceipt, new()
        {
            Collection<cReceipt> result = null;

            using (cReceiptDataAccess<cReceipt> DataAccess = new cReceiptDataAccess<cReceipt>())
            {
                TStint<cReceiptField> Stint = new TStint<cReceiptField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }
        

    }
}
