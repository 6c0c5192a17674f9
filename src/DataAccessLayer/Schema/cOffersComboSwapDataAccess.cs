/*
 * Maps rows of the cOffersComboSwap table, each linking an offer id, an item id and a swap id, to
 * and from objects of the caller's chosen type. The base DataAccess class calls these overrides in
 * turn. They supply condition fields with their typed parameters for filtering, column values and
 * data fields for writing, and key fields and key values for updates. ExtractObjectFromReader
 * turns result rows back into objects. All three columns are strings, and together they also form
 * the update key.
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
    /// The type parameter is bound to IcOffersComboSwap and needs a parameterless constructor,
    /// which ExtractObjectFromReader uses to create one object per row.
    /// </summary>
    public class cOffersComboSwapDataAccess<cOffersComboSwap> : DataAccess<TStint<cOffersComboSwapField>, cOffersComboSwapField, cOffersComboSwap>
        where cOffersComboSwap : IcOffersComboSwap, new()
    {
        #region Constructors
        public cOffersComboSwapDataAccess() : base(){ TableName = "cOffersComboSwap"; }
        #endregion

        #region Private Methods
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cOffersComboSwapField> stint)
        {
            base.AddCond(SqlBuilder, stint, cOffersComboSwapField.OffersId);
            base.AddCond(SqlBuilder, stint, cOffersComboSwapField.ItemId);
            base.AddCond(SqlBuilder, stint, cOffersComboSwapField.SwapId);
        }
        /// <summary>
        /// Mirrors AddConds field for field and binds every parameter as a string; a field added to
        /// one list should be added to the other.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cOffersComboSwapField> stint)
        {
            base.SetParameter(DBBase, stint, cOffersComboSwapField.OffersId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersComboSwapField.ItemId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersComboSwapField.SwapId, DbType.String);
        }
        protected override void SetParameter(IDataBase DBBase, cOffersComboSwap obj)
        {
            // The value passed is never null: a null OffersId, ItemId or SwapId is replaced by an
            // empty string. SetUpdateKeyParameter, by contrast, turns a null into DBNull.
            base.SetParameter(DBBase, cOffersComboSwapField.OffersId, DbType.String, (obj.OffersId != null ? obj.OffersId : ""));
            base.SetParameter(DBBase, cOffersComboSwapField.ItemId, DbType.String, (obj.ItemId != null ? obj.ItemId : ""));
            base.SetParameter(DBBase, cOffersComboSwapField.SwapId, DbType.String, (obj.SwapId != null ? obj.SwapId : ""));
        }
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(base.GetFieldName(cOffersComboSwapField.OffersId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersComboSwapField.ItemId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersComboSwapField.SwapId));
        }
        public override Collection<cOffersComboSwap> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cOffersComboSwap> rc = new Collection<cOffersComboSwap>();
            // Builds one object per remaining row, in reader order, and returns an empty
            // collection when there are no rows. The query must return the three columns under the
            // names GetFieldName gives.
            while (Reader.Read()) 
            {
                cOffersComboSwap Obj = new cOffersComboSwap();
                Obj.OffersId = ParentSys.ToString(Reader[GetFieldName(cOffersComboSwapField.OffersId)]);
                Obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cOffersComboSwapField.ItemId)]);
                Obj.SwapId = ParentSys.ToString(Reader[GetFieldName(cOffersComboSwapField.SwapId)]);
                rc.Add(Obj);
            }
            return rc;
        }
        /// <summary>
        /// Every column is part of the key, so an update locates its row by the full triple, while
        /// AddDataField lists the same three columns as the data to write.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder) 
        {
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersComboSwapField.OffersId));
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersComboSwapField.ItemId));
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersComboSwapField.SwapId));
        }
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cOffersComboSwap obj) 
        {
            // Key values go under GetKeyParamName names, separate from the data parameters of the
            // same columns, and a null id becomes DBNull rather than an empty string.
            DBBase.SetParameter(base.GetKeyParamName(cOffersComboSwapField.OffersId), DbType.String, obj.OffersId == null ? DBNull.Value : (object)(obj.OffersId));
            DBBase.SetParameter(base.GetKeyParamName(cOffersComboSwapField.ItemId), DbType.String, obj.ItemId == null ? DBNull.Value : (object)(obj.ItemId));
            DBBase.SetParameter(base.GetKeyParamName(cOffersComboSwapField.SwapId), DbType.String, obj.SwapId == null ? DBNull.Value : (object)(obj.SwapId));
        }
        #endregion
    }
}
