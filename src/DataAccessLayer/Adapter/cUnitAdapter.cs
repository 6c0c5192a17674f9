using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Holds nothing between calls; every method creates and disposes its own cUnitDataAccess, so
    /// Dispose has nothing to release.
    /// </summary>
    internal class cUnitAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The generic parameter hides the cUnit type name; any IcUnit type with a parameterless
        /// constructor is accepted.
        /// </summary>
        internal bool Insert<cUnit>(cUnit obj, IDataBase DBBase)
            where cUnit : IcUnit, new()
        {
            bool f = false;

            using (cUnitDataAccess<cUnit> o = new cUnitDataAccess<cUnit>())
            {
                // The result comes only from InserObject.
                f = o.InserObject(obj, DBBase);
            }


            return f;
        }


        /// <summary>
        /// UnitClass更新
        /// </summary>
        internal bool Update<cUnit>(cUnit obj, IDataBase DBBase)
            where cUnit : IcUnit,new()
        {
            bool f = false;

            using (cUnitDataAccess<cUnit> o = new cUnitDataAccess<cUnit>())
            {
                f = o.UpdateObject(obj, DBBase);
            }


            return f;
        }


        internal bool Delete(TStint<cUnitField> Stint, IDataBase DBBase)
        {
            bool f = false;

            // The delete depends on the condition set alone, so the concrete TcUnit type is used.
            using (cUnitDataAccess<TcUnit> o = new cUnitDataAccess<TcUnit>())
            {
                f = o.DeleteObject(Stint, DBBase);
            }


            return f;
        }


        internal cUnit GetcUnit<cUnit>(TStint<cUnitField> Stint, IDataBase DBBase)
            where cUnit : IcUnit, new()
        {
            // Remains default, null for reference types, unless GetObject assigns it.
            cUnit f = default(cUnit);

            using (cUnitDataAccess<cUnit> o = new cUnitDataAccess<cUnit>())
            {
                f = o.GetObject(Stint, DBBase);
            }


            return f;
        }


        internal Collection<cUnit> GetcUnits<cUnit>(IDataBase DBBase)
            where cUnit : IcUnit, new()
        {
            Collection<cUnit> f = null;

            using (cUnitDataAccess<cUnit> o = new cUnitDataAccess<cUnit>())
            {
                // An empty condition set is passed, so no filter is added here.
                TStint<cUnitField> Stint = new TStint<cUnitField>();
                f = o.GetObjects(Stint, DBBase);
            }


            return f;
        }


    }
}
