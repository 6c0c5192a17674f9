/*
 * Inserts, updates, deletes and reads cOffersLevel records through cOffersLevelDataAccess,
 * building a new data-access object per call inside a using block that disposes it on return.
 * Arguments pass straight to that object, and its results and success flags are returned
 * unchanged. The adapter holds no state, and records it reads have no related records filled in.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose is empty; its only role is to let callers wrap the adapter in a using block.
    /// </summary>
    class cOffersLevelAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        
        /// <summary>
        /// The flag returned is InserObject's own; if InserObject throws, the data-access object is
        /// disposed by the using block and the exception goes on to the caller.
        /// </summary>
        internal bool Insert<cOffersLevel>(cOffersLevel obj, IDataBase DBBase) where cOffersLevel : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersLevel, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cOffersLevel>(cOffersLevel obj, IDataBase DBBase) where cOffersLevel : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersLevel, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Because Delete is not generic, the data-access object is built for the concrete
        /// TcOffersLevel type, and only the caller's Stint decides which rows are deleted.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersLevel> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersLevel>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        /// <summary>
        /// The value returned is whatever GetObject produces for the caller's conditions, with no
        /// extra lookups.
        /// </summary>
        internal cOffersLevel GetcOffersLevel<cOffersLevel>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelField> Stint, IDataBase DBBase) where cOffersLevel : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersLevel, new()
        {
            cOffersLevel obj = default(cOffersLevel);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
            }
            return obj;
        }

        /// <summary>
        /// Sends GetObjects a fresh TStint without conditions and leaves ResultCount unset, so this
        /// method supplies no filter and no limit.
        /// </summary>
        internal Collection<cOffersLevel> GetcOffersLevels<cOffersLevel>(IDataBase DBBase) where cOffersLevel : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersLevel, new()
        {
            Collection<cOffersLevel> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelDataAccess<cOffersLevel>())
            {
                TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelField> Stint = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersLevelField>();
                objs = DataAccess.GetObjects(Stint, DBBase);
            }
            return objs;
        }
    }
}
