/*
 * Forwards cItemOptional records to a new cItemOptionalDataAccess<T> on each call, hands over the
 * caller's IDataBase and returns that call's result. There is no combined save, so callers decide
 * between Insert and Update themselves. Delete and the single and collection reads take or build a
 * TStint<cItemOptionalField> condition set instead of an object. No fields are kept, so calls can
 * come in any order.
 */
using System;
using System.Collections.ObjectModel;
using PioLibraryCore;
using PioLibraryCore.DataAccessLayer;
using vPOSCoreDataAccess.DataAccessLayer.Schema;
using vPOSCoreDataAccess.ObjectLayer.Schema;

namespace vPOSCoreDataAccess.DataAccessLayer.Adapter
{
    /// <summary>
    /// cItemOptional的Adpter。
    /// </summary>
    internal class cItemOptionalAdapter : IDisposable
    {
        #region Method




        /// <summary>
        /// 新增cItemOptional資料。
        /// </summary>
        /// <typeparam name="cItemOptional">cItemOptional的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Insert<cItemOptional>(cItemOptional obj, IDataBase DBBase) where cItemOptional : IcItemOptional, new()
        {
            // Kept outside the try so finally can see it; a constructor failure leaves it null,
            // and the check below then skips disposal.
            cItemOptionalDataAccess<cItemOptional> cItemOptionalDataAccess = null;
            bool result = false;

            // Only try/finally is used, so exceptions from the insert propagate instead of
            // producing false.
            try
            {
                using (cItemOptionalDataAccess = new cItemOptionalDataAccess<cItemOptional>())
                {
                    result = cItemOptionalDataAccess.InserObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemOptionalDataAccess != null)
                    cItemOptionalDataAccess.Dispose();
            }

            return result;


        }


        /// <summary>
        /// 修改cItemOptional資料。
        /// </summary>
        /// <typeparam name="cItemOptional">cItemOptional的型態。</typeparam>
        /// <param name="obj">要更新的物件。</param>
        /// <param name="DBBase">IDataBase介面。</param>
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Update<cItemOptional>(cItemOptional obj, IDataBase DBBase) where cItemOptional : IcItemOptional, new()
        {
            cItemOptionalDataAccess<cItemOptional> cItemOptionalDataAccess = null;
            bool result = false;

            try
            {
                using (cItemOptionalDataAccess = new cItemOptionalDataAccess<cItemOptional>())
                {
                    // Which row gets changed is settled by the data access's own key handling, not
                    // by anything chosen here.
                    result = cItemOptionalDataAccess.UpdateObject(obj, DBBase);
                }
            }
            finally
            {
                if (cItemOptionalDataAccess != null)
                    cItemOptionalDataAccess.Dispose();

            }

            return result;
        }


        /// <summary>
        /// 刪除cItemOptional資料。
        /// </summary>
        /// <param name="Stint">刪除條件。</param> 
        /// <returns>成功回傳true，否則為false。</returns>
        internal bool Delete(TStint<cItemOptionalField> Stint, IDataBase DBBase)
        {
            bool result = false;

            // Deletion works from the condition set alone, so the data access is fixed to the
            // concrete TcItemOptional type and callers pass no type argument.
            using (cItemOptionalDataAccess<TcItemOptional> DataAccess = new cItemOptionalDataAccess<TcItemOptional>())
            {
                result = DataAccess.DeleteObject(Stint, DBBase);
            }
            return result;
        }


        /// <summary>
        /// 讀取單筆cItemOptional。
        /// </summary>
        /// <typeparam name="cItemOptional">cItemOptional的型態。</typeparam>
        /// <param name="Stint">查詢條件。</param>
        internal cItemOptional GetcItemOptional<cItemOptional>(TStint<cItemOptionalField> Stint, IDataBase DBBase) where cItemOptional : IcItemOptional, new()
        {
            // Starts as default, which is null for a reference type, and is replaced by whatever
            // GetObject returns.
            cItemOptional result = default(cItemOptional);

            using (cItemOptionalDataAccess<cItemOptional> DataAccess = new cItemOptionalDataAccess<cItemOptional>())
            {
                result = DataAccess.GetObject(Stint, DBBase);
            }
            return result;
        }


        /// <summary>
        /// 取得cItemOptional集合。
        /// </summary>
        /// <typeparam name="cItemOptional">cItemOptional的型態。</typeparam>
        /// <returns>傳回cItemOptional集合。</returns>
        internal Collection<cItemOptional> GetcItemOptionals<cItemOptional>(IDataBase DBBase) where cItemOptional : IcItemOptional, new()
        {
            Collection<cItemOptional> result = null;

            using (cItemOptionalDataAccess<cItemOptional> DataAccess = new cItemOptionalDataAccess<cItemOptional>())
            {
                // An empty condition set, so nothing narrows the read by field value.
                TStint<cItemOptionalField> Stint = new TStint<cItemOptionalField>();
                result = DataAccess.GetObjects(Stint, DBBase);
            }
            return result;
        }

        #endregion


        /// <summary>
        /// Empty because the adapter holds nothing; each data access is disposed in the method that
        /// created it.
        /// </summary>
        public void Dispose() { }
    }
}
