using System;
using ProcessManager.Enums;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// Gestiona el motor de base de datos que usa el Manager
    /// </summary>
    public class EngineManager
    {
        /// <summary>
        /// Motor de base de datos elegido
        /// </summary>
        protected DataBaseEngine PDataBaseEngine;

        /// <summary>
        /// Gestor de la base de datos del motor elegido
        /// </summary>
        protected IDataBaseManager PActiveManager;

        /// <summary>
        /// Constructor de la clase, empieza con MySQL
        /// </summary>
        public EngineManager()
        {
            DataBaseEngine = DataBaseEngine.MySQL;
        }

        /// <summary>
        /// Devuelve o cambia el motor de base de datos. MSSQL no tiene gestor
        /// </summary>
        public DataBaseEngine DataBaseEngine
        {
            get { return PDataBaseEngine; }
            set
            {
                switch (value)
                {
                    case DataBaseEngine.MySQL:
                        PActiveManager = new MySQLDBManager();
                        break;
                    case DataBaseEngine.FirebirdSQL:
                        PActiveManager = new FirebirdDBManager();
                        break;
                    default:
                        throw new NotSupportedException("There is no database manager for " + value.ToString());
                }
                PDataBaseEngine = value;
            }
        }

        /// <summary>
        /// Devuelve el gestor de la base de datos en uso
        /// </summary>
        public IDataBaseManager ActiveManager
        {
            get { return PActiveManager; }
        }
    }
}
