/*
 * Maps rows of the cOffers table to and from objects of the caller's chosen type. Each row holds
 * an offer id, the integer fields oClass and oType, the oDisable flag, the oStart and oExp
 * DateTime fields, an updater string and an updated DateTime. The base DataAccess class calls
 * these overrides. All eight fields feed filter conditions with typed parameters and are written
 * as data. OffersId alone is the update key, and ExtractObjectFromReader rebuilds objects from
 * result rows.
 */
using System;
using System.Data;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The type parameter is bound to IcOffers and needs a parameterless constructor, which
    /// ExtractObjectFromReader uses to create one object per row.
    /// </summary>
    public class cOffersDataAccess<cOffers> : DataAccess<TStint<cOffersField>, cOffersField, cOffers>
        where cOffers : IcOffers, new()
    {
        #region Constructors
        public cOffersDataAccess() : base(){ TableName = "cOffers"; }
        #endregion

        #region Private Methods
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cOffersField> stint)
        {
            base.AddCond(SqlBuilder, stint, cOffersField.OffersId);
            base.AddCond(SqlBuilder, stint, cOffersField.oClass);
            base.AddCond(SqlBuilder, stint, cOffersField.oType);
            base.AddCond(SqlBuilder, stint, cOffersField.oDisable);
            base.AddCond(SqlBuilder, stint, cOffersField.oStart);
            base.AddCond(SqlBuilder, stint, cOffersField.oExp);
            base.AddCond(SqlBuilder, stint, cOffersField.updater);
            base.AddCond(SqlBuilder, stint, cOffersField.updated);
        }
        /// <summary>
        /// Mirrors AddConds field for field, binding oClass and oType as Int32, oDisable as Boolean
        /// and the three time fields as DateTime; a field added to one list should be added to the
        /// other.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cOffersField> stint)
        {
            base.SetParameter(DBBase, stint, cOffersField.OffersId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersField.oClass, DbType.Int32);
            base.SetParameter(DBBase, stint, cOffersField.oType, DbType.Int32);
            base.SetParameter(DBBase, stint, cOffersField.oDisable, DbType.Boolean);
            base.SetParameter(DBBase, stint, cOffersField.oStart, DbType.DateTime);
            base.SetParameter(DBBase, stint, cOffersField.oExp, DbType.DateTime);
            base.SetParameter(DBBase, stint, cOffersField.updater, DbType.String);
            base.SetParameter(DBBase, stint, cOffersField.updated, DbType.DateTime);
        }
        protected override void SetParameter(IDataBase DBBase, cOffers obj)
        {
            // A null OffersId or updater is sent as an empty string.
            base.SetParameter(DBBase, cOffersField.OffersId, DbType.String, (obj.OffersId != null ? obj.OffersId : ""));
            // int.MinValue and DateTime.MinValue act as sentinels here and on the lines below.
            // When oClass or oType equals int.MinValue, or oStart, oExp or updated equals
            // DateTime.MinValue, an empty string object is passed in place of the value. Any other
            // value, such as an oClass of 0 or 3, is boxed and passed as is.
            base.SetParameter(DBBase, cOffersField.oClass, DbType.Int32, (obj.oClass != int.MinValue ? (object)obj.oClass : ""));
            base.SetParameter(DBBase, cOffersField.oType, DbType.Int32, (obj.oType != int.MinValue ? (object)obj.oType : ""));
            // A true oDisable is passed as the boolean true, but false is passed as the integer 0
            // rather than as false.
            base.SetParameter(DBBase, cOffersField.oDisable, DbType.Boolean, (obj.oDisable ? (object)obj.oDisable : 0));
            base.SetParameter(DBBase, cOffersField.oStart, DbType.DateTime, (obj.oStart != DateTime.MinValue ? (object)obj.oStart : ""));
            base.SetParameter(DBBase, cOffersField.oExp, DbType.DateTime, (obj.oExp != DateTime.MinValue ? (object)obj.oExp : ""));
            base.SetParameter(DBBase, cOffersField.updater, DbType.String, (obj.updater != null ? obj.updater : ""));
            base.SetParameter(DBBase, cOffersField.updated, DbType.DateTime, (obj.updated != DateTime.MinValue ? (object)obj.updated : ""));
        }
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.OffersId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.oClass));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.oType));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.oDisable));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.oStart));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.oExp));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.updater));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersField.updated));
        }
        public override Collection<cOffers> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cOffers> rc = new Collection<cOffers>();
            // Creates one object per remaining row, in reader order, and returns an empty
            // collection when there are no rows. Each of the eight columns is read by the name
            // GetFieldName gives, so the query must return all of them.
            while (Reader.Read()) 
            {
                cOffers Obj = new cOffers();
                Obj.OffersId = ParentSys.ToString(Reader[GetFieldName(cOffersField.OffersId)]);
                Obj.oClass = ParentSys.ToInt32(Reader[GetFieldName(cOffersField.oClass)]);
                Obj.oType = ParentSys.ToInt32(Reader[GetFieldName(cOffersField.oType)]);
                Obj.oDisable = ParentSys.ToBoolean(Reader[GetFieldName(cOffersField.oDisable)]);
                Obj.oStart = ParentSys.ToDateTime(Reader[GetFieldName(cOffersField.oStart)]);
                Obj.oExp = ParentSys.ToDateTime(Reader[GetFieldName(cOffersField.oExp)]);
                Obj.updater = ParentSys.ToString(Reader[GetFieldName(cOffersField.updater)]);
                Obj.updated = ParentSys.ToDateTime(Reader[GetFieldName(cOffersField.updated)]);
                rc.Add(Obj);
            }
            return rc;
        }
        /// <summary>
        /// OffersId alone is the key, so an update finds its row by offer id, and the other seven
        /// columns are the values written to it.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder) 
        {
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersField.OffersId));
        }
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cOffers obj) 
        {
            // The key value is bound under its GetKeyParamName name, apart from the OffersId data
            // parameter. A null id becomes DBNull here, not the empty string that SetParameter
            // uses.
            DBBase.SetParameter(base.GetKeyParamName(cOffersField.OffersId), DbType.String, obj.OffersId == null ? DBNull.Value : (object)(obj.OffersId));
        }
        #endregion
    }
}
