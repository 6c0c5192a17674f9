/*
 * Wraps store records. Each method creates a cStoreDataAccess, forwards one call with the caller's
 * IDataBase, disposes the data-access object and returns the call's result. Nothing is cached on
 * the adapter, so every call goes through a newly created data-access object.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cStoreAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The method's type parameter reuses the name cStore, so inside the method cStore is the
        /// caller's type argument, constrained to IcStore.
        /// </summary>
        internal bool Insert<cStore>(cStore obj, IDataBase DBBase)
            where cStore : IcStore, new()
        {
            bool result = false;

            using (cStoreDataAccess<cStore> DataAccess = new cStoreDataAccess<cStore>())
            {
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        /// <summary>
        /// 店舗更新
        /// </summary>
        internal bool Update<cStore>(cStore obj, IDataBase DBBase)
            where cStore : IcStore,new()
        {
            bool result = false;

            using (cStoreDataAccess<cStore> DataAccess = new cStoreDataAccess<cStore>())
            {
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cStoreField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // TcStore is used as the type argument because Delete takes only a TStint and has no
            // type parameter to pass on.
            using (cStoreDataAccess<TcStore> DataAccess = new cStoreDataAccess<TcStore>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cStore GetcStore<cStore>(TStint<cStoreField> Stint, IDataBase DBBase)
            where cStore : IcStore, new()
        {
            // Starts as default(cStore), which is null for reference-type arguments, and is then
            // set to GetObject's result.
            cStore result = default(cStore);

            using (cStoreDataAccess<cStore> DataAccess = new cStoreDataAccess<cStore>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cStore> GetcStores<cStore>(IDataBase DBBase)
            where cStore : IcStore, new()
        {
            Collection<cStore> result = null;

            using (cStoreDataAccess<cStore> DataAccess = new cStoreDataAccess<cStore>())
            {
                // An empty TStint is passed, so this method adds no condition before calling
                // GetObjects.
                TStint<cStoreField> Stint = new TStint<cStoreField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }
        

    }
}
