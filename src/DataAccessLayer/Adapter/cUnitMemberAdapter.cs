/*
 * Wraps unit-member records around cUnitMemberDataAccess, using the same per-call pattern: a new
 * data-access object per method, disposed by using, with its result returned. Unlike the other
 * list reads, GetcUnitMembers takes its TStint<cUnitMemberField> from the caller, so the caller
 * supplies the condition.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    internal class cUnitMemberAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The type parameter is named cUnitMember and must implement IcUnitMember with a
        /// parameterless constructor.
        /// </summary>
        internal bool Insert<cUnitMember>(cUnitMember obj, IDataBase DBBase)
            where cUnitMember : IcUnitMember, new()
        {
            bool result = false;

            using (cUnitMemberDataAccess<cUnitMember> DataAccess = new cUnitMemberDataAccess<cUnitMember>())
            {
                result = DataAccess.InserObject(obj, DBBase);
            }


            return result;
        }


        internal bool Update<cUnitMember>(cUnitMember obj, IDataBase DBBase)
            where cUnitMember : IcUnitMember,new()
        {
            bool result = false;

            using (cUnitMemberDataAccess<cUnitMember> DataAccess = new cUnitMemberDataAccess<cUnitMember>())
            {
                result = DataAccess.UpdateObject(obj, DBBase);
            }


            return result;
        }


        internal bool Delete(TStint<cUnitMemberField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // TcUnitMember is the fixed type argument because Delete has no type parameter.
            using (cUnitMemberDataAccess<TcUnitMember> DataAccess = new cUnitMemberDataAccess<TcUnitMember>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }


            return result;
        }


        internal cUnitMember GetcUnitMember<cUnitMember>(TStint<cUnitMemberField> Stint, IDataBase DBBase)
            where cUnitMember : IcUnitMember, new()
        {
            // Initialized to default(cUnitMember) and replaced by GetObject's value. If GetObject
            // throws, nothing is returned and the exception propagates.
            cUnitMember result = default(cUnitMember);

            using (cUnitMemberDataAccess<cUnitMember> DataAccess = new cUnitMemberDataAccess<cUnitMember>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }


            return result;
        }


        internal Collection<cUnitMember> GetcUnitMembers<cUnitMember>(TStint<cUnitMemberField> Stint, IDataBase DBBase)
            where cUnitMember : IcUnitMember, new()
        {
            Collection<cUnitMember> result = null;

            using (cUnitMemberDataAccess<cUnitMember> DataAccess = new cUnitMemberDataAccess<cUnitMember>())
            {
                // The caller's Stint is forwarded untouched. Passing a TStint with no conditions
                // gives the same call that the other adapters make in their list reads.
                result = DataAccess.GetObjects(Stint, DBBase);
            }


            return result;
        }


    }
}
