/*
 * Reads and writes item records through cItemsDataAccess, opening a new data-access object for
 * every call inside a using block so it is disposed when the call ends. GetItems turns search
 * arguments into a TStint condition set and hands it to GetcItemss, which fetches the matches and
 * then, like GetcItems, fills each item's parent chain through GetParentcItems. That parent walk
 * reuses the data-access object of the method that calls it, so it has to run before that object's
 * using block closes. Insert, Update and Delete pass their argument straight through and return
 * the data layer's flag.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Dispose holds no resources and does nothing; it exists only so callers can put the adapter
    /// in a using block.
    /// </summary>
    class cItemsAdapter : IDisposable
    {
        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion

        /// <summary>
        /// Builds a single condition set: iType is added every time, ItemId only when it is neither
        /// null nor empty, and Keywords only when non-empty, matched through AddStintLike against
        /// iNumber, iName and iName2. For example, iType 1, Keywords "cola" and ItemId "" give
        /// three entries: iType, the keyword match and iDel false.
        /// </summary>
        internal Collection<cItems> GetItems<cItems>(int iType, string Keywords, int ResultCount, string ItemId, IDataBase DBBase) where cItems : vPOSCoreDataAccess.ObjectLayer.Schema.IcItems<cItems>, new()
        {
            TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> ts = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField>();
            ts.AddStint(vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.iType, iType);
            if (ItemId != null && ItemId != "")
            {
                ts.AddStint(vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.ItemId, ItemId);
            }
            if (Keywords != null && Keywords != "")
            {
                ts.AddStintLike(Keywords, new vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField[] { vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.iNumber, vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.iName, vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.iName2 });
            }
            // The iDel false condition is added on every path, so no combination of arguments
            // lifts it from the search.
            ts.AddStint(vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.iDel, false);
            // ResultCount is not checked here; it goes unchanged to the data-access object in
            // GetcItemss.
            return GetcItemss<cItems>(ts, ResultCount, DBBase);
        }


        internal bool Insert<cItems>(cItems obj, IDataBase DBBase) where cItems : vPOSCoreDataAccess.ObjectLayer.Schema.IcItems<cItems>, new()
        {
            bool success = false;
            // The using block disposes the data-access object even when InserObject throws, and
            // the exception then reaches the caller instead of becoming a false result.
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems>())
            {

                success = DataAccess.InserObject(obj, DBBase);
            }
            return success;
        }

        internal bool Update<cItems>(cItems obj, IDataBase DBBase) where cItems : vPOSCoreDataAccess.ObjectLayer.Schema.IcItems<cItems>, new()
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems>())
            {

                success = DataAccess.UpdateObject(obj, DBBase);
            }
            return success;
        }

        /// <summary>
        /// Delete has no type parameter, so the data-access object is built for the concrete
        /// TcItems type, and the caller's Stint alone decides what is deleted.
        /// </summary>
        internal bool Delete(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> Stint, IDataBase DBBase)
        {
            bool success = false;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcItems> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<vPOSCoreDataAccess.ObjectLayer.Schema.TcItems>())
            {

                success = DataAccess.DeleteObject(Stint, DBBase);
            }
            return success;
        }

        internal cItems GetcItems<cItems>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> Stint, IDataBase DBBase) where cItems : vPOSCoreDataAccess.ObjectLayer.Schema.IcItems<cItems>, new()
        {
            cItems obj = default(cItems);
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems>())
            {

                obj = DataAccess.GetObject(Stint, DBBase);
                // Only a found item gets its parent chain, and the lookup runs while DataAccess is
                // still inside its using block.
                if (obj != null)
                {
                    TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> ts = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField>();
                    GetParentcItems<cItems>(DataAccess, ts, obj, DBBase);
                }
            }
            return obj;
        }

        internal Collection<cItems> GetcItemss<cItems>(TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> Stint, int ResultCount, IDataBase DBBase) where cItems : vPOSCoreDataAccess.ObjectLayer.Schema.IcItems<cItems>, new()
        {
            Collection<cItems> objs = null;
            using (vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems> DataAccess = new vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems>())
            {
                // ResultCount is set on the data-access object before GetObjects runs, so the
                // query is made with the limit already in place.
                DataAccess.ResultCount = ResultCount;
                objs = DataAccess.GetObjects(Stint, DBBase);
                // Each product gets a fresh condition set, because GetParentcItems adds an ItemId
                // condition to whatever set it receives.
                foreach (cItems obj in objs)
                {
                    TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> ts = new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField>();
                    GetParentcItems<cItems>(DataAccess, ts, obj, DBBase);
                }
            }
            return objs;
        }

        /// <summary>
        /// Fills obj.ParentItems and then recurses into that parent, stopping at the first lookup
        /// that returns null. For example, item A with ParentId B, B with ParentId C, and C whose
        /// ParentId matches nothing takes three GetObject calls: A.ParentItems becomes B,
        /// B.ParentItems becomes C, and C.ParentItems stays null.
        /// </summary>
        internal void GetParentcItems<cItems>(vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsDataAccess<cItems> DataAccess, TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField> Stint, cItems obj, IDataBase DBBase) where cItems : vPOSCoreDataAccess.ObjectLayer.Schema.IcItems<cItems>, new()
        {
            // The ItemId condition is added to the set the caller passes, so any conditions
            // already in that set stay part of the parent lookup.
            Stint.AddStint(vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField.ItemId, obj.ParentId);
            obj.ParentItems = DataAccess.GetObject(Stint, DBBase);
            if (obj.ParentItems != null)
            {
                // The next level gets a fresh set, so it is not held to this level's ItemId.
                GetParentcItems<cItems>(DataAccess, new TStint<vPOSCoreDataAccess.DataAccessLayer.Schema.cItemsField>(), obj.ParentItems, DBBase);
            }
        }

        
    }
}
