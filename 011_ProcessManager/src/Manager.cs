/*
 * Scans the running processes and scores each one against the categories read from an XML source,
 * reporting progress through events and status counters. AnalizeProcesseses snapshots the process
 * list and queues Work on the thread pool. Work filters the list, records hashes, queries the
 * cloud, loads categories and weights, and gives a score of 100 to processes whose
 * application-name hash the cloud (or the local cache) lists. It then runs SimpleAlgorithm and,
 * when UseSimpleAlgorithm is false, ComplexAlgorithm in parallel, joined by ManualResetEvents. The
 * complex path samples CPU and memory sixty times into POneMinuteValues and rescores from
 * distances to each category's value lists; every loop polls ApplicationState and exits early on
 * Stopping.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using CloudCommunication;
using DalriLin_Contracts.Messages.Objects;
using FOUA;
using FOUA.XMLTools;
using ProcessManager.Categories;
using ProcessManager.DataBaseTools;
using ProcessManager.Enums;
using ProcessManager.InterpolationTools;
using ProcessManager.ProcessCpu;
using ProcessManager.Structs;
using ProcessManager.XMLTools;
using Utility;

namespace ProcessManager
{
	/// <summary>
	/// Analizador
	/// </summary>
	public class Manager
	{
		#region Propiedades

		#region Constantes

		#endregion Constantes

		#region DataMembers Globales

		/// <summary>
		/// Roots of the parent/child process forest filled by BuildTree; Find searches every root,
		/// so the tree helpers that call Find need it built first or they get null back.
		/// </summary>
		protected List<Tree> primitiveprocess;
		/// <summary>
		/// Shared CpuManager handed to every MyProcess this class creates, so all CPU readings come
		/// through the same instance.
		/// </summary>
		public CpuManager manager;
		/// <summary>
		/// Results of the current scan, replaced by AnalizeProcesseses. Within Work,
		/// FilterProcessesFromCloud adds cloud-matched processes first, SimpleAlgorithm then adds
		/// the rest, and the complex path rewrites entries in place.
		/// </summary>
		private List<ProcessStruct> allprocess;
		/// <summary>
		/// Names, not PIDs, of processes that IsSystemProcess accepted; several instances of one
		/// program add the same name more than once.
		/// </summary>
		public List<string> systemProcess;
		
		//Status classes, those class represents number of
		//items per status class (completed, remaining)
		Dictionary<string, int> statusItemsRemaining = new Dictionary<string, int>(); 
		/// <summary>
		/// Both status maps are keyed by class names such as "ProcessesToScan", "CloudOperations"
		/// and "ComplexIterations"; GetRemainigByClass and GetCompletedByClass read them while a
		/// scan runs, and Work clears them when it finishes.
		/// </summary>
		Dictionary<string, int> statusItemsCompleted = new Dictionary<string, int>();

		/// <summary>
		/// Application name to the count returned by CommunicationTools.GetNumberUnUsedReports;
		/// Build copies the count into NumberReportsAsUnUsed. It is only reassigned when the cloud
		/// call succeeds, so a failed call leaves the previous scan's counts in place.
		/// </summary>
		Dictionary<string, int> processesNumberReports = new Dictionary<string, int>();

		//Utilities
		/// <summary>
		/// Gestiona la BD
		/// </summary>
		protected EngineManager PEngineManager = null;

		/// <summary>
		/// Proveedor activo
		/// </summary>
		protected string PDbProvider;

		/// <summary>
		/// Variable que guarda cuál algoritmo usar
		/// </summary>
		protected bool PUseSimpleAlgorithm = true;

		/// <summary>
		/// Variable que guarda xml file
		/// </summary>
		protected Xml PXml;

		/// <summary>
		/// Toma valores de categorias y cosas del xml
		/// </summary>
		protected Hashtable PCategories;

		/// <summary>
		/// Toma valores weightedValues del Xml
		/// </summary>
		protected Hashtable PWeightValues;

		/// <summary>
		/// Toma los valores que necesita el gestiondor de database del XML
		/// </summary>
		protected Hashtable PDataBaseOptions;

		protected int PUmbral;

		/// <summary>
		/// Variable que guarda el uso de cpu del proceso durante un minuto
		/// </summary>
		protected Hashtable POneMinuteValues;

		/// <summary>
		/// Variable que indica que se necesita completar el algoritmo
		/// </summary>
		protected ManualResetEvent PResetEventForSimpleScann;

		/// <summary>
		/// Variable que indica que se necesita completar el algoritmo
		/// </summary>
		protected ManualResetEvent PResetEventForComplexScann;

		/// <summary>
		/// Variable que indica que se necesita completar la mónitorizacion en el CPU
		/// </summary>
		protected ManualResetEvent PResetEventForComplexCPU;

		/// <summary>
		/// Variable que indica que se necesita completar la monitorización del uso de memoria
		/// </summary>
		protected ManualResetEvent PResetEventForComplexMemUsage;

		/// <summary>
		/// Variable que indica que se necesita terminar los algoritmos
		/// </summary>
		protected ManualResetEvent[] PResetsArray;

		/// <summary>
		/// Variable que indica que se necesita terminar las actividades dentro de la siguietne iteración
		/// </summary>
		protected ManualResetEvent[] PComplexResetsArray;

		/// <summary>
		/// Variable que activa el uso de la lista de valores para atributos booleanos
		/// </summary>
		protected bool PUseListForBooleanBehaviors = true;

		/// <summary>
		/// Variable que guarda el estado del programa en terminos generales
		/// </summary>
		protected ApplicationState PState = ApplicationState.Normal;

		/// <summary>
		/// Variable que guarda el umbral final que decide si un proceso es crapware o no
		/// </summary>
		protected int PFinalThreshold;

		/// <summary>
		/// These events are raised from thread-pool threads, so handlers that touch a UI must
		/// marshal themselves. Only OnCloudOperation is checked for a subscriber before raising;
		/// the others are invoked directly, so a scan expects them all to have handlers.
		/// </summary>
		public event BeginScanProcess OnBeginScanProcess;
		public event EndScanProcess OnEndScanProcess;
		public event FullScan OnFullScan;
		public event ProcessnotFound OnProcessNotFound;
		public event ProcessSystemFound OnProcessSystemFound;
		public event CalcHealth OnHealthStadisticCalc;
		public event Begin60ValuesMonitoring OnBegin60ValuesMonitoring;
		public event End60ValuesMonitoring OnEnd60ValuesMonitoring;
		public event EndIterationValuesMonitoring OnEndIterationValuesMonitoring;
		public event ApplicationStopping OnApplicationStopping;
		public event ApplicationStopped OnApplicationStopped;
		public event CloudOperation OnCloudOperation;
		/// <summary>
		/// When true, Work calls SaveResults after the scoring finishes, unless the application is
		/// stopping.
		/// </summary>
		bool PMustUploadsResultsToCloud = false;

		#endregion DataMembers Globales

		#region Propiedades Generales

		/// <summary>
		/// Constructor
		/// </summary>
		public Manager()
			: base()
		{
			// PXml is not created here; it stays null until LoadXMLFile, so reading settings
			// before that only logs an exception and yields null.
			manager = new CpuManager();
			PCategories = new Hashtable();
			PWeightValues = new Hashtable();
			PDataBaseOptions = new Hashtable();
			PEngineManager = new EngineManager();
			POneMinuteValues = new Hashtable();
		}

		/// <summary>
		/// Dame la lista de procesos que se analizaron
		/// </summary>
		public List<ProcessStruct> GetAnalizerProcess
		{
			get
			{
				// Returns the live list rather than a copy; during a scan it is still being filled
				// from the worker threads.
				return (allprocess);
			}
		}

		/// <summary>
		/// Dame la lista de procesos que son del sistema
		/// </summary>
		public List<string> GetSystemProcess
		{
			get
			{
				// Set to a fresh list by AnalizeProcesseses, so this is null until the first scan
				// starts.
				return systemProcess;
			}
		}

		/// <summary>
		/// Devuelve o cambia el valor del proveedor de la BD
		/// </summary>
		public string DbProvider
		{
			get
			{
				return PDbProvider;
			}
			set
			{
				PDbProvider = value;
			}
		}

		/// <summary>
		/// Devuelve la tabla Hash de las categorías
		/// </summary>
		public Hashtable Categories
		{
			get
			{
				return PCategories;
			}
		}

		/// <summary>
		/// Devuelve la tabla Hash de los valores weighted
		/// </summary>
		public Hashtable WeightedValues
		{
			get
			{
				return PWeightValues;
			}
		}

		/// <summary>
		/// Devuelve la tabla Hash de las opciones de la database
		/// </summary>
		public Hashtable DataBaseOptions
		{
			get
			{
				return PDataBaseOptions;
			}
		}

		/// <summary>
		/// Dame el database engine
		/// </summary>
		public EngineManager EngineManager
		{
			get
			{
				return PEngineManager;
			}
		}
        
		/// <summary>
		/// Devuelve/Cambia el uso del algoritmo simple
		/// </summary>
		public bool UseSimpleAlgorithm
		{
			get
			{
				return PUseSimpleAlgorithm;
			}
			set
			{
				PUseSimpleAlgorithm = value;
			}
		}

		/// <summary>
		/// Dame tambien si quiero usar la lista de valores para los atributos booleanos
		/// </summary>
		public bool UseListOfValuesForBooleanBehaviors
		{
			get
			{
				return PUseListForBooleanBehaviors;
			}
			set
			{
				PUseListForBooleanBehaviors = value;
			}
		}

		/// <summary>
		/// Devuelve/Cambia el estado actual de la aplicacion
		/// </summary>
		public ApplicationState ApplicationState
		{
			get
			{
				return PState;
			}
			set
			{
				// The stopping event fires only on a change into Stopping; assigning Stopping
				// twice raises it once. The scan loops poll this state, and Work puts it back to
				// Normal when it ends.
				if(PState != value)
				{
					PState = value;
					if(PState == ApplicationState.Stopping)
						OnApplicationStopping();
				}
			}
		}

		/// <summary>
		/// Gets/Sets what final value of threhold will use the program when it is about to choose if a program
		/// is crapware or not.
		/// </summary>
		public int FinalThreshold
		{
			get
			{
				return PFinalThreshold;
			}
			set
			{
				// Stored for callers; the scoring code shown reads the categories' own thresholds
				// instead.
				PFinalThreshold = value;
			}
		}

		public bool MustUploadResultsToCloud
		{
			get
			{
				return PMustUploadsResultsToCloud;
			}
			set
			{
				PMustUploadsResultsToCloud = value;
			}
		}

		#endregion Propiedades Generales

		#endregion Propiedades

		/// <summary>
		/// Hit program as dont used
		/// </summary>
		/// <param name="programName"></param>
		void HitProgramAsDontUsed(object programName)
		{
			// Runs on the thread started by MarkProgramAsDontUsed. The empty catch matters because
			// an unhandled exception on a plain Thread ends the whole process.
			string name = (string)programName;
			try
			{
				CommunicationTools.HitProgramAsDontUsed(name);
			}
			catch { }
		}

		/// <summary>
		/// Is program marked to forget
		/// </summary>
		/// <param name="applicationName"></param>
		/// <param name="imagePath"></param>
		/// <returns></returns>
		bool IsProgramMarkedToForget(string applicationName, string imagePath)
		{
			// Any failure reading or checking the whitelist leaves the result false, so the
			// process is scanned as usual.
			bool result = false;
			try
			{
				EncryptedWhiteListXML xmlList = new EncryptedWhiteListXML("whitelist.xml");
				result = xmlList.IsProgramInEncryptedFile(applicationName, imagePath);
			}
			catch { };
			return result;
		}

		void ResetStatusClasses()
		{
			// After this, GetRemainigByClass and GetCompletedByClass return -1 for every class
			// until the next scan increments them.
			statusItemsRemaining.Clear();
			statusItemsCompleted.Clear();
		}

		void IncrementRemainingItems(string workClass, int items)
		{
			// Adds to an existing count or creates it; two calls with 3 for the same class leave
			// 6.
			if (statusItemsRemaining.ContainsKey(workClass))
				statusItemsRemaining[workClass] = statusItemsRemaining[workClass] + items;
			else
				statusItemsRemaining.Add(workClass, items);
			
		}

		void IncrementCompletedItem(string workClass, int items)
		{
			// Completed counts use the same add-or-create rule as remaining counts, so progress is
			// completed divided by remaining per class.
			if (statusItemsCompleted.ContainsKey(workClass))
				statusItemsCompleted[workClass] = statusItemsCompleted[workClass] + items;
			else
				statusItemsCompleted.Add(workClass, items);
		}

		#region Xml Methods

		/// <summary>
		/// Obtiene un valor del XML
		/// </summary>
		/// <param name="categoryName">La categoria</param>
		/// <param name="valueName">El nombre del valor</param>
		/// <returns>Un object con el valor</returns>
		public object GetValueInXMLFile(string categoryName, string valueName)
		{
			// Returns null when PXml is missing or the lookup throws; callers then call ToString
			// on null and rely on their own try blocks to catch the resulting exception.
			object value = null;

			try
			{
				value = PXml.GetValue(categoryName, valueName);
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				// The path is relative, so every error log in this class is appended to
				// Log_Errors.txt in the process's working directory.
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
			return (value);
		}

		/// <summary>
		/// Cambia un valor del xmlFile
		/// </summary>
		/// <param name="categoryName">La categoria</param>
		/// <param name="valueName">El nombre del valor</param>
		/// <param name="newValue">El valor nuevo</param>
		public void SetValueInXMLFile(string categoryName, string valueName, object newValue)
		{
			try
			{
				// Failures are only logged; the caller is not told the value was not written.
				PXml.SetValue(categoryName, valueName, newValue);
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
		}

		/// <summary>
		/// Obtiene una struct que contiene todos los valores 
		/// </summary>
		/// <param name="categoryName">La categoria</param>
		/// <returns>Los valores que tiene la categoria</returns>
		private AnalyzerValuesStruct GetValuesStruct(string categoryName)
		{
			// All fields are read inside one try, so a missing or malformed key stops the filling
			// there and every later field keeps its default (zero, or a null list).
			AnalyzerValuesStruct returnValue = new AnalyzerValuesStruct();
			try
			{
				returnValue.CPUUsage = (float)Frquency_of_Use.GetDoubleFromString(
					GetValueInXMLFile(categoryName, "CPUUsage").ToString()
					);
				// Each scalar has a matching "...Values" list; GetIntegerListFromString returns an
				// empty list for text it cannot parse, and the complex algorithm measures
				// distances against these lists.
				returnValue.CPUUsageValues = GetIntegerListFromString(
										GetValueInXMLFile(categoryName, "CPUUsageValues").ToString()
											);
				returnValue.MemoryUsage = (float)Frquency_of_Use.GetDoubleFromString(
					GetValueInXMLFile(categoryName, "MemoryUsage").ToString()
					);
				returnValue.MemoryUsageValues = GetIntegerListFromString(
										GetValueInXMLFile(categoryName, "MemoryUsageValues").ToString()
									);
				returnValue.StartMenuItemsAssociatedwithProcess = int.Parse(
					GetValueInXMLFile(categoryName, "StartupItemsAssociatedwithProcess").ToString()
					);
				returnValue.StartMenuItemsAssociatedwithProcessValues = GetIntegerListFromString(
							GetValueInXMLFile(categoryName, "StartupItemsAssociatedwithProcessValues").ToString()
								);
				returnValue.ProcessAge = int.Parse(
					GetValueInXMLFile(categoryName, "ProcessAge").ToString()
					);
				returnValue.ProcessAgeValues = GetIntegerListFromString(
					GetValueInXMLFile(categoryName, "ProcessAgeValues").ToString()
					);
				returnValue.MultipleProcessInstances = int.Parse(
					GetValueInXMLFile(categoryName, "MultipleProcessInstances").ToString()
					);
				returnValue.MultipleProcessInstancesValues = GetIntegerListFromString(
				GetValueInXMLFile(categoryName, "MultipleProcessInstancesValues").ToString()
					);
				returnValue.ProcessLoadsAtStartup = int.Parse(
					GetValueInXMLFile(categoryName, "ProcessLoadsAtStartup").ToString()
					);
				returnValue.ProcessLoadsAtStartupValues = GetIntegerListFromString(
							GetValueInXMLFile(categoryName, "ProcessLoadsAtStartupValues").ToString()
								);
				returnValue.ProcessOEMInsztall = int.Parse(
					GetValueInXMLFile(categoryName, "ProcessOEMInsztall").ToString()
					);
				returnValue.ProcessOEMInsztallValues = GetIntegerListFromString(
					GetValueInXMLFile(categoryName, "ProcessOEMInsztallValues").ToString()
					);
				returnValue.TotalInsFootPSize = (float)Frquency_of_Use.GetDoubleFromString(
					GetValueInXMLFile(categoryName, "TotalInsFootPSize").ToString()
					);
				returnValue.TotalInsFootPSizeValues = GetIntegerListFromString(
							GetValueInXMLFile(categoryName, "TotalInsFootPSizeValues").ToString()
						);
				returnValue.DesktopIconAssociated = int.Parse(
					GetValueInXMLFile(categoryName, "DesktopIconAssociated").ToString()
					);
				returnValue.DesktopIconAssociatedValues = GetIntegerListFromString(
					GetValueInXMLFile(categoryName, "DesktopIconAssociatedValues").ToString()
					);
				returnValue.TryItemsAssociated = int.Parse(
					GetValueInXMLFile(categoryName, "TryItemsAssociated").ToString()
					);
				returnValue.TryItemsAssociatedValues = GetIntegerListFromString(
				GetValueInXMLFile(categoryName, "TryItemsAssociatedValues").ToString()
					);
				// A frequency string that matches none of the cases leaves the default Frequently.
				Frequency freq = Frequency.Frequently;
				switch (GetValueInXMLFile(categoryName, "Frequency").ToString())
				{
					case "Constantly":
						freq = Frequency.Constantly;
						break;
					case "Very_Frequently":
						freq = Frequency.Very_Frequently;
						break;
					case "Frequently":
						freq = Frequency.Frequently;
						break;
					case "Commonly":
						freq = Frequency.Commonly;
						break;
					case "Regularly":
						freq = Frequency.Regularly;
						break;
					case "Occasionally":
						freq = Frequency.Occasionally;
						break;
					case "Infrequently":
						freq = Frequency.Infrequently;
						break;
					case "Rarely":
						freq = Frequency.Rarely;
						break;
					case "Very_Rarely":
						freq = Frequency.Very_Rarely;
						break;
					case "Almost_Never":
						freq = Frequency.Almost_Never;
						break;
					case "Never_or_Almost_Never":
						freq = Frequency.Never_or_Almost_Never;
						break;
				}
				returnValue.Frequency = freq;
				returnValue.ImageFileSize = (float)Frquency_of_Use.GetDoubleFromString(
					GetValueInXMLFile(categoryName, "ImageFileSize").ToString()
					);
				returnValue.ImageFileSizeValues = GetIntegerListFromString(
					GetValueInXMLFile(categoryName, "ImageFileSizeValues").ToString()
					);
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
			return returnValue;
		}

		/// <summary>
		/// Cargar todas las categorias que se necesitan
		/// </summary>
		private void LoadCategoriesFromXMLFile()
		{
			// Clearing first lets the categories be reloaded on every scan without Hashtable.Add
			// throwing on a duplicate key. A missing Threshold makes ToString throw out of this
			// method, since nothing here catches it.
			PCategories.Clear();
			Crapware crapWare = new Crapware();
			crapWare.Umbral =
				int.Parse(
				GetValueInXMLFile(crapWare.Name, "Threshold").ToString()
				);
			crapWare.ValuesStruct = GetValuesStruct(crapWare.Name);
			PCategories.Add(crapWare.Name, crapWare);

			// Only these two categories are loaded; QualifyProcess looks them up by the keys
			// "Crapware" and "Unknown", which must equal their Name values.
			Unknown unkown = new Unknown();
			unkown.Umbral =
				int.Parse(
				GetValueInXMLFile(unkown.Name, "Threshold").ToString()
				);
			unkown.ValuesStruct = GetValuesStruct(unkown.Name);
			PCategories.Add(unkown.Name, unkown);
		}

		/// <summary>
		/// Load weighted values from file
		/// </summary>
		private void LoadWeightedValuesFromXMLFile()
		{
			// Each weighted value is added only when its XML entry parses to exactly two integers,
			// the first used for false and the second for true; "0,10" gives FalseValue 0 and
			// TrueValue 10. A missing entry makes Build's lookup of that key null and stops
			// Build's filling at that field.
			PWeightValues.Clear();
			List<int> integerList = GetIntegerListFromString(
				GetValueInXMLFile("WeightedValues", "MultipleProcessInstances").ToString()
			);
			int falseValue, trueValue;
			WeightedValue wValue;
			if (integerList.Count == 2)
			{
				falseValue = integerList[0];
				trueValue = integerList[1];
				wValue = new WeightedValue("MultipleProcessInstances", falseValue, trueValue);
				PWeightValues.Add("MultipleProcessInstances", wValue);
			}
			integerList = GetIntegerListFromString(
				GetValueInXMLFile("WeightedValues", "ProcessLoadsAtStartup").ToString()
			);
			if (integerList.Count == 2)
			{
				falseValue = integerList[0];
				trueValue = integerList[1];
				wValue = new WeightedValue("ProcessLoadsAtStartup", falseValue, trueValue);
				PWeightValues.Add("ProcessLoadsAtStartup", wValue);
			}
			integerList = GetIntegerListFromString(
				GetValueInXMLFile("WeightedValues", "ProcessOEMInsztall").ToString()
			);
			if (integerList.Count == 2)
			{
				falseValue = integerList[0];
				trueValue = integerList[1];
				wValue = new WeightedValue("ProcessOEMInsztall", falseValue, trueValue);
				PWeightValues.Add("ProcessOEMInsztall", wValue);
			}
		}

		/// <summary>
		/// Dame una lista de interilla de un string
		/// </summary>
		/// <param name="integerListString">Lista de integers en string</param>
		/// <returns>Una lista de integers</returns>
		public List<int> GetIntegerListFromString(string integerListString)
		{
			// The whole string must pass RegExHelper.GetIntegerListRegex before it is split, so
			// non-matching text yields an empty list rather than a partial one; "1,2,3" gives [1,
			// 2, 3].
			List<int> result = new List<int>();
			try
			{
				if (RegExHelper.GetIntegerListRegex.IsMatch(integerListString))
				{
					string[] integers = integerListString.Split(',');
					for (int i = 0; i < integers.Length; i++)
						result.Add(int.Parse(integers[i]));
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
			return (result);
		}

		/// <summary>
		/// Obtener la calificación del proceso
		/// </summary>
		/// <param name="process">Los datos del proceso</param>
		/// <param name="categorie">La categoria</param>
		/// <returns>El porcentaje del proceso en la categoría</returns>
		private int GetPercentProcess_Categorie(ProcessStruct process, Categorie categorie)
		{
			// The scoring itself is in CrapwareAlgorithm; this wrapper only forwards the process
			// and one category.
			return CrapwareAlgorithm.GetPercentProcess_Categorie(process, categorie);
		}

		/// <summary>
		/// Would get the percent of process in each Category
		/// </summary>
		/// <param name="process"></param>
		/// <returns></returns>
		private ProcessQualificationStruct QualifyProcess(ProcessStruct process)
		{
			// Scores the process against both loaded categories; LoadCategoriesFromXMLFile must
			// have run first or the as-casts pass null categories to the scorer.
			return new ProcessQualificationStruct
			{
				ProcessName = process.ProcessName,
				PID = process.PID,
				Crapware = GetPercentProcess_Categorie(process, PCategories["Crapware"] as Categorie),
				Unknown = GetPercentProcess_Categorie(process, PCategories["Unknown"] as Categorie)
			};
		}

		#endregion Xml Methods

		#region Metodos

		private void BuildTree()
		{
			// Collects one (parent, child) pair per process through getParent, turns every pair
			// whose parent resolved to 0 into a root, and hands the rest to the recursive overload
			// to attach level by level. The lists stay index-aligned throughout.
			primitiveprocess = new List<Tree>();
			List<int> parent = new List<int>();
			List<int> nodos = new List<int>();
			try
			{
				Process[] all = Process.GetProcesses();
				foreach (Process p in all)
				{
					if (p.Id != 0)
					{
						try
						{
							getParent(p.ProcessName, p.Id, parent, nodos);
						}
						catch (Exception ex)
						{
							Debug.WriteLine(ex.ToString());
							StreamWriter w = new StreamWriter("Log_Errors.txt", true);
							w.WriteLine(ex.ToString());

							w.WriteLine("Exception thrown with the process : " + p.ProcessName);
							w.Close();
						}
					}
				}
				List<int> current = new List<int>();
				// After RemoveAt the next element moves into index i, so i-- keeps the loop from
				// skipping it.
				for (int i = 0; i < parent.Count; i++)
				{
					if (parent[i] == 0)
					{
						primitiveprocess.Add(new Tree(nodos[i], null));
						current.Add(nodos[i]);
						nodos.RemoveAt(i);
						parent.RemoveAt(i);
						i--;
					}
				}

				BuildTree(parent, nodos, current);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
		}

		private void BuildTree(List<int> parent, List<int> nodos, List<int> currentparemt)
		{
			// Recursion ends when the previous level added no nodes; pairs whose parent never
			// joined the forest are left in the lists and are not reachable through Find.
			if (currentparemt.Count == 0)
				return;
			List<int> current = new List<int>();
			for (int i = 0; i < nodos.Count; i++)
			{
				// Only children of the nodes added in the previous call are attached here, so each
				// call adds exactly one generation of the tree.
				if (currentparemt.Contains(parent[i]))
				{
					foreach (Tree t in primitiveprocess)
					{
						// The child goes under the first matching node across all roots; the break
						// stops the search so it is added only once.
						Tree curr = t.Find(parent[i]);
						if (curr != null)
						{
							curr.AddChild(nodos[i]);
							current.Add(nodos[i]);
							nodos.RemoveAt(i);
							parent.RemoveAt(i);
							i--;
							break;
						}
					}
				}
			}
			BuildTree(parent, nodos, current);
		}

		private void getParent(string processName, int id, List<int> parent, List<int> nodos)
		{
			// PID 0 is skipped, so it never appears as a node.
			if (id == 0)
				return;
			float nodo = 0;
			try
			{
				ConnectionOptions connectionOptions = new ConnectionOptions();
				connectionOptions.Impersonation = ImpersonationLevel.Impersonate;
				connectionOptions.Authentication = AuthenticationLevel.Default;
				connectionOptions.EnablePrivileges = true;

				ManagementScope managementScope = new ManagementScope();
				managementScope.Path = new ManagementPath(@"\\" + Environment.MachineName + "\\root\\CIMV2");
				managementScope.Options = connectionOptions;
				try
				{
					managementScope.Connect();
					// Queries WMI for the process by id; if no row comes back or ParentProcessId
					// does not parse, the parent stays 0 and the process becomes a root.
					SelectQuery caraquery = new SelectQuery("SELECT * FROM Win32_Process Where ProcessId = '" + id + "'");
					ManagementObjectSearcher cariobjectSearch = new ManagementObjectSearcher(managementScope, caraquery);
					foreach (ManagementObject caraObject in cariobjectSearch.Get())
					{
						try
						{
							nodo = float.Parse(caraObject["ParentProcessId"].ToString());
						}
						catch { }
					}
				}
				catch { }
				// Looking up the parent by id checks that it is still running; when the lookup
				// throws, for example because the parent has exited, the parent is reset to 0 so
				// the child becomes a root instead of being orphaned.
				try
				{
					string image = Process.GetProcessById((int)nodo).ProcessName;
				}

				catch (Exception ex)
				{
					Debug.WriteLine(ex.ToString());
					nodo = 0;
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.WriteLine("Exception thrown with the process : " + processName);
				w.Close();
				nodo = 0;
			}
			// A pair is always appended, even after failures, which keeps parent and nodos the
			// same length for BuildTree.
			parent.Add((int)nodo);
			nodos.Add(id);
		}

		/// <summary>
		/// Construye un proceso
		/// </summary>
		/// <param name="My">Process Info</param>
		/// <returns>La estructura con los datos</returns>
		private ProcessStruct Build(MyProcess My)
		{
			// Name and PID are set before the try, so even when a later step throws the returned
			// struct still identifies its process, with the remaining fields left at their
			// defaults.
			ProcessStruct proce = new ProcessStruct();
			SetDebugPrivilege(My.PID);
			proce.ProcessName = My.ProcessName;
			proce.PID = My.PID;
			try
			{
				proce.ApplicationName = My.ApplicationName;
				// CPU and memory are copied from live readings only in simple mode; in complex
				// mode Work later replaces them with values predicted from the one-minute samples.
				if (PUseSimpleAlgorithm)
				{
					proce.CPUUsage = My.CpuPercent;
					proce.MemoryUsage = My.MemoryPercent;
					proce.MemoryUsageInMB = My.MemoryUsageInMB;
				}
				proce.HasMultipleInstances = IsMultipleProcessInstance(My.ProcessName);
				// Boolean traits become numbers through PWeightValues: with "0,10" in the XML, a
				// process with several instances scores 10 and a single instance scores 0.
				proce.MultipleProcessInstances = proce.HasMultipleInstances ?
					(PWeightValues["MultipleProcessInstances"] as WeightedValue).TrueValue :
					(PWeightValues["MultipleProcessInstances"] as WeightedValue).FalseValue;
				proce.ProcessAge = My.AgeOfProcess;
				proce.IsProcessLoadAtStartUp = My.ProcessLoadsAtStartup ||
					My.ProcessRegisteronStartup;
				proce.ProcessLoadsAtStartup = proce.IsProcessLoadAtStartUp ?
					(PWeightValues["ProcessLoadsAtStartup"] as WeightedValue).TrueValue :
					(PWeightValues["ProcessLoadsAtStartup"] as WeightedValue).FalseValue;
				proce.StartMenuItemsAssociatedwithProcess = My.StartMenuItemAssociated;
				proce.IsProcessOEMInstall = My.ProcessOEMInstall;
				proce.ProcessOEMInsztall = proce.IsProcessOEMInstall ?
					(PWeightValues["ProcessOEMInsztall"] as WeightedValue).TrueValue :
					(PWeightValues["ProcessOEMInsztall"] as WeightedValue).FalseValue;
				proce.TotalInsFootPSize = My.TotalInstallationFootPrintSize;
				proce.DesktopIconAssociated = My.DesktopIconAssociated;
				proce.Frequency = My.Frequency;
				proce.ImagePath = My.ImagePath;
				proce.TryItemsAssociated = My.SystemTryItemsAssociate;
				proce.User = My.User;
				proce.ImageFileSize = My.ImageFileSize;
				proce.Md5Hash = GetMd5Hash(proce.ApplicationName);
				// NumberReportsAsUnUsed is only set when the cloud returned some counts; names it
				// did not return get 0.
				if (processesNumberReports != null && processesNumberReports.Count > 0)
					proce.NumberReportsAsUnUsed = processesNumberReports.ContainsKey(proce.ApplicationName) ?
						processesNumberReports[proce.ApplicationName] : 0;

				// Only simple mode scores here; in complex mode Work scores after sampling, once
				// the category distance values have been computed.
				if (PUseSimpleAlgorithm)
					proce.Calification = QualifyProcess(proce);

				// Reads whatever CPU samples exist for the PID when Build runs; with no entry the
				// helper returns false.
				if (!PUseSimpleAlgorithm)
					proce.HighCPUConsumer = GetIfProgramUsesHighCPU(My.PID);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			return (proce);
		}

		private float CountImageFileSizeofChild(int p)
		{
			// Sums the executable sizes of every descendant in megabytes (bytes / 1024 / 1024, so
			// 5,242,880 bytes adds 5). Processes that cannot be opened are skipped, and a PID
			// missing from the tree makes t null and the loop throw.
			float val = 0;
			Tree t = Find(p);

			foreach (int i in t.GetAllchild())
			{
				try
				{
					Process n = Process.GetProcessById(i);
					if (n != null)
					{
						SetDebugPrivilege(n.Id);
						FileInfo f = new FileInfo(n.MainModule.FileName);
						val += ((((float)f.Length) / 1024) / 1024);
					}
				}
				catch { }
			}

			return (val);
		}

		private int CountChild(int p)
		{
			// Counts all descendants, not just direct children; throws when the PID is not in the
			// tree.
			Tree t = Find(p);
			return (t.GetAllchild().Count);
		}

		private void SetImpact(ref ProcessStruct structp)
		{
			// Divides the footprint, times 100, by the drive's total size in megabytes, which is a
			// percentage when TotalInsFootPSize is itself in megabytes; a 500 footprint on a
			// 100,000 MB drive gives 0.5. Processes without an image path keep their current
			// ResourceImpact.
			if (!string.IsNullOrEmpty(structp.ImagePath))
			{
				DriveInfo d = new DriveInfo(Path.GetPathRoot(structp.ImagePath));
				long teamaño = d.TotalSize;
				structp.ResourceImpact = this.CalcImpact(((float)(structp.TotalInsFootPSize * 100)) / (teamaño / 1024f / 1024f),
						structp.CPUUsage, structp.MemoryUsage);
			}
		}

		/// <summary>
		/// Picks the nearest of three reference points by squared Euclidean distance over
		/// (footprint %, CPU, memory). For (2, 20, 20): High 201, Moderate 50.25, Low 452.25, so
		/// Moderate. Ties and any other case fall to Low.
		/// </summary>
		private ResourceImpact CalcImpact(float p, float p_2, float p_3)
		{
			//Vmed (3% 30% 30%)
			double Vmed = Math.Pow((p - 3), 2) + Math.Pow((p_2 - 30), 2) + Math.Pow((p_3 - 30), 2);
			//Med (1,5% 15% 15%)
			double Med = Math.Pow((p - 1.5), 2) + Math.Pow((p_2 - 15), 2) + Math.Pow((p_3 - 15), 2);
			//Bajo (0,5% 5% 5%)
			double Bajo = Math.Pow((p - 0.5), 2) + Math.Pow((p_2 - 5), 2) + Math.Pow((p_3 - 5), 2);
			if ((Vmed < Med) && (Vmed < Bajo))
				return ResourceImpact.High;
			else if ((Med < Vmed) && (Med < Bajo))
				return ResourceImpact.Moderate;
			else
				return ResourceImpact.Low;
		}

		/// <summary>
		/// Lists each product reported by the SecurityCenter AntiVirusProduct class as [company,
		/// display name, up-to-date flag], then matches the file's version info by substring in
		/// either direction on the company or product name. It returns false on no match or on any
		/// error.
		/// </summary>
		private bool IsSecurytyAPP(string imagePath)
		{
			try
			{
				if (!string.IsNullOrEmpty(imagePath))
				{
					List<List<string>> lista = new List<List<string>>();
					ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(@"\\.\ROOT\SecurityCenter", "Select * from AntiVirusProduct");
					foreach (ManagementObject config in managementObjectSearcher.Get())
					{
						List<string> product = new List<string>();
						product.Add(config["CompanyName"].ToString());
						product.Add(config["DisplayName"].ToString());
						product.Add(config["productUptoDate"].ToString());
						lista.Add(product);
					}
					FileVersionInfo valores = FileVersionInfo.GetVersionInfo(imagePath);
					foreach (List<string> l in lista)
					{
						List<string> product = l;
						if (!string.IsNullOrEmpty(valores.CompanyName))
							if (product[0].Contains(valores.CompanyName) || valores.CompanyName.Contains(product[0]))
								return true;
						if (!string.IsNullOrEmpty(valores.ProductName))
							if (product[1].Contains(valores.ProductName) || valores.ProductName.Contains(product[1]))
								return true;
					}
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
			return false;
		}

		/// <summary>
		/// Uses the same product list and matching as IsSecurytyAPP but returns the parsed
		/// up-to-date flag of the first product that matches. A null company or product name in the
		/// version info throws, and like no match or a query error this ends in the final return of
		/// true.
		/// </summary>
		private bool GetSecurityAPPExpired(string imagePath)
		{
			try
			{
				if (!string.IsNullOrEmpty(imagePath))
				{
					List<List<string>> lista = new List<List<string>>();
					ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(@"\\.\ROOT\SecurityCenter", "Select * from AntiVirusProduct");
					foreach (ManagementObject config in managementObjectSearcher.Get())
					{
						List<string> product = new List<string>();
						product.Add(config["CompanyName"].ToString());
						product.Add(config["DisplayName"].ToString());
						product.Add(config["productUptoDate"].ToString());
						lista.Add(product);
					}
					FileVersionInfo valores = FileVersionInfo.GetVersionInfo(imagePath);
					foreach (List<string> l in lista)
					{
						List<string> product = l;
						if (product[0].Contains(valores.CompanyName) || valores.CompanyName.Contains(product[0]))
							return bool.Parse(product[2]);
						if (product[1].Contains(valores.ProductName) || valores.ProductName.Contains(product[1]))
							return bool.Parse(product[2]);
					}
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
			return true;
		}

		private int GetSecuritySofwearInstalled()
		{
			// Counts the registered products; a failed query gives 0.
			int number = 0;
			try
			{
				ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(@"\\.\ROOT\SecurityCenter", "Select * from AntiVirusProduct");
				foreach (ManagementObject config in managementObjectSearcher.Get())
				{
					number++;
				}
			}
			catch (Exception e)
			{
				Debug.WriteLine(e.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(e.ToString());
				w.Close();
			}
			return (number);
		}

		/// <summary>
		/// Adds the MemoryUsage of every descendant to the supplied value and expresses the total
		/// as a percentage of memorySize / 1024. A PID missing from the tree makes t null and
		/// throws.
		/// </summary>
		private float CountTreeMemoryUsage(int p, int Memoryusage)
		{
			Tree t = Find(p);
			float tempvalue = 0;
			MyProcess n;
			foreach (int v in t.GetAllchild())
			{
				n = GetProcess(v);
				if (n != null)
					tempvalue += n.MemoryUsage;
			}

			int v1 = (int)PCinformation.GetInformation.getMachineInfo().memorySize / 1024;
			return (((tempvalue + Memoryusage) * 100) / v1);
		}

		/// <summary>
		/// Normal maps to 5, AboveNormal to 10 and RealTime to 15; every other class, including
		/// High, BelowNormal and Idle, maps to 0.
		/// </summary>
		private int GetPriorityLevel(ProcessPriorityClass processPriorityClass)
		{
			switch (processPriorityClass)
			{
				case ProcessPriorityClass.Normal:
					return 5;
				case ProcessPriorityClass.AboveNormal:
					return 10;
				case ProcessPriorityClass.RealTime:
					return 15;
			}
			return 0;
		}

		private float GetParentMemoryUsage(int p)
		{
			// Returns 0 when the PID is not in the tree, the parent is no longer running, or
			// anything throws.
			try
			{
				Tree t = Find(p);
				MyProcess pro = GetProcess(t.GetParent);
				if (pro != null)
					return pro.MemoryPercent;
				return 0;
			}
			catch
			{
				return 0;
			}
		}

		private float GetParentCpu(int p)
		{
			try
			{
				Tree t = Find(p);
				MyProcess pro = GetProcess(t.GetParent);
				if (pro != null)
					return pro.CpuPercent;
				return 0;
			}
			catch
			{
				return 0;
			}
		}

		private bool IsMultipleProcessInstance(string p)
		{
			// True only when at least two running processes share the name; the name has no
			// ".exe", as in Process.ProcessName.
			return (Process.GetProcessesByName(p).Length > 1);
		}

		private float GetInternetMemory()
		{
			return GetMemoryForMultipleInstance("iexplore");
		}

		private float GetMemoryForMultipleInstance(string p)
		{
			float mem = 0;
			// Adds up MemoryPercent over every instance with that name; none gives 0.
			foreach (MyProcess pro in GetProcessesByName(p))
				mem += pro.MemoryPercent;
			return mem;
		}

		private float CountChildMemoryUsage(int p)
		{
			float tempvalue = 0;
			Tree t = Find(p);
			// A PID not in the tree contributes no children; unreadable children are skipped one
			// by one.
			if (t != null)
			{
				MyProcess n;
				foreach (int v in t.GetAllchild())
				{
					try
					{
						n = GetProcess(v);
						if (n != null)
							tempvalue += n.MemoryUsage;
					}
					catch { }
				}
			}
			try
			{
				// The sum is divided by memorySize / 1024 in integer steps; the final division is
				// floating point, so a zero divisor gives Infinity or NaN rather than reaching the
				// catch.
				return tempvalue / ((int)PCinformation.GetInformation.getMachineInfo().memorySize / 1024);
			}
			catch
			{
				return 0;
			}
		}

		private float CountChildCPUUsage(int p)
		{
			float returnValue = 0;
			// Sums CpuPercent over all descendants; a PID not in the tree gives 0.
			Tree t = Find(p);
			if (t != null)
			{
				MyProcess n;
				foreach (int v in t.GetAllchild())
				{
					n = GetProcess(v);
					if (n != null)
						returnValue += n.CpuPercent;
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Encontrar un proceso
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		private Tree Find(int p)
		{
			// Returns the first match across the roots, or null when no tree holds the PID.
			foreach (Tree node in primitiveprocess)
			{
				if (node != null)
				{
					Tree curr = node.Find(p);
					if (curr != null)
					{
						return curr;
					}
				}
			}
			return null;
		}
		
		/// <summary>
		/// Si es un proceso del sistema
		/// </summary>
		/// <param name="process"></param>
		/// <returns></returns>
		private bool IsSystemProcess(MyProcess process)
		{
			// A process owned by a service account with no image path counts as a system process
			// at once. Otherwise its path must lie under the folder above the System folder, it
			// must have started within 30,000,000 ticks (3 seconds) of the first process, and it
			// must be owned by a service account.
			if (IsUserSystem(process.User))
				if (process.ImagePath == "")
					return true;

			string windows = Environment.GetFolderPath(Environment.SpecialFolder.System);
			// With no System folder (Mono on Linux), no image path lies under the Windows folder.
			if (windows == "")
				return false;
			string[] windowtemp = windows.Split('\\');
			// Strips the last path segment: a System folder of C:\Windows\System32 leaves
			// C:\Windows\, so any image under C:\Windows passes the Contains test.
			string tempsystemP = windows.Replace(windowtemp[windowtemp.Length - 1], "");
			if (process.ImagePath.Contains(tempsystemP))
			{
				DateTime start = process.StartupTime;
				DateTime startOS = PCinformation.GetStartupFirstProcessDate;
				long val = start.Ticks - startOS.Ticks;
				if (val < 30000000)
				{
					if (IsUserSystem(process.User))
						return true;
				}
			}

			return false;
		}
		
		/// <summary>
		/// Es un usuario del sistema
		/// </summary>
		/// <param name="p"></param>
		/// <returns></returns>
		private bool IsUserSystem(string p)
		{
			// Compares lowercased names against the English and Spanish forms of the built-in
			// service accounts; a null user throws here.
			if (p.ToLower() == "SYSTEM".ToLower())
				return true;
			else if (p.ToLower() == "NETWORK SERVICE".ToLower() || p.ToLower() == "SERVICIO de red".ToLower())
				return true;
			else if (p.ToLower() == "LOCAL SERVICE".ToLower() || p.ToLower() == "SERVICIO LOCAL".ToLower())
				return true;
			return false;
		}

		//Get Number of processes according to cloud
		private void GetReportsFromCloud(Process[] process)
		{
			try
			{
				// Only processes whose main module can be read contribute a name; the others are
				// skipped silently.
				List<string> applicationNames = new List<string>();
				foreach (Process p in process)
				{
					try
					{
						string imagePath = p.MainModule.FileName;
						string applicationName = Frquency_of_Use.GetApplicationName(imagePath);
						applicationNames.Add(applicationName);
					}
					catch { }
				}

				// With no names, or when the call throws, processesNumberReports keeps whatever it
				// held before.
				if (applicationNames.Count > 0)
					processesNumberReports = CommunicationTools.GetNumberUnUsedReports(applicationNames.ToArray());
			}
			catch { }
		}

		/// <summary>
		/// El hilo principal que analiza todos los procesos
		/// </summary>
		/// <param name="obj"></param>
		private void Work(object obj)
		{
			// Runs on a pool thread, started by AnalizeProcesseses with the snapshot of all
			// processes. Setup, cloud lookups and filtering come first; then the scan threads run;
			// then, in complex mode, the sampled values are scored here before upload and the
			// final event.
			Process[] all;
			List<int> ProcessID = new List<int>();
			int totalNumberOfProcesses;
			
			try
			{
				//Get all the processes and the process to scan
				all = (Process[])(obj);
				totalNumberOfProcesses = all.Length;
				// GetProcessesToScan drops processes that cannot be read, are whitelisted, or
				// count as system or Windows-folder processes; the count of the full list is kept
				// before this.
				all = GetProcessesToScan(all);

				//Increment control variables
				IncrementRemainingItems("ProcessesToScan", all.Length);
				// CloudOperations counts three steps; they are marked complete together once the
				// hash query has been reported.
				IncrementRemainingItems("CloudOperations", 3);

				//Save temporal file with hashes anyway
				WorkTempMd5HashFile(all);

				//Connect to Apac
				if (OnCloudOperation != null)
				{
					OnCloudOperation(new EventCloudRequest("Connecting to APAC"));
					// Every status message is followed by a pause, and the pauses sit inside the
					// subscriber checks, so the scan only waits when someone listens.
					Thread.Sleep(1000);
				}
				// A null result leads to the "unsuccessful" message and the local cache; an empty
				// array means the query answered but listed nothing.
				string[] hashes = CommunicationTools.GetHashesCrapware();

				//Query # of reports per program
				GetReportsFromCloud(all);
				
				//Get the XML for process
				string xmlDataFromNet = CommunicationTools.GetXMLFromWebService();

				//Load the XML
				LoadXMLFile("Categories.xml", xmlDataFromNet);
				// LoadXMLFile only builds PXml on its first call, so later scans keep reading the
				// first XML content even if the service returns new content; categories and
				// weights are still reread from it every scan.
				LoadCategoriesFromXMLFile();
				LoadWeightedValuesFromXMLFile();

				if (hashes != null)
				{
					if (OnCloudOperation != null)
					{
						OnCloudOperation(new EventCloudRequest("Retrieving Information"));
						Thread.Sleep(1500);
					}

					// A non-empty answer overwrites the encrypted local cache, which later scans
					// fall back on when the cloud gives nothing.
					if (hashes.Length > 0)
					{
						if (OnCloudOperation != null)
						{
							OnCloudOperation(new EventCloudRequest("Query Successful"));
							Thread.Sleep(2000);
						}
						//Save hashes in cache
						SaveCrapwareCache(hashes);
					}
					else
					{
						if (OnCloudOperation != null)
						{
							OnCloudOperation(new EventCloudRequest("Query Unsuccessful : Hash doesn't exist, running from Local Crapware Cache"));
							Thread.Sleep(2000);
						}
					}
				}
				else
				{
					if (OnCloudOperation != null)
					{
						OnCloudOperation(new EventCloudRequest("Connecting to APAC unsuccessful : Running from Local Crapware Cache."));
						Thread.Sleep(2000);
					}
				}
				IncrementCompletedItem("CloudOperations", 3);


				//If no hashes, get local cache
				if (hashes == null || hashes.Length == 0)
					hashes = GetHashesCrapwareCache();

				//If CC is active, filter processes
				if (hashes != null && hashes.Length > 0)
				{
					//Verify apac comprobation
					List<string> cloudHashes = new List<string>(hashes);
					// FilterProcessesFromCloud already builds, scores and reports every match, so
					// removing those processes here keeps SimpleAlgorithm from scanning them a
					// second time.
					List<Process> filteredProcesses = FilterProcessesFromCloud(all, cloudHashes);

					//Adjust pointers
					if (filteredProcesses != null && filteredProcesses.Count > 0)
					{
						// List.Remove matches Process references, which works because the filtered
						// list holds the same objects as the array.
						List<Process> tempAll = new List<Process>(all);
						foreach (Process p in filteredProcesses)
							tempAll.Remove(p);

						//Rebuild input
						all = tempAll.ToArray();
					}
				}

				//Put pids for scan
				foreach (Process p in all)
					ProcessID.Add(p.Id);
			}
			catch (Exception error)
			{ string message = error.Message; }

			// The simple scan's event is always waited on; the complex scan's event is added only
			// in complex mode, so WaitAll never waits for a thread that was not started.
			List<ManualResetEvent> resets = new List<ManualResetEvent>();

			// New events are created for each scan, so a handle already signalled by a previous
			// scan cannot release WaitAll early.
			PResetEventForSimpleScann = new ManualResetEvent(false);
			PResetEventForComplexScann = new ManualResetEvent(false);

			resets.Add(PResetEventForSimpleScann);

			if (!PUseSimpleAlgorithm)
				resets.Add(PResetEventForComplexScann);

			PResetsArray = resets.ToArray();

			ThreadPool.QueueUserWorkItem(new WaitCallback(SimpleAlgorithm), ProcessID);
			if (!PUseSimpleAlgorithm)
				ThreadPool.QueueUserWorkItem(new WaitCallback(ComplexAlgorithm), ProcessID);

			// Blocks this pool thread until SimpleAlgorithm and, in complex mode, ComplexAlgorithm
			// have each set their event; both set it on exit even after stopping.
			WaitHandle.WaitAll(PResetsArray);
			if (!(PState == ApplicationState.Stopping))
			{
				if (!PUseSimpleAlgorithm)
				{
					// Complex mode rescoring: only processes with one-minute samples are rescored,
					// reported and counted; the rest keep the scores Build gave them and raise no
					// events here.
					for (int i = 0; i < allprocess.Count; i++)
					{
						if (!(PState == ApplicationState.Stopping))
						{
							ProcessStruct proc = allprocess[i];
							try
							{
								OnBeginScanProcess(new EvenBeginScanProcess(proc.ProcessName, proc.PID));

								int pid = proc.PID;
								if (POneMinuteValues.Contains(pid))
								{
									List<PointF> result = null;
									result = ((ValuesOneMinuteStruct)POneMinuteValues[pid]).CPUUsageValues;
									// The CPU and memory figures become the values
									// Interpolation_Tools predicts from the sampled curves.
									proc.CPUUsage = Interpolation_Tools.PredictNextValue(result);
									result = ((ValuesOneMinuteStruct)POneMinuteValues[pid]).MemoryUsageValues;
									proc.MemoryUsage = Interpolation_Tools.PredictNextValue(result);

									List<PointF> r = null;
									// Each category's PValuesStruct is overwritten for every
									// process, so QualifyProcess must run before the next process
									// replaces these values.
									foreach (Categorie c in PCategories.Values)
									{
										float value = 0;
										// The three boolean traits take part only when
										// UseListOfValuesForBooleanBehaviors is true; otherwise
										// their category values stay as a previous process left
										// them.
										if (PUseListForBooleanBehaviors)
										{
											r = GetEuclideanDistances(proc.MultipleProcessInstances, c.ValuesStruct.MultipleProcessInstancesValues);
											value = Interpolation_Tools.PredictNextValue(r);
											// Each trait gets sqrt(|x² − v²|) between the process
											// value x and the value v predicted from its distance
											// list; x = 10 and v = 6 give sqrt(64) = 8.
											c.PValuesStruct.MultipleProcessInstances = (int)(Math.Pow(Math.Abs(
												Math.Pow(proc.MultipleProcessInstances, 2) - Math.Pow(value, 2)
												), 0.5));
											r = GetEuclideanDistances(proc.ProcessLoadsAtStartup, c.ValuesStruct.ProcessLoadsAtStartupValues);
											value = Interpolation_Tools.PredictNextValue(r);
											c.PValuesStruct.ProcessLoadsAtStartup = (int)(Math.Pow(Math.Abs(
												Math.Pow(proc.ProcessLoadsAtStartup, 2) - Math.Pow(value, 2)
												), 0.5));
											r = GetEuclideanDistances(proc.ProcessOEMInsztall, c.ValuesStruct.ProcessOEMInsztallValues);
											value = Interpolation_Tools.PredictNextValue(r);
											c.PValuesStruct.ProcessOEMInsztall = (int)(Math.Pow(Math.Abs(
												Math.Pow(proc.ProcessOEMInsztall, 2) - Math.Pow(value, 2)
												), 0.5));
										}

										// CPU, memory, footprint and image size keep float
										// precision; the count-like traits are truncated to int.
										r = GetEuclideanDistances(proc.CPUUsage, c.ValuesStruct.CPUUsageValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.CPUUsage = (float)(Math.Pow(Math.Abs(
											Math.Pow(proc.CPUUsage, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.MemoryUsage, c.ValuesStruct.MemoryUsageValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.MemoryUsage = (float)(Math.Pow(Math.Abs(
											Math.Pow(proc.MemoryUsage, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.StartMenuItemsAssociatedwithProcess, c.ValuesStruct.StartMenuItemsAssociatedwithProcessValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.StartMenuItemsAssociatedwithProcess = (int)(Math.Pow(Math.Abs(
											Math.Pow(proc.StartMenuItemsAssociatedwithProcess, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.ProcessAge, c.ValuesStruct.ProcessAgeValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.ProcessAge = (int)(Math.Pow(Math.Abs(
											Math.Pow(proc.ProcessAge, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.TotalInsFootPSize, c.ValuesStruct.TotalInsFootPSizeValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.TotalInsFootPSize = (float)(Math.Pow(Math.Abs(
											Math.Pow(proc.TotalInsFootPSize, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.DesktopIconAssociated, c.ValuesStruct.DesktopIconAssociatedValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.DesktopIconAssociated = (int)(Math.Pow(Math.Abs(
											Math.Pow(proc.DesktopIconAssociated, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.TryItemsAssociated, c.ValuesStruct.TryItemsAssociatedValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.TryItemsAssociated = (int)(Math.Pow(Math.Abs(
											Math.Pow(proc.TryItemsAssociated, 2) - Math.Pow(value, 2)
											), 0.5));

										r = GetEuclideanDistances(proc.ImageFileSize, c.ValuesStruct.ImageFileSizeValues);
										value = Interpolation_Tools.PredictNextValue(r);
										c.PValuesStruct.ImageFileSize = (float)(Math.Pow(Math.Abs(
											Math.Pow(proc.ImageFileSize, 2) - Math.Pow(value, 2)
											), 0.5));
									}

									proc.Calification = QualifyProcess(proc);
									// Storing proc back at index i makes the list hold the
									// rescored values whether or not ProcessStruct is a value
									// type.
									allprocess[i] = proc;

									//Actual completed
									IncrementCompletedItem("ProcessesToScan", 1);

									OnEndScanProcess(new EvenEndScanProcess(proc));
								}
							}
							catch (Exception ex)
							{
								Debug.WriteLine(ex.ToString());
								StreamWriter w = new StreamWriter("Log_Errors.txt", true);
								w.WriteLine(ex.ToString());
								w.Close();
								// Any failure while rescoring one process is logged and reported
								// as not found, and the loop moves on to the next process.
								OnProcessNotFound(new EvenProcessNotFound(proc.PID));
							}
						}
						else
						{
							break;
						}
					}
				}
			}

			#region Save to Cloud
			// Results are uploaded only when the scan was not stopped and MustUploadResultsToCloud
			// is set.
			if (!(PState == ApplicationState.Stopping))
			{
				if (MustUploadResultsToCloud)
				{
					SaveResults();
				}
			}
			#endregion

			// Exactly one closing event is raised: the full-scan event normally, the stopped event
			// after a stop request.
			if (!(PState == ApplicationState.Stopping))
			{
				OnFullScan();
			}
			else
			{
				OnApplicationStopped();
			}
			// Resetting to Normal and clearing the counters readies the Manager for another
			// AnalizeProcesseses call; progress queries return -1 from here on.
			PState = ApplicationState.Normal;
			ResetStatusClasses();
		}

		/// <summary>
		/// A program counts as a high CPU user when at least 10% of its samples read 10 or more: 6
		/// of 60 samples gives 0.1 and true, 5 of 60 gives false. A PID with no entry makes the
		/// lookup throw, which is caught, and the result stays false.
		/// </summary>
		private bool GetIfProgramUsesHighCPU(int pID)
		{
			bool result = false;
			List<PointF> result1 = null;
			int count;
			try
			{
				result1 = null;
				result1 = ((ValuesOneMinuteStruct)POneMinuteValues[pID]).CPUUsageValues;
				if (result1 != null && result1.Count > 0)
				{
					count = result1.Count(p => p.Y >= 10);
					result = (((float)count / (float)result1.Count) >= 0.1);
				}
			}
			catch { }
			return result;
		}

		private string GetXMLFromWebService()
		{
			// Nothing is downloaded here: Work takes the categories from
			// CommunicationTools.GetXMLFromWebService, and empty content makes LoadXMLFile read the local file.
			string resultingXML = string.Empty;
			return resultingXML;
		}

		/// <summary>
		/// Walks the PIDs once. System processes are only recorded by name; the others are built
		/// and added to allprocess. Scan events and completed counts happen here only in simple
		/// mode, because in complex mode Work raises them after rescoring.
		/// </summary>
		private void SimpleAlgorithm(object obj)
		{
			List<int> proc = obj as List<int>;
			MyProcess pro;
			ProcessStruct procelem;

			foreach (int v in proc)
			{
				if (!(PState == ApplicationState.Stopping))
				{
					try
					{
						// A PID that is no longer running gives null and is skipped without any
						// event.
						pro = GetProcess(v);
						if (pro != null)
						{
							if (PUseSimpleAlgorithm)
								OnBeginScanProcess(new EvenBeginScanProcess(pro.ProcessName, pro.PID));
							if (IsSystemProcess(pro))
							{
								if (PUseSimpleAlgorithm)
									OnProcessSystemFound(new EvenScanSystemProcess(pro.ProcessName + "(" + pro.PID + ")"));
								systemProcess.Add(pro.ProcessName);
							}
							else
							{
								procelem = Build(pro);
								allprocess.Add(procelem);

								if (PUseSimpleAlgorithm)
								{
									//Actual completed
									IncrementCompletedItem("ProcessesToScan", 1);

									OnEndScanProcess(new EvenEndScanProcess(procelem));
								}
							}
						}
					}
					catch (Exception ex)
					{
						Debug.WriteLine(ex.ToString());
						// The scan threads can fail at the same moment; the log file takes one writer at a time.
						lock (POneMinuteValues)
						{
							StreamWriter w = new StreamWriter("Log_Errors.txt", true);
							w.WriteLine(ex.ToString());
							w.Close();
						}
						if (PUseSimpleAlgorithm)
							OnProcessNotFound(new EvenProcessNotFound(v));
					}
				}
				else
				{
					break;
				}
			}
			// The event is set even after a stop request, so Work's WaitAll always returns.
			if (PResetEventForSimpleScann != null)
				PResetEventForSimpleScann.Set();
		}

		/// <summary>
		/// Clears the old samples, then starts the CPU and memory samplers on separate pool threads
		/// over the same PID list, and waits for both before setting the complex scan event that
		/// Work waits on.
		/// </summary>
		private void ComplexAlgorithm(object obj)
		{
			// Sixty iterations are announced up front; the CPU sampler advances the completed
			// count one iteration at a time.
			IncrementRemainingItems("ComplexIterations", 60);

			OnBegin60ValuesMonitoring(new EventBegin60ValuesMonitoring(DateTime.Now));

			List<int> proc = obj as List<int>;

			List<ManualResetEvent> resets = new List<ManualResetEvent>();

			PResetEventForComplexCPU = new ManualResetEvent(false);
			PResetEventForComplexMemUsage = new ManualResetEvent(false);

			resets.Add(PResetEventForComplexCPU);
			resets.Add(PResetEventForComplexMemUsage);

			PComplexResetsArray = resets.ToArray();

			// Clearing before the samplers start keeps a previous scan's samples out of this one's
			// predictions.
			POneMinuteValues.Clear();

			ThreadPool.QueueUserWorkItem(new WaitCallback(GetOneMinuteValuesCPU), proc);
			ThreadPool.QueueUserWorkItem(new WaitCallback(GetOneMinuteValuesMemUsage), proc);

			WaitHandle.WaitAll(PComplexResetsArray);

			OnEnd60ValuesMonitoring(new EventEnd60ValuesMonitoring(DateTime.Now));
			if (PResetEventForComplexScann != null)
				PResetEventForComplexScann.Set();
		}

		private void GetOneMinuteValuesCPU(object obj)
		{
			int i = 0;
			List<int> proc = obj as List<int>;
			// Runs iterations 1 to 60 with a 500 ms pause between them, so a full run lasts at
			// least about 30 seconds. The iteration number becomes the X of each sample point and
			// CpuPercent its Y.
			while (++i <= 60 && !(PState == ApplicationState.Stopping))
			{
				for (int j = 0; j < proc.Count; j++)
				{
					if (!(PState == ApplicationState.Stopping))
					{
						int v = proc[j];
						try
						{
							MyProcess pro = GetProcess(v);
							if (pro != null)
							{
								if (!IsSystemProcess(pro))
								{
									// The entry for a PID is created by whichever sampler reaches
									// it first; the other sampler then appends to the same entry.
									if (!POneMinuteValues.Contains(v))
									{
										ValuesOneMinuteStruct value = new ValuesOneMinuteStruct();
										value.InitializeLists();
										POneMinuteValues.Add(v, value);
									}
									((ValuesOneMinuteStruct)POneMinuteValues[v]).CPUUsageValues.Add(
										new PointF(i, pro.CpuPercent)
									);
								}
							}
						}
						catch (Exception ex)
						{
							Debug.WriteLine(ex.ToString());
							// Locking POneMinuteValues while writing the log serializes log writes
							// between the two samplers and the simple scan.
							lock (POneMinuteValues)
							{
								StreamWriter w = new StreamWriter("Log_Errors.txt", true);
								w.WriteLine(ex.ToString());
								w.Close();
							}
						}
					}
					else
					{
						break;
					}
				}
				if (!(PState == ApplicationState.Stopping))
				{
					// Only this sampler advances ComplexIterations and raises the iteration event,
					// so reported progress follows the CPU thread.
					IncrementCompletedItem("ComplexIterations", 1);

					OnEndIterationValuesMonitoring(new EventEndIterationValuesMonitoring(DateTime.Now, i));
					Thread.Sleep(500);
				}
			}
			if (PResetEventForComplexCPU != null)
				PResetEventForComplexCPU.Set();
		}

		private void GetOneMinuteValuesMemUsage(object obj)
		{
			int i = 0;
			List<int> proc = obj as List<int>;

			// Mirrors the CPU sampler with MemoryPercent as Y, but advances no counter and raises
			// no event.
			while (++i <= 60 && !(PState == ApplicationState.Stopping))
			{
				for (int j = 0; j < proc.Count; j++)
				{
					if (!(PState == ApplicationState.Stopping))
					{
						int v = proc[j];
						try
						{
							MyProcess pro = GetProcess(v);
							if (pro != null)
							{
								if (!IsSystemProcess(pro))
								{
									if (!POneMinuteValues.Contains(v))
									{
										ValuesOneMinuteStruct value = new ValuesOneMinuteStruct();
										value.InitializeLists();
										POneMinuteValues.Add(v, value);
									}
									((ValuesOneMinuteStruct)POneMinuteValues[v]).MemoryUsageValues.Add(
										new PointF(i, pro.MemoryPercent)
									);
								}
							}
						}
						catch (Exception ex)
						{
							Debug.WriteLine(ex.ToString());
							lock (POneMinuteValues)
							{
								StreamWriter w = new StreamWriter("Log_Errors.txt", true);
								w.WriteLine(ex.ToString());
								w.Close();
							}
						}
					}
					else
					{
						break;
					}
				}
				// No pause is taken once a stop is requested, so the loop condition ends the
				// sampler at once.
				if (!(PState == ApplicationState.Stopping))
					Thread.Sleep(500);
			}
			if (PResetEventForComplexMemUsage != null)
				PResetEventForComplexMemUsage.Set();
		}


		/// <summary>
		/// Dame distancias euclidianas DIN R5
		/// </summary>
		/// <param name="targetNumber">El número objetivo</param>
		/// <param name="targetList">La lista de valores</param>
		/// <returns>Devuelve las distaancias euclidianas</returns>
		private List<PointF> GetEuclideanDistances(float targetNumber, List<int> targetList)
		{
			// Maps each list value v at index i to the point (i, sqrt(|t² − v²|)); t = 5 with [3,
			// 5, 13] gives (0, 4), (1, 0), (2, 12). An empty list yields no points.
			List<PointF> euclidianDistances = new List<PointF>();
			for (int i = 0; i < targetList.Count; i++)
			{
				float distance = (float)(Math.Pow(Math.Abs(
					Math.Pow(targetNumber, 2) - Math.Pow(targetList[i], 2)
					), 0.5));
				euclidianDistances.Add(new PointF(i, distance));
			}
			return euclidianDistances;
		}

		/// <summary>
		/// Marks program as dont used
		/// </summary>
		/// <param name="programName"></param>
		/// <param name="imagePath"></param>
		public void MarkProgramAsDontUsed(string programName, string imagePath)
		{
			// Starts a separate thread and returns immediately; the result of the cloud call is
			// never reported back.
			try
			{
				Thread myThread = new Thread(new ParameterizedThreadStart(HitProgramAsDontUsed));
				myThread.Start(programName);
			}
			catch { }
		}

		/// <summary>
		/// Marks program as used
		/// </summary>
		/// <param name="programName"></param>
		/// <param name="imagePath"></param>
		public void MarkProgramAsUsed(string programName, string imagePath)
		{
			try
			{
				// Adds the program to the encrypted whitelist; later scans skip it, because
				// GetProcessesToScan checks IsProgramMarkedToForget against the same file.
				EncryptedWhiteListXML xmlList = new EncryptedWhiteListXML("whitelist.xml");
				xmlList.AddProgramToEncryptedFile(programName, imagePath);

			}
			catch { };
		}

		/// <summary>
		/// Get remaining number of item's per class
		/// </summary>
		/// <param name="statClass"></param>
		/// <returns></returns>
		public int GetRemainigByClass(string statClass)
		{
			// -1 separates a class that has not been counted from one with a count of 0.
			if (statusItemsRemaining.ContainsKey(statClass))
				return statusItemsRemaining[statClass];
			else
				return -1;
		}

		/// <summary>
		/// Get complete number of item's per class
		/// </summary>
		/// <param name="statClass"></param>
		/// <returns></returns>
		public int GetCompletedByClass(string statClass)
		{
			if (statusItemsCompleted.ContainsKey(statClass))
				return statusItemsCompleted[statClass];
			else
				return -1;
		}

		/// <summary>
		/// Get status classes
		/// </summary>
		/// <returns></returns>
		public List<string> GetStatusClasses()
		{
			// The classes are taken from the remaining map, the one every stage increments before
			// it reports completion.
			return statusItemsRemaining.Keys.ToList<string>();
		}

		/// <summary>
		/// Dame el analizador
		/// </summary>
		/// <param name="fileName">El nombre del archivo xml</param>
		/// <param name="fileContent">El contenido del archivo xml</param>
		public void LoadXMLFile(string fileName, string fileContent)
		{
			// Only the first call creates PXml; later calls with other content are ignored.
			if (PXml == null)
				PXml = new Xml(fileName, fileContent);
		}

		#endregion

		#region DataBase Methods

		/// <summary>
		/// Hace la consulta en la BD del Total del process en Scanners
		/// </summary>
		/// <param name="nombreProceso">El nombre del proceso</param>
		/// <returns>La totalidad de estos procesos en scanners</returns>
		public int DameProbabilidadProceso_Scanners(string nombreProceso)
		{
			// Each database helper expects PDataBaseOptions to hold Server, User Id, Password and
			// a boxed int Port. It opens a connection to ProcessesInformation, runs one query and
			// closes the connection in finally; on any error it logs and returns 0.
			int value = 0;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				value = PEngineManager.ActiveManager.DameProbabilidadProceso_Scanners(nombreProceso);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (value);
		}

		/// <summary>
		/// Dame el valor medio de Behavior de un Proceso
		/// </summary>
		/// <param name="nombreProceso">El nombre del Proceso</param>
		/// <param name="nombreBehavior">El nombe Behavior del mismo</param>
		/// <returns>El valor medio del behavior en concreto</returns>
		public int DameAverageMainBehavior(string nombreProceso, string nombreBehavior)
		{
			// Same connect, query and close pattern; an error returns 0.
			int value = 0;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				value = PEngineManager.ActiveManager.DameAverageMainBehavior(nombreProceso, nombreBehavior);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (value);
		}

		/// <summary>
		/// Dame el valor máximo que ha tenido de un Behavior de un proceso
		/// </summary>
		/// <param name="nombreProceso">El nombre del Proceso</param>
		/// <param name="nombreBehavior">El nombre del Behavior</param>
		/// <returns>El valor máximo</returns>
		public float DameMaximoMainBehavior(string nombreProceso, string nombreBehavior)
		{
			// Same pattern with a float result; an error returns 0.
			float value = 0;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				value = PEngineManager.ActiveManager.DameMaximoMainBehavior(nombreProceso, nombreBehavior);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (value);
		}

		/// <summary>
		/// Dame el valor mínimo de un Behavior de un proceso
		/// </summary>
		/// <param name="nombreProceso">El nombre del Proceso</param>
		/// <param name="nombreBehavior">El nombre del Behavior</param>
		/// <returns>El valor mínimo</returns>
		public float DameMinimoMainBehavior(string nombreProceso, string nombreBehavior)
		{
			// Same pattern with a float result; an error returns 0.
			float value = 0;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				value = PEngineManager.ActiveManager.DameMinimoMainBehavior(nombreProceso, nombreBehavior);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (value);
		}

		/// <summary>
		/// Dame la probabilidad de que un valor de un behavior específico 
		/// pertenezca a la column de todos los procesos de esa behavior
		/// </summary>
		/// <param name="nombreBehavior">El nombre del behavior</param>
		/// <param name="valor">El valor a consultar</param>
		/// <returns>Un valor entero que representa la proabilidad</returns>
		public int DameProbabilidadValorBehavior(string nombreBehavior, int valor)
		{
			// Same pattern; the behavior name and value are passed straight to the active engine,
			// and an error returns 0.
			int value = 0;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				value = PEngineManager.ActiveManager.DameProbabilidadValorBehavior(nombreBehavior, valor);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (value);
		}

		/// <summary>
		/// Dame la probabilidad de un proceso
		/// </summary>
		/// <param name="nombreProceso">El nombre del proceso</param>
		/// <param name="nombreBehavior">El nombre del behavior</param>
		/// <param name="valor">El valor</param>
		/// <returns>La probabilidad</returns>
		public int DameProbabilidadValorBehaviorProceso(string nombreProceso, string nombreBehavior, int valor)
		{
			// Same pattern, narrowed to one process; an error returns 0.
			int value = 0;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				value = PEngineManager.ActiveManager.DameProbabilidadValorBehaviorProceso(nombreProceso, nombreBehavior, valor);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (value);
		}

		/// <summary>
		/// Comenzar analizar
		/// </summary>
		/// <returns>El numero de proceso</returns>
		public int AnalizeProcesseses()
		{
			// The result lists are replaced before Work is queued, so references taken from the
			// getters before this call keep the old results. The returned count covers every
			// process in the snapshot, before any filtering.
			Process[] all = Process.GetProcesses();
			allprocess = new List<ProcessStruct>();
			systemProcess = new List<string>();
			ThreadPool.QueueUserWorkItem(new WaitCallback(Work), all);
			return (all.Length);
		}

		/// <summary>
		/// Average Salud general del pc, donde el mas alto es mejor de 1 a 3
		/// </summary>
		public void MachineHealthStadistics()
		{
			// Builds percentages from machine totals: 20 GB used under Program Files on a 200 GB
			// drive gives 10, and available RAM in MB over total memory in MB gives the free
			// percentage. Tray buttons, desktop shortcuts and start menu shortcuts are plain
			// counts.
			long PFA = Util.GetDirectorySize(Frquency_of_Use.GetProgramFilesFolderPath());
			DriveInfo d = new DriveInfo(Path.GetPathRoot(Frquency_of_Use.GetProgramFilesFolderPath()));
			long teamaño = d.TotalSize;
			int PercentPinstall = (int)(100 * PFA / teamaño);
			int Pramavilable = (getAvailableRAM() * 100) / (int)(PCinformation.GetInformation.getMachineInfo().memorySize / 1024 / 1024);
			int Pcpu = getCurrentCpuUsage();
			int Ptray = SystemTrayHelper.getButtons32().Length;
			int Pdesktop = Helper.ShortcutFilesDesktop.Count;
			int PStartup = Helper.ShortcutFilesStartMenu.Count;

			int memoryall = 0;
			int meminstallappstartup = 0;
			int meminstalltray = 0;
			int meminstallOEM = 0;
			// Sums memory over the results of the last scan, so AnalizeProcesseses must have run
			// first or allprocess is null.
			foreach (ProcessStruct p in allprocess)
			{
				if (p.ProgramFilesDirectoryEmpty == 5)
				{
					memoryall += (int)p.MemoryUsage;
					if (p.ProcessOEMInsztall == 10)
					{
						meminstallOEM += (int)p.MemoryUsage;
					}
				}
				if (p.TryItemsAssociated > 0)
				{
					meminstalltray += (int)p.MemoryUsage;
				}
				if (p.StartMenuItemsAssociatedwithProcess > 0)
				{
					meminstallappstartup+= (int)p.MemoryUsage;
				}
			}
			// Each sum becomes an integer percentage of total memory in MB; integer division drops
			// the fraction, so 2,047 of 8,192 gives 24.
			meminstallappstartup = (meminstallappstartup * 100) / (int)(PCinformation.GetInformation.getMachineInfo().memorySize / 1024 / 1024);
			meminstalltray = (meminstalltray * 100) / (int)(PCinformation.GetInformation.getMachineInfo().memorySize / 1024 / 1024);
			meminstallOEM = (meminstallOEM * 100) / (int)(PCinformation.GetInformation.getMachineInfo().memorySize / 1024 / 1024);
			memoryall = (memoryall * 100) / (int)(PCinformation.GetInformation.getMachineInfo().memorySize / 1024 / 1024);
			Health h = CalcHealthStadistic(PercentPinstall, Pramavilable, Pcpu, Ptray, Pdesktop, PStartup, memoryall, meminstallappstartup, meminstallOEM);

			OnHealthStadisticCalc(new EvenHealthStadistic(h));
		}

		/// <summary>
		/// Calcular estadistica de salud
		/// </summary>
		/// <param name="diskspacepercent">El espacio libre del HD</param>
		/// <param name="memoryAvalilablepercent">La memoria ram disponible</param>
		/// <param name="UsageCpu">El uso del CPU actual</param>
		/// <param name="numberTryicon">El numero de iconos del tray</param>
		/// <param name="desktopicon">El numero de iconos en el escritorio</param>
		/// <param name="startupicon">El numero de iconos en el startup</param>
		/// <param name="memoryallinstallapp">Memoria de las aplicaciones instalada omitiendo Windows y las OEM</param>
		/// <param name="memoryinstallappstartup">Memoria de las aplicaciones instaladas con icono en el startup</param>
		/// <param name="memoryinstalloem">Memoria de las aplicaciones OEM Install</param>
		/// <returns></returns>
		private Health CalcHealthStadistic(int diskspacepercent, int memoryAvalilablepercent, int UsageCpu, int numberTryicon, int desktopicon, int startupicon, int memoryallinstallapp, int memoryinstallappstartup, int memoryinstalloem)
		{
			// Computes the squared distance from the nine inputs to three fixed reference points,
			// truncating each term to int; the comparison of the three sums chooses the result.
			int bad = 0;
			int moderate = 0;
			int good = 0;
			bad = (int)(Math.Pow((diskspacepercent - 4), 2));
			bad += (int)(Math.Pow(memoryAvalilablepercent - 75, 2));
			bad += (int)(Math.Pow(UsageCpu - 5, 2));
			bad += (int)(Math.Pow(numberTryicon - 3, 2));
			bad += (int)(Math.Pow(desktopicon - 3, 2));
			bad += (int)(Math.Pow(startupicon - 3, 2));
			bad += (int)(Math.Pow(memoryallinstallapp - 8, 2));
			bad += (int)(Math.Pow(memoryinstallappstartup - 3, 2));
			bad += (int)(Math.Pow(memoryinstalloem - 3, 2));

			moderate = (int)(Math.Pow((diskspacepercent - 10), 2));
			moderate += (int)(Math.Pow(memoryAvalilablepercent - 50, 2));
			moderate += (int)(Math.Pow(UsageCpu - 15, 2));
			moderate += (int)(Math.Pow(numberTryicon - 7, 2));
			moderate += (int)(Math.Pow(desktopicon - 7, 2));
			moderate += (int)(Math.Pow(startupicon - 7, 2));
			moderate += (int)(Math.Pow(memoryallinstallapp - 20, 2));
			moderate += (int)(Math.Pow(memoryinstallappstartup - 9, 2));
			moderate += (int)(Math.Pow(memoryinstalloem - 9, 2));

			good = (int)(Math.Pow((diskspacepercent - 20), 2));
			good += (int)(Math.Pow(memoryAvalilablepercent - 30, 2));
			good += (int)(Math.Pow(UsageCpu - 30, 2));
			good += (int)(Math.Pow(numberTryicon - 10, 2));
			good += (int)(Math.Pow(desktopicon - 10, 2));
			good += (int)(Math.Pow(startupicon - 10, 2));
			good += (int)(Math.Pow(memoryallinstallapp - 30, 2));
			good += (int)(Math.Pow(memoryinstallappstartup - 12, 2));
			good += (int)(Math.Pow(memoryinstalloem - 12, 2));

			if (bad > good && bad > moderate)
				return Health.Good;
			else if (good > moderate)
				return Health.Bad;
			else
				return Health.Moderate;
		}

		/// <summary>
		/// Dame el uso promedio de los cpus en un momento dado
		/// </summary>
		/// <returns></returns>
		public int getCurrentCpuUsage()
		{
			// Averages LoadPercentage over the processors WMI reports: two processors at 40 and 60
			// give 50. A processor whose value does not parse adds 0 but still counts in the
			// divisor.
			int cpusage = 0;
			try
			{
				ManagementObjectSearcher MOS = new ManagementObjectSearcher("SELECT * FROM Win32_Processor");
				ManagementObjectCollection MOC = MOS.Get();
				if (MOC.Count > 0)
				{
					foreach (ManagementObject mo in MOC)
					{
						try
						{
							cpusage += int.Parse(mo["LoadPercentage"].ToString());
						}
						catch (Exception)
						{ }
					}
					cpusage /= MOC.Count;
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			return cpusage;
		}

		/// <summary>
		/// Dame la cantidad de memoria RAM disponible en este momento
		/// </summary>
		/// <returns></returns>
		public int getAvailableRAM()
		{
			// Available physical memory in MB from GlobalMemoryStatusEx; a failed call or an
			// exception gives 0.
			ulong val = 0;
			try
			{
				NativeMethods.MEMORYSTATUSEX mstat = new NativeMethods.MEMORYSTATUSEX();

				if (NativeMethods.GlobalMemoryStatusEx(mstat))
				{
					val = mstat.ullAvailPhys / 1024 / 1024;
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			return ((int)val);
		}

		/// <summary>
		/// Corre el script en caso de que no exista la base de datos
		/// </summary>
		/// <returns></returns>
		public bool RunDataBaseScript()
		{
			// Connects without naming a database, so the script can run before it exists; returns
			// true when nothing throws and false otherwise.
			bool errors = true;
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), string.Empty, PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				PEngineManager.ActiveManager.RunDataBaseScript(PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString());
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
				errors = false;
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return (errors);
		}

		/// <summary>
		/// Guardar resultado
		/// </summary>
		public void SaveResults()
		{
			//Processes Results
			IncrementRemainingItems("CloudOperations", 1);

			if (OnCloudOperation != null)
			{
				OnCloudOperation(new EventCloudRequest("Uploading results to the cloud..."));
				Thread.Sleep(2000);
			}

			UnwantedAnalyzerResult analyzerResult = new UnwantedAnalyzerResult();
			string Host = Dns.GetHostName();
			// Uses the first address the host name resolves to, whatever its family, and the local
			// time in the current culture's format.
			string APACIP = Dns.GetHostAddresses(Host).GetValue(0).ToString();
			analyzerResult.UserIP = APACIP;
			string Timestamp = System.DateTime.Now.ToString();
			analyzerResult.ScannerDateTime = Timestamp;

			List<ProcessResult> processResults = new List<ProcessResult>();
			foreach(ProcessStruct prog in allprocess)
			{
				ProcessResult tempProcResult = new ProcessResult();
				tempProcResult.ProcessName = prog.ApplicationName;
				tempProcResult.ProcessPath = prog.ImagePath;
				tempProcResult.ProcessID = prog.PID;
				tempProcResult.CrapwarePercent = prog.Calification.Crapware;
				tempProcResult.Md5Hash = prog.Md5Hash;
				// A program is flagged at a Crapware score of 75 or more: 80 is flagged, 74 is
				// not; cloud-matched processes always score 100.
				tempProcResult.FlagCrapware = prog.Calification.Crapware >= 75;
				processResults.Add(tempProcResult);
			}

			analyzerResult.Programs = processResults.ToArray();
			bool success = CommunicationTools.SaveCrapwareResults(analyzerResult);
			IncrementCompletedItem("CloudOperations", 1);

			string message = success ? "Results uploaded succesfully(" + processResults.Count.ToString() + " programs)!!!" : "Uploading results failed!!!";

			if (OnCloudOperation != null)
			{
				OnCloudOperation(new EventCloudRequest(message));
				Thread.Sleep(2000);
			}
		}

		/// <summary>
		/// Dame todos los procesos que han sido escaneados
		/// </summary>
		/// <returns>La lista con todos los procesos</returns>
		public List<string> DameListaProcesosEscaneados()
		{
			List<string> result = new List<string>();
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				result = PEngineManager.ActiveManager.DameProcesosEscaneados();
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return result;
		}

		/// <summary>
		/// Dame la calificacion media de un proceso en funcion de esa frecuencia de datos
		/// </summary>
		/// <param name="nombreProceso">El nombre del proceso</param>
		/// <param name="daysToLook">Los dias a observar</param>
		/// <returns>La prueba que da el proceso de media según la variación de datos deseada</returns>
		public ProcessQualificationStruct DameCalificacionAverageProceso(string nombreProceso, int daysToLook)
		{
			// Categories and weights are reloaded from PXml before scoring, so LoadXMLFile must
			// have been called; an error returns an empty qualification.
			ProcessQualificationStruct output = new ProcessQualificationStruct();
			try
			{
				PEngineManager.ActiveManager.OpenConnection(PDataBaseOptions["Server"].ToString(), "ProcessesInformation", PDataBaseOptions["User Id"].ToString(), PDataBaseOptions["Password"].ToString(), (int)PDataBaseOptions["Port"]);
				ProcessStruct pro = PEngineManager.ActiveManager.DameAverageProceso(nombreProceso, daysToLook);
				LoadCategoriesFromXMLFile();
				LoadWeightedValuesFromXMLFile();
				output = QualifyProcess(pro);
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
				StreamWriter w = new StreamWriter("Log_Errors.txt", true);
				w.WriteLine(ex.ToString());
				w.Close();
			}
			finally
			{
				PEngineManager.ActiveManager.CloseConnection();
			}
			return output;
		}

		#endregion

		#region ProcessManager Methods

		/// <summary>
		/// Dame el proceso tal cual
		/// </summary>
		/// <param name="PID"></param>
		/// <returns></returns>
		public ProcessStruct GetProcessStruct(int PID)
		{
			// The PID must belong to a running process: GetProcess then returns null and Build
			// reads its PID outside its try, so the exception reaches the caller.
			MyProcess pots = GetProcess(PID);
			return Build(pots);
		}

		/// <summary>
		/// Dame el proceso tal cual
		/// </summary>
		/// <param name="PID"></param>
		/// <returns></returns>
		public MyProcess GetProcess(int PID)
		{
			try
			{
				// GetProcessById throws for a PID that is not running, which turns into null here.
				Process p = Process.GetProcessById(PID);
				return p == null ? null : new MyProcess(p, manager);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public List<MyProcess> GetProcess(string name)
		{
			// Returns an empty list when no process has the name.
			Process[] p = Process.GetProcessesByName(name);
			List<MyProcess> d = new List<MyProcess>();
			if (p.Length > 0)
			{
				foreach (Process s in p)
					d.Add(new MyProcess(s, manager));
			}
			return d;
		}
		public float GetCpuForMultipleInstance(string p)
		{
			float cpuvalue = 0;

			// Nothing is summed unless at least two instances exist, so a single instance gives 0.
			if (IsMultipleProcessInstance(p))
			{

				foreach (MyProcess pro in GetProcessesByName(p))
				{
					if (pro.ProcessName == p)
					{
						cpuvalue += pro.CpuPercent;
					}
				}
			}
			return cpuvalue;
		}
		/// <summary>
		/// Dame una lista de procesos que pertenecen a un nombre
		/// </summary>
		/// <param name="processName">El nombre</param>
		/// <returns> Una lista de procesos</returns>
		public List<MyProcess> GetProcessesByName(string processName)
		{
			// Each Process is wrapped with the shared CpuManager; an empty list means no match.
			Process[] p = Process.GetProcessesByName(processName);
			List<MyProcess> d = new List<MyProcess>();
			if (p.Length > 0)
			{
				foreach (Process s in p)
					d.Add(new MyProcess(s, manager));
			}
			return d;
		}

		/// <summary>
		/// Dame el uso del memory del IExplore
		/// </summary>
		/// <returns>Los Kb de memória del ie</returns>
		public float GetIEMemoryUsage()
		{
			float ieSize = 0;
			// Adds each instance's working set in whole KB; the integer division happens before
			// the float addition, so 1,048,576 bytes adds 1,024.
			Process[] procArr = Process.GetProcessesByName("IEXPLORE");
			if (procArr != null)
				for (int i = 0; i < procArr.Length; i++)
					ieSize += procArr[i].WorkingSet64 / 1024;
			return ieSize;
		}

		/// <summary>
		/// Obtiene el tamaño del directorio de programa files
		/// </summary>
		/// <returns></returns>
		public double ProgramFilesSize()
		{
			string ProgramFiles = Frquency_of_Use.GetProgramFilesFolderPath();
			return GetDirectorySize(ProgramFiles);
		}

		/// <summary>
		/// Obtiene el tamaño de un directorio
		/// </summary>
		/// <param name="directory"></param>
		/// <returns></returns>
		public double GetDirectorySize(string directory)
		{
			// Recurses into every subfolder and adds file lengths in bytes; any folder that cannot
			// be listed throws out of the whole call.
			double Directorysize = 0;
			foreach (string Dir in Directory.GetDirectories(directory))
				Directorysize += GetDirectorySize(Dir);
			foreach (FileInfo File in new DirectoryInfo(directory).GetFiles())
				Directorysize += File.Length;
			return Directorysize;
		}

		/// <summary>
		/// Opens the process with the access mask shown and asks Priveleges.SetPrivelege to enable
		/// SeDebugPrivilege through that handle. It returns false when the open fails, and the
		/// finally block closes any handle other than PROCESS_HANDLE_ERROR.
		/// </summary>
		public bool SetDebugPrivilege(int processID)
		{
			IntPtr processHandle = ProcessCPU.PROCESS_HANDLE_ERROR;
			bool status = false;
			try
			{
				processHandle = ProcessCPU.OpenProcess(0x1000, false, (uint)processID);
				if (processHandle != IntPtr.Zero)
				{
					status = Priveleges.SetPrivelege(processHandle, "SeDebugPrivilege");
				}
			}
			finally
			{
				if (processHandle != ProcessCPU.PROCESS_HANDLE_ERROR)
					ProcessCPU.CloseHandle(processHandle);
			}
			return status;
		}

		/// <summary>
		/// Obtener procesos a escanear
		/// </summary>
		/// <param name="allProcesses"></param>
		/// <returns></returns>
		protected Process[] GetProcessesToScan(Process[] allProcesses)
		{
			// Keeps only processes that are not System, Idle or this process, whose main module
			// and handle can be read, that are not whitelisted, and that Frquency_of_Use reports
			// as neither system processes nor located in the Windows folder. A process that throws
			// at any step is dropped; null is returned only if the loop itself fails.
			Process[] processes = null;
			try
			{
				List<Process> tempList = new List<Process>();
				int processesLenght = allProcesses.Length;
				for (int i = 0; i < processesLenght; i++)
				{
					try
					{
						Process genericProcess = allProcesses[i];
						if (genericProcess.ProcessName != "System" && genericProcess.ProcessName != "Idle" &&
							genericProcess.Id != Process.GetCurrentProcess().Id)
						{
							string imagePath = genericProcess.MainModule.FileName;
							IntPtr handle = genericProcess.Handle;
							string applicationName = Frquency_of_Use.GetApplicationName(imagePath);
							if (!IsProgramMarkedToForget(applicationName, imagePath))
							{
								bool isSystemProcess = Frquency_of_Use.GetIfIsSystemProcess(handle, imagePath);
								if (!isSystemProcess)
								{
									bool IsInWindowsFolder = Frquency_of_Use.GetIfIsInWindowsFolder(imagePath);
									if (!IsInWindowsFolder)
										tempList.Add(genericProcess);
								}
							}
						}
					}
					catch {}
				}
				processes = tempList.ToArray();
			}
			catch {}
			return processes;
		}

		/// <summary>
		/// Obtiene MD5 hash de una cadena
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		protected string GetMd5Hash(string input)
		{
			// Hashes the application name, not the file contents, using the platform's default
			// encoding, so a non-ASCII name can hash differently across machines. The 16 bytes
			// become 32 lowercase hex characters, and a null input throws.
			MD5 md5Hash = MD5.Create();
			// Convert the input string to a byte array and compute the hash.
			byte[] data = md5Hash.ComputeHash(Encoding.Default.GetBytes(input));

			// Create a new Stringbuilder to collect the bytes
			// and create a string.
			StringBuilder sBuilder = new StringBuilder();

			// Loop through each byte of the hashed data 
			// and format each one as a hexadecimal string.
			for (int i = 0; i < data.Length; i++)
			{
				sBuilder.Append(data[i].ToString("x2"));
			}


			// Return the hexadecimal string.
			return sBuilder.ToString();
		}

		/// <summary>
		/// Work for md5
		/// </summary>
		protected void WorkTempMd5HashFile(Process[] processes)
		{
			try
			{
				// Keeps a running encrypted list of the hashes seen across scans: the first run
				// writes every hash, later runs decrypt the file, append only hashes not yet
				// present, and rewrite it only when something was added. Any failure is swallowed.
				string serviceDataPath = Path.GetTempPath();
				string fileFullName = serviceDataPath + "\\fHashes.xml";
				List<string> hashes = GetHashesOfProcesses(processes);

				if (!File.Exists(fileFullName))
				{
					string xmlContent = GetXMLFromProcesses(hashes);
					Cipher.CreateFileEncrypt(xmlContent, fileFullName);
				}
				else
				{
					string appHashes = Cipher.GetPlainTextforDecryptFile(fileFullName);
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(appHashes);
					XmlNode currentNode = doc.GetElementsByTagName("Hashes")[0];

					List<string> alreadyTaken = new List<string>();
					foreach (XmlNode p in currentNode.ChildNodes)
						alreadyTaken.Add(p.FirstChild.Value);

					bool existsNew = false;
					foreach (string ha in hashes)
					{
						if (!alreadyTaken.Contains(ha))
						{
							existsNew = true;
							XmlElement el = doc.CreateElement("process");
							XmlText text = doc.CreateTextNode(ha);
							el.AppendChild(text);
							currentNode.AppendChild(el);
						}
					}

					if (existsNew)
					{
						doc.Normalize();
						Cipher.CreateFileEncrypt(doc.OuterXml, fileFullName);
					}
				}
			}
			catch { }
		}


		/// <summary>
		/// Save crapware cache
		/// </summary>
		protected void SaveCrapwareCache(string[] hashes)
		{
			// Overwrites the cache with the latest cloud hashes, in the same XML layout as the
			// hash file.
			try
			{
				string serviceDataPath = Path.GetTempPath();
				string fileCrapFullName = serviceDataPath + "\\fCrapwareCache.xml";
				string xmlContent = GetXMLFromProcesses(new List<string>(hashes));
				Cipher.CreateFileEncrypt(xmlContent, fileCrapFullName);
			}
			catch { }
		}

		/// <summary>
		/// Get crapware cache
		/// </summary>
		/// <returns></returns>
		protected string[] GetHashesCrapwareCache()
		{
			// Returns an empty array when the cache file is missing or cannot be decrypted or
			// parsed.
			List<string> hashes = new List<string>();
			try
			{
				string serviceDataPath = Path.GetTempPath();
				string fileCrapFullName = serviceDataPath + "\\fCrapwareCache.xml";

				if (File.Exists(fileCrapFullName))
				{
					string appHashes = Cipher.GetPlainTextforDecryptFile(fileCrapFullName);
					XmlDocument doc = new XmlDocument();
					doc.LoadXml(appHashes);
					XmlNode currentNode = doc.GetElementsByTagName("Hashes")[0];

					foreach (XmlNode p in currentNode.ChildNodes)
						hashes.Add(p.FirstChild.Value);
				}
			}
			catch { }
			return hashes.ToArray();
		}

		/// <summary>
		/// Filter process based on hash provided by apac
		/// </summary>
		/// <param name="processes"></param>
		/// <param name="cloudHashes"></param>
		/// <returns></returns>
		protected List<Process> FilterProcessesFromCloud(Process[] processes, List<string> cloudHashes)
		{
			// For each process whose application-name hash appears in the cloud list, builds its
			// full struct, forces the Crapware score to 100, sets FrequencyOfUse from
			// Frquency_of_Use.GetFrecuency with 90, adds it to allprocess and reports it. A
			// process that throws is left out of the returned list, so the normal scan still
			// covers it.
			List<Process> processesFiltered = new List<Process>();
			foreach (Process p in processes)
			{
				try
				{
					string imagePath = p.MainModule.FileName;

					//Si tiene imagen, matchea el hash
					if (!string.IsNullOrEmpty(imagePath))
					{
						string applicationName = Frquency_of_Use.GetApplicationName(imagePath);
						string md5 = GetMd5Hash(applicationName);

						//Si es crapware el hash, filtro y uso hardcore
						if (cloudHashes.Contains(md5))
						{
							processesFiltered.Add(p);

							OnBeginScanProcess(new EvenBeginScanProcess(applicationName, p.Id));

							ProcessStruct procelem = GetProcessStruct(p.Id);
							procelem.Calification.Crapware = 100;
							procelem.FrequencyOfUse = Frquency_of_Use.GetFrecuency(imagePath, 90);
							procelem.Md5Hash = md5;
							allprocess.Add(procelem);

							//Actual completed
							IncrementCompletedItem("ProcessesToScan", 1);

							OnEndScanProcess(new EvenEndScanProcess(procelem));
						}
					}
				}
				catch { }
			}
			return processesFiltered;
		}

		/// <summary>
		/// Get Hashes of processess
		/// </summary>
		/// <param name="processes"></param>
		/// <returns></returns>
		protected List<string> GetHashesOfProcesses(Process[] processes)
		{
			// One hash per readable process, so several instances of one program add the same hash
			// several times.
			List<string> list = new List<string>();
			foreach (Process p in processes)
			{
				try
				{
					string imagePath = p.MainModule.FileName;

					//Si tiene imagen, matchea el hash
					if (!string.IsNullOrEmpty(imagePath))
					{
						string applicationName = Frquency_of_Use.GetApplicationName(imagePath);
						string md5 = GetMd5Hash(applicationName);
						list.Add(md5);
					}
				}
				catch { }
			}
			return list;
		}

		/// <summary>
		/// Get xml document from process list
		/// </summary>
		/// <param name="hashes"></param>
		/// <returns></returns>
		protected string GetXMLFromProcesses(List<string> hashes)
		{
			// Produces a Hashes root with a dd-MM-yyyy date attribute and one process element per
			// hash, declared as ISO-8859-1; an error returns an empty string.
			string result = string.Empty;
			try
			{
				//Create document
				XmlDocument docCommunication = new XmlDocument();
				XmlDeclaration declaretion = docCommunication.CreateXmlDeclaration("1.0", "ISO-8859-1", null);
				XmlElement root = docCommunication.CreateElement("Hashes");
				docCommunication.InsertBefore(declaretion, docCommunication.DocumentElement);
				docCommunication.AppendChild(root);
				XmlAttribute attribute = docCommunication.CreateAttribute("date");
				attribute.Value = DateTime.Now.ToString("dd-MM-yyyy");
				root.Attributes.Append(attribute);
				foreach (string p in hashes)
				{
					try
					{
						XmlElement el = docCommunication.CreateElement("process");
						XmlText text = docCommunication.CreateTextNode(p);
						el.AppendChild(text);
						root.AppendChild(el);
					}
					catch { }
				}
				docCommunication.Normalize();
				result = docCommunication.OuterXml;
			}
			catch
			{ result = string.Empty; }
			return result;
		}

		#endregion

		/// <summary>
		/// Delegate types for the events above; the stop delegates and FullScan take no arguments,
		/// and the rest carry one event object each.
		/// </summary>
		public delegate void ApplicationStopped();
		public delegate void ApplicationStopping();
		public delegate void Begin60ValuesMonitoring(EventBegin60ValuesMonitoring e);
		public delegate void BeginScanProcess(EvenBeginScanProcess e);
		public delegate void CalcHealth(EvenHealthStadistic e);
		public delegate void CloudOperation(EventCloudRequest e);
		public delegate void End60ValuesMonitoring(EventEnd60ValuesMonitoring e);
		public delegate void EndIterationValuesMonitoring(EventEndIterationValuesMonitoring e);
		public delegate void EndScanProcess(EvenEndScanProcess e);
		public delegate void FullScan();
		public delegate void ProcessSystemFound(EvenScanSystemProcess e);
		public delegate void ProcessnotFound(EvenProcessNotFound e);
	}
}
