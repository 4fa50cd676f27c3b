/*
 * Stores a file-system scan in SQLite files under a Storage folder and reads it back as DataSets
 * for browsing, paging, counting and search. Instance() returns one shared object whose single
 * connection CreateDataBase or getDataBaseConnection replace when another database is wanted;
 * readers reuse that connection and reopen it if it is closed. Insert and SysFile deletes queue
 * SQL text in _lstInsertQuery, while updateFolderTable and InsertIntoFolderItem queue it in
 * _lstUpdateQuery, and each queue runs as one transaction at _TransactionSize statements or on a
 * flush. CreateDataBase must come first, since it allocates both queues, and commitTransaction
 * writes what remains. Errors are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.SQLite;
using System.IO;
using System.Data;
using TORTEZA.FileSystemItems;
using log4net;

namespace StorageDAL
{
    /// <summary>
    /// Contains the data access layer methods
    /// This class will be responsible to
    /// 1. Get database connection
    /// 2. Create database file if not present
    /// 3. Close transaction
    /// 4. Various operation like Insert, Update, Delete, Retrieve
    /// </summary>
    public class DataAccessLayerClass
    {
        /// <summary>
        /// Holds the one object that Instance() creates. Because the constructor is private, every
        /// caller of this class works through that same object, its one connection and its two
        /// queues.
        /// </summary>
        private static DataAccessLayerClass DALInstance = null;
        /// <summary>
        /// The single connection that every read and every batch goes through. CreateDataBase and
        /// both getDataBaseConnection overloads close it and put a connection to another file in
        /// its place. After a getDataBaseConnection call, statements queued earlier are also
        /// written to the new database when their batch runs, because the queues are not reset
        /// there.
        /// </summary>
        private SQLiteConnection _sqliteConnectionInstance = null;
        /// <summary>
        /// Every catch block here writes the stack trace and then the message to this logger and
        /// carries on. The log is therefore the only record of a failed statement, batch or query.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(DataAccessLayerClass));
        #region Public Declarations
        /// <summary>
        /// Database file name
        /// </summary>
        public const string DatabaseFileName = ".sqlite";
        /// <summary>
        /// Queries for Insertion, this is connected  
        /// </summary>
        public List<string>_lstInsertQuery=null ;
        /// <summary>
        /// Queries for Update, this is connected  
        /// </summary>
        public List<string> _lstUpdateQuery=null ;
        /// <summary>
        /// Size of each transaction which will be stored 
        /// </summary>
        public int _TransactionSize = 1000;
        /// <summary>
        /// Flag for database existence
        /// </summary>
        public bool m_isDataBaseExists = false;
        private object objLock;
        /// <summary>
        /// Stop request shared between Stoptransaction, which sets it, and the statement loop in
        /// Run_TransAction, which reads it before each statement.
        /// </summary>
        public bool blStoptransaction;
        #endregion

        #region  Constructor and  Destructor
        /// <summary>
        /// Private, so Instance() is the only way to get an object. The object starts with no
        /// connection and with both queue fields null; CreateDataBase supplies them, so it has to
        /// run before any queuing method.
        /// </summary>
        private DataAccessLayerClass()
        {
            // objLock is created here for locking, but nothing in this class takes it.
            objLock = new object();
            blStoptransaction = false;
            DALInstance = null;
            _sqliteConnectionInstance = null;
        }

        /// <summary>
        /// Closes the shared connection when the object is finalized and logs any error. While the
        /// static DALInstance still refers to the object, the object stays reachable and this does
        /// not run.
        /// </summary>
        ~DataAccessLayerClass()
        {
            try
            {
                if (_sqliteConnectionInstance != null)
                    _sqliteConnectionInstance.Close();
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
        }
        #endregion
        /// <summary>
        /// To get singleton instance
        /// </summary>
        /// <returns></returns>
        public static DataAccessLayerClass Instance()
        {
            // Created lazily on the first call; later calls return the same object. Switching the
            // database through one caller therefore switches it for every other caller as well.
            if (DALInstance == null)
            {
                DALInstance = new DataAccessLayerClass();
            }
            return DALInstance;
        }

    #region Methods for database creation and other administration 
        /// <summary>
        /// Create Database
        /// It will create database file if not present and 
        /// creates database 
        /// </summary>
        public bool CreateDataBase(TORTEZA.FileSystemItems.PartitionId p_currentPartitionID, TORTEZA.FileSystemItems.ScanType p_ScanType)
        {
           
            // Returns true only when the file was absent and was created here, so a caller can
            // tell a new store from a reopened one. An existing file is reopened as it is, with no
            // check of its tables.
            bool isCreated = false;
            // Resolves <working directory>/Storage/<partition offset>_<scan type>.sqlite and
            // creates the Storage folder if needed. getDataBaseConnection with the same two
            // arguments resolves the same path and so reopens this database later.
            string strDBFileName = GetDataBaseFileName(p_currentPartitionID, p_ScanType);
            // Also kept on the public field, so other code can read whether the most recent
            // CreateDataBase call found the file already there.
            m_isDataBaseExists = File.Exists(strDBFileName);
            // Both queues become new empty lists, so statements still queued for the previous
            // database are discarded rather than written. Every queuing method relies on these
            // lists. That is why this method must run before Insert, Delete, updateFolderTable or
            // InsertIntoFolderItem.
            _lstInsertQuery = new List<string>();
            _lstUpdateQuery = new List<string>();
            if (_sqliteConnectionInstance != null)
                _sqliteConnectionInstance.Close();
            // The connection is only built here. It is opened later, either inside
            // CreateDatabaseSchema for a new file or by the state-checked Open below.
            _sqliteConnectionInstance = new SQLiteConnection(GetDatabaseConnectionString(strDBFileName));
            if (m_isDataBaseExists == false)
            {
                // The schema is built only on this path. The CREATE statements have no IF NOT
                // EXISTS clause, so they must not run against a file that already has the tables.
                // The File.Exists result above is what keeps them from doing so.
                SQLiteConnection.CreateFile(strDBFileName);
                // CreateDatabaseSchema opens the new connection itself. Opening an already open
                // connection throws, which is why the Open below checks the state first.
                CreateDatabaseSchema();
                isCreated = true;
            }
            if (_sqliteConnectionInstance.State != ConnectionState.Open)
            {
                _sqliteConnectionInstance.Open();
            }


            return isCreated;
        }
        #endregion
        #region Methods for database creation for ImageRead and Memory Read when the Memory READER is stille running but the Server is already started 
        /// <summary>
        /// Create Database
        /// It will create database file if not present and 
        /// creates database 
        /// </summary>
        public bool CreateDataBase(TORTEZA.FileSystemItems.ScanType p_ScanType, string p_ReaderID)
        {

            // Same steps as the partition-based overload, but the file is found by reader id. The
            // name is the id as given under Storage, with no .sqlite suffix, so reader id R maps
            // to <working directory>/Storage/R.
            bool isCreated = false;
            string strDBFileName = GetDataBaseFileName(p_ScanType, p_ReaderID);
            m_isDataBaseExists = File.Exists(strDBFileName);
            // As in the other overload, anything still waiting in either queue is dropped here.
            _lstInsertQuery = new List<string>();
            _lstUpdateQuery = new List<string>();
            if (_sqliteConnectionInstance != null)
                _sqliteConnectionInstance.Close();
            _sqliteConnectionInstance = new SQLiteConnection(GetDatabaseConnectionString(strDBFileName));
            if (m_isDataBaseExists == false)
            {
                SQLiteConnection.CreateFile(strDBFileName);
                CreateDatabaseSchema();
                isCreated = true;
            }
            if (_sqliteConnectionInstance.State != ConnectionState.Open)
            {
                _sqliteConnectionInstance.Open();
            }


            return isCreated;
        }
        #endregion
        #region Methods Related To Database()
        /// <summary>
        /// To get database connection instance
        /// </summary>
        public void getDataBaseConnection(TORTEZA.FileSystemItems.PartitionId p_currentPartitionID, TORTEZA.FileSystemItems.ScanType p_ScanType)
        {
            try
            {
                // Resolves the same path as CreateDataBase with these arguments, but never creates
                // the file or the schema. It leaves both queues and m_isDataBaseExists as they
                // are, so statements already queued are later committed into whichever database
                // this call opens.
                string strDBFileName = GetDataBaseFileName(p_currentPartitionID, p_ScanType);
                // Replaces the shared connection, closing the previous one. Open errors are only
                // logged.
                if (_sqliteConnectionInstance != null)
                    _sqliteConnectionInstance.Close();
                _sqliteConnectionInstance = new SQLiteConnection(GetDatabaseConnectionString(strDBFileName));
                // If Open throws, the field still holds the new, closed connection. The read
                // methods then try to open it again on their next call.
                if (_sqliteConnectionInstance.State != ConnectionState.Open)
                {
                    _sqliteConnectionInstance.Open();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
        }

        /// <summary>
        /// To get database connection instance
        /// </summary>
        public void getDataBaseConnection(string p_ReaderID)
        {
            try
            {
                // Resolves <working directory>/Storage/<reader id>, the same path that
                // CreateDataBase(scanType, readerId) uses, so this reopens the database that call
                // created.
                string strDBFileName = GetDataBaseFileName(p_ReaderID);
                if (_sqliteConnectionInstance != null)
                    _sqliteConnectionInstance.Close();
                _sqliteConnectionInstance = new SQLiteConnection(GetDatabaseConnectionString(strDBFileName));
                if (_sqliteConnectionInstance.State != ConnectionState.Open)
                {
                    _sqliteConnectionInstance.Open();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
        }
        
        #endregion 

        /// <summary>
        /// Inserts the specified instance to corresponding
        /// database table
        /// </summary>
        /// <param name="instance">Instance to be inserted</param>
        /// <returns>true on success</returns>
        public bool Insert(object instance,string p_strCompleteId)
        {
            bool isInserted = false;
            string strQuery = null;
            SQLiteCommand sqlCommand = null;
            // The runtime type of instance picks the statement builder. p_strCompleteId is used
            // only for DataRunAttribute rows, where it ties each run to its SysFile row.
            if (instance is PartitionInfo)
            {
                strQuery = GetQueryForInsertPartitionInfoTable(instance as PartitionInfo);
            }
            else if (instance is SysFile)
            {
                // Building a SysFile statement calls Insert again for each of the file's data
                // runs. Those DataRunAttribute statements therefore enter the queue before the
                // file's own statement.
                strQuery = GetQueryForInsertSysFileTable(instance as SysFile);
               
            }
            else if (instance is SysFolder)
            {
                strQuery = GetQueryForInsertSysFolderTable(instance as SysFolder);
                
            }
            else if (instance is DataRunAttribute)
            {
                strQuery = GetQueryForInsertDataRunAttributeTable(instance as DataRunAttribute, p_strCompleteId);
               
            }
            // Nothing reaches the database yet. Example: with _TransactionSize at 1000, the call
            // that queues the 1000th statement runs commitTransaction. That writes all 1000
            // statements in one transaction and empties the list, so the next call starts a new
            // batch of one.
            _lstInsertQuery.Add(strQuery);
            if (_lstInsertQuery.Count == _TransactionSize)
                commitTransaction();
            return isInserted;
        }
        #region Methods Related To Delete
        /// <summary>
        /// Deletes the specified instance to corresponding 
        /// database table
        /// </summary>
        /// <param name="instance">Instance to be deleted.</param>
        /// <returns>bool</returns>
        public bool Delete(object instance, string p_strCompleteId)
        {
            bool isDeleted = false;
            string strQuery = null;
            SQLiteCommand sqlCommand = null;
            // A SysFile delete goes into the same list as the inserts. It therefore runs after
            // every insert queued before it, whether in the same batch or a later one.
            if (instance is SysFile)
            {
                strQuery = GetQueryForDeleteSysFileTable(instance as SysFile);
               
            }
            else if (instance is SysFolder)
            {
                // What is queued runs first, so the folder's delete keeps its place after it.
                commitTransaction();
                try
                {
                    // Runs at once on the shared connection, outside any batch. It removes every
                    // SysFolder row with this number and name, and leaves the rows in SysFile
                    // under that folder in place.
                    sqlCommand = new SQLiteCommand("DELETE from SysFolder where FolderNodeNumber = @FolderNodeNumber and Name = @Name", _sqliteConnectionInstance);
                    sqlCommand.Parameters.AddWithValue("@FolderNodeNumber", (instance as SysFolder).FolderID.FolderNodeNumber);
                    // Quotes are stripped, not escaped, because the folder insert stored the name
                    // with them removed. A name such as it's.x was saved as its.x, and only the
                    // stripped form matches.
                    sqlCommand.Parameters.AddWithValue("@Name", ((instance as SysFolder).Name ?? "").Replace("'", ""));
                    sqlCommand.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.StackTrace);
                    Logger.Error(ex.Message);
                }
                finally
                {
                    if (sqlCommand != null)
                        sqlCommand.Dispose();
                }
                return isDeleted;
            }
            _lstInsertQuery.Add(strQuery);
            if (_lstInsertQuery.Count == _TransactionSize)
                commitTransaction();
            return isDeleted;
        }
        #endregion 
        /// <summary>
        /// Method to perform Bulk querry
        /// if any query fails everything will be rollback
        /// </summary>
        /// <param name="p_objlist"></param>
        /// <returns></returns>
        private bool Run_TransAction(List<string> p_objList)
        {
            IDbConnection dbcon = null;
            IDbCommand dbcmd = null;
            IDbTransaction dbtrans = null;
            // True only when the final commit succeeded. A throw from Open, BeginTransaction, any
            // statement or Commit gives false.
            bool blSuccess = false;
            // The flag is cleared on entry. A Stoptransaction call can therefore cut short only a
            // batch that is already running, not one that starts afterwards.
            blStoptransaction = false;
            try
            {
                // The batch writes into whichever database the shared connection points at now.
                // That may differ from the one that was open when the statements were queued.
                dbcon = _sqliteConnectionInstance;

                // Reopens the connection if something closed it since the last call, for example
                // Stoptransaction.
                if (dbcon.State != ConnectionState.Open)
                {
                    dbcon.Open();
                }
                // One transaction per batch. The statements become durable together at the commit
                // instead of one by one, and a rollback leaves none of the batch in the file.
                dbtrans = dbcon.BeginTransaction();
                // One command object serves the whole batch; only its CommandText changes from
                // statement to statement.
                dbcmd = dbcon.CreateCommand();
                for (int j = 0; j < p_objList.Count; j++)
                {
                    try
                    {
                        // Checked before each statement, so a stop request ends the loop at the
                        // next statement boundary rather than in the middle of one.
                        if (blStoptransaction == true)
                            break;
                        dbcmd.CommandText = p_objList[j];
                        dbcmd.ExecuteNonQuery();
                    }
                    catch (Exception Ex)
                    {
                        // A failed statement fails the whole batch: it is rolled back, not
                        // committed without the statement.
                        Logger.Error(Ex.StackTrace);
                        Logger.Error(Ex.Message);
                        dbtrans.Rollback();
                        return blSuccess;
                    }
                }
                // Reached when the loop ends, whether it ran every statement or left early because
                // of the stop flag.
                dbtrans.Commit();
                blSuccess = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("unable to open database file") ||
                        ex.Message.Contains("database is locked"))
                {
                    blSuccess = false;
                }
                else
                {
                    blSuccess = false;
                }
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                try
                {
                    if (dbcmd != null)
                    {
                        dbcmd.Dispose();
                    }
                    // Disposing a transaction that was not committed rolls it back.
                    if (dbtrans != null)
                    {
                        dbtrans.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.StackTrace);
                    Logger.Error(ex.Message);
                }
            }
            return blSuccess;
        }
        public void Stoptransaction()
        {
            // Sets the stop flag and closes the shared connection. The queues keep their contents,
            // and the read methods reopen the connection on their next call.
            blStoptransaction = true;
            if (_sqliteConnectionInstance != null)
                _sqliteConnectionInstance.Close();
        }

        public void commitTransaction()
        {
            try
            {
                // Runs only the insert queue. Statements queued by updateFolderTable and
                // InsertIntoFolderItem wait in the other list until a call to one of those methods
                // flushes it.
                Run_TransAction(this._lstInsertQuery);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                // The queue is emptied in finally, whether the batch committed or was rolled back.
                // The statements of a failed batch are therefore lost rather than retried.
                _lstInsertQuery.Clear();
            }
        }
        #region Helper Methods
        /// <summary>
        /// This method returns the connection file name of the sqlite
        /// </summary>
        /// <returns>DB file name</returns>
        private string GetDataBaseFileName(TORTEZA.FileSystemItems.PartitionId p_CurrentPartitionId, TORTEZA.FileSystemItems.ScanType p_ScanType)
        {
            string DBfileName = null;
            try
            {
                // Storage is placed relative to the current working directory at the time of the
                // call, not to the program's own folder. A change of working directory between
                // calls sends later calls to another Storage folder.
                string strCurrentPath = Directory.GetCurrentDirectory();
                string strDBPath = strCurrentPath + Path.DirectorySeparatorChar + "Storage";
                if (!Directory.Exists(strDBPath))
                    Directory.CreateDirectory(strDBPath);
                // Example: PartitionIdOrOffset 2048 with a scan type whose enum member is S gives
                // <working directory>/Storage/2048_S.sqlite. The enum is written out by its member
                // name.
                DBfileName = strDBPath +
                                Path.DirectorySeparatorChar +
                                p_CurrentPartitionId.PartitionIdOrOffset +
                                "_" + p_ScanType + DatabaseFileName;
            }
            catch (Exception ex)
            {
                // If the folder cannot be created or the working directory cannot be read, the
                // error is logged and null is returned.
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            return DBfileName;
        }
        /// <summary>
        /// Overloaded method for GetdatabaseFIleName method
        /// In case of MR and IR, database file name will be MR_ReaderID or IR_ReaderID
        /// </summary>
        /// <param name="p_ScanType"></param>
        /// <param name="p_ReaderID"></param>
        /// <returns></returns>
        private string GetDataBaseFileName(TORTEZA.FileSystemItems.ScanType p_ScanType, string  p_ReaderID)
        {
            string DBfileName = null;
            try
            {
                string strCurrentPath = Directory.GetCurrentDirectory();
                string strDBPath = strCurrentPath + Path.DirectorySeparatorChar + "Storage";
                if (!Directory.Exists(strDBPath))
                    Directory.CreateDirectory(strDBPath);
                // This overload and GetDataBaseFileName(string) build the same path from the same
                // reader id. That is what lets getDataBaseConnection(readerId) reopen a database
                // that CreateDataBase(scanType, readerId) created.
                DBfileName = strDBPath +
                                Path.DirectorySeparatorChar +
                                p_ReaderID;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            return DBfileName;
        }

        /// <summary>
        /// Overloaded method for GetdatabaseFIleName method
        /// In case of MR and IR, database file name will be MR_ReaderID or IR_ReaderID
        /// </summary>
        private string GetDataBaseFileName(string  p_ReaderID)
        {
            string DBfileName = null;
            try
            {
                string strCurrentPath = Directory.GetCurrentDirectory();
                string strDBPath = strCurrentPath + Path.DirectorySeparatorChar + "Storage";
                if (!Directory.Exists(strDBPath))
                    Directory.CreateDirectory(strDBPath);
                // As in the other overloads, a failure is logged and null is returned.
                DBfileName = strDBPath +
                                Path.DirectorySeparatorChar +
                                p_ReaderID;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            return DBfileName;
        }
      /// <summary>
        /// This method contains the connection string of the sqlite database
        /// </summary>
        /// <param name="p_DataBaseFilePath">Database file path</param>
        /// <returns>Connection string</returns>
        private string GetDatabaseConnectionString(string p_DataBaseFilePath)
        {
            // The file path goes in as it is after Data Source. With New=false the connection is
            // not asked to make a new database; CreateDataBase makes the file with
            // SQLiteConnection.CreateFile before the schema is built.
            return ("Data Source=" + p_DataBaseFilePath + ";Version=3;New=false;datetimeformat=CurrentCulture");
        }

        /// <summary>
        /// Returns the text of a value for use inside a single-quoted SQL literal
        /// </summary>
        /// <param name="p_Value">Value to be placed in the literal</param>
        /// <returns>Text with single quotes doubled</returns>
        private static string ToSqlLiteral(object p_Value)
        {
            // Doubling each single quote keeps a value inside its quoted literal: it's becomes
            // it''s, which SQLite reads back as it's. This is used for ids and labels, while file
            // and folder names are instead stripped of quotes by their builders.
            string strText = Convert.ToString(p_Value);
            return strText == null ? null : strText.Replace("'", "''");
        }

        /// <summary>
        /// To create all database tables and the index
        /// </summary>
        private bool CreateDatabaseSchema()
        {
            bool blSuccess=false;
            try
            {
                //Query for creating partitionInfo table in database
                string strPartitionInfoTableQuery = GetQueryForCreatePartitionInfoTable();
                //Query for creating SysFile table in database
                string strSysFileTableQuery = GetQueryForCreateSysFileTable();
                //Query for creating SysFolder table in database
                string strSysFolderTableQuery = GetQueryForCreateSysFolderTable();
                string strDataRunAttributeTableQuery = GetQueryForCreateDataRunAttributeTable();
                string strFolderItemTableQuery = GetQueryForCreateFolderItemTable();
                string strIndexFile = GetQueryForIndexFileTable();
                // The connection must be closed on entry, because Open on an open connection
                // throws. CreateDataBase calls this right after making a new, closed connection.
                if (_sqliteConnectionInstance != null)
                {
                    _sqliteConnectionInstance.Open();
                    // Each table is created by its own statement with no transaction, and the
                    // index comes last because it needs SysFile to exist. If one statement throws,
                    // the rest are skipped and the file keeps a partial schema. Later
                    // CreateDataBase calls then see the file as existing and do not build it
                    // again.
                    SQLiteCommand sqCommand = new SQLiteCommand(strPartitionInfoTableQuery, _sqliteConnectionInstance);
                    int result = sqCommand.ExecuteNonQuery();
                    sqCommand = new SQLiteCommand(strSysFileTableQuery, _sqliteConnectionInstance);
                    result = sqCommand.ExecuteNonQuery();
                    sqCommand = new SQLiteCommand(strSysFolderTableQuery, _sqliteConnectionInstance);
                    result = sqCommand.ExecuteNonQuery();
                    sqCommand = new SQLiteCommand(strDataRunAttributeTableQuery, _sqliteConnectionInstance);
                    result = sqCommand.ExecuteNonQuery();
                    sqCommand = new SQLiteCommand(strFolderItemTableQuery, _sqliteConnectionInstance);
                    result = sqCommand.ExecuteNonQuery();
                    sqCommand = new SQLiteCommand(strIndexFile, _sqliteConnectionInstance);
                    result = sqCommand.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            return blSuccess;
        }

        #endregion

        #region QueryIndexTable
        private string GetQueryForIndexFileTable()
        {
            string strSQLQuery = null;
            // Indexes SysFile on the parent folder number, the column that the listing, paging,
            // count and search queries all filter on.
            strSQLQuery = "CREATE INDEX Index_ParentId ON SysFile (ParentFolderNodeNumber)";
            return strSQLQuery;
        }
        #endregion

        #region Query For PartitionInfo Table
        /// <summary>
        /// To get query to create PartitionInfo table in database
        /// </summary>
        private string GetQueryForCreatePartitionInfoTable()
        {
            string strSQLQuery = null;
            // BootSector has no declared type, so SQLite keeps whatever it is given, here Base64
            // text. The eighteen columns must stay in this order, because the insert builder
            // supplies values by position without a column list.
            strSQLQuery = "CREATE TABLE PartitionInfo(" + "BootSector," + "BytesPerCluster BIGINT," +
                          "BytesPerSectors BIGINT,DeviceID TEXT,DeviceMediaType TEXT," +
                          "DeviceModel TEXT,DeviceSize BIGINT,FileSystemType INT," + "FreeSpace BIGINT,Offset BIGINT," +
                          "OffsetInSectors BIGINT,PartitionID BIGINT,ReaderId TEXT,PartitionLabel TEXT," +
                          "PartitionLabelWMI TEXT,PartitionLetter TEXT,SectorsPerCluster BIGINT,TotalSpace BIGINT)";
            return strSQLQuery;
        }
        
         /// <summary>
        /// To get query to insert a specific partitionInfo
        /// </summary>
        /// <param name="partitionInfo">Instance of PartiitonInfo Class</param>
        private string GetQueryForInsertPartitionInfoTable(PartitionInfo partitionInfo)
        {
           // Base64 turns the boot sector bytes into text that can sit inside a quoted literal.
           // Its alphabet has no single quote, so no escaping is needed, and
           // Convert.FromBase64String recovers the bytes.
           String strBootSector = System.Convert.ToBase64String(partitionInfo.BootSector);
            // Values follow the CREATE TABLE order, eighteen in all, so adding or moving a column
            // means changing both methods together. Text values go through ToSqlLiteral, numbers
            // are written as they are, and FileSystemType is stored as its integer value.
            string strSQLQuery = "INSERT INTO PartitionInfo VALUES(" + "'" + strBootSector + "'," + "" + partitionInfo.BytesPerCluster + "," +
                                 "" + partitionInfo.BytesPerSectors + ",'" + ToSqlLiteral(partitionInfo.DeviceID) + "','" +
                                 ToSqlLiteral(partitionInfo.DeviceMediaType) + "'," + "'" + ToSqlLiteral(partitionInfo.DeviceModel) + "'," +
                                 partitionInfo.DeviceSize + "," + (int)partitionInfo.FileSystemType + "," + partitionInfo.FreeSpace + "," +
                                 "" + partitionInfo.Offset + "," + partitionInfo.OffsetInSectors + "," +
                                 "" + partitionInfo.PartitionID.PartitionIdOrOffset + ",'" +
                                 ToSqlLiteral(partitionInfo.PartitionID.ReaderId) + "'," + "'" + ToSqlLiteral(partitionInfo.PartitionLabel) + "','" +
                                 "" + ToSqlLiteral(partitionInfo.PartitionLabelWMI) + "','" + ToSqlLiteral(partitionInfo.PartitionLetter) + "'," +
                                 "" + partitionInfo.SectorsPerCluster + "," + partitionInfo.TotalSpace + ")";
            return strSQLQuery;
        }
        #endregion
       
        #region Query For SysFile Table
        /// <summary>
        /// To get query to create SysFile table in database
        /// </summary>
        private string GetQueryForCreateSysFileTable()
        {
            string strSQLQuery = null;
            // There is no key or unique constraint, so a file inserted twice gives two rows, each
            // with its own CompleteId. From the insert builder, DATETIME columns receive
            // yyyy-MM-dd HH:mm:ss text and BOOLEAN columns receive 1 or 0.
            strSQLQuery = "CREATE TABLE SysFile(ActualSize BIGINT,Attributes INT,Created DATETIME,IsDeleted BOOLEAN," +
                          "FileNodeNumber BIGINT,ParentFolderNodeNumber BIGINT,PartitionID BIGINT,ReaderID TEXT," +
                          "FolderPath TEXT,IsDataResident BOOLEAN,LastAccess DATETIME,Modified DATETIME,Name TEXT," +
                          "DataRunAttributeStartIndex BIGINT,ShortName TEXT,SizeOnDisk BIGINT,ReaderStream BIGINT,CompleteId TEXT)";
            return strSQLQuery;
        }


      
        /// <summary>
        /// To get query to insert a specific SysFile
        /// </summary>
        /// <param name="currentFile">Instance of SysFile Class</param>
        private string GetQueryForInsertSysFileTable(SysFile currentFile)
        {
            string strSQLQuery = null;
            string strFolderpath = null;
            string strName = null;
            string strShortName = null;
            // A new GUID per call becomes the file's CompleteId. It is also passed to each
            // data-run row queued below, which is how getDataRunAttributesFromDataBase later finds
            // this file's runs.
            string strCompleteid = System.Guid.NewGuid().ToString();
            // Side effect on the caller's object: a null ReaderStream is set to -1 on currentFile
            // itself, and -1 is the value that gets stored.
            if (currentFile.ReaderStream == null)
                currentFile.ReaderStream = -1;
            // Single quotes are removed, not escaped, so it's.txt is stored as its.txt. The delete
            // builder strips names the same way, and callers that look up by folder path must
            // compare against the stripped form.
            if (currentFile.FolderPath != null)
                strFolderpath = currentFile.FolderPath.Replace("'", "");
            if (currentFile.Name != null)
                strName = currentFile.Name.Replace("'", "");
            if (currentFile.ShortName != null)
                strShortName = currentFile.ShortName.Replace("'", "");

            // Only a file that is not data-resident and whose VMReaderStream holds a
            // List<DataRunAttribute> gets data-run rows. Every other file takes the else branch.
            if (currentFile.IsDataResident == false && currentFile.VMReaderStream is List<DataRunAttribute>)
            {
                List<DataRunAttribute> objDataRun = currentFile.VMReaderStream as List<DataRunAttribute>;
                // Links the runs into a doubly linked chain by their Index values. Example: runs
                // with Index 10, 20 and 30 get previous and next values of (-1, 20), (10, 30) and
                // (20, -1), where -1 marks each end of the chain.
                for (int i = 0,lentgh = objDataRun.Count, Cluterbyte = (int) (currentFile.SizeOnDisk/1024);i < lentgh; i++)
                {
                    long currentIndex =-1, firstIndex = -1,previousIndex = -1,nextIndex = - 1;
                    
                    if (i == 0)
                        firstIndex = objDataRun[i].Index;
                    else
                        firstIndex = -1;
                    currentIndex = objDataRun[i].Index;
                    
                    if(!((i - 1)<0))
                        previousIndex = objDataRun[i - 1].Index;
                    else
                        previousIndex = -1;
                    if (i + 1 < lentgh)
                        nextIndex = objDataRun[i + 1].Index;
                    else
                        nextIndex = -1;
                    
                    // These assignments change the DataRunAttribute objects inside the file's own
                    // list, so the caller also sees the links afterwards.
                    objDataRun[i].PreviousIndex = previousIndex;
                    objDataRun[i].NextIndex = nextIndex;


                    // Each run is queued through Insert with the shared id. Insert can reach
                    // _TransactionSize inside this loop, so a file's runs may be committed in an
                    // earlier batch than the file's own row, which is queued only after the loop.
                    Insert(objDataRun[i], strCompleteid);
                }

              
                // DataRunAttributeStartIndex receives the first run's Index, the head of the chain
                // whose PreviousIndex is -1. SizeOnDisk is divided by 1024 and truncated to an
                // integer, so 5000 is stored as 4.
                strSQLQuery = "INSERT INTO SysFile(ActualSize,Attributes,Created,IsDeleted,FileNodeNumber,ParentFolderNodeNumber,PartitionID,ReaderID,FolderPath,IsDataResident,LastAccess,Modified,Name,DataRunAttributeStartIndex,ShortName,SizeOnDisk,ReaderStream,CompleteId) " +
                          "VALUES(" + currentFile.ActualSize + "," + currentFile.Attributes + ",'" +
                          currentFile.Created.ToString("yyyy-MM-dd HH:mm:ss") + "'," +(currentFile.Deleted?1:0) + "," + currentFile.FileID.FileNodeNumber + ","  +
                          currentFile.FileID.ParentFolderID.FolderNodeNumber + "," +
                          currentFile.FileID.ParentFolderID.PartitionID.PartitionIdOrOffset + ",'" +
                          ToSqlLiteral(currentFile.FileID.ParentFolderID.PartitionID.ReaderId) + "'," + "'" + strFolderpath + "'," +(currentFile.IsDataResident?1:0)+ ",'" + currentFile.LastAccess.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                          "'" + currentFile.Modified.ToString("yyyy-MM-dd HH:mm:ss") + "'," + "'" + strName + "','" +
                          objDataRun[0].Index + "'," + "'" + strShortName + "'," + (int)(currentFile.SizeOnDisk / 1024) + "," +
                          currentFile.ReaderStream + ",'"+strCompleteid+"')";
                
            }
            else
            {
                // Timestamps are written as yyyy-MM-dd HH:mm:ss. The fields have fixed widths and
                // run from year down to second, so comparing the text gives time order, which the
                // Created, Modified and LastAccess range searches depend on.
                strSQLQuery = "INSERT INTO SysFile(ActualSize,Attributes,Created,IsDeleted,FileNodeNumber,ParentFolderNodeNumber,PartitionID,ReaderID,FolderPath,IsDataResident,LastAccess,Modified,Name,DataRunAttributeStartIndex,ShortName,SizeOnDisk,ReaderStream,CompleteId) " +
                          "VALUES(" + currentFile.ActualSize + "," + currentFile.Attributes + ",'" +
                          currentFile.Created.ToString("yyyy-MM-dd HH:mm:ss") + "',"
                          + (currentFile.Deleted ? 1 : 0) + "," + currentFile.FileID.FileNodeNumber + ","  +
                          currentFile.FileID.ParentFolderID.FolderNodeNumber + "," +
                          currentFile.FileID.ParentFolderID.PartitionID.PartitionIdOrOffset + ",'" +
                          ToSqlLiteral(currentFile.FileID.ParentFolderID.PartitionID.ReaderId) + "'," + "'" + strFolderpath + "'," + (currentFile.IsDataResident ? 1 : 0) + ",'" + currentFile.LastAccess.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                          "'" + currentFile.Modified.ToString("yyyy-MM-dd HH:mm:ss") + "'," + "'" + strName + "','" +
                          currentFile.VMReaderStream + "'," + "'" + strShortName + "'," + (int)(currentFile.SizeOnDisk / 1024) + "," +
                          currentFile.ReaderStream + ",'"+strCompleteid+"')";
            }
            return strSQLQuery;

        }
       

        /// <summary>
        /// To get query to delete a specific SysFile
        /// </summary>
        /// <param name="currentFile">Instance of SysFile Class</param>
        private string GetQueryForDeleteSysFileTable(SysFile currentFile)
        {
            string strSQLQuery = null;
            string strFolderpath = null;
            string strName = null;
            string strShortName = null;
            string strCompleteid = System.Guid.NewGuid().ToString();
            // Like the insert builder, this sets a null ReaderStream to -1 on the caller's object
            // as a side effect.
            if (currentFile.ReaderStream == null)
                currentFile.ReaderStream = -1;
            if (currentFile.FolderPath != null)
                strFolderpath = currentFile.FolderPath.Replace("'", "");
            if (currentFile.Name != null)
                strName = currentFile.Name.Replace("'", "");
            if (currentFile.ShortName != null)
                strShortName = currentFile.ShortName.Replace("'", "");
            // Matches on node number and stripped name, not on CompleteId. Every row for that file
            // in this database is deleted, including duplicates and rows from any partition.
            strSQLQuery = "DELETE from SysFile where FileNodeNumber = " + currentFile.FileID.FileNodeNumber +
                         " and Name = '" + strName + "'";
          
            return strSQLQuery;

        }
        #endregion
       
        #region Query For SysFolder Table
         /// <summary>
        /// To get query to create SysFolder table in database
        /// </summary>
        private string GetQueryForCreateSysFolderTable()
        {
            string strSQLQuery = null;
            // IsContainsItem starts at 0 for every folder and is raised to 1 by updateFolderTable.
            // A folder whose ParentFolderNodeNumber equals its own FolderNodeNumber is the one
            // getRootFolder treats as the root.
            strSQLQuery = "CREATE TABLE SysFolder(Attributes INT,Created DATETIME,IsDeleted BOOLEAN," +
                          "FolderNodeNumber BIGINT,ParentFolderNodeNumber BIGINT,PartitionID BIGINT,ReaderID TEXT," +
                          "FolderPath TEXT,LastAccess DATETIME," +
                          "Modified  DATETIME,Name TEXT,ShortName TEXT,IsContainsItem BOOLEAN)";
            return strSQLQuery;
        }

        /// <summary>
        /// To get query to insert a specific SysFolder
        /// </summary>
        /// <param name="currentFolder">Instance of SysFolder Class</param>
        private string GetQueryForInsertSysFolderTable(SysFolder currentFolder)
        {
            string strSQLQuery = null;
            string strFolderpath =null;
            string strName = null;
            string strShortName = null;
            if (currentFolder.FolderPath != null)
                strFolderpath = currentFolder.FolderPath.Replace("'", "");
            if (currentFolder.Name != null)
                strName = currentFolder.Name.Replace("'", "");
            if (currentFolder.ShortName != null)
                strShortName = currentFolder.ShortName.Replace("'", "");
            // ParentFolderID is written unquoted through its string form, so that form must be a
            // plain number for the statement to parse. The folder's own number and partition come
            // from FolderID.
            strSQLQuery = "INSERT INTO SysFolder(Attributes,Created,IsDeleted,FolderNodeNumber," +
                          "ParentFolderNodeNumber,PartitionID,ReaderID,FolderPath,LastAccess,Modified,Name,ShortName,IsContainsItem) " +
                          "VALUES(" + currentFolder.Attributes + ",'" +
                          currentFolder.Created.ToString("yyyy-MM-dd HH:mm:ss") + "'," + (currentFolder.Deleted ? 1 : 0) + "," + currentFolder.FolderID.FolderNodeNumber +
                          "," + currentFolder.ParentFolderID + "," + 
                          currentFolder.FolderID.PartitionID.PartitionIdOrOffset + ",'" +
                          ToSqlLiteral(currentFolder.FolderID.PartitionID.ReaderId) + "','" + strFolderpath + "','" + currentFolder.LastAccess.ToString("yyyy-MM-dd HH:mm:ss") +
                          "','" + currentFolder.Modified.ToString("yyyy-MM-dd HH:mm:ss") + "','" + strName + "','" + strShortName + "'," + 0 + ")";
            return strSQLQuery;
        }
        #endregion
        
        #region Query For DataRunAttribute

        private string GetQueryForCreateDataRunAttributeTable()
        {
            string strSQLQuery = null;
            // StartIndex holds each run's own Index, PreviousIndex and NextIndex link the runs of
            // one file, and CompleteId groups them with their SysFile row. There is no ordering
            // column, so a file's run order is recovered by following NextIndex from the run whose
            // PreviousIndex is -1.
            strSQLQuery = "CREATE TABLE DataRunAttribute(" +
                                                            "StartIndex BIGINT,"  +
                                                            "LogicalVCNOffsetInCluster BIGINT," +
                                                            "VCNOffset BIGINT," +
                                                            "LogicalClusterLength BIGINT," +
                                                            "ClusterLength BIGINT," +
                                                            "PreviousIndex BIGINT," +
                                                            "NextIndex BIGINT," +
                                                            "OffsetRealtiveToPreviousOperation INT,"+
                                                            "CompleteId TEXT)";
            return strSQLQuery;
        }
        
        private string GetQueryForCreateFolderItemTable()
        {
            string strSQLQuery = null;
            // A single-column list of folder numbers, filled by InsertIntoFolderItem and read back
            // whole by getAllFolderItemContent. It has no key, so repeated numbers are kept.
            strSQLQuery = "CREATE TABLE FolderItem(" +"ContainsItem BIGINT)";
            return strSQLQuery;
        }
        private string GetQueryForInsertDataRunAttributeTable(DataRunAttribute dataRunAttribute,string p_strCompleteId)
        {
            string strSQLQuery = string.Empty;
            // Values follow the column list, with the run's Index going to StartIndex.
            // PreviousIndex and NextIndex must already be set, which the SysFile builder does
            // before it calls Insert.
            strSQLQuery= "INSERT INTO DataRunAttribute(StartIndex,LogicalVCNOffsetInCluster,VCNOffset,LogicalClusterLength,ClusterLength,PreviousIndex,NextIndex,OffsetRealtiveToPreviousOperation,CompleteId) " +
                         "VALUES(" + dataRunAttribute.Index + "," + dataRunAttribute.LogicalVCNOffsetInCluster + "," +
                         dataRunAttribute.VCNOffset + "," + dataRunAttribute.LogicalClusterLength + "," +dataRunAttribute.ClusterLength+ ","+
                         ""+dataRunAttribute.PreviousIndex+ "," +dataRunAttribute.NextIndex+","
                         + dataRunAttribute.OffsetRealtiveToPreviousOperation +",'"+            
                         ToSqlLiteral(p_strCompleteId)+"')";
            return strSQLQuery;
        }

        /// <summary>
        /// To get instance of all data run attributes associated
        /// with a file from all table
        /// </summary>
        /// <param name="p_strCompleteId">Id of the file the data runs belong to</param>
        /// <returns>DataSet containing DataRunAttribute</returns>
        public DataSet getDataRunAttributesFromDataBase(string p_strCompleteId )
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                // The id is bound as a parameter. A null id becomes an empty string, which matches
                // no row written by the insert builder, since each of those rows carries a GUID.
                strBld = new StringBuilder("select * from DataRunAttribute where CompleteId = @CompleteId");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                command.Parameters.AddWithValue("@CompleteId", p_strCompleteId ?? string.Empty);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                // If opening the connection throws, null is returned, because the DataSet is made
                // only afterwards. If Fill throws, the new, empty DataSet comes back. The other
                // DataSet readers in this class follow the same pattern.
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               

            }
            return objDataSet;
        }
        #endregion
       
        #region Methods Related to SysFile Table

        /// <summary>
        /// To get all files associated with specific file id
        /// </summary>
        /// <param name="fileId">instance of FileId</param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFileFromDataBase(FileID fileId)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                // FileNodeNumber is compared with a quoted value. SQLite applies the BIGINT
                // column's numeric affinity to the text, so '42' still matches 42. Every row with
                // this node number is returned, from any partition or folder.
                strBld = new StringBuilder("select * from SysFile where FileNodeNumber = '" + fileId.FileNodeNumber + "'");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files associated with specific file id
        /// </summary>
        /// <param name="fileId">instance of FileId</param>
        /// <param name="FolderPath"></param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFileFromDataBase(FileID fileId, string FolderPath)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                strBld = new StringBuilder("select * from SysFile where FileNodeNumber = '" + fileId.FileNodeNumber + "'");
                // Narrows the match to one folder path and one partition. FolderPath is bound as
                // passed, while stored paths had their single quotes removed, so a path with a
                // quote matches only if the caller removed the quote too.
                strBld = new StringBuilder("select * from SysFile where FileNodeNumber = '"
                                           + fileId.FileNodeNumber + "' and FolderPath = @FolderPath"
                                           + " And PartitionID ='"
                                           + fileId.ParentFolderID.PartitionID.PartitionIdOrOffset + "'");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                command.Parameters.AddWithValue("@FolderPath", FolderPath ?? string.Empty);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files associated with specific file id
        /// </summary>
        /// <param name="fileId">instance of FileId</param>
        /// <param name="FolderPath"></param>
        /// <param name="PartitionOffset"></param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFileFromDataBase(FileID fileId, string FolderPath, string PartitionOffset)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;

                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                
                
                strBld = new StringBuilder("select * from SysFile where FileNodeNumber = '" +
                                                 fileId.FileNodeNumber + "'");
                // The partition arrives as text and is bound as a parameter. Numeric affinity on
                // PartitionID lets text such as 2048 match the stored number.
                strBld = new StringBuilder("select * from SysFile where FileNodeNumber = '"
                                           + fileId.FileNodeNumber +"' and FolderPath = @FolderPath" +
                                           " and PartitionID = @PartitionOffset");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                command.Parameters.AddWithValue("@FolderPath", FolderPath ?? string.Empty);
                command.Parameters.AddWithValue("@PartitionOffset", PartitionOffset ?? string.Empty);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files associated with a specific folder
        /// </summary>
        /// <param name="p_objFolderID">instance of FolderId</param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFolderFilesFromDataBase(FolderID p_objFolderID )
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }


                // Lists every file whose parent folder number matches, in any partition; this is
                // the lookup that Index_ParentId supports.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '" +
                                           p_objFolderID.FolderNodeNumber + "'");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files associated with a specific folder
        /// </summary>
        /// <param name="p_objFolderID">instance of FolderId</param>
        /// <param name="Path"></param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFolderFilesFromDataBase(FolderID p_objFolderID, String Path)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }


                // The subquery yields the folder number only if SysFolder holds that folder at the
                // given path; otherwise it yields NULL, which matches nothing. Example: folder 7
                // stored with path P returns its files for P and nothing for any other path.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = " +
                                           "( select FolderNodeNumber from SysFolder where FolderNodeNumber = " +
                                           p_objFolderID.FolderNodeNumber + " and FolderPath = @Path )");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                command.Parameters.AddWithValue("@Path", Path ?? string.Empty);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files associated with a specific folder
        /// </summary>
        /// <param name="p_objFolderID">instance of FolderId</param>
        /// <param name="Path"></param>
        /// <param name="PartitionOffset"></param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFolderFilesFromDataBase(FolderID p_objFolderID, String Path, string PartitionOffset)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;

                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }


                // Each subquery echoes its own value when a matching SysFolder row exists and
                // yields NULL otherwise. Example: partition 2048, path P and folder 7 return the
                // SysFile rows of partition 2048 under folder 7, provided some folder of 2048 has
                // path P and some folder row has number 7.
                strBld = new StringBuilder("select * from SysFile where PartitionID= " +
                                           "(select PartitionID from SysFolder where PartitionID= @PartitionOffset" +
                                           " and FolderPath = @Path) and ParentFolderNodeNumber = " +
                                           "(select FolderNodeNumber from SysFolder where FolderNodeNumber = '" +
                                           p_objFolderID.FolderNodeNumber + "');");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                command.Parameters.AddWithValue("@PartitionOffset", PartitionOffset ?? string.Empty);
                command.Parameters.AddWithValue("@Path", Path ?? string.Empty);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files associated with a specific folder
        /// </summary>
        /// <param name="p_objFolderID">instance of FolderId</param>
        /// <param name="p_PartitionID"></param>
        /// <returns>DataSet containing file</returns>
        public DataSet getFolderFilesFromDataBase(FolderID p_objFolderID, List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // The partitions become a bare comma list of offsets for IN(...), built by
                // getPartitionIdCommaSeperated.
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '" +
                                           p_objFolderID.FolderNodeNumber + "' and PartitionID IN(" + strPartitions + ")");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }


        /// <summary>
        /// To get item count of specified folder 
        /// </summary>
        /// <param name="p_objFolderID">instance of FolderID</param>
        /// <returns>item count</returns>
        public int getItemCount(FolderID p_objFolderID )
        {
            int itemCount = 0;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // count(CompleteId) counts rows whose CompleteId is not NULL. Every row written by
                // the insert builder has a GUID there, so this is the number of files under the
                // folder across all partitions.
                strBld = new StringBuilder("select count(CompleteId) from SysFile where ParentFolderNodeNumber = '" +
                                           p_objFolderID.FolderNodeNumber + "'");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
               // A failed query leaves the count at 0, so 0 stands both for an empty folder and
               // for an error that was logged.
               itemCount = Convert.ToInt32(command.ExecuteScalar());
                
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
            }
            return itemCount;
        }
        
        /// <summary>
        /// To get item count of specified folder
        /// </summary>
        /// <param name="p_objFolderID">instance of FolderID</param>
        /// <param name="p_objPartitonID">instance of PartitionId</param>
        /// <returns>item count</returns>
        public int getItemCount(FolderID p_objFolderID , PartitionId p_objPartitonID)
        {
            int itemCount = 0;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }



                // The same count, limited to one partition and matched on its offset.
                strBld = new StringBuilder("select count(CompleteId) from SysFile where ParentFolderNodeNumber = '" +
                                           p_objFolderID.FolderNodeNumber + "' AND PartitionID ='" +
                                           p_objPartitonID.PartitionIdOrOffset+ "'");
                  command = new SQLiteCommand(strBld.ToString(), dbconn);
               
                itemCount = Convert.ToInt32(command.ExecuteScalar());
                
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
            }
            return itemCount;
        }
        /// <summary>
        /// Page View for Grid with lower and upper boundary
        /// </summary>
        /// <param name="lowerPageBoundary"> LowerCount</param>
        /// <param name="rowsPerPage">Rows Per Page</param>
        /// <param name="folderID">Folder id </param>
        /// <returns>DataSet Containing file</returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage, FolderID folderID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                // LIMIT a,b skips a rows and returns at most b, so lowerPageBoundary 40 with
                // rowsPerPage 20 gives rows 41 to 60. With no ORDER BY the rows come in the order
                // SQLite reads them. Consecutive pages therefore assume that this order stays the
                // same between calls.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                           + folderID.FolderNodeNumber + "' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return objDataSet;
        }

        /// <summary>
        /// Page View for Grid with lower and upper boundary
        /// </summary>
        /// <param name="lowerPageBoundary"> LowerCount</param>
        /// <param name="rowsPerPage">Rows Per Page</param>
        /// <param name="folderID">Folder Id</param>
        /// <param name="p_PartitionID"></param>
        /// <returns>DataSet Containing file</returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage,
                                                      FolderID folderID, PartitionId p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // The same paging with a partition filter. getItemCount(FolderID, PartitionId)
                // gives the matching total for working out the number of pages.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                           + folderID.FolderNodeNumber + "' AND PartitionID ='" +
                                           p_PartitionID.PartitionIdOrOffset + "' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld =null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return objDataSet;
        }

        /// <summary>
        /// Page View for Grid with lower and upper boundary
        /// </summary>
        /// <param name="lowerPageBoundary"> LowerCount</param>
        /// <param name="rowsPerPage">Rows Per Page</param>
        /// <param name="folderID">Folder Id</param>
        /// <param name="p_ColName"></param>
        /// <param name="p_SortOrder"></param>
        /// <returns>DataSet Containing file</returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage,
                                               FolderID folderID, string p_ColName, string p_SortOrder)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                // A column name and a direction cannot be bound as parameters, so
                // getSafeColumnName and getSafeSortOrder check them before they are spliced in.
                // COLLATE NOCASE sorts text without regard to ASCII letter case. A well-formed
                // name that is not a SysFile column makes the query fail, which is logged and
                // yields an empty DataSet.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                           + folderID.FolderNodeNumber + "' ORDER BY " + getSafeColumnName(p_ColName) + " COLLATE NOCASE " +
                                           getSafeSortOrder(p_SortOrder) + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return objDataSet;
        }
        #endregion
       
        #region Methods Related To SysFolder Table 

        /// <summary>
        /// To get all folders from database
        /// </summary>
        /// <returns>DataSet Containing folder</returns>
        public DataSet getAllFoldersFromDatabase()
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // Every folder row of the open database, from all partitions, unfiltered and
                // unordered.
                strBld = new StringBuilder("select * from SysFolder");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return objDataSet;
        }
        /// <summary>
        /// update folder is contains item
        /// </summary>
        /// <param name="p_FolderID"></param>
        public void updateFolderTable (long p_FolderID)
        {
            try
            {
                // Only queued here. The flag reaches the database once the update queue holds
                // _TransactionSize statements or a call passes -100.
                string updateQuerry = "UPDATE SysFolder SET IsContainsItem = 1 where FolderNodeNumber = " + p_FolderID;
                _lstUpdateQuery.Add(updateQuerry);
                if (_lstUpdateQuery.Count == _TransactionSize)
                {
                    // Reaching the batch size writes and clears this list here, separately from
                    // commitTransaction, which never touches it.
                    Run_TransAction(_lstUpdateQuery);
                    _lstUpdateQuery.Clear();
                }
                // -100 is the flush signal. The call first queues its own UPDATE for -100 like any
                // other call, then runs the whole update queue as one transaction. It clears the
                // queue whether or not the batch committed.
                if (p_FolderID == -100)
                {
                    Run_TransAction(_lstUpdateQuery);
                    _lstUpdateQuery.Clear();
                }

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Method to insert into table FolderItem
        /// </summary>
        /// <param name="p_FolderID"></param>
        public void InsertIntoFolderItem(long p_FolderID)
        {
            try
            {
                // Shares the update queue with updateFolderTable, so the two kinds of statement
                // are committed together, in the order they were queued.
                string updateQuerry = "INSERT INTO FolderItem VALUES(" + p_FolderID +")";
                _lstUpdateQuery.Add(updateQuerry);
                if (_lstUpdateQuery.Count == _TransactionSize)
                {
                    Run_TransAction(_lstUpdateQuery);
                    _lstUpdateQuery.Clear();
                }
                // The same -100 flush as in updateFolderTable. The flush call also queues its own
                // INSERT, so FolderItem gains a -100 row, and any pending SysFolder updates run in
                // the same batch.
                if(p_FolderID == -100)
                {
                   Run_TransAction(_lstUpdateQuery);
                   _lstUpdateQuery.Clear();
                }
                
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// method to specify patricular database using transaction type 
        /// </summary>
        /// <param name="p_currentPartitionID"></param>
        /// <param name="p_ScanType"></param>
        /// <returns></returns>
        public DataSet getAllFolderItemContent(TORTEZA.FileSystemItems.PartitionId p_currentPartitionID, TORTEZA.FileSystemItems.ScanType p_ScanType)
        {
            DataSet objDataset = null;
            SQLiteConnection dbconn = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string strSQLQuery = null;
            try
            {
                // Switches the shared connection to this partition and scan type before reading.
                // Every later call, batches included, then uses that database until it is switched
                // again.
                getDataBaseConnection(p_currentPartitionID,p_ScanType);
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // The whole FolderItem table comes back as one column of folder numbers, in no set
                // order.
                strSQLQuery = "select ContainsItem from FolderItem";
                command = new SQLiteCommand(strSQLQuery, dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataset = new DataSet();
                dataAdapter.Fill(objDataset);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
              
            }
            return objDataset;
        }
        /// <summary>
        /// method to specify patricular database using transaction type 
        /// </summary>
        /// <param name="p_ReaderID"></param>
        /// <returns></returns>
        public DataSet getAllFolderItemContent(string p_ReaderID)
        {
            DataSet objDataset = null;
            SQLiteConnection dbconn = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string strSQLQuery = null;
            try
            {
                // As in the other overload, the switch to <working directory>/Storage/<reader id>
                // outlasts this call.
                getDataBaseConnection(p_ReaderID);
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                strSQLQuery = "select ContainsItem from FolderItem";
                command = new SQLiteCommand(strSQLQuery, dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataset = new DataSet();
                dataAdapter.Fill(objDataset);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
              
            }
            return objDataset;
        }
        /// <summary>
        /// Method to get root folder from database
        /// During reading CD OF STORAGE Device
        /// </summary>
        /// <param name="p_currentPartitionID"></param>
        /// <param name="p_ScanType"></param>
        /// <returns></returns>
        public long getRootFolder(TORTEZA.FileSystemItems.PartitionId p_currentPartitionID, TORTEZA.FileSystemItems.ScanType p_ScanType)
        {
            long lRootFolder = 0;
            try
            {
                string strSQL = null;
                SQLiteConnection dbconn = null;
                SQLiteCommand command = null;
                dbconn = _sqliteConnectionInstance;
                // A connection is made from the arguments only when none exists. An existing
                // connection is used as it is, even if it points to another database.
                if (dbconn == null)
                {
                    getDataBaseConnection(p_currentPartitionID,p_ScanType);
                    dbconn = _sqliteConnectionInstance;
                }
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // The root is the folder stored as its own parent. ExecuteScalar takes the first
                // column of the first row, so if there are several such rows, one of them is
                // returned. If there are none, the null result makes ToString throw; that is
                // logged and 0 is returned.
                strSQL = "Select FolderNodeNumber from SysFolder where ParentFolderNodeNumber=FolderNodeNumber";
                command = new SQLiteCommand(strSQL, dbconn);
                lRootFolder = Int64.Parse(command.ExecuteScalar().ToString());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                
            }
            return lRootFolder;
        }

        /// <summary>
        /// Method to get root folder from database
        /// During reading CD OF STORAGE Device
        /// </summary>
        /// <param name="p_currentPartitionID"></param>
        /// <param name="p_ScanType"></param>
        /// <param name="foldeNumber"></param>
        /// <returns></returns>
        public long getRootFolderCrossFormatedPartition(TORTEZA.FileSystemItems.PartitionId p_currentPartitionID, TORTEZA.FileSystemItems.ScanType p_ScanType,long foldeNumber)
        {
            long lRootFolder = 0;
            try
            {
                string strSQL = null;
                SQLiteConnection dbconn = null;
                SQLiteCommand command = null;
                dbconn = _sqliteConnectionInstance;
                if (dbconn == null)
                {
                    getDataBaseConnection(p_currentPartitionID, p_ScanType);
                    dbconn = _sqliteConnectionInstance;
                }
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // Excludes one folder number from the self-parented rows. Example: root rows 5 and
                // 9 with foldeNumber 5 give 9; if only 5 exists, nothing is found and 0 is
                // returned.
                strSQL = "Select FolderNodeNumber from SysFolder where ParentFolderNodeNumber=FolderNodeNumber and ParentFolderNodeNumber!=" + foldeNumber;
                command = new SQLiteCommand(strSQL, dbconn);
                object strValue = command.ExecuteScalar();
                if (strValue == null)
                {
                    return 0;
                }
                lRootFolder = Int64.Parse(strValue.ToString());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {

            }
            return lRootFolder;
        }

        /// <summary>
        /// Method to get all child folders from specified database 
        /// for specific folder
        /// this method is typically used for exporting functionality
        /// in read cd case.
        /// </summary>
        /// <param name="p_FolderID"></param>
        /// <returns></returns>
        public DataSet getAllChildFolderItem(long p_FolderID, TORTEZA.FileSystemItems.PartitionId p_currentPartitionID, TORTEZA.FileSystemItems.ScanType p_ScanType)
        {
            DataSet dataSetFolders = null;
            SQLiteConnection dbconn = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string strSQL = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                dbconn = _sqliteConnectionInstance;
                // The partition and scan type are used only when no connection exists yet;
                // otherwise the current database is read.
                if (dbconn == null)
                {
                    getDataBaseConnection(p_currentPartitionID,p_ScanType);
                    dbconn = _sqliteConnectionInstance;
                }

                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // Returns direct children only, one level down. A root folder is its own parent,
                // so asking for the root's children also returns the root row.
                strSQL = "Select * from SysFolder where ParentFolderNodeNumber=" + p_FolderID;
                command = new SQLiteCommand(strSQL, dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                dataSetFolders = new DataSet();
                dataAdapter.Fill(dataSetFolders);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return dataSetFolders;
        }

        /// <summary>
        /// Method to get all child folders from specified database 
        /// for specific folder
        /// this method is typically used for exporting functionality
        /// in read cd case.
        /// </summary>
        /// <param name="p_FolderID"></param>
        /// <returns></returns>
        public DataSet getAllChildFolderItem(long p_FolderID)
        {
            DataSet dataSetFolders = null;
            SQLiteConnection dbconn = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string strSQL = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                dbconn = _sqliteConnectionInstance;
                
                // There is no fallback connection here, so the shared connection must already
                // exist. If it does not, the failure is logged and null is returned.
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                strSQL = "Select * from SysFolder where ParentFolderNodeNumber=" + p_FolderID;
                command = new SQLiteCommand(strSQL, dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                dataSetFolders = new DataSet();
                dataAdapter.Fill(dataSetFolders);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
            }
            return dataSetFolders;
        }

        #endregion
        
        #region Advanced Search
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage, SearchReaderParams p_ObjSearch)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string selectQuerry = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                // The folders to search become a comma list for IN(...). Only files directly
                // inside those folders are searched, not files in their subfolders.
                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                // FilterType picks one of four WHERE clauses. Each keeps the name test, and the
                // date filters also bound the chosen timestamp, with From inclusive and To
                // exclusive. From at one midnight and To at the next therefore select exactly one
                // day.
                if (p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    selectQuerry = "select * from SysFile where ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%' LIMIT "
                                                     + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.CREATED)
                    selectQuerry = "select * from SysFile where "
                                                     + "ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                     "' AND Created < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                     "' AND Name LIKE '%' || @TextToSearch || '%' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                    selectQuerry = "select * from SysFile where "
                                                     + "ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                     "' AND Modified < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                     "' AND Name LIKE '%' || @TextToSearch || '%' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                    selectQuerry = "select * from SysFile where "
                                                     + " ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                     "' AND LastAccess < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                     "' AND Name LIKE '%' || @TextToSearch || '%' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                
                command = new SQLiteCommand(selectQuerry, dbconn);
                // The text is bound, and SQLite's || operator wraps it in %, so any name
                // containing it matches. LIKE ignores ASCII case, and an empty text matches every
                // row that passes the other conditions. A % or _ inside the text keeps its
                // wildcard meaning.
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }
        /// <summary>
        /// Methos tp Get all page of files for FolderID
        /// </summary>
        /// <param name="p_ObjFolderID"></param>
        /// <returns></returns>
        public DataSet getAllPageOfFilesForFolder(FolderID p_ObjFolderID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                // Unpaged: every file under the folder, from any partition, is loaded into one
                // DataSet.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                          + p_ObjFolderID.FolderNodeNumber + "'");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }
        /// <summary>
        /// Methos tp Get all page of files for FolderID
        /// </summary>
        /// <param name="p_ObjFolderID"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getAllPageOfFilesForFolder(FolderID p_ObjFolderID, List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                // With several offsets, files under this folder number from any of those
                // partitions are returned.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                          + p_ObjFolderID.FolderNodeNumber + "' AND PartitionID IN (" + strPartitions + ")");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }
        /// <summary>
        /// Method to Get pageoffiles For Folder 
        /// </summary>
        /// <param name="p_ObjFolderID"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getAllPageOfFilesForFolder(FolderID p_ObjFolderID, PartitionId p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                
                
                // One partition, whose offset is compared as quoted text against the numeric
                // PartitionID column.
                strBld = new StringBuilder("select * from SysFile where PartitionID ='" +
                                           p_PartitionID.PartitionIdOrOffset + "' AND ParentFolderNodeNumber = '"
                                          + p_ObjFolderID.FolderNodeNumber + "'");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }


        /// <summary>
        /// The sorted, paged form of the folder search: the same four filter clauses and bound
        /// text, then ORDER BY the checked column and direction, then LIMIT offset,count.
        /// </summary>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage, SearchReaderParams p_ObjSearch, string p_strColName, string strOrder)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string selectQuerry = null;
            try
            {
                dbconn = _sqliteConnectionInstance;

                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                SysFolder folder = (SysFolder)p_ObjSearch.FoldersToSearch[0];
                string strPartitionOffset = folder.FolderID.PartitionID.PartitionIdOrOffset.ToString();
                // Both are checked once before any clause is built. An empty or malformed column
                // name falls back to Name, and anything other than DESC sorts ascending.
                string strColName = getSafeColumnName(p_strColName);
                string strSortOrder = getSafeSortOrder(strOrder);

                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                selectQuerry = "select * from SysFile where  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
            else if(p_ObjSearch.FilterType == SearchFilterType.CREATED)
                    selectQuerry = "select * from SysFile where  "+
                                     "ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '"+p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss")+
                                     "' AND Created < '"+p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss")+
                                     "' AND Name LIKE '%' || @TextToSearch || '%' ORDER BY "+
                                    strColName+" COLLATE NOCASE "+strSortOrder+" LIMIT "+lowerPageBoundary+","+rowsPerPage+"";
            else if(p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                    selectQuerry = "select * from SysFile where  "+
                                    "ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Modified < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                                    strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
            else if(p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                    selectQuerry = "select * from SysFile where   "+
                                    "ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND LastAccess < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                                    strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                
                command = new SQLiteCommand(selectQuerry, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }

        /// <summary>
        /// To get all files matching the search parameters
        /// </summary>
        /// <param name="p_ObjSearch"></param>
        /// <returns></returns>
        public DataSet getPageOfFilesForFolder(SearchReaderParams p_ObjSearch)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string selectQuerry = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                // The same clauses as the paged search, with no ORDER BY or LIMIT, so it returns
                // every row that getItemCount(SearchReaderParams) counts.
                if (p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                     selectQuerry = "select * from SysFile where   ParentFolderNodeNumber IN ( "+
                                    strFolders+" ) AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.CREATED)
                     selectQuerry = "select * from SysFile where "+
                                    "ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Created < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                     selectQuerry = "select * from SysFile where   "+
                                    "ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND LastAccess < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                     selectQuerry = "select * from SysFile where  "+
                                    "ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Modified < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "' AND Name LIKE '%' || @TextToSearch || '%'";
                
                command = new SQLiteCommand(selectQuerry, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }

        /// <summary>
        /// To get folders seperated by commas from list of sysfolders
        /// </summary>
        /// <param name="list">List of sysfolders</param>
        /// <returns></returns>
        private string getFoldersCommaSeperated(List<object> list)
        {
            string strFolders = null;
            char[] charsToTrim = { ',' };
            try
            {
                SysFolder folder = null;
                // Each element must be a SysFolder. Folder numbers 5, 12 and 30 give 5,12,30 once
                // the trailing comma is trimmed. A failed cast part-way through is logged, and the
                // list built so far is used.
                foreach (object objFolder in list)
                {
                     folder = (SysFolder)objFolder;
                     strFolders = strFolders + folder.FolderID.FolderNodeNumber + ",";
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            return strFolders.TrimEnd(charsToTrim);
        }

        /// <summary>
        /// To get the trimmed search text to be passed as query parameter
        /// </summary>
        /// <param name="p_ObjSearch"></param>
        /// <returns></returns>
        private string getSearchText(SearchReaderParams p_ObjSearch)
        {
            if (p_ObjSearch.TextToSearch == null)
                return string.Empty;
            // Trims white space at both ends only; inner spaces stay, so "  annual report "
            // searches for "annual report".
            return p_ObjSearch.TextToSearch.TrimStart().TrimEnd();
        }

        /// <summary>
        /// To get a column name which can be placed in ORDER BY
        /// </summary>
        /// <param name="p_ColName"></param>
        /// <returns></returns>
        private string getSafeColumnName(string p_ColName)
        {
            // Only a plain identifier passes: a letter or underscore, followed by letters, digits
            // or underscores. SizeOnDisk passes unchanged, while "Name DESC" or "Size;x" fail and
            // become Name. The check covers form only, not whether SysFile has such a column.
            if (string.IsNullOrEmpty(p_ColName) || !Regex.IsMatch(p_ColName, "^[A-Za-z_][A-Za-z0-9_]*$"))
                return "Name";
            return p_ColName;
        }

        /// <summary>
        /// To get the sort order ASC or DESC
        /// </summary>
        /// <param name="p_SortOrder"></param>
        /// <returns></returns>
        private string getSafeSortOrder(string p_SortOrder)
        {
            // Case and surrounding spaces are ignored, so " desc " gives DESC. Null, empty, ASC or
            // any other text gives ASC.
            if (p_SortOrder != null && p_SortOrder.Trim().Equals("DESC", StringComparison.OrdinalIgnoreCase))
                return "DESC";
            return "ASC";
        }


        /// <summary>
        /// Uses the same folder list, filter clause and bound text as the unpaged search, so the
        /// total matches the rows the paged search steps through.
        /// </summary>
        public int getItemCount(SearchReaderParams p_ObjSearch)
        {
            int itemCount = 0;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            string strQuery = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                SysFolder folder = (SysFolder)p_ObjSearch.FoldersToSearch[0];
                string strPartitionOffset = folder.FolderID.PartitionID.PartitionIdOrOffset.ToString();
                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    strQuery = "select count(CompleteId) from SysFile where ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.CREATED)
                         strQuery = "select count(CompleteId) from SysFile where ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" +
                                                                              p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Created < '" +
                                                                              p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                         strQuery = "select count(CompleteId) from SysFile where ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" +
                                               p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND LastAccess < '" +
                                               p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                         strQuery = "select count(CompleteId) from SysFile where  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" +
                                               p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Modified < '" +
                                               p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                
                command = new SQLiteCommand(strQuery, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                // As with the other counts, 0 comes back both when nothing matches and when a
                // failure was logged.
                itemCount = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
            }
            return itemCount;
        }

        /// <summary>
        /// Paged folder listing over a list of partition offsets; rows come unordered, as in the
        /// other unsorted pages.
        /// </summary>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, 
                                                      int rowsPerPage, 
                                                      FolderID folderID, 
                                                      List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                           + folderID.FolderNodeNumber + "' AND PartitionID IN(" + strPartitions +") LIMIT " + lowerPageBoundary + "," + rowsPerPage + "");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }

        /// <summary>
        /// Methos to get page of files for folder
        /// </summary>
        /// <param name="lowerPageBoundary"></param>
        /// <param name="rowsPerPage"></param>
        /// <param name="folderID"></param>
        /// <param name="p_ColName"></param>
        /// <param name="p_SortOrder"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary,
                                               int rowsPerPage,
                                               FolderID folderID,
                                               string p_ColName, string p_SortOrder,
                                               List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                
                // ORDER BY is applied before LIMIT, so each page is a slice of the fully sorted
                // result. Pages stay consistent as long as the data does not change between calls.
                strBld = new StringBuilder("select * from SysFile where ParentFolderNodeNumber = '"
                                           + folderID.FolderNodeNumber + "' AND PartitionID IN(" + strPartitions +
                                           ") ORDER BY " + getSafeColumnName(p_ColName) + " COLLATE NOCASE " + getSafeSortOrder(p_SortOrder) + 
                                           " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }
        /// <summary>
        /// Method to gest page of Files for Folder
        /// </summary>
        /// <param name="lowerPageBoundary"></param>
        /// <param name="rowsPerPage"></param>
        /// <param name="folderID"></param>
        /// <param name="p_ColName"></param>
        /// <param name="p_SortOrder"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary,
                                               int rowsPerPage,
                                               FolderID folderID,
                                               string p_ColName, string p_SortOrder,
                                               PartitionId p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                
                
                // The single-partition form of the sorted page; the offset is compared as quoted
                // text against the numeric column.
                strBld = new StringBuilder("select * from SysFile where  PartitionID ='" +
                                           p_PartitionID.PartitionIdOrOffset + "' AND ParentFolderNodeNumber = '"
                                           + folderID.FolderNodeNumber + "' ORDER BY " + getSafeColumnName(p_ColName) + " COLLATE NOCASE " + getSafeSortOrder(p_SortOrder) +
                                           " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "");
                command = new SQLiteCommand(strBld.ToString(), dbconn);
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// Method to get Order By List With Limit
        /// </summary>
        /// <param name="lowerPageBoundary"></param>
        /// <param name="rowsPerPage"></param>
        /// <param name="p_ObjSearch"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage, SearchReaderParams p_ObjSearch, List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string selectQuerry = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                // Adds a partition IN list ahead of the folder list. Both lists are spliced in as
                // numbers, and only the search text is bound.
                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    selectQuerry = "select * from SysFile where PartitionID IN(" + strPartitions + ") AND ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%' LIMIT "
                                                    + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.CREATED)
                         selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Created < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Name LIKE '%' || @TextToSearch || '%' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                    selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND LastAccess < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Name LIKE '%' || @TextToSearch || '%' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                    selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Modified < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Name LIKE '%' || @TextToSearch || '%' LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                
                command = new SQLiteCommand(selectQuerry, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
               
            }
            return objDataSet;
        }

        /// <summary>
        /// Method to get Order by List With Limit
        /// </summary>
        /// <param name="lowerPageBoundary"></param>
        /// <param name="rowsPerPage"></param>
        /// <param name="p_ObjSearch"></param>
        /// <param name="p_strColName"></param>
        /// <param name="strOrder"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getPageOfFilesForFolder(int lowerPageBoundary, int rowsPerPage, SearchReaderParams p_ObjSearch, string p_strColName, string strOrder, List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string selectQuerry = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                // As in the unpartitioned sorted search, the column and direction are checked
                // before any clause is built.
                string strColName = getSafeColumnName(p_strColName);
                string strSortOrder = getSafeSortOrder(strOrder);

                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if ( p_ObjSearch.FilterType == SearchFilterType.CREATED)
                         selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                         "' AND Created < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                        "' AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                                        strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                        selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                        "' AND LastAccess < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                        "' AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                                        strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                else if (p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                        selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                        "' AND Modified < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                        "' AND Name LIKE '%' || @TextToSearch || '%' ORDER BY " +
                                        strColName + " COLLATE NOCASE " + strSortOrder + " LIMIT " + lowerPageBoundary + "," + rowsPerPage + "";
                
                command = new SQLiteCommand(selectQuerry, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;
        }

        /// <summary>
        /// Method to gets Search Filter from db
        /// </summary>
        /// <param name="p_ObjSearch"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public DataSet getPageOfFilesForFolder(SearchReaderParams p_ObjSearch, List<PartitionId> p_PartitionID)
        {
            DataSet objDataSet = null;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            SQLiteDataAdapter dataAdapter = null;
            string selectQuerry = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                // Unpaged search across the listed partitions. It returns every row that
                // getItemCount(SearchReaderParams, List<PartitionId>) counts.
                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.CREATED)
                         selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Created < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                         selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND LastAccess < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + 
                                                    "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                         selectQuerry = "select * from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" + p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Modified < '" + p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") +
                                                    "' AND Name LIKE '%' || @TextToSearch || '%'";
                
                command = new SQLiteCommand(selectQuerry, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                dataAdapter = new SQLiteDataAdapter(command);
                objDataSet = new DataSet();
                dataAdapter.Fill(objDataSet);

            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
                if (dataAdapter != null)
                    dataAdapter.Dispose();
                
            }
            return objDataSet;

        }

        public int getItemCount(FolderID p_objFolderID, List<PartitionId> p_objPartitonID)
        {
            int itemCount = 0;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }
                // Unlike the other counts, an empty partition list returns 0 at once, without a
                // query.
                if (p_objPartitonID.Count > 0)
                {
                    string strPartition = getPartitionIdCommaSeperated(p_objPartitonID);
                    strBld = new StringBuilder("select count(CompleteId) from SysFile where ParentFolderNodeNumber = '" +
                                              p_objFolderID.FolderNodeNumber + "' AND PartitionID IN (" +
                                              strPartition + ")");
                    command = new SQLiteCommand(strBld.ToString(), dbconn);

                    itemCount = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if(command != null)
                command.Dispose();
            }
            return itemCount;
        }

        /// <summary>
        /// To get item count of Searchparams
        /// </summary>
        /// <param name="p_ObjSearch"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public int getItemCount(SearchReaderParams p_ObjSearch, List<PartitionId> p_PartitionID)
        {
            int itemCount = 0;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            string strQuery = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                string strPartitions = getPartitionIdCommaSeperated(p_PartitionID);
                // Uses the same clauses as the partitioned searches, so this total pairs with
                // their pages.
                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    strQuery = "select count(CompleteId) from SysFile where  PartitionID IN (" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.CREATED)
                        strQuery = "select count(CompleteId) from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" +
                                                       p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Created < '" +
                                                       p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                        strQuery = "select count(CompleteId) from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" +
                                                       p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND LastAccess < '" +
                                                       p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                        strQuery = "select count(CompleteId) from SysFile where  PartitionID IN(" + strPartitions + ") AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" +
                                                             p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Modified < '" +
                                                             p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                
                command = new SQLiteCommand(strQuery, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                itemCount = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
            }
            return itemCount;
        }

        /// <summary>
        /// To get item count
        /// </summary>
        /// <param name="p_ObjSearch"></param>
        /// <param name="p_PartitionID"></param>
        /// <returns></returns>
        public int getItemCount(SearchReaderParams p_ObjSearch, PartitionId p_PartitionID)
        {
            int itemCount = 0;
            SQLiteConnection dbconn = null;
            StringBuilder strBld = null;
            SQLiteCommand command = null;
            string strQuery = null;
            try
            {
                dbconn = _sqliteConnectionInstance;
                if (dbconn.State != ConnectionState.Open)
                {
                    dbconn.Open();
                }

                string strFolders = getFoldersCommaSeperated(p_ObjSearch.FoldersToSearch);
                // The partition is matched by its offset, as in the other counts.
                if(p_ObjSearch.FilterType == SearchFilterType.FILE_NAME)
                    strQuery = "select count(CompleteId) from SysFile where  PartitionID='" + p_PartitionID.PartitionIdOrOffset + "' AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Name LIKE '%' || @TextToSearch || '%'";
                else if (p_ObjSearch.FilterType == SearchFilterType.CREATED)
                         strQuery = "select count(CompleteId) from SysFile where  PartitionID='" + p_PartitionID.PartitionIdOrOffset + "' AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Created >= '" +
                                                            p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Created < '" +
                                                            p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.LASTACCESSED)
                         strQuery = "select count(CompleteId) from SysFile where  PartitionID='" + p_PartitionID.PartitionIdOrOffset + "' AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND LastAccess >= '" +
                                                            p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND LastAccess < '" +
                                                            p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                else if ( p_ObjSearch.FilterType == SearchFilterType.MODIFIED)
                         strQuery = "select count(CompleteId) from SysFile where  PartitionID='" + p_PartitionID.PartitionIdOrOffset + "' AND  ParentFolderNodeNumber IN ( " + strFolders + " ) AND Modified >= '" +
                                                              p_ObjSearch.From.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Modified < '" +
                                                              p_ObjSearch.To.ToString("yyyy-MM-dd HH:mm:ss") + "' AND Name LIKE '%' || @TextToSearch || '%'";
                
                command = new SQLiteCommand(strQuery, dbconn);
                command.Parameters.AddWithValue("@TextToSearch", getSearchText(p_ObjSearch));
                itemCount = Convert.ToInt32(command.ExecuteScalar());
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            finally
            {
                strBld = null;
                if (command != null)
                    command.Dispose();
            }
            return itemCount;
        }

        /// <summary>
        /// To get partition ids seperated by commas from list of partitions
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private string getPartitionIdCommaSeperated(List<PartitionId> list)
        {
            string strPartitions = null;
            char[] charsToTrim = { ',' };
            try
            {
                PartitionId objPartitionID = null;
                foreach (object partition in list)
                {

                    objPartitionID = (PartitionId)partition;
                    // Offsets 2048 and 1026048 give 2048,1026048. The numbers go into IN(...)
                    // unquoted and compare directly with PartitionID.
                    strPartitions = strPartitions + objPartitionID.PartitionIdOrOffset + ",";
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.StackTrace);
                Logger.Error(ex.Message);
            }
            return strPartitions.TrimEnd(charsToTrim);
        }
        #endregion
    }
}
