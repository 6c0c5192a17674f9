/*
 * Handles store-safe records by delegating to cStoreSafeDataAccess. Insert and Update take an
 * IcStoreSafe object, while Delete and the single-record read take a TStint<cStoreSafeField>
 * condition. The list read builds its own empty condition. Every method wraps one data-access
 * object in a using block and returns the forwarded result.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cStoreSafeAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        internal bool Insert<cStoreSafe>(cStoreSafe obj, IDataBase DBBase)
            where cStoreSafe : IcStoreSafe, new()
        {
            bool result = false;

            // The data-access object lives only for this call. The using block disposes it even
            // when InserObject throws.
            using (cStoreSafeDataAccess<cStoreSafe> DataAccess = new cStoreSafeDataAccess<cStoreSafe>())
            {
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        internal bool Update<cStoreSafe>(cStoreSafe obj, IDataBase DBBase)
            where cStoreSafe : IcStoreSafe,new()
        {
            // result is overwritten with UpdateObject's value whenever that call returns normally.
            bool result = false;

            using (cStoreSafeDataAccess<cStoreSafe> DataAccess = new cStoreSafeDataAccess<cStoreSafe>())
            {
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cStoreSafeField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Delete has no type parameter, so TcStoreSafe is named directly as the type argument.
            using (cStoreSafeDataAccess<TcStoreSafe> DataAccess = new cStoreSafeDataAccess<TcStoreSafe>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cStoreSafe GetcStoreSafe<cStoreSafe>(TStint<cStoreSafeField> Stint, IDataBase DBBase)
            where cStoreSafe : IcStoreSafe, new()
        {
            // Holds default(cStoreSafe) until GetObject returns. If GetObject throws, the
            // assignment is skipped and the exception propagates after disposal.
            cStoreSafe result = default(cStoreSafe);

            using (cStoreSafeDataAccess<cStoreSafe> DataAccess = new cStoreSafeDataAccess<cStoreSafe>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cStoreSafe> GetcStoreSafes<cStoreSafe>(IDataBase DBBase)
            where cStoreSafe : IcStoreSafe, new()
        {
            Collection<cStoreSafe> result = null;

            using (cStoreSafeDataAccess<cStoreSafe> DataAccess = new cStoreSafeDataAccess<cStoreSafe>())
            {
                // No conditions are added to this TStint before GetObjects receives it.
                TStint<cStoreSafeField> Stint = new TStint<cStoreSafeField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }
        

    }
}
