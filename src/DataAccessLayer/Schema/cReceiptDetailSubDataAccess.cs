/*
 * Maps rows of the cReceiptDetailSub table to and from objects of the type parameter by overriding
 * the same DataAccess hooks as the receipt-detail class. Every list here has eleven columns: the
 * same ones minus ReceiptId. The object SetParameter and ExtractObjectFromReader share markers
 * (null, int.MinValue, double.MinValue, DateTime.MinValue) so that a value read as unset is
 * treated as unset when bound. Updates are keyed on the pair ReceiptDetailId and ItemId, which
 * AddUpdateKeyField and SetUpdateKeyParameter must list in matching form.
 */
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using System;
using System.Data;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The type parameter is named cReceiptDetailSub, so that name here means the caller's type
    /// argument. The new() constraint allows the per-row construction in ExtractObjectFromReader.
    /// </summary>
    public class cReceiptDetailSubDataAccess<cReceiptDetailSub> : DataAccess<TStint<cReceiptDetailSubField>, cReceiptDetailSubField, cReceiptDetailSub>
                     where cReceiptDetailSub : IcReceiptDetailSub, new()
    {
        #region 생성자

        public cReceiptDetailSubDataAccess()
            : base()
        {
            // The table name is the only state set in this class, and column names come from
            // GetFieldName over cReceiptDetailSubField.
            TableName = "cReceiptDetailSub";
        }

        #endregion

        #region protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, TStint<cReceiptDetailSubField> stint)
        /// <summary>
        /// Offers eleven columns to the base AddCond with the stint. ReceiptId is not among them,
        /// unlike the receipt-detail version.
        /// </summary>
        protected override void AddConds(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.BaseSqlBuilder SqlBuilder, TStint<cReceiptDetailSubField> stint)
        {
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.ReceiptDetailId);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.ItemId);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdSort);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdPrice);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdQuantity);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdMemo);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdSerialNum);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdBatchNumber);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdBaseDate);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdStock);
            this.AddCond(SqlBuilder, stint, cReceiptDetailSubField.rdRest);
            
        }
        #endregion

        #region protected override void SetParameter(PioLibraryCore.IDataBase DBBase, TStint<cReceiptDetailSubField> stint)
        /// <summary>
        /// Uses the same DbType per column as the object overload below: strings for the ids and
        /// text, Int32 for rdSort, Double for the four amounts and DateTime for rdBaseDate.
        /// </summary>
        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, TStint<cReceiptDetailSubField> stint)
        {
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.ReceiptDetailId, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.ItemId, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdSort, DbType.Int32);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdPrice, DbType.Double);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdQuantity, DbType.Double);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdMemo, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdSerialNum, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdBatchNumber, DbType.String);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdBaseDate, DbType.DateTime);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdStock, DbType.Double);
            base.SetParameter(DBBase, stint, cReceiptDetailSubField.rdRest, DbType.Double);
        }
        #endregion

        #region protected override void SetParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetailSub obj)
        /// <summary>
        /// Null ReceiptDetailId or ItemId, which together form the update key, is bound here as an
        /// empty string. Null rdMemo, rdSerialNum or rdBatchNumber is bound as DBNull.
        /// </summary>
        protected override void SetParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetailSub obj)
        {
            base.SetParameter(DBBase, cReceiptDetailSubField.ReceiptDetailId, DbType.String, obj.ReceiptDetailId != null ? obj.ReceiptDetailId : "");
            base.SetParameter(DBBase, cReceiptDetailSubField.ItemId, DbType.String, obj.ItemId != null ? obj.ItemId : "");
            // Only int.MinValue, the marker ExtractObjectFromReader supplies for rdSort, takes the
            // second branch. A value such as 1 is boxed and bound as Int32.
            base.SetParameter(DBBase, cReceiptDetailSubField.rdSort, DbType.Int32, obj.rdSort != int.MinValue ? (object)obj.rdSort : "");
            base.SetParameter(DBBase, cReceiptDetailSubField.rdPrice, DbType.Double, obj.rdPrice != double.MinValue ? (object)obj.rdPrice : "");
            base.SetParameter(DBBase, cReceiptDetailSubField.rdQuantity, DbType.Double, obj.rdQuantity != double.MinValue ? (object)obj.rdQuantity : "");
            base.SetParameter(DBBase, cReceiptDetailSubField.rdMemo, DbType.String, obj.rdMemo == null ? System.DBNull.Value : (object)obj.rdMemo);
            base.SetParameter(DBBase, cReceiptDetailSubField.rdSerialNum, DbType.String, obj.rdSerialNum == null ? System.DBNull.Value : (object)obj.rdSerialNum);
            base.SetParameter(DBBase, cReceiptDetailSubField.rdBatchNumber, DbType.String, obj.rdBatchNumber == null ? System.DBNull.Value : (object)obj.rdBatchNumber);
            // DateTime.MinValue in rdBaseDate becomes DBNull, the only non-string column handled
            // that way.
            base.SetParameter(DBBase, cReceiptDetailSubField.rdBaseDate, DbType.DateTime, obj.rdBaseDate != DateTime.MinValue ? (object)obj.rdBaseDate : System.DBNull.Value);
            base.SetParameter(DBBase, cReceiptDetailSubField.rdStock, DbType.Double, obj.rdStock != double.MinValue ? (object)obj.rdStock : "");
            base.SetParameter(DBBase, cReceiptDetailSubField.rdRest, DbType.Double, obj.rdRest != double.MinValue ? (object)obj.rdRest : "");
        }
        #endregion

        #region protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        /// <summary>
        /// The eleven update data fields include both key columns, ReceiptDetailId and ItemId,
        /// which AddUpdateKeyField also adds as keys.
        /// </summary>
        protected override void AddDataField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.ReceiptDetailId));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.ItemId));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdSort));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdPrice));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdQuantity));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdMemo));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdSerialNum));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdBatchNumber));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdBaseDate));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdStock));
            SqlBuilder.AddDataField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdRest));
        }
        #endregion

        #region public override Collection<cReceiptDetailSub> ExtractObjectFromReader(IDataReader Reader)
        /// <summary>
        /// Creates one object per reader row and reads each column by name, so result column order
        /// is irrelevant. No rows gives an empty collection, and the reader is not closed here.
        /// </summary>
        public override System.Collections.ObjectModel.Collection<cReceiptDetailSub> ExtractObjectFromReader(IDataReader Reader)
        {
            System.Collections.ObjectModel.Collection<cReceiptDetailSub> returnvalue = new System.Collections.ObjectModel.Collection<cReceiptDetailSub>();

            while (Reader.Read())
            {
                cReceiptDetailSub obj = new cReceiptDetailSub();

                // Each ParentSys call gets the marker for its type as second argument, the same
                // value the object SetParameter checks, so unset fields stay recognisable after a
                // read.
                obj.ReceiptDetailId = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.ReceiptDetailId)], null);
                obj.ItemId = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.ItemId)], null);
                obj.rdSort = PioLibraryCore.ParentSys.ToInt32(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdSort)], int.MinValue);
                obj.rdPrice = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdPrice)], double.MinValue);
                obj.rdQuantity = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdQuantity)], double.MinValue);
                obj.rdMemo = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdMemo)], null);
                obj.rdSerialNum = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdSerialNum)], null);
                obj.rdBatchNumber = PioLibraryCore.ParentSys.ToString(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdBatchNumber)], null);
                obj.rdBaseDate = PioLibraryCore.ParentSys.ToDateTime(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdBaseDate)], DateTime.MinValue);
                obj.rdStock = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdStock)], double.MinValue);
                obj.rdRest = PioLibraryCore.ParentSys.ToDouble(Reader[this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.rdRest)], double.MinValue);
                // Objects are appended in the order the reader returns rows.
                returnvalue.Add(obj);
            }

            return returnvalue;
        }
        #endregion

        #region protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        /// <summary>
        /// Two key fields are added, so an update names both ReceiptDetailId and ItemId as its key.
        /// SetUpdateKeyParameter must bind the same two.
        /// </summary>
        protected override void AddUpdateKeyField(PioLibraryCore.Data.SqlBuilder.InteSqlBuilder.UpdateSqlBuilder SqlBuilder)
        {
            SqlBuilder.AddKeyField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.ReceiptDetailId));
            SqlBuilder.AddKeyField(this.GetFieldName<cReceiptDetailSubField>(cReceiptDetailSubField.ItemId));
        }
        #endregion

        #region protected override void SetUpdateKeyParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetailSub obj)
        /// <summary>
        /// Binds both key columns under GetKeyParamName names, separate from the data field names.
        /// A null in either is sent as DBNull rather than the empty string the object SetParameter
        /// uses.
        /// </summary>
        protected override void SetUpdateKeyParameter(PioLibraryCore.IDataBase DBBase, cReceiptDetailSub obj)
        {
            DBBase.SetParameter(this.GetKeyParamName<cReceiptDetailSubField>(cReceiptDetailSubField.ReceiptDetailId), DbType.String, obj.ReceiptDetailId == null ? System.DBNull.Value : (object)obj.ReceiptDetailId);
            DBBase.SetParameter(this.GetKeyParamName<cReceiptDetailSubField>(cReceiptDetailSubField.ItemId), DbType.String, obj.ItemId == null ? System.DBNull.Value : (object)obj.ItemId);
        }
        #endregion
    }
}
