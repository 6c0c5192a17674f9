using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// Stateless; each call opens and disposes its own cUnitMemberDataAccess, so one instance can
    /// be reused freely.
    /// </summary>
    internal class cUnitMemberAdapter : IDisposable
    {

        public void Dispose()
        {
        }


        /// <summary>
        /// The type parameter shadows the cUnitMember name; any IcUnitMember type with a
        /// parameterless constructor can be written.
        /// </summary>
        internal bool Insert<cUnitMember>(cUnitMember obj, IDataBase DBBase)
            where cUnitMember : IcUnitMember, new()
        {
            bool f = false;

            using (cUnitMemberDataAccess<cUnitMember> o = new cUnitMemberDataAccess<cUnitMember>())
            {
                f = o.InserObject(obj, DBBase);
            }


            return f;
        }


        internal bool Update<cUnitMember>(cUnitMember obj, IDataBase DBBase)
            where cUnitMember : IcUnitMember,new()
        {
            bool f = false;

            using (cUnitMemberDataAccess<cUnitMember> o = new cUnitMemberDataAccess<cUnitMember>())
            {
                f = o.UpdateObject(obj, DBBase);
            }


            return f;
        }


        internal bool Delete(TStint<cUnitMemberField> Stint, IDataBase DBBase)
        {
            bool f = false;

            // Only the condition set is used for a delete, so TcUnitMember is fixed as the row
            // type.
            using (cUnitMemberDataAccess<TcUnitMember> o = new cUnitMemberDataAccess<TcUnitMember>())
            {
                f = o.DeleteObject(Stint, DBBase);
            }


            return f;
        }


        internal cUnitMember GetcUnitMember<cUnitMember>(TStint<cUnitMemberField> Stint, IDataBase DBBase)
            where cUnitMember : IcUnitMember, new()
        {
            // Stays default, null for reference types, unless GetObject sets it.
            cUnitMember f = default(cUnitMember);

            using (cUnitMemberDataAccess<cUnitMember> o = new cUnitMemberDataAccess<cUnitMember>())
            {
                f = o.GetObject(Stint, DBBase);
            }


            return f;
        }


        /// <summary>
        /// Unlike the other list readers here, this one takes the caller's condition set and passes
        /// it through unchanged, so the caller decides which members come back.
        /// </summary>
        internal Collection<cUnitMember> GetcUnitMembers<cUnitMember>(TStint<cUnitMemberField> Stint, IDataBase DBBase)
            where cUnitMember : IcUnitMember, new()
        {
            Collection<cUnitMember> f = null;

            using (cUnitMemberDataAccess<cUnitMember> o = new cUnitMemberDataAccess<cUnitMember>())
            {
                f = o.GetObjects(Stint, DBBase);
            }


            return f;
        }


    }
}
