/*
 * Abstract category base: each subclass supplies a fixed Name, and every instance carries an
 * AnalyzerValuesStruct and an integer Umbral.
 */
using System;
using ProcessManager.Structs;

namespace ProcessManager.Categories
{
    public abstract class Categorie
    {
        /// <summary>
        /// Public, and the same storage as the ValuesStruct property, so callers can use either.
        /// </summary>
        public AnalyzerValuesStruct PValuesStruct;
        protected int PUmbral;
        public abstract String Name { get;}
        public AnalyzerValuesStruct ValuesStruct 
        { 
            get {
                return PValuesStruct;
            } 
            set{
                PValuesStruct = value;
            } 
        }
        public int Umbral 
        { 
            get { return PUmbral; } 
            set { PUmbral = value; } 
        }
    }
}
