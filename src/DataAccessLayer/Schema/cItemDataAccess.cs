/*
 * Maps rows of the cItem table to and from objects of the type parameter cItem by overriding the
 * DataAccess hooks, working through the same cItemField list in the same order in each of them.
 * AddConds and the stint SetParameter supply filter conditions and their parameter types, the
 * object SetParameter and AddDataField supply columns and values for writing, and
 * ExtractObjectFromReader turns reader rows into new objects. AddUpdateKeyField and
 * SetUpdateKeyParameter name ItemId as the row key. Unset numbers and dates are carried on the
 * object as MinValue markers, which the read and write methods convert.
 */
using PioLibraryCore;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using vPOSCoreDataAccess.ObjectLayer.Schema;
using System.Collections.ObjectModel;
using System.Data;
using System;

namespace vPOSCoreDataAccess.DataAccessLayer.Schema
{
    /// <summary>
    /// The new() constraint lets ExtractObjectFromReader create one object per row, and IcItem
    /// gives access to the properties mapped below.
    /// </summary>
    public class cItemDataAccess<cItem> : DataAccess<TStint<cItemField>, cItemField, cItem> where cItem : IcItem, new()
    {
        #region Constructors

        public cItemDataAccess()
		{
			// Sets the inherited TableName; no other state is set by this class.
			TableName = "cItem";
		}

		#endregion //Constructor

		#region Override Methods

		/// <summary>
		/// Passes all 29 cItemField values to AddCond together with the stint. Whether a field
		/// actually becomes a condition is decided inside AddCond.
		/// </summary>
		protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cItemField> stint)
		{
			AddCond( SqlBuilder , stint , cItemField.ItemId );
			AddCond( SqlBuilder , stint , cItemField.OrgId );
			AddCond( SqlBuilder , stint , cItemField.ParentId );
			AddCond( SqlBuilder , stint , cItemField.iNumber );
			AddCond( SqlBuilder , stint , cItemField.iModel );
			AddCond( SqlBuilder , stint , cItemField.iPNCode );
			AddCond( SqlBuilder , stint , cItemField.iBarcode );
			AddCond( SqlBuilder , stint , cItemField.iName );
			AddCond( SqlBuilder , stint , cItemField.iName2 );
			AddCond( SqlBuilder , stint , cItemField.iBrandID );
			AddCond( SqlBuilder , stint , cItemField.iBrand );
			AddCond( SqlBuilder , stint , cItemField.iSort );
			AddCond( SqlBuilder , stint , cItemField.iUnit );
			AddCond( SqlBuilder , stint , cItemField.iPriceBase );
			AddCond( SqlBuilder , stint , cItemField.iPrice );
			AddCond( SqlBuilder , stint , cItemField.iPrice2 );
			AddCond( SqlBuilder , stint , cItemField.iPrice3 );
			AddCond( SqlBuilder , stint , cItemField.iPrice4 );
			AddCond( SqlBuilder , stint , cItemField.iPrice5 );
			AddCond( SqlBuilder , stint , cItemField.iPrice6 );
			AddCond( SqlBuilder , stint , cItemField.iSPQ );
			AddCond( SqlBuilder , stint , cItemField.iSNControl );
			AddCond( SqlBuilder , stint , cItemField.iType );
			AddCond( SqlBuilder , stint , cItemField.iDel );
			AddCond( SqlBuilder , stint , cItemField.iNoImport );
			AddCond( SqlBuilder , stint , cItemField.iMemo );
			AddCond( SqlBuilder , stint , cItemField.sysMemo );
			AddCond( SqlBuilder , stint , cItemField.updater );
			AddCond( SqlBuilder , stint , cItemField.updated );
		}

		/// <summary>
		/// Gives each filter field its DbType, in the same order as AddConds: Int32 for iSort,
		/// iSPQ, iSNControl and iType, Double for the seven price fields, Boolean for iDel and
		/// iNoImport, DateTime for updated, and String for the rest.
		/// </summary>
		protected override void SetParameter(IDataBase DBBase, TStint<cItemField> stint)
		{
			SetParameter(DBBase, stint, cItemField.ItemId, DbType.String);
			SetParameter(DBBase, stint, cItemField.OrgId, DbType.String);
			SetParameter(DBBase, stint, cItemField.ParentId, DbType.String);
			SetParameter(DBBase, stint, cItemField.iNumber, DbType.String);
			SetParameter(DBBase, stint, cItemField.iModel, DbType.String);
			SetParameter(DBBase, stint, cItemField.iPNCode, DbType.String);
			SetParameter(DBBase, stint, cItemField.iBarcode, DbType.String);
			SetParameter(DBBase, stint, cItemField.iName, DbType.String);
			SetParameter(DBBase, stint, cItemField.iName2, DbType.String);
			SetParameter(DBBase, stint, cItemField.iBrandID, DbType.String);
			SetParameter(DBBase, stint, cItemField.iBrand, DbType.String);
			SetParameter(DBBase, stint, cItemField.iSort, DbType.Int32);
			SetParameter(DBBase, stint, cItemField.iUnit, DbType.String);
			SetParameter(DBBase, stint, cItemField.iPriceBase, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iPrice, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iPrice2, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iPrice3, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iPrice4, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iPrice5, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iPrice6, DbType.Double);
			SetParameter(DBBase, stint, cItemField.iSPQ, DbType.Int32);
			SetParameter(DBBase, stint, cItemField.iSNControl, DbType.Int32);
			SetParameter(DBBase, stint, cItemField.iType, DbType.Int32);
			SetParameter(DBBase, stint, cItemField.iDel, DbType.Boolean);
			SetParameter(DBBase, stint, cItemField.iNoImport, DbType.Boolean);
			SetParameter(DBBase, stint, cItemField.iMemo, DbType.String);
			SetParameter(DBBase, stint, cItemField.sysMemo, DbType.String);
			SetParameter(DBBase, stint, cItemField.updater, DbType.String);
			SetParameter(DBBase, stint, cItemField.updated, DbType.DateTime);
		}

		/// <summary>
		/// Converts each property of obj into a parameter value. Null in ItemId, OrgId, ParentId,
		/// iNumber, iName or updater becomes an empty string. Null in the other string fields
		/// becomes DBNull.
		/// </summary>
		protected override void SetParameter(IDataBase DBBase, cItem obj)
		{
			SetParameter(DBBase, cItemField.ItemId, DbType.String, obj.ItemId != null ? obj.ItemId : "" );
			SetParameter(DBBase, cItemField.OrgId, DbType.String, obj.OrgId != null ? obj.OrgId : "" );
			SetParameter(DBBase, cItemField.ParentId, DbType.String, obj.ParentId != null ? obj.ParentId : "" );
			SetParameter(DBBase, cItemField.iNumber, DbType.String, obj.iNumber != null ? obj.iNumber : "" );
			// The cast to object is needed because string and DBNull have no common type for the
			// conditional operator.
			SetParameter(DBBase, cItemField.iModel, DbType.String, obj.iModel != null ? (object) obj.iModel : DBNull.Value);
			SetParameter(DBBase, cItemField.iPNCode, DbType.String, obj.iPNCode != null ? (object) obj.iPNCode : DBNull.Value);
			SetParameter(DBBase, cItemField.iBarcode, DbType.String, obj.iBarcode != null ? (object) obj.iBarcode : DBNull.Value);
			SetParameter(DBBase, cItemField.iName, DbType.String, obj.iName != null ? obj.iName : "" );
			SetParameter(DBBase, cItemField.iName2, DbType.String, obj.iName2 != null ? (object) obj.iName2 : DBNull.Value);
			SetParameter(DBBase, cItemField.iBrandID, DbType.String, obj.iBrandID != null ? (object) obj.iBrandID : DBNull.Value);
			SetParameter(DBBase, cItemField.iBrand, DbType.String, obj.iBrand != null ? (object) obj.iBrand : DBNull.Value);
			// int.MinValue is the unset marker that ExtractObjectFromReader also uses. For
			// example, iSort 5 is passed as 5, while iSort int.MinValue is passed as an empty
			// string, not as a number.
			SetParameter(DBBase, cItemField.iSort, DbType.Int32, obj.iSort != int.MinValue ? obj.iSort : "" );
			SetParameter(DBBase, cItemField.iUnit, DbType.String, obj.iUnit != null ? (object) obj.iUnit : DBNull.Value);
			// For iPriceBase, iPrice and iPrice2, double.MinValue marks an unset price and is
			// replaced by an empty string, the same way as the int fields.
			SetParameter(DBBase, cItemField.iPriceBase, DbType.Double, obj.iPriceBase != double.MinValue ? obj.iPriceBase : "" );
			SetParameter(DBBase, cItemField.iPrice, DbType.Double, obj.iPrice != double.MinValue ? obj.iPrice : "" );
			SetParameter(DBBase, cItemField.iPrice2, DbType.Double, obj.iPrice2 != double.MinValue ? obj.iPrice2 : "" );
			// Prices 3 to 6 are nullable on the object. When they have no value or hold the unset
			// marker double.MinValue they are written as DBNull, not as a sentinel.
			SetParameter(DBBase, cItemField.iPrice3, DbType.Double, obj.iPrice3.HasValue && obj.iPrice3 != double.MinValue ? (object) obj.iPrice3 : DBNull.Value );
			SetParameter(DBBase, cItemField.iPrice4, DbType.Double, obj.iPrice4.HasValue && obj.iPrice4 != double.MinValue ? (object) obj.iPrice4 : DBNull.Value );
			SetParameter(DBBase, cItemField.iPrice5, DbType.Double, obj.iPrice5.HasValue && obj.iPrice5 != double.MinValue ? (object) obj.iPrice5 : DBNull.Value );
			SetParameter(DBBase, cItemField.iPrice6, DbType.Double, obj.iPrice6.HasValue && obj.iPrice6 != double.MinValue ? (object) obj.iPrice6 : DBNull.Value );
			// iSPQ and iType follow the iSort rule: int.MinValue is passed as an empty string.
			SetParameter(DBBase, cItemField.iSPQ, DbType.Int32, obj.iSPQ != int.MinValue ? obj.iSPQ : "" );
			// Unlike iSPQ and iType, an unset iSNControl is sent as 0 rather than as an empty
			// string.
			SetParameter(DBBase, cItemField.iSNControl, DbType.Int32, obj.iSNControl != int.MinValue ? obj.iSNControl : 0 );
			SetParameter(DBBase, cItemField.iType, DbType.Int32, obj.iType != int.MinValue ? obj.iType : "" );
			// Only a true flag is passed as the bool itself. False is passed as the integer 0, and
			// iNoImport below follows the same rule.
			SetParameter(DBBase, cItemField.iDel, DbType.Boolean, obj.iDel == true ? obj.iDel : 0 );
			SetParameter(DBBase, cItemField.iNoImport, DbType.Boolean, obj.iNoImport == true ? obj.iNoImport : 0 );
			SetParameter(DBBase, cItemField.iMemo, DbType.String, obj.iMemo != null ? (object) obj.iMemo : DBNull.Value);
			SetParameter(DBBase, cItemField.sysMemo, DbType.String, obj.sysMemo != null ? (object) obj.sysMemo : DBNull.Value);
			SetParameter(DBBase, cItemField.updater, DbType.String, obj.updater != null ? obj.updater : "" );
			// DateTime.MinValue marks an unset timestamp and is passed as an empty string. Any
			// other value of updated goes through unchanged.
			SetParameter(DBBase, cItemField.updated, DbType.DateTime, obj.updated != DateTime.MinValue ? obj.updated : "" );
		}

		/// <summary>
		/// Adds all 29 columns as data fields, including the key ItemId, in the same order as the
		/// parameter methods above.
		/// </summary>
		protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
		{
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.ItemId ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.OrgId ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.ParentId ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iNumber ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iModel ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPNCode ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iBarcode ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iName ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iName2 ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iBrandID ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iBrand ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iSort ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iUnit ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPriceBase ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPrice ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPrice2 ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPrice3 ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPrice4 ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPrice5 ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iPrice6 ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iSPQ ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iSNControl ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iType ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iDel ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iNoImport ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.iMemo ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.sysMemo ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.updater ) );
			SqlBuilder.AddDataField( GetFieldName<cItemField>( cItemField.updated ) );
		}

		/// <summary>
		/// Reads the reader to its end and builds one new object per row, so an empty result gives
		/// an empty collection, never null. Columns are looked up by the names GetFieldName
		/// returns, so those names must match the selected columns.
		/// </summary>
		public override Collection<cItem> ExtractObjectFromReader(IDataReader Reader)
		{
			Collection<cItem> collection = new Collection<cItem>();
			while( Reader.Read() )
			{
				cItem obj = new cItem();
				obj.ItemId = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.ItemId ) ]);
				obj.OrgId = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.OrgId ) ]);
				obj.ParentId = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.ParentId ) ]);
				obj.iNumber = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iNumber ) ]);
				obj.iModel = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iModel ) ]);
				obj.iPNCode = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iPNCode ) ]);
				obj.iBarcode = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iBarcode ) ]);
				obj.iName = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iName ) ]);
				obj.iName2 = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iName2 ) ]);
				obj.iBrandID = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iBrandID ) ]);
				obj.iBrand = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iBrand ) ]);
				// The second argument is the marker int.MinValue, the same value SetParameter
				// checks for. A stored marker therefore goes back through SetParameter as an empty
				// string.
				obj.iSort = ParentSys.ToInt32(Reader[ GetFieldName<cItemField>( cItemField.iSort ) ] , int.MinValue);
				obj.iUnit = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iUnit ) ]);
				obj.iPriceBase = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPriceBase ) ] , double.MinValue);
				obj.iPrice = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPrice ) ] , double.MinValue);
				obj.iPrice2 = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPrice2 ) ] , double.MinValue);
				// Prices 3 to 6 are nullable on the object, but they are filled here with a plain
				// double, falling back to double.MinValue. As the comment in SetParameter states,
				// that marker is written back as DBNull.
				obj.iPrice3 = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPrice3 ) ] , double.MinValue);
				obj.iPrice4 = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPrice4 ) ] , double.MinValue);
				obj.iPrice5 = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPrice5 ) ] , double.MinValue);
				obj.iPrice6 = ParentSys.ToDouble(Reader[ GetFieldName<cItemField>( cItemField.iPrice6 ) ] , double.MinValue);
				obj.iSPQ = ParentSys.ToInt32(Reader[ GetFieldName<cItemField>( cItemField.iSPQ ) ] , int.MinValue);
				obj.iSNControl = ParentSys.ToInt32(Reader[ GetFieldName<cItemField>( cItemField.iSNControl ) ] , int.MinValue);
				obj.iType = ParentSys.ToInt32(Reader[ GetFieldName<cItemField>( cItemField.iType ) ] , int.MinValue);
				// The flags fall back to false, which SetParameter writes as 0.
				obj.iDel = ParentSys.ToBoolean(Reader[ GetFieldName<cItemField>( cItemField.iDel ) ] , false);
				obj.iNoImport = ParentSys.ToBoolean(Reader[ GetFieldName<cItemField>( cItemField.iNoImport ) ] , false);
				obj.iMemo = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.iMemo ) ]);
				obj.sysMemo = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.sysMemo ) ]);
				obj.updater = ParentSys.ToString(Reader[ GetFieldName<cItemField>( cItemField.updater ) ]);
				// A fallback of DateTime.MinValue is written back as an empty string by
				// SetParameter.
				obj.updated = ParentSys.ToDateTime(Reader[ GetFieldName<cItemField>( cItemField.updated ) ] , DateTime.MinValue);
				collection.Add( obj );
			}
			return collection;
		}

		/// <summary>
		/// ItemId is the only key column used to find the row to update.
		/// </summary>
		protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
		{
			SqlBuilder.AddKeyField( GetFieldName<cItemField>( cItemField.ItemId ) );
		}
		protected override void SetUpdateKeyParameter(IDataBase DBBase, cItem obj)
		{
			// Here a null ItemId becomes DBNull, whereas the data SetParameter turns a null ItemId
			// into an empty string.
			DBBase.SetParameter(GetKeyParamName<cItemField>( cItemField.ItemId ) , DbType.String , obj.ItemId != null ? (object) obj.ItemId : DBNull.Value );
		}

		#endregion //Override Methods
    }
}
