/*
 * Maps rows of the cItemOptional table, which pair an ItemId with an OptionalId, to and from
 * objects of the type parameter cItemOptional. It uses the same DataAccess hooks as the cItem
 * mapping: both ids serve as filter conditions and as data columns, and together they form the
 * update key.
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
    /// The new() constraint lets ExtractObjectFromReader create a fresh object for each row it
    /// reads.
    /// </summary>
    public class cItemOptionalDataAccess<cItemOptional> : DataAccess<TStint<cItemOptionalField>, cItemOptionalField, cItemOptional> where cItemOptional : IcItemOptional, new()
    {
        #region Constructors

        public cItemOptionalDataAccess()
		{
			TableName = "cItemOptional";
		}

		#endregion //Constructor

		#region Override Methods

		/// <summary>
		/// Only ItemId and OptionalId exist, so any filter can use just these two columns.
		/// </summary>
		protected override void AddConds(BaseSqlBuilder SqlBuilder, TStint<cItemOptionalField> stint)
		{
			AddCond( SqlBuilder , stint , cItemOptionalField.ItemId );
			AddCond( SqlBuilder , stint , cItemOptionalField.OptionalId );
		}

		protected override void SetParameter(IDataBase DBBase, TStint<cItemOptionalField> stint)
		{
			SetParameter(DBBase, stint, cItemOptionalField.ItemId, DbType.String);
			SetParameter(DBBase, stint, cItemOptionalField.OptionalId, DbType.String);
		}

		/// <summary>
		/// A null id is written as an empty string, not as DBNull.
		/// </summary>
		protected override void SetParameter(IDataBase DBBase, cItemOptional obj)
		{
			SetParameter(DBBase, cItemOptionalField.ItemId, DbType.String, obj.ItemId != null ? obj.ItemId : "" );
			SetParameter(DBBase, cItemOptionalField.OptionalId, DbType.String, obj.OptionalId != null ? obj.OptionalId : "" );
		}

		protected override void AddDataField(UpdateSqlBuilder SqlBuilder)
		{
			SqlBuilder.AddDataField( GetFieldName<cItemOptionalField>( cItemOptionalField.ItemId ) );
			SqlBuilder.AddDataField( GetFieldName<cItemOptionalField>( cItemOptionalField.OptionalId ) );
		}

		/// <summary>
		/// An empty reader gives an empty collection.
		/// </summary>
		public override Collection<cItemOptional> ExtractObjectFromReader(IDataReader Reader)
		{
			Collection<cItemOptional> collection = new Collection<cItemOptional>();
			while( Reader.Read() )
			{
				cItemOptional obj = new cItemOptional();
				obj.ItemId = ParentSys.ToString(Reader[ GetFieldName<cItemOptionalField>( cItemOptionalField.ItemId ) ]);
				obj.OptionalId = ParentSys.ToString(Reader[ GetFieldName<cItemOptionalField>( cItemOptionalField.OptionalId ) ]);
				collection.Add( obj );
			}
			return collection;
		}

		/// <summary>
		/// The key is composite, so both columns are added, in the same order as in
		/// SetUpdateKeyParameter.
		/// </summary>
		protected override void AddUpdateKeyField(UpdateSqlBuilder SqlBuilder)
		{
			SqlBuilder.AddKeyField( GetFieldName<cItemOptionalField>( cItemOptionalField.ItemId ) );
			SqlBuilder.AddKeyField( GetFieldName<cItemOptionalField>( cItemOptionalField.OptionalId ) );
		}
		protected override void SetUpdateKeyParameter(IDataBase DBBase, cItemOptional obj)
		{
			// A null id becomes DBNull here, unlike the empty string used in the data
			// SetParameter.
			DBBase.SetParameter(GetKeyParamName<cItemOptionalField>( cItemOptionalField.ItemId ) , DbType.String , obj.ItemId != null ? (object) obj.ItemId : DBNull.Value );
			DBBase.SetParameter(GetKeyParamName<cItemOptionalField>( cItemOptionalField.OptionalId ) , DbType.String , obj.OptionalId != null ? (object) obj.OptionalId : DBNull.Value );
		}

		#endregion //Override Methods
    }
}
