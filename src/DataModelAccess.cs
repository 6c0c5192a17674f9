/*
 * Reads and writes the item, unit, unit-member and offer tables through the database handle held
 * by the base class. Each save method opens a generic DataAccess for one table, hands it the
 * collection plus the key field and the property that fills it, and disposes it when the method
 * ends. Offers also carry four child tables, which are rewritten from inside the offer save
 * callback. The lookup methods build a TStint condition and pass it, with the same database
 * handle, to a table adapter that returns typed objects.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.Data.SqlBuilder.InteSqlBuilder;
using PioLibraryCore.DataAccessLayer;
using PioLibraryCore.DataAccessLayer.Schema;
using vPOSCoreDataAccess.DataAccessLayer.Adapter;
using vPOSCoreDataAccess.DataAccessLayer.Schema;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess
{
    public class DataModelAccess : BasicDataModelAccess
    {
        public DataModelAccess(string DBBasePath) : base(DBBasePath) { }
        public DataModelAccess(IDataBase DBBase) : base(DBBase){ }

        /// <summary>
        /// Builds a SELECT of max(Field) over TableName and runs it as a scalar, so the result is
        /// the largest value in that column, not the time of any row change. Field is placed inside
        /// max(...) exactly as given, so it must be a valid column expression. The scalar and
        /// DefaultTime both go to ParentSys.ToDateTime to produce the returned DateTime.
        /// </summary>
        public DateTime GetTableLastUpdated(string TableName, string Field, DateTime DefaultTime)
        {
            var selectBuilder = CreateSelectBuilder(TableName);
            selectBuilder.AddDataField($"max({Field})");
            DBBase.SelectText = selectBuilder.GetSelectSqlText();
            return ParentSys.ToDateTime(DBBase.ExecuteScalar(), DefaultTime);
        }


        /// <summary>
        /// The tuple gives SaveObjects the key column (ItemId) and a selector that reads the same
        /// key from each object. The unit and unit-member methods below follow the same pattern
        /// with their own key fields.
        /// </summary>
        public void UpdatecItem(Collection<TcItem> obj)
        {
            using var access = new DataAccess<cItemDataAccess<TcItem>, TStint<cItemField>, cItemField, TcItem>(this.DBBase);
            access.SaveObjects(obj, (cItemField.ItemId, new Func<TcItem, object>(f => f.ItemId)));
        }
        public void UpdatecUnit(Collection<TcUnit> obj)
        {
            using var access = new DataAccess<cUnitDataAccess<TcUnit>, TStint<cUnitField>, cUnitField , TcUnit>(this.DBBase);
            access.SaveObjects(obj, (cUnitField.UnitId, new Func<TcUnit, object>(f => f.UnitId)));
        }
        public void UpdatecUnitMember(Collection<TcUnitMember> obj)
        {
            using var access = new DataAccess<cUnitMemberDataAccess<TcUnitMember>, TStint<cUnitMemberField>, cUnitMemberField, TcUnitMember>(this.DBBase);
            access.SaveObjects(obj, (cUnitMemberField.UnitMemberId, new Func<TcUnitMember, object>(f => f.UnitMemberId)));
        }
        public void UpdatecOffers(Collection<TcOffers> obj)
        {
            using var access = new DataAccess<cOffersDataAccess<TcOffers>, TStint<cOffersField>, cOffersField, TcOffers>(this.DBBase);
            // This SaveObjects overload takes a callback called with an offer and a flag. When the
            // flag is true, the callback rewrites each of the four child tables in turn, and it
            // returns the combined flag to SaveObjects. Each if (result) guard means that once one
            // child table fails, the later child tables are left untouched for that offer.
            access.SaveObjects(obj, (ac, result) =>
            {
                if (result)
                {
                    using var access = new DataAccess<cOffersItemDataAccess<TcOffersItem>, TStint<cOffersItemField>, cOffersItemField, TcOffersItem>(this.DBBase);
                    var cond = new TStint<cOffersItemField>();
                    cond.AddStint(cOffersItemField.OffersId, ac.OffersId);
                    // Every child row with this OffersId is deleted before the offer's OffersItem
                    // collection is saved, so the table ends up holding exactly the rows in
                    // memory. If the delete step were dropped, rows removed from the offer would
                    // stay in the table. Combo, level and combo-swap rows are replaced the same
                    // way.
                    result &= access.DeleteObject(cond);
                    result &= access.SaveObjects(ac.OffersItem, (cOffersItemField.OffersId, new Func<TcOffersItem, object>(f => f.OffersId)));
                }
                if (result)
                {
                    using var access = new DataAccess<cOffersComboDataAccess<TcOffersCombo>, TStint<cOffersComboField>, cOffersComboField, TcOffersCombo>(this.DBBase);
                    var cond = new TStint<cOffersComboField>();
                    cond.AddStint(cOffersComboField.OffersId, ac.OffersId);
                    result &= access.DeleteObject(cond);
                    result &= access.SaveObjects(ac.OffersCombo, (cOffersComboField.OffersId, new Func<TcOffersCombo, object>(f => f.OffersId)));
                }
                if (result)
                {
                    using var access = new DataAccess<cOffersLevelDataAccess<TcOffersLevel>, TStint<cOffersLevelField>, cOffersLevelField, TcOffersLevel>(this.DBBase);
                    var cond = new TStint<cOffersLevelField>();
                    cond.AddStint(cOffersLevelField.OffersId, ac.OffersId);
                    result &= access.DeleteObject(cond);
                    result &= access.SaveObjects(ac.OffersLevel, (cOffersLevelField.OffersId, new Func<TcOffersLevel, object>(f => f.OffersId)));
                }
                if (result)
                {
                    using var access = new DataAccess<cOffersComboSwapDataAccess<TcOffersComboSwap>, TStint<cOffersComboSwapField>, cOffersComboSwapField, TcOffersComboSwap>(this.DBBase);
                    var cond = new TStint<cOffersComboSwapField>();
                    cond.AddStint(cOffersComboSwapField.OffersId, ac.OffersId);
                    result &= access.DeleteObject(cond);
                    result &= access.SaveObjects(ac.OffersComboSwap, (cOffersComboSwapField.OffersId, new Func<TcOffersComboSwap, object>(f => f.OffersId)));
                }
                return result;
            }, (cOffersField.OffersId, new Func<TcOffers, object>(f => f.OffersId)));
        }
        /// <summary>
        /// Filters cItems on an exact ItemId match and asks the adapter for a single TcItems.
        /// </summary>
        public TcItems GetItem(string ItemId)
        {
            var cond = new TStint<cItemsField>();
            cond.AddStint(cItemsField.ItemId, ItemId);
            using var adapter = new cItemsAdapter();
            return adapter.GetcItems<TcItems>(cond, this.DBBase);
        }
        /// <summary>
        /// Passes QueryText and ResultCount to the adapter's GetItems together with the fixed
        /// arguments 1 and null, and returns whatever collection the adapter builds.
        /// </summary>
        public Collection<TcItems> GetItem(string QueryText, int ResultCount)
        {
            using var adapter = new cItemsAdapter();
            return adapter.GetItems<TcItems>(1, QueryText, ResultCount, null, this.DBBase);
        }
        /// <summary>
        /// Returns the unit members whose sysMemo column equals the given text exactly.
        /// </summary>
        public Collection<TcUnitMember> UnitMembers(string sysMemo)
        {
            var cond = new TStint<cUnitMemberField>();
            cond.AddStint(cUnitMemberField.sysMemo, sysMemo);
            using var adapter = new cUnitMemberAdapter();
            return adapter.GetcUnitMembers<TcUnitMember>(cond, this.DBBase);
        }


    }
}
