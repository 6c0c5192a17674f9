/*
 * Inserts, updates, deletes and reads cOffersComboSwap records through cOffersComboSwapDataAccess,
 * creating a data-access object per call and disposing it through a using block before the method
 * returns. Each method passes its arguments straight through and returns the data layer's result
 * unchanged. The adapter keeps no state of its own, and the read methods attach no related records
 * to what they load.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose is empty; implementing IDisposable lets callers hold the adapter in a using block.
    /// </summary>
    class cOffersComboSwapAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        
        /// <summary>
        /// Hands the object to InserObject and returns its flag; if that call throws, the using
        /// block still disposes the data-access object and the exception reaches the caller.
        /// </summary>
        internal bool Insert<cOffersComboSwap>(cOffersComboSwap obj, IDataBase DBBase) where cOffersComboSwap : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersComboSwap, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cOffersComboSwap>(cOffersComboSwap obj, IDataBase DBBase) where cOffersComboSwap : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersComboSwap, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Because Delete is not generic, the data-access object is built for the concrete
        /// TcOffersComboSwap type; which rows are deleted depends only on the Stint passed in.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersComboSwap> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersComboSwap>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Returns the single result of GetObject for the caller's conditions as it comes, with no
        /// further lookups.
        /// </summary>
        internal cOffersComboSwap GetcOffersComboSwap<cOffersComboSwap>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapField> Stint, IDataBase DBBase) where cOffersComboSwap : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersComboSwap, new()
        {
			cOffersComboSwap obj = default(cOffersComboSwap);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
            }
            return obj;
        }

        /// <summary>
        /// A new TStint with no conditions is passed to GetObjects and no ResultCount is set, so
        /// this method adds no filter and no limit of its own.
        /// </summary>
        internal Collection<cOffersComboSwap> GetcOffersComboSwaps<cOffersComboSwap>(IDataBase DBBase) where cOffersComboSwap : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersComboSwap, new()
        {
            Collection<cOffersComboSwap> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapDataAccess<cOffersComboSwap>())
            {
                TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapField> Stint = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboSwapField>();
                objs = DataAccess.GetObjects(Stint, DBBase);
            }
            return objs;
        }
    }
}
