/*
 * Stores supplier prices for components in the Price table and keeps _masterTable, an in-memory
 * copy, in step with every insert, update and delete. A price row links a component (ComponentId)
 * to a supplier (SupplierId) and uses ParentId as a preferred flag: 1 marks the component's
 * preferred price and 0 any other, as Update and the default-price lookups show. Lookups either
 * filter AuxView directly or first resolve titles through the component and supplier repositories.
 * Writes run SQL through MasterRepository first and then patch the cached row with the same
 * values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using System.Data;
using System.Data.SQLite;
using WinHeist.Model;
using WinHeist.Utils;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// datat access implementatation for Price object
    /// </summary>
    public class DBPriceRepository : DBRepositoryBase
    {

        #region Constructors
        public DBPriceRepository(string tableName, bool requireInit)
            :base(tableName, requireInit)
        {  

        }

        #endregion

        #region Data operations functions

        /// <summary>
        /// Part number and URL are normalized and merged by Helper.BuildPartNumberField into one
        /// PartNumber value, which the cached row stores too. Cost uses the invariant culture so
        /// the SQL always gets a dot separator: 12.5m is written as 12.5 and never as 12,5, which
        /// would split into two VALUES items.
        /// </summary>
        public long AddPrice(long pid, string title, long compid, long supid, string partno, string parturl, decimal price,bool canDel)
        {
            string t = title.NormalizeQuotes();

            string pn = partno.NormalizeQuotes();
            string purl = parturl.NormalizeQuotes();

            string pn_field = Helper.BuildPartNumberField(pn, purl);


            DateTime cdate = DateTime.Now;
            string sql =
		        "INSERT INTO " + _masterTable.TableName + " (ParentId, Title, CreateDate, PartNumber, ComponentId, SupplierId, Cost, CanDelete) " +
		        "VALUES (" + pid + ", '" + t + "', '" + cdate.ToString("yyyy-MM-dd") + "', '" + pn_field + "', " + compid + ", " + supid + ", " + price.ToString(CultureInfo.InvariantCulture) + ", " + ((canDel) ? 1 : 0) +")";

            long oid = MasterRepository.ExecuteNonQuery(sql);

            this.AddPriceInMemoryRecord(oid, pid, title, cdate, compid, supid, pn_field, price, canDel);

              return oid;
        }

        public Price GetPriceById(long oid)
        {
            Price item = null;

            DataRow row = GetItemRowById(oid);

            if (row != null)
            {
                item = new Price(row);
            }
            
            return item;
        }

        /// <summary>
        /// The filter quotes the numbers, which DataView converts to the integer column type, so
        /// compid 5 and supid 3 give ComponentId='5' AND SupplierId ='3'. The result is AuxView
        /// itself, and the other lookups here reset its filter, so read it before calling them.
        /// </summary>
        public DataView GetPriceByComponentAndSupplier(long compid, long supid)
        {

            AuxView.RowFilter = "ComponentId='" + compid.ToString() + "' AND SupplierId ='" + supid.ToString() + "'";

            return AuxView;
            
        }

        /// <summary>
        /// Returns the component's preferred price rows, which are the rows with ParentId 1.
        /// </summary>
        public DataView GetDefaultPriceByComponent(long compid)
        {
            AuxView.RowFilter = "";
            AuxView.RowFilter = "ComponentId='" + compid.ToString() + "' AND ParentId ='1'";

            return AuxView;
        }

        /// <summary>
        /// The price of the component with this title at the supplier with this title, or null.
        /// </summary>
        public Price GetPriceByComponentAndSupplier(string comp, string supplier)
        {
            Component c = MasterRepository.ComponentRepository.GetComponentByName(comp);
            Supplier s = MasterRepository.SupplierRepository.GetSupplierByName(supplier);
            // If either title is unknown the result is null before any filter is applied; when
            // several prices match, only the first row of the view is returned.
            if (c == null || s == null)
                return null;
            DataView dv = GetPriceByComponentAndSupplier(c.ObjectId, s.ObjectId);
            return dv.Count > 0 ? new Price(dv[0].Row) : null;
        }

        /// <summary>
        /// The preferred price of the component with this title, or null.
        /// </summary>
        public Price GetDefaultPriceByComponent(string comp)
        {
            Component c = MasterRepository.ComponentRepository.GetComponentByName(comp);
            if (c == null)
                return null;
            DataView dv = GetDefaultPriceByComponent(c.ObjectId);
            return dv.Count > 0 ? new Price(dv[0].Row) : null;
        }

        /// <summary>
        /// Rewrites the title, both links, cost, part number and the preferred flag, so passing pid
        /// 1 or 0 also sets or clears the preference; CreateDate and CanDelete are left as they
        /// are.
        /// </summary>
        public void UpdatePrice(long oid,long pid, long compid, long supid, string title, string partno, string parturl,decimal cost)
        {

            string pn = partno.NormalizeQuotes();
            string purl = parturl.NormalizeQuotes();

            string pn_field = Helper.BuildPartNumberField(pn, purl);

            string sql = "UPDATE " + _masterTable.TableName + " SET Title='" + title.NormalizeQuotes() + "', ParentId=" + pid.ToString()+ ", ComponentId=" + compid.ToString() +", SupplierId=" + supid.ToString() + 
                        ", Cost=" + cost.ToString(CultureInfo.InvariantCulture) +", PartNumber='" + pn_field + "' WHERE ObjectId=" + oid;

            MasterRepository.ExecuteScalar(sql);

            this.UpdatePriceInMemoryRecord(oid, pid, compid, supid, title, pn_field, cost);
    
        }

        private void UpdatePriceDefaultValue(long oid, long pid)
        {
            string sql = "UPDATE " + _masterTable.TableName + " SET ParentId=" + pid + " WHERE ObjectId=" + oid;

            MasterRepository.ExecuteScalar(sql);

            this.UpdatePriceInMemoryRecord(oid, pid);
        }
        
        /// <summary>
        /// Marks the component's price titled 'Default' as preferred by setting its ParentId to 1.
        /// Only the first matching row in the view is changed, and nothing happens when none
        /// exists; the id is read back as text and parsed to long.
        /// </summary>
        public void SetDefaultAsPreferredSupplier(long cid)
        {
              AuxView.RowFilter = "ComponentId='" + cid.ToString() + "' AND Title ='Default'" ;
              if (AuxView.Count > 0)
              {
                  this.UpdatePriceDefaultValue(long.Parse(AuxView[0].Row["ObjectId"].ToString()), 1);    
              }
        }

        /// <summary>
        /// Clears the preferred flag on the component's prices. The SQL sets ParentId 0 on all of
        /// its rows, while the in-memory pass changes only the rows that the preferred filter
        /// selects.
        /// </summary>
        public void ResetPreferredValues(long compid)
        {
            string sql = "UPDATE Price SET ParentId=0 WHERE ComponentId=" + compid.ToString();
            MasterRepository.ExecuteNonQuery(sql);

            this.ResetPreferredValuesInMemory(compid);
        }

        /// <summary>
        /// Rows are matched on ComponentId, so this removes every price of the component with this
        /// id, both in the database and in the cache.
        /// </summary>
        public override void DeleteAllRecordsByParentId(long id)
        {
            string sql = "DELETE FROM " + _masterTable.TableName + " WHERE ComponentId=" + id.ToString();
            MasterRepository.ExecuteScalar(sql);

            DataRow[] reslist = _masterTable.Select("ComponentId=" + id.ToString());
            for (int i = reslist.Length - 1; i >= 0; i--)
            {
                reslist[i].Delete();
            }

            // Delete only marks the selected rows; AcceptChanges then removes them from the table,
            // so later selects and views no longer see them.
            _masterTable.AcceptChanges();

        }

        #endregion

        #region In memory datatable rows operation

        private void AddPriceInMemoryRecord(long id, long pid, string title, DateTime cdate, long compid, long supid,
                                            string partno, decimal price,bool canDel)
        {
            DataRow dr = _masterTable.NewRow();
            dr["ObjectId"] = id;
            dr["ParentId"] = pid;
            dr["Title"] = title;
            dr["CreateDate"] = cdate;
            dr["CanDelete"] = canDel;
            dr["IsActive"] = true;
            dr["ComponentId"] = compid;
            dr["SupplierId"] = supid;
            dr["PartNumber"] = partno;
            dr["Cost"] = price;
            _masterTable.Rows.Add(dr);
            // Commits the new row so that its state is Unchanged rather than Added.
            _masterTable.AcceptChanges();
        }
            

        private void UpdatePriceInMemoryRecord(long oid, long pid, long compid, long supid, string title, string part_num,decimal cost)
        {
            
                DataRow dr = this.GetItemRowById(oid);

                if (dr != null)
                {
                    dr["Title"] = title;
                    dr["IsActive"] = true;
                    dr["ParentId"] = pid;
                    dr["ComponentId"] = compid;
                    dr["SupplierId"] = supid;
                    dr["PartNumber"] = part_num;
                    dr["Cost"] = cost;
                    _masterTable.AcceptChanges();
                
                }            

        }

        private void UpdatePriceInMemoryRecord(long oid, long pid)
        {

            DataRow dr = this.GetItemRowById(oid);

            if (dr != null)
            {
                
                dr["ParentId"] = pid;

                _masterTable.AcceptChanges();

            }

        }

        private void ResetPreferredValuesInMemory(long compid)
        {
            // Uses the preferred-price view, so only cached rows with ParentId 1 are set to 0;
            // AuxView stays filtered on this component afterwards.
            DataView pricelist = GetDefaultPriceByComponent(compid);
            foreach (DataRowView drv in pricelist)
            {
                drv["ParentId"] = 0;
            }

            _masterTable.AcceptChanges();
        }

        #endregion

        #region Schema related functions

        /// <summary>
        /// Runs its statements on every call and derives the preferred flag from titles: rows
        /// titled 'Default' become preferred (ParentId 1) and undeletable (CanDelete 0), and every
        /// other row gets ParentId 0. The two WHERE clauses never match the same row, so their
        /// order in the batch does not change the result.
        /// </summary>
        public override void Update()
        {
            List<DBAction> DBActions = new List<DBAction>();
            DBAction DBItem = null;

            string sql = "Update Price set ParentId = 1, CanDelete = 0 where Title = 'Default'";
            DBItem = new DBAction(DBAction.DBActionType.alter, _masterTable, sql);
            DBActions.Add(DBItem);

            sql = "Update Price Set ParentId = 0 where Title <> 'Default'";
            DBItem = new DBAction(DBAction.DBActionType.alter, _masterTable, sql);
            DBActions.Add(DBItem);

            MasterRepository.ExecuteBatchQuery(DBActions);
        }

        /// <summary>
        /// In this schema, ParentId holds the preferred flag rather than a parent id, and Cost is
        /// declared as CURRENCY(6, 2) with a default of 0.00.
        /// </summary>
        public override string GetTableCreateSQL()
        {
            return "CREATE TABLE [Price] (" +
                  "[ObjectId] INTEGER PRIMARY KEY NOT NULL," +
                  "[ParentId] INTEGER DEFAULT 0 NOT NULL," +
                  "[Title] NVARCHAR(255) DEFAULT 'NA' NOT NULL," +
                  "[CreateDate] DATE DEFAULT CURRENT_DATE NOT NULL," +
                  "[CanDelete] BOOLEAN DEFAULT 1 NOT NULL," +
                  "[IsActive] BOOLEAN DEFAULT 1 NOT NULL," +
                  "[ComponentId] INTEGER DEFAULT 0," +
                  "[SupplierId] INTEGER DEFAULT 0," +
                  "[PartNumber] NVARCHAR(80)," +
                  "[Cost] CURRENCY(6, 2) DEFAULT 0.00);";

        }

        #endregion
    }
}
