/*
 * Maps rows of the cOffersCombo table, each pairing an offer id and an item id with a quantity, to
 * and from objects of the caller's chosen type. The base DataAccess class calls these overrides.
 * AddConds and the stint overload of SetParameter build and bind filter conditions, and the object
 * overload of SetParameter with AddDataField supplies column values. AddUpdateKeyField and
 * SetUpdateKeyParameter name and bind the key that updates match on. ExtractObjectFromReader turns
 * result rows back into objects.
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
    /// The type parameter is bound to IcOffersCombo and needs a parameterless constructor so
    /// ExtractObjectFromReader can create one object per row.
    /// </summary>
    public class cOffersComboDataAccess<cOffersCombo> : DataAccess<TStint<cOffersComboField>, cOffersComboField, cOffersCombo>
        where cOffersCombo : IcOffersCombo, new()
    {
        #region Constructors
        public cOffersComboDataAccess() : base(){ TableName = "cOffersCombo"; }
        #endregion

        #region Private Methods
        protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cOffersComboField> stint)
        {
            base.AddCond(SqlBuilder, stint, cOffersComboField.OffersId);
            base.AddCond(SqlBuilder, stint, cOffersComboField.ItemId);
            base.AddCond(SqlBuilder, stint, cOffersComboField.Quantity);
        }
        /// <summary>
        /// Mirrors AddConds field for field and gives each field the database type its parameter is
        /// bound as, so a field added to one list should be added to the other.
        /// </summary>
        protected override void SetParameter(IDataBase DBBase, TStint<cOffersComboField> stint)
        {
            base.SetParameter(DBBase, stint, cOffersComboField.OffersId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersComboField.ItemId, DbType.String);
            base.SetParameter(DBBase, stint, cOffersComboField.Quantity, DbType.Double);
        }
        protected override void SetParameter(IDataBase DBBase, cOffersCombo obj)
        {
            // Null ids are sent as empty strings here, whereas SetUpdateKeyParameter sends a null
            // id as DBNull.
            base.SetParameter(DBBase, cOffersComboField.OffersId, DbType.String, (obj.OffersId != null ? obj.OffersId : ""));
            base.SetParameter(DBBase, cOffersComboField.ItemId, DbType.String, (obj.ItemId != null ? obj.ItemId : ""));
            // A Quantity of double.MinValue is written as 1; any other value, including 0 or 2.5,
            // is written unchanged.
            base.SetParameter(DBBase, cOffersComboField.Quantity, DbType.Double, (obj.Quantity != double.MinValue ? obj.Quantity : 1));
        }
        protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(base.GetFieldName(cOffersComboField.OffersId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersComboField.ItemId));
            SqlBuilder.AddDataField(base.GetFieldName(cOffersComboField.Quantity));
        }
        public override Collection<cOffersCombo> ExtractObjectFromReader(IDataReader Reader)
        {
            Collection<cOffersCombo> rc = new Collection<cOffersCombo>();
            // Reads every remaining row in reader order. A result with no rows yields an empty
            // collection. Each column is looked up by the name GetFieldName returns, so the query
            // must return all three columns.
            while (Reader.Read()) 
            {
                cOffersCombo Obj = new cOffersCombo();
                Obj.OffersId = ParentSys.ToString(Reader[GetFieldName(cOffersComboField.OffersId)]);
                Obj.ItemId = ParentSys.ToString(Reader[GetFieldName(cOffersComboField.ItemId)]);
                Obj.Quantity = ParentSys.ToDouble(Reader[GetFieldName(cOffersComboField.Quantity)]);
                rc.Add(Obj);
            }
            return rc;
        }
        /// <summary>
        /// Only OffersId and ItemId form the key, so an update finds its row by that pair, and
        /// Quantity is the column whose value can differ between matching rows.
        /// </summary>
        protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder) 
        {
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersComboField.OffersId));
            SqlBuilder.AddKeyField(base.GetFieldName(cOffersComboField.ItemId));
        }
        protected override void SetUpdateKeyParameter(IDataBase DBBase, cOffersCombo obj) 
        {
            // Key values are bound under GetKeyParamName names, kept apart from the data
            // parameters that SetParameter binds for the same columns.
            DBBase.SetParameter(base.GetKeyParamName(cOffersComboField.OffersId), DbType.String, obj.OffersId == null ? DBNull.Value : (object)(obj.OffersId));
            DBBase.SetParameter(base.GetKeyParamName(cOffersComboField.ItemId), DbType.String, obj.ItemId == null ? DBNull.Value : (object)(obj.ItemId));
        }
        #endregion
    }
}
