/*
 * Maps rows of the cOffersItem table, each pairing an offer id and an item id with a
 * LimitQuantity, to and from objects of the caller's chosen type. The base DataAccess class calls
 * these overrides to get filter fields with typed parameters, column values and data fields for
 * writing, and key fields with key values for updates. ExtractObjectFromReader turns result rows
 * back into objects. OffersId and ItemId together form the update key.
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
    /// The type parameter is bound to IcOffersItem and needs a parameterless constructor, which
    /// ExtractObjectFromReader uses to create one object per row.
    /// </summary>
    public class cOffersItemDataAccess<cOffersItem> : DataAccess<TStint<cOffersItemField>, cOffersItemField, cOffersItem>
        where cOffersItem : IcOffersItem, new()
    {
        #region Constructors
        public cOffersItemDataAccess() : base(){ TableName = "cOffersItem"; }
        #endregion

        #region Private Methods
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cOffersItemField> stint)
        {
            base.AddCond(SqlBuilder, stint, cOffersItemField.OffersId);
            base.AddCond(SqlBuilder, stint, cOffersItemField.ItemId);
            base.AddCond(SqlBuilder, stint, cOffersItemField.LimitQuantity);
        }
        /// <summary>
        /// Mirrors AddConds field for field, binding the ids as strings and LimitQuantity as
        /// Double; a field added to one list should be added to the other.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cOffersItemField> stint)
        {
            base.SetParameter(DBBase, stint, cOffersItemField.OffersId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersItemField.ItemId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersItemField.LimitQuantity, DbType.Double);
        }
        protected override void SetParameter(IDataBase DBBase, cOffersItem obj)
        {
            // A null id is sent as an empty string, whereas SetUpdateKeyParameter sends it as
            // DBNull.
            base.SetParameter(DBBase, cOffersItemField.OffersId, DbType.String, (obj.OffersId != null ? obj.OffersId : ""));
            base.SetParameter(DBBase, cOffersItemField.ItemId, DbType.String, (obj.ItemId != null ? obj.ItemId : ""));
            // A LimitQuantity of double.MinValue is written as 1; any other value, including 0 or
            // 5, is written unchanged.
            base.SetParameter(DBBase, cOffersItemField.LimitQuantity, DbType.Double, (obj.LimitQuantity != double.MinValue ? obj.LimitQuantity : 1));
        }
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(base.GetFieldName(cOffersItemField.OffersId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersItemField.ItemId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersItemField.LimitQuantity));
        }
        public override Collection<cOffersItem> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cOffersItem> rc = new Collection<cOffersItem>();
            // Reads every remaining row in reader order, and a result with no rows gives an empty
            // collection. The query must return all three columns under the names GetFieldName
            // gives.
            while (Reader.Read()) 
            {
                cOffersItem Obj = new cOffersItem();
                Obj.OffersId = ParentSys.ToString(Reader[GetFieldName(cOffersItemField.OffersId)]);
                Obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cOffersItemField.ItemId)]);
                Obj.LimitQuantity = ParentSys.ToDouble(Reader[GetFieldName(cOffersItemField.LimitQuantity)]);
                rc.Add(Obj);
            }
            return rc;
        }
        /// <summary>
        /// The key is the OffersId and ItemId pair, so an update finds its row by offer and item,
        /// and LimitQuantity is the value that can differ.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder) 
        {
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersItemField.OffersId));
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersItemField.ItemId));
        }
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cOffersItem obj) 
        {
            // Key values are bound under GetKeyParamName names, kept separate from the data
            // parameters for the same columns.
            DBBase.SetParameter(base.GetKeyParamName(cOffersItemField.OffersId), DbType.String, obj.OffersId == null ? DBNull.Value : (object)(obj.OffersId));
            DBBase.SetParameter(base.GetKeyParamName(cOffersItemField.ItemId), DbType.String, obj.ItemId == null ? DBNull.Value : (object)(obj.ItemId));
        }
        #endregion
    }
}
