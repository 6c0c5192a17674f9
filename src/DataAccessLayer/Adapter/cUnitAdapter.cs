/*
 * Wraps unit records around cUnitDataAccess. Each method opens a data-access object in a using
 * block, makes one forwarded call with the caller's IDataBase and returns its result. The adapter
 * has no fields and an empty Dispose, so it can be reused or disposed in any order.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cUnitAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// Inside this method cUnit names the type parameter, not a concrete type. The argument
        /// must implement IcUnit and have a parameterless constructor.
        /// </summary>
        internal bool Insert<cUnit>(cUnit obj, IDataBase DBBase)
            where cUnit : IcUnit, new()
        {
            bool result = false;

            using (cUnitDataAccess<cUnit> DataAccess = new cUnitDataAccess<cUnit>())
            {
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        /// <summary>
        /// UnitClass更新
        /// </summary>
        internal bool Update<cUnit>(cUnit obj, IDataBase DBBase)
            where cUnit : IcUnit,new()
        {
            bool result = false;

            using (cUnitDataAccess<cUnit> DataAccess = new cUnitDataAccess<cUnit>())
            {
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cUnitField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // TcUnit supplies the type argument because Delete itself is not generic.
            using (cUnitDataAccess<TcUnit> DataAccess = new cUnitDataAccess<TcUnit>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cUnit GetcUnit<cUnit>(TStint<cUnitField> Stint, IDataBase DBBase)
            where cUnit : IcUnit, new()
        {
            cUnit result = default(cUnit);

            using (cUnitDataAccess<cUnit> DataAccess = new cUnitDataAccess<cUnit>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cUnit> GetcUnits<cUnit>(IDataBase DBBase)
            where cUnit : IcUnit, new()
        {
            Collection<cUnit> result = null;

            using (cUnitDataAccess<cUnit> DataAccess = new cUnitDataAccess<cUnit>())
            {
                // A fresh TStint with nothing added is passed, so this method sets no condition.
                // GetcUnitMembers in the member adapter differs: it takes its condition from the
                // caller.
                TStint<cUnitField> Stint = new TStint<cUnitField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }


    }
}
