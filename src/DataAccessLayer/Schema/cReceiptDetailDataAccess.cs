/*
 * Maps rows of the cReceiptDetail table to and from objects of the type parameter by overriding
 * the DataAccess base hooks, and each hook lists the same twelve columns in the same order. The
 * two SetParameter overloads bind values, one from a stint and one from an object. AddConds and
 * AddDataField hand column names to SQL builders. ExtractObjectFromReader reads rows back using
 * the markers that the object SetParameter tests for: null strings, int.MinValue, double.MinValue
 * and DateTime.MinValue. Updates are keyed on ReceiptDetailId alone, so a new column has to be
 * added to every list to keep them aligned.
 */
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using System;
using System.Data;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The type parameter is itself named cReceiptDetail, so inside this class that name means the
    /// caller's type argument, not a concrete class. The new() constraint is what lets
    /// ExtractObjectFromReader construct one per row.
    /// </summary>
    public class cReceiptDetailDataAccess<cReceiptDetail> : DataAccess<TStint<cReceiptDetailField>, cReceiptDetailField, cReceiptDetail>
                     where cReceiptDetail : IcReceiptDetail, new()
    {
        #region 생성자

        public cReceiptDetailDataAccess()
            : base()
        {
            // The table name is the only state this class sets, and every column name comes from
            // GetFieldName over cReceiptDetailField.
            TableName = "cReceiptDetail";
        }

        #endregion

        #region protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, TStint<cReceiptDetailField> stint)
        /// <summary>
        /// Offers each of the twelve columns to the base AddCond along with the stint. This method
        /// only fixes which columns are offered and in what order.
        /// </summary>
        protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, TStint<cReceiptDetailField> stint)
        {
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.ReceiptDetailId);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.ReceiptId);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.ItemId);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdSort);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdPrice);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdQuantity);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdMemo);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdSerialNum);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdBatchNumber);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdBaseDate);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdStock);
            this.AddCond(SqlBuilder, stint, cReceiptDetailField.rdRest);
            
        }
        #endregion

        #region protected override void SetParameter(PioLibraryCore.IDataBase DBBase, TStint<cReceiptDetailField> stint)
        /// <summary>
        /// Binds the stint's values for the same twelve columns with the same DbType per column as
        /// the object overload, for example rdSort as Int32 and rdBaseDate as DateTime.
        /// </summary>
        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, TStint<cReceiptDetailField> stint)
        {
            base.SetParameter(DBBase, stint, cReceiptDetailField.ReceiptDetailId, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailField.ReceiptId, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailField.ItemId, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdSort, DbType.Int32);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdPrice, DbType.Double);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdQuantity, DbType.Double);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdMemo, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdSerialNum, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdBatchNumber, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdBaseDate, DbType.DateTime);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdStock, DbType.Double);
            base.SetParameter(DBBase, stint, cReceiptDetailField.rdRest, DbType.Double);
        }
        #endregion

        #region protected override void SetParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetail obj)
        /// <summary>
        /// Binds one object's values column by column. A null ReceiptDetailId, ReceiptId or ItemId
        /// is sent as an empty string, while a null rdMemo, rdSerialNum or rdBatchNumber is sent as
        /// DBNull.
        /// </summary>
        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetail obj)
        {
            base.SetParameter(DBBase, cReceiptDetailField.ReceiptDetailId, DbType.String, obj.ReceiptDetailId != null ? obj.ReceiptDetailId : "");
            base.SetParameter(DBBase, cReceiptDetailField.ReceiptId, DbType.String, obj.ReceiptId != null ? obj.ReceiptId : "");
            base.SetParameter(DBBase, cReceiptDetailField.ItemId, DbType.String, obj.ItemId != null ? obj.ItemId : "");
            // A real rdSort such as 3 is boxed and bound as Int32. Only int.MinValue, the marker
            // ExtractObjectFromReader uses for this column, takes the other branch.
            base.SetParameter(DBBase, cReceiptDetailField.rdSort, DbType.Int32, obj.rdSort != int.MinValue ? (object)obj.rdSort : "");
            base.SetParameter(DBBase, cReceiptDetailField.rdPrice, DbType.Double, obj.rdPrice != double.MinValue ? (object)obj.rdPrice : "");
            base.SetParameter(DBBase, cReceiptDetailField.rdQuantity, DbType.Double, obj.rdQuantity != double.MinValue ? (object)obj.rdQuantity : "");
            base.SetParameter(DBBase, cReceiptDetailField.rdMemo, DbType.String, obj.rdMemo == null ? System.DBNull.Value : (object)obj.rdMemo);
            base.SetParameter(DBBase, cReceiptDetailField.rdSerialNum, DbType.String, obj.rdSerialNum == null ? System.DBNull.Value : (object)obj.rdSerialNum);
            base.SetParameter(DBBase, cReceiptDetailField.rdBatchNumber, DbType.String, obj.rdBatchNumber == null ? System.DBNull.Value : (object)obj.rdBatchNumber);
            // rdBaseDate is the only non-string column whose marker, DateTime.MinValue, is sent as
            // DBNull.
            base.SetParameter(DBBase, cReceiptDetailField.rdBaseDate, DbType.DateTime, obj.rdBaseDate != DateTime.MinValue ? (object)obj.rdBaseDate : System.DBNull.Value);
            base.SetParameter(DBBase, cReceiptDetailField.rdStock, DbType.Double, obj.rdStock != double.MinValue ? (object)obj.rdStock : "");
            base.SetParameter(DBBase, cReceiptDetailField.rdRest, DbType.Double, obj.rdRest != double.MinValue ? (object)obj.rdRest : "");
        }
        #endregion

        #region protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        /// <summary>
        /// Lists the twelve columns given to the update builder as data fields, ReceiptDetailId
        /// included even though AddUpdateKeyField also names it as the key.
        /// </summary>
        protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ReceiptDetailId));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ReceiptId));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ItemId));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdSort));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdPrice));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdQuantity));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdMemo));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdSerialNum));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdBatchNumber));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdBaseDate));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdStock));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdRest));
        }
        #endregion

        #region public override Collection<cReceiptDetail> ExtractObjectFromReader(IDataReader Reader)
        /// <summary>
        /// Creates one new object per row that the reader yields and reads each column by name, so
        /// column order in the result set does not matter. A reader with no rows gives an empty
        /// collection, and the reader is not closed here.
        /// </summary>
        public override System.Collections.ObjectModel.Collection<cReceiptDetail> ExtractObjectFromReader(IDataReader Reader)
        {
            System.Collections.ObjectModel.Collection<cReceiptDetail> returnvalue = new System.Collections.ObjectModel.Collection<cReceiptDetail>();

            while (Reader.Read())
            {
                cReceiptDetail obj = new cReceiptDetail();

                // The second argument to each ParentSys call is the marker for that column's type
                // (null, int.MinValue, double.MinValue or DateTime.MinValue), matching what the
                // object SetParameter treats as unset.
                obj.ReceiptDetailId = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ReceiptDetailId)], null);
                obj.ReceiptId = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ReceiptId)], null);
                obj.ItemId = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ItemId)], null);
                obj.rdSort = PioLibraryCore.ParentSys.ToInt32(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdSort)], int.MinValue);
                obj.rdPrice = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdPrice)], double.MinValue);
                obj.rdQuantity = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdQuantity)], double.MinValue);
                obj.rdMemo = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdMemo)], null);
                obj.rdSerialNum = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdSerialNum)], null);
                obj.rdBatchNumber = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdBatchNumber)], null);
                obj.rdBaseDate = PioLibraryCore.ParentSys.ToDateTime(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdBaseDate)], DateTime.MinValue);
                obj.rdStock = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdStock)], double.MinValue);
                obj.rdRest = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.rdRest)], double.MinValue);
                // Objects are added in reader order, so the collection keeps the ordering the
                // query produced.
                returnvalue.Add(obj);
            }

            return returnvalue;
        }
        #endregion

        #region protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        /// <summary>
        /// ReceiptDetailId is the only key field here, whereas cReceiptDetailSubDataAccess uses
        /// two.
        /// </summary>
        protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddKeyField(this.GetFieldName<cReceiptDetailField>(cReceiptDetailField.ReceiptDetailId));
        }
        #endregion

        #region protected override void SetUpdateKeyParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetail obj)
        protected override void SetUpdateKeyParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetail obj)
        {
            // The key is bound directly on DBBase under the name from GetKeyParamName rather than
            // the data field name. A null id goes as DBNull, while the object SetParameter sends
            // an empty string for the same null.
            DBBase.SetParameter(this.GetKeyParamName<cReceiptDetailField>(cReceiptDetailField.ReceiptDetailId), DbType.String, obj.ReceiptDetailId == null ? System.DBNull.Value : (object)obj.ReceiptDetailId);
        }
        #endregion
    }
}
