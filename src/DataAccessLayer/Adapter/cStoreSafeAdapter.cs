using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Carries no state; each method builds and disposes its own cStoreSafeDataAccess, so calls
    /// share nothing and Dispose has nothing to free.
    /// </summary>
    internal class cStoreSafeAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The type parameter shadows the cStoreSafe name in this method; any IcStoreSafe type with
        /// a parameterless constructor fits.
        /// </summary>
        internal bool Insert<cStoreSafe>(cStoreSafe obj, IDataBase DBBase)
            where cStoreSafe : IcStoreSafe, new()
        {
            bool f = false;

            using (cStoreSafeDataAccess<cStoreSafe> o = new cStoreSafeDataAccess<cStoreSafe>())
            {
                // Returns exactly what InserObject reports.
                f = o.InserObject(obj, DBBase);
            }


            return f;
        }


        internal bool Update<cStoreSafe>(cStoreSafe obj, IDataBase DBBase)
            where cStoreSafe : IcStoreSafe,new()
        {
            bool f = false;

            using (cStoreSafeDataAccess<cStoreSafe> o = new cStoreSafeDataAccess<cStoreSafe>())
            {
                f = o.UpdateObject(obj, DBBase);
            }


            return f;
        }


        internal bool Delete(TStint<cStoreSafeField> Stint, IDataBase DBBase)
        {
            bool f = false;

            // No row object is needed for a delete, so TcStoreSafe is fixed as the row type here.
            using (cStoreSafeDataAccess<TcStoreSafe> o = new cStoreSafeDataAccess<TcStoreSafe>())
            {
                f = o.DeleteObject(Stint, DBBase);
            }


            return f;
        }


        internal cStoreSafe GetcStoreSafe<cStoreSafe>(TStint<cStoreSafeField> Stint, IDataBase DBBase)
            where cStoreSafe : IcStoreSafe, new()
        {
            // Left as default, null for reference types, unless GetObject assigns it.
            cStoreSafe f = default(cStoreSafe);

            using (cStoreSafeDataAccess<cStoreSafe> o = new cStoreSafeDataAccess<cStoreSafe>())
            {
                f = o.GetObject(Stint, DBBase);
            }


            return f;
        }


        internal Collection<cStoreSafe> GetcStoreSafes<cStoreSafe>(IDataBase DBBase)
            where cStoreSafe : IcStoreSafe, new()
        {
            Collection<cStoreSafe> f = null;

            using (cStoreSafeDataAccess<cStoreSafe> o = new cStoreSafeDataAccess<cStoreSafe>())
            {
                // An empty condition set means this method adds no filter, not even by store.
                TStint<cStoreSafeField> Stint = new TStint<cStoreSafeField>();
                f = o.GetObjects(Stint, DBBase);
            }


            return f;
        }
        

    }
}
