/*
 * Inserts, updates, deletes and reads cOffersCombo records through cOffersComboDataAccess, with
 * each call creating its own data-access object inside a using block that disposes it on return.
 * No state is kept between calls, so the methods can be called in any order. Results and success
 * flags come back from the data-access object unchanged, and loaded records get no related records
 * filled in.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose does nothing; the IDisposable interface only allows the adapter to be used in a
    /// using block.
    /// </summary>
    class cOffersComboAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        
        /// <summary>
        /// The success flag is whatever InserObject returns; an exception passes through to the
        /// caller once the using block has disposed the data-access object.
        /// </summary>
        internal bool Insert<cOffersCombo>(cOffersCombo obj, IDataBase DBBase) where cOffersCombo : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersCombo, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cOffersCombo>(cOffersCombo obj, IDataBase DBBase) where cOffersCombo : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersCombo, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// The data-access object is typed to TcOffersCombo because Delete has no type parameter;
        /// the given Stint is the only thing that picks the rows.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersCombo> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcOffersCombo>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Returns what GetObject yields for the caller's conditions, without any follow-up query.
        /// </summary>
        internal cOffersCombo GetcOffersCombo<cOffersCombo>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboField> Stint, IDataBase DBBase) where cOffersCombo : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersCombo, new()
        {
			 cOffersCombo obj = default(cOffersCombo);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
            }
            return obj;
        }

        /// <summary>
        /// The TStint handed to GetObjects is new and empty, and no ResultCount is set, so neither
        /// a filter nor a limit comes from this method.
        /// </summary>
        internal Collection<cOffersCombo> GetcOffersCombos<cOffersCombo>(IDataBase DBBase)
            where cOffersCombo : vPOSCoreDataAccess.ObjectLayer.Schema.IcOffersCombo, new()
        {
            Collection<cOffersCombo> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboDataAccess<cOffersCombo>())
            {
                TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboField> Stint = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cOffersComboField>();
                objs = DataAccess.GetObjects(Stint, DBBase);
            }
            return objs;
        }
    }
}
