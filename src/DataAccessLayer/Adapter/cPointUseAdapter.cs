/*
 * Inserts, updates, deletes and reads cPointUse records through cPointUseDataAccess, creating one
 * data-access object per call inside a using block so it is disposed before the method returns.
 * Each method forwards its arguments directly and returns the data layer's result unchanged. No
 * state survives between calls, and loaded records get no related records attached.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose does nothing; IDisposable is implemented only so the adapter fits in a using block.
    /// </summary>
    class cPointUseAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        
        /// <summary>
        /// Returns InserObject's flag directly; an exception from that call reaches the caller
        /// after the using block has disposed the data-access object.
        /// </summary>
        internal bool Insert<cPointUse>(cPointUse obj, IDataBase DBBase) where cPointUse : vPOSCoreDataAccess.ObjectLayer.Schema.IcPointUse, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cPointUse>(cPointUse obj, IDataBase DBBase) where cPointUse : vPOSCoreDataAccess.ObjectLayer.Schema.IcPointUse, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// With no type parameter on Delete, the data-access object is typed to TcPointUse, and the
        /// given Stint is all that selects the rows to remove.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcPointUse> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcPointUse>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Returns the single GetObject result for the caller's conditions with no further queries.
        /// </summary>
        internal cPointUse GetcPointUse<cPointUse>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseField> Stint, IDataBase DBBase) where cPointUse : vPOSCoreDataAccess.ObjectLayer.Schema.IcPointUse, new()
        {
            cPointUse obj = default(cPointUse);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
            }
            return obj;
        }

        /// <summary>
        /// A new, empty TStint goes to GetObjects and no ResultCount is set, so neither a filter
        /// nor a limit comes from this method.
        /// </summary>
        internal Collection<cPointUse> GetcPointUses<cPointUse>(IDataBase DBBase) where cPointUse : vPOSCoreDataAccess.ObjectLayer.Schema.IcPointUse, new()
        {
            Collection<cPointUse> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseDataAccess<cPointUse>())
            {
                TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseField> Stint = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cPointUseField>();
                objs = DataAccess.GetObjects(Stint, DBBase);
            }
            return objs;
        }
    }
}
