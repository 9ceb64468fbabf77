/*
 * Keeps one SQLite connection and the SQLite repositories in static state, and builds the db4o
 * repositories on first use. Initialize must run first: it checks that the file is a database,
 * closes whatever was open, builds the repositories, creates or updates their tables, reloads
 * them, seeds a new file and runs each repository's startup step. The other methods run their
 * statements on the current connection, so none of them works before a successful Initialize.
 * Close clears both kinds of repository, so the next file starts fresh.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using WinHeist.Config;
using WinHeist.Utils;

namespace WinHeist.DBAccess
{
    /// <summary>
    /// Holds the open SQLite database and one repository per table, and runs every statement the
    /// repositories send. The orders and projects live in a db4o file beside the database.
    /// </summary>
    public static class MasterRepository
    {
        /// <summary>
        /// Null until Initialize succeeds; Close disposes it before the next file's connection
        /// takes its place.
        /// </summary>
        private static SQLiteConnection _connection;
        /// <summary>
        /// Filled only through AddTable, in the order of the calls; Initialize's create, update,
        /// reload and startup loops all walk it in that order, and Close empties it.
        /// </summary>
        private static readonly List<DBRepositoryBase> _repositories = new List<DBRepositoryBase>();
        /// <summary>
        /// The db4o file that all six order and project repositories open: the database path with a
        /// .yap extension.
        /// </summary>
        private static string _orderFile;

        public static DBComponentRepository ComponentRepository { get; private set; }
        public static DBCategoryRepository CategoryRepository { get; private set; }
        public static DBSubCategoryRepository SubCategoryRepository { get; private set; }
        public static DBLocationRepository LocationRepository { get; private set; }
        public static DBSupplierRepository SupplierRepository { get; private set; }
        public static DBPriceRepository PriceRepository { get; private set; }
        public static DBAttachmentRepository AttachmentRepository { get; private set; }
        public static DBNoteRepository NoteRepository { get; private set; }

        /// <summary>
        /// Built lazily by the properties below and set back to null by Close.
        /// </summary>
        private static DBOrderRepository _orderRepository;
        private static DBOrderItemRepository _orderItemRepository;
        private static DBOrderStatusRepository _orderStatusRepository;
        private static DBProjectRepository _projectRepository;
        private static DBProjectItemRepository _projectItemRepository;
        private static DBOrderNoteRepository _orderNoteRepository;

        /// <summary>
        /// Each of these properties creates its repository on first read with autoOpen true; as
        /// they all pass _orderFile, they share the one container DB4oRepositoryBase keeps per file
        /// name.
        /// </summary>
        public static DBOrderRepository OrderRepository
        {
            get { return _orderRepository ?? (_orderRepository = new DBOrderRepository(_orderFile, true)); }
        }
        public static DBOrderItemRepository OrderItemRepository
        {
            get { return _orderItemRepository ?? (_orderItemRepository = new DBOrderItemRepository(_orderFile, true)); }
        }
        public static DBOrderStatusRepository OrderStatusRepository
        {
            get { return _orderStatusRepository ?? (_orderStatusRepository = new DBOrderStatusRepository(_orderFile, true)); }
        }
        public static DBProjectRepository ProjectRepository
        {
            get { return _projectRepository ?? (_projectRepository = new DBProjectRepository(_orderFile, true)); }
        }
        public static DBProjectItemRepository ProjectItemRepository
        {
            get { return _projectItemRepository ?? (_projectItemRepository = new DBProjectItemRepository(_orderFile, true)); }
        }
        public static DBOrderNoteRepository OrderNoteRepository
        {
            get { return _orderNoteRepository ?? (_orderNoteRepository = new DBOrderNoteRepository(_orderFile, true)); }
        }

        /// <summary>
        /// Opens the database at path, creating and seeding it when the file does not exist yet,
        /// and loads every table. Returns false when the file is no database.
        /// </summary>
        public static bool Initialize(string path)
        {
            // Checked before Open, because opening a SQLite connection to a missing file creates
            // it.
            bool isNew = !File.Exists(path);
            // Compared with the registry's UpdateVersion to decide whether tables need updating,
            // and later passed to each repository's startup step.
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            SQLiteConnection connection = new SQLiteConnection("Data Source=" + path);
            try
            {
                connection.Open();
                // Opening alone can succeed on a file that is not SQLite; this query on
                // sqlite_master makes such a file fail here.
                using (SQLiteCommand command = new SQLiteCommand("SELECT COUNT(*) FROM sqlite_master", connection))
                    command.ExecuteScalar();
            }
            catch (Exception)
            {
                // The database that is open stays open.
                connection.Dispose();
                return false;
            }
            // Only after the probe succeeds are the old db4o containers closed and the old
            // connection disposed.
            Close();
            _connection = connection;
            // For example parts.db gives parts.yap in the same folder.
            _orderFile = Path.ChangeExtension(path, ".yap");

            // The loops below go through _repositories in AddTable's order, so whatever these
            // constructors add there is created, updated, reloaded and started in that order.
            CategoryRepository = new DBCategoryRepository("Category", true);
            SubCategoryRepository = new DBSubCategoryRepository("Subcategory", true);
            LocationRepository = new DBLocationRepository("Location", true);
            SupplierRepository = new DBSupplierRepository("Supplier", true);
            PriceRepository = new DBPriceRepository("Price", true);
            AttachmentRepository = new DBAttachmentRepository("Attachment", true);
            NoteRepository = new DBNoteRepository("Note", true);
            ComponentRepository = new DBComponentRepository("Component", true);

            // A new file gets every table's CREATE statement; an existing one is updated only when
            // the registry's UpdateVersion differs from the running version, and then only by
            // repositories that report themselves updateable.
            if (isNew)
            {
                foreach (DBRepositoryBase repository in _repositories)
                    ExecuteNonQuery(repository.GetTableCreateSQL());
            }
            else if (RegisterAccess.UpdateVersion != version.ToString())
            {
                foreach (DBRepositoryBase repository in _repositories)
                {
                    if (repository.IsServiceUpdateable())
                        repository.Update();
                }
            }
            // Written on every successful open, new files included, so the next open of any file
            // compares against this version.
            RegisterAccess.SetRegistryValue("UpdateVersion", version);

            // The reload comes before Seed, so the rows Seed adds to the in-memory tables, as
            // AddCategory does, join the loaded ones.
            foreach (DBRepositoryBase repository in _repositories)
                repository.ReloadTable();
            if (isNew)
                Seed();
            // The startup step runs last, when every table is loaded and a new file is already
            // seeded.
            foreach (DBRepositoryBase repository in _repositories)
                repository.InitializeOnStartup(version);
            return true;
        }

        /// <summary>
        /// A new database gets the categories, subcategories and suppliers of WinHeistConfig.xml
        /// (Default first, so it is supplier 1) and the blank root location.
        /// </summary>
        private static void Seed()
        {
            // A missing list in the config gives an empty array, so nothing is added and no error
            // follows.
            foreach (categoryAdd cat in ConfigAccess.CategoryItems ?? new categoryAdd[0])
            {
                // The id AddCategory returns, the rowid of its insert, becomes the parent of that
                // category's subcategories.
                long catId = CategoryRepository.AddCategory(cat.Title);
                foreach (string sub in cat.SubCategories ?? new string[0])
                    SubCategoryRepository.AddSubCategory(catId, sub);
            }
            // A missing address, phone or url becomes an empty string; the last argument is false
            // only for the supplier titled Default.
            foreach (supplierAdd sup in ConfigAccess.SupplierItems ?? new supplierAdd[0])
                SupplierRepository.AddSupplier(sup.Title, sup.Address ?? string.Empty, sup.Phone ?? string.Empty, sup.Url ?? string.Empty, sup.Title != "Default");
            LocationRepository.AddLocation(string.Empty, 0, false);
        }

        /// <summary>
        /// Resets all static state so Initialize can open another file: db4o containers closed,
        /// lazy repositories cleared so they reopen on the new _orderFile, repository list emptied
        /// and connection disposed.
        /// </summary>
        private static void Close()
        {
            DB4oRepositoryBase.CloseAll();
            _orderRepository = null;
            _orderItemRepository = null;
            _orderStatusRepository = null;
            _projectRepository = null;
            _projectItemRepository = null;
            _orderNoteRepository = null;
            _repositories.Clear();
            if (_connection != null)
                _connection.Dispose();
            _connection = null;
        }

        /// <summary>
        /// Records the repository for Initialize's loops; a repository added twice would be visited
        /// twice.
        /// </summary>
        public static void AddTable(DBRepositoryBase repository, DataTable table)
        {
            _repositories.Add(repository);
        }

        /// <summary>
        /// Fills table with the rows sql selects, its ObjectId column the primary key.
        /// </summary>
        public static void FillTable(DataTable table, string sql)
        {
            // Clears rows only; the columns stay, so on a refill the reader's columns must line up
            // with those already in the table.
            table.Clear();
            using (SQLiteCommand command = new SQLiteCommand(sql, _connection))
            using (SQLiteDataReader reader = command.ExecuteReader())
            {
                // On the first fill the columns are built from the reader's names and types.
                if (table.Columns.Count == 0)
                {
                    for (int i = 0; i < reader.FieldCount; i++)
                        table.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                }
                // One buffer serves all rows: Rows.Add copies the values into a new row, so
                // reusing the array leaves earlier rows as they were.
                object[] values = new object[reader.FieldCount];
                while (reader.Read())
                {
                    reader.GetValues(values);
                    table.Rows.Add(values);
                }
            }
            // AcceptChanges marks the loaded rows Unchanged, so they do not count as added.
            table.AcceptChanges();
            // The key lets rows be found by ObjectId, so the select must return that column.
            table.PrimaryKey = new DataColumn[] { table.Columns["ObjectId"] };
        }

        /// <summary>
        /// Runs sql and returns the id of the row it inserted.
        /// </summary>
        public static long ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, _connection))
            {
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
            // LastInsertRowId is the connection's latest inserted rowid, so the value belongs to
            // this statement only when it is an INSERT; AddCategory takes it as the new ObjectId.
            return _connection.LastInsertRowId;
        }

        public static object ExecuteScalar(string sql)
        {
            using (SQLiteCommand command = new SQLiteCommand(sql, _connection))
            {
                // Returns the first column of the first row, or null when sql selects no rows.
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the actions' statements in one transaction: all of them or none.
        /// </summary>
        public static void ExecuteBatchQuery(List<DBAction> actions)
        {
            // If any statement throws, Commit is never reached and disposing the transaction rolls
            // all of them back.
            using (SQLiteTransaction transaction = _connection.BeginTransaction())
            {
                foreach (DBAction action in actions)
                {
                    using (SQLiteCommand command = new SQLiteCommand(action.SQLStatement, _connection, transaction))
                    {
                        command.ExecuteNonQuery();
                    }
                }
                transaction.Commit();
            }
        }

        public static void DeleteComponent(long id)
        {
            // Goes through ComponentRepository, so it needs Initialize to have run.
            ComponentRepository.DeleteRecordById(id);
        }
    }
}
