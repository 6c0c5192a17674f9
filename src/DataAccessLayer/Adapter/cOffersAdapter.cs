/*
 * Inserts, updates, deletes and reads cOffers records through cOffersDataAccess, creating a new
 * data-access object per call inside a using block so it is disposed as the call ends. Every
 * method hands its arguments straight to that object and returns its result unchanged; unlike the
 * item adapter, loaded offers get no related records attached.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose is empty; it only lets callers wrap the adapter in a using block.
    /// </summary>
    class cOffersAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        
        /// <summary>
        /// Returns the data layer's flag as is; an exception from InserObject leaves the method
        /// after the using block has disposed the data-access object.
        /// </summary>
        internal bool Insert<cOffers>(cOffers obj, IDataBase DBBase) where cOffers : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffers, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cOffers>(cOffers obj, IDataBase DBBase) where cOffers : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffers, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// With no type parameter, the data-access object is built for the concrete TcOffers type,
        /// and the caller's Stint alone decides which rows are removed.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffers> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffers>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        /// <summary>
        /// The result is exactly what GetObject returns for the caller's conditions, with no
        /// further lookups on it.
        /// </summary>
        internal cOffers GetcOffers<cOffers>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersField> Stint, IDataBase DBBase) where cOffers : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffers, new()
        {
			cOffers obj = default(cOffers);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
            }
            return obj;
        }

        /// <summary>
        /// Passes a fresh TStint with no conditions added and sets no ResultCount, so this method
        /// supplies neither a filter nor a limit.
        /// </summary>
        internal Collection<cOffers> GetcOfferss<cOffers>(IDataBase DBBase) where cOffers : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffers, new()
        {
            Collection<cOffers> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersDataAccess<cOffers>())
            {
                TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersField> Stint = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersField>();
                objs = DataAccess.GetObjects(Stint, DBBase);
            }
            return objs;
        }
    }
}
