using System.Collections.Generic;

namespace ProcessManager.DataBaseTools
{
    /// <summary>
    /// BLock of Informaion that represent an Update of a Data Base
    /// </summary>
    public class UpdateInformation : OperationInformation
    {
        /// <summary>
        /// Name of the Table where the rows will be updated
        /// </summary>
        protected string PNombreTabla;

        /// <summary>
        /// List of the name of the fields of the Table that receive the new values
        /// </summary>
        protected List<string> PCampos;

        /// <summary>
        /// List of the new Values of the fields
        /// </summary>
        protected List<string> PValores;

        /// <summary>
        /// List of the name of the fields of the Table that be used as a Filter to update the registry
        /// </summary>
        protected List<string> PCamposFiltro;

        /// <summary>
        /// List of Values that work as a Filter to update the registry
        /// </summary>
        protected List<string> PValoresFiltro;

        /// <summary>
        /// Constructor of the UpdateInformation class
        /// </summary>
        /// <param name="pNombreTabla">Name of the Table where the rows will be updated</param>
        /// <param name="pCampos">List of the name of the fields of the Table that receive the new values</param>
        /// <param name="pValores">List of the new Values of the fields</param>
        /// <param name="pCamposFiltro">List of the name of the fields of the Table that be used as a Filter to update the registry</param>
        /// <param name="pValoresFiltro">List of Values that work as a Filter to update the registry</param>
        public UpdateInformation(string pNombreTabla, List<string> pCampos, List<string> pValores, List<string> pCamposFiltro, List<string> pValoresFiltro)
        {
            PNombreTabla = pNombreTabla;
            PCampos = pCampos;
            PValores = pValores;
            PCamposFiltro = pCamposFiltro;
            PValoresFiltro = pValoresFiltro;
        }

        /// <summary>
        /// Instruction that will be used in order to perform an update in the particular table.
        /// The values are SQL literals, as for InsertInformation and DeleteInformation
        /// </summary>
        public string Comando
        {
            get
            {
                string comando = "UPDATE " + PNombreTabla + " SET ";

                for (int i = 0; i < PCampos.Count; i++)
                {
                    comando += PCampos[i] + " = " + PValores[i];
                    if (i != PCampos.Count - 1)
                        comando += ", ";
                }
                comando += " WHERE ";

                for (int i = 0; i < PCamposFiltro.Count; i++)
                {
                    comando += PCamposFiltro[i] + " = " + PValoresFiltro[i];
                    if (i != PCamposFiltro.Count - 1)
                        comando += " AND ";
                }
                return comando;
            }
        }
    }
}
