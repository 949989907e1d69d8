/*
 * Stand-in for the CAD host's managed API (Bricscad.ApplicationServices, BricscadApp, Teigha.Runtime,
 * Teigha.DatabaseServices). The CAD program itself is not here: this is an in-memory document and
 * drawing with only the members the add-in calls. Tables keep what was added in a committed
 * transaction; posted commands and set system variables are recorded and printed.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Bricscad.ApplicationServices
{
    public static class Application
    {
        private static readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public static DocumentCollection DocumentManager { get; } = new DocumentCollection();

        /// <summary>The host's COM application object, walked by reflection.</summary>
        public static object AcadApplication { get; set; } = new BricscadApp.AcadApplication();

        /// <summary>An unknown name gives null.</summary>
        public static object GetSystemVariable(string name)
        {
            object value;
            return variables.TryGetValue(name, out value) ? value : null;
        }

        public static void SetSystemVariable(string name, object value)
        {
            variables[name] = value;
            Console.WriteLine("host: " + name + " = " + value);
        }
    }

    public class DocumentCollection
    {
        /// <summary>Null while no document is open.</summary>
        public Document MdiActiveDocument { get; set; }
    }

    public class Document
    {
        public List<string> PostedCommands { get; } = new List<string>();

        /// <summary>Queues a command line; the stand-in records it.</summary>
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            // Nothing runs here: the command is only stored and printed, whereas the host executes
            // it once control returns to it.
            PostedCommands.Add(command);
            Console.WriteLine("host command: " + command);
        }
    }
}

namespace BricscadApp
{
    public class AcadApplication
    {
        public AcadPreferences Preferences { get; } = new AcadPreferences();
    }

    public class AcadPreferences
    {
        public AcadPreferencesFiles Files { get; } = new AcadPreferencesFiles();
    }

    public class AcadPreferencesFiles
    {
        public string SupportPath { get; set; } = string.Empty;
    }
}

namespace Teigha.Runtime
{
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandMethodAttribute : Attribute
    {
        public string GlobalName { get; }
        public CommandMethodAttribute(string globalName) { GlobalName = globalName; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class LispFunctionAttribute : Attribute
    {
        public string GlobalName { get; }
        public LispFunctionAttribute(string globalName) { GlobalName = globalName; }
    }

    public interface IExtensionApplication
    {
        void Initialize();
        void Terminate();
    }
}

namespace Teigha.DatabaseServices
{
    public enum OpenMode { ForRead, ForWrite, ForNotify }

    public struct ObjectId
    {
        internal readonly DBObject Target;
        internal ObjectId(DBObject target) { Target = target; }
    }

    public abstract class DBObject
    {
        public ObjectId ObjectId { get; internal set; }
        /// <summary>
        /// Does nothing in this stub, whereas the host reopens a read-opened object for writing.
        /// </summary>
        public void UpgradeOpen() { }
    }

    public abstract class SymbolTableRecord : DBObject
    {
        public string Name { get; set; }
    }

    public abstract class SymbolTable : DBObject, IEnumerable
    {
        internal readonly List<SymbolTableRecord> Records = new List<SymbolTableRecord>();
        private readonly Database database;

        internal SymbolTable(Database database)
        {
            this.database = database;
            ObjectId = new ObjectId(this);
        }

        /// <summary>Adds the record; it stays only if the open transaction commits.</summary>
        public ObjectId Add(SymbolTableRecord record)
        {
            // Accepts a name the table already holds, whereas the host's table throws on a
            // duplicate record name.
            Records.Add(record);
            record.ObjectId = new ObjectId(record);
            if (database.TransactionManager.TopTransaction != null)
                database.TransactionManager.TopTransaction.Track(this, record);
            return record.ObjectId;
        }

        public IEnumerator GetEnumerator()
        {
            foreach (SymbolTableRecord record in Records.ToArray())
                yield return record.ObjectId;
        }
    }

    public class TextStyleTable : SymbolTable
    {
        internal TextStyleTable(Database database) : base(database) { }
    }

    public class LinetypeTable : SymbolTable
    {
        internal LinetypeTable(Database database) : base(database) { }
    }

    public class TextStyleTableRecord : SymbolTableRecord
    {
        public double TextSize { get; set; }
        public string FileName { get; set; }
    }

    public class LinetypeTableRecord : SymbolTableRecord
    {
    }

    public class Database
    {
        private readonly TextStyleTable textStyles;
        private readonly LinetypeTable linetypes;

        public Database()
        {
            TransactionManager = new TransactionManager();
            textStyles = new TextStyleTable(this);
            linetypes = new LinetypeTable(this);
        }

        public TransactionManager TransactionManager { get; }
        public ObjectId TextStyleTableId { get { return textStyles.ObjectId; } }
        public ObjectId LinetypeTableId { get { return linetypes.ObjectId; } }
    }

    public class TransactionManager
    {
        public Transaction TopTransaction { get; internal set; }

        public Transaction StartTransaction()
        {
            // Replaces any open transaction instead of nesting, as the host does, so disposing the
            // inner one leaves TopTransaction null.
            TopTransaction = new Transaction(this);
            return TopTransaction;
        }
    }

    public class Transaction : IDisposable
    {
        private readonly List<KeyValuePair<SymbolTable, SymbolTableRecord>> added = new List<KeyValuePair<SymbolTable, SymbolTableRecord>>();
        private readonly TransactionManager manager;
        private bool committed;

        internal Transaction(TransactionManager manager)
        {
            this.manager = manager;
        }

        public DBObject GetObject(ObjectId id, OpenMode mode)
        {
            // The mode is ignored, whereas the host refuses writes to an object opened for read.
            return id.Target;
        }

        /// <summary>
        /// An empty body in this stub: rollback relies on the tracking in Add, whereas the host
        /// ties the new object to the transaction through this call.
        /// </summary>
        public void AddNewlyCreatedDBObject(DBObject obj, bool add)
        {
        }

        internal void Track(SymbolTable table, SymbolTableRecord record)
        {
            added.Add(new KeyValuePair<SymbolTable, SymbolTableRecord>(table, record));
        }

        public void Commit()
        {
            committed = true;
        }

        /// <summary>Without a commit, what the transaction added is rolled back.</summary>
        public void Dispose()
        {
            if (!committed)
                foreach (var pair in added)
                    pair.Key.Records.Remove(pair.Value);
            if (manager.TopTransaction == this)
                manager.TopTransaction = null;
        }
    }

    public static class HostApplicationServices
    {
        public static Database WorkingDatabase { get; set; }
    }

    public class ResultBuffer
    {
    }
}
