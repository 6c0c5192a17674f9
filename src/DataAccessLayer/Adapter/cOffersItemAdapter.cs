/*
 * Inserts, updates, deletes and reads cOffersItem records through cOffersItemDataAccess, giving
 * each call its own data-access object that a using block disposes when the call ends. The methods
 * forward their arguments directly and return the data layer's results unchanged. No state is
 * shared between calls, and loaded records come back without any related records attached.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose has no work to do; it exists so the adapter can be used in a using block.
    /// </summary>
    class cOffersItemAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        
        /// <summary>
        /// Returns the flag from InserObject unchanged; an exception thrown there propagates after
        /// the using block disposes the data-access object.
        /// </summary>
        internal bool Insert<cOffersItem>(cOffersItem obj, IDataBase DBBase) where cOffersItem : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersItem, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cOffersItem>(cOffersItem obj, IDataBase DBBase) where cOffersItem : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersItem, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Delete takes no type parameter, so the data-access object is typed to TcOffersItem, and
        /// the caller's Stint alone selects the rows to remove.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersItem> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersItem>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Gives back what GetObject returns for the caller's conditions, with nothing loaded on
        /// top of it.
        /// </summary>
        internal cOffersItem GetcOffersItem<cOffersItem>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemField> Stint, IDataBase DBBase) where cOffersItem : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersItem, new()
        {
			cOffersItem obj = default(cOffersItem);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
            }
            return obj;
        }

        /// <summary>
        /// GetObjects receives a fresh TStint with no conditions added and no ResultCount set, so
        /// the method itself imposes neither a filter nor a limit.
        /// </summary>
        internal Collection<cOffersItem> GetcOffersItems<cOffersItem>(IDataBase DBBase) where cOffersItem : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersItem, new()
        {
            Collection<cOffersItem> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemDataAccess<cOffersItem>())
            {
                TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemField> Stint = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersItemField>();
                objs = DataAccess.GetObjects(Stint, DBBase);
            }
            return objs;
        }
    }
}
