// Stand-in for System.Management (WMI): the searcher. Its WQL is the subset the program writes:
//   SELECT * | Prop[, Prop...] FROM Class [WHERE Prop op value [AND|OR Prop op value]...]
// with op = or <> (also !=), values quoted ('...' or "...", backslash escapes) or bare; AND
// binds tighter than OR; comparisons ignore case, as WMI's do. Win32_Process and Win32_Processor
// in root\cimv2 are answered from this machine (ProcessClasses.cs); every other class from the
// state file (StateFile.cs). A class nothing holds has no instances.
using System;
using System.Collections.Generic;
using System.Text;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString)
            : this(new ManagementScope(), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(string scope, string queryString)
            : this(new ManagementScope(scope), new ObjectQuery(queryString))
        {
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            Scope = scope;
            Query = query;
        }

        public ManagementScope Scope { get; set; }

        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get()
        {
            WqlQuery query = new WqlQuery(Query.QueryString);
            string space = Scope.Path.NamespacePath;
            List<ManagementObject> instances;
            if (ProcessClasses.Serves(space, query.ClassName))
                instances = ProcessClasses.GetInstances(query);
            else
                instances = StateFile.GetInstances(space, query.ClassName);

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (ManagementObject instance in instances)
            {
                if (!query.Matches(instance))
                    continue;
                // With a column list, every property not named is dropped here; WMI also returns
                // the system properties, such as __CLASS and __PATH, in such partial instances.
                if (query.Columns != null)
                {
                    foreach (string name in new List<string>(instance.Values.Keys))
                        if (!query.Columns.Contains(name))
                            instance.Values.Remove(name);
                }
                result.Add(instance);
            }
            return new ManagementObjectCollection(result);
        }

        public void Dispose()
        {
        }
    }

    internal class WqlCondition
    {
        internal string Property;
        internal bool Equal;
        internal string Value;
    }

    internal class WqlQuery
    {
        internal string ClassName;

        // Null for SELECT *.
        internal HashSet<string> Columns;

        // OR of AND groups.
        internal List<List<WqlCondition>> Where = new List<List<WqlCondition>>();

        private readonly List<string> tokens = new List<string>();
        private int position;

        internal WqlQuery(string text)
        {
            Tokenize(text ?? "");
            Expect("SELECT");
            if (Peek() == "*")
                position++;
            else
            {
                Columns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                do
                    Columns.Add(Next());
                while (Accept(","));
            }
            Expect("FROM");
            ClassName = Next();
            if (Accept("WHERE"))
            {
                List<WqlCondition> group = new List<WqlCondition>();
                Where.Add(group);
                do
                {
                    WqlCondition condition = new WqlCondition();
                    condition.Property = Next();
                    string op = Next();
                    // Only =, <> and != are read here. WMI's WQL also takes operators such as <,
                    // >, <= and LIKE, which end in a ManagementException in this stub.
                    if (op != "=" && op != "<>" && op != "!=")
                        throw new ManagementException("Invalid query: operator " + op);
                    condition.Equal = op == "=";
                    condition.Value = Next();
                    group.Add(condition);
                    if (Accept("OR"))
                    {
                        group = new List<WqlCondition>();
                        Where.Add(group);
                    }
                    else if (!Accept("AND"))
                        break;
                }
                while (true);
            }
            if (position < tokens.Count)
                throw new ManagementException("Invalid query: " + text);
        }

        internal bool Matches(ManagementBaseObject instance)
        {
            if (Where.Count == 0)
                return true;
            foreach (List<WqlCondition> group in Where)
            {
                bool all = true;
                foreach (WqlCondition condition in group)
                {
                    object value;
                    if (!instance.Values.TryGetValue(condition.Property, out value))
                        throw new ManagementException("Invalid query: no property " + condition.Property);
                    bool equal = value != null && string.Equals(value.ToString(), condition.Value, StringComparison.OrdinalIgnoreCase);
                    if (equal != condition.Equal)
                        all = false;
                }
                if (all)
                    return true;
            }
            return false;
        }

        private void Tokenize(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                    i++;
                else if (c == '\'' || c == '"')
                {
                    StringBuilder value = new StringBuilder();
                    for (i++; i < text.Length && text[i] != c; i++)
                    {
                        if (text[i] == '\\' && i + 1 < text.Length)
                            i++;
                        value.Append(text[i]);
                    }
                    i++;
                    // Quoted values are marked so that they are never read as keywords.
                    tokens.Add("\u0001" + value);
                }
                else if (c == '<' || c == '!')
                {
                    tokens.Add(text.Substring(i, 2));
                    i += 2;
                }
                else if (c == '=' || c == ',' || c == '*')
                {
                    tokens.Add(c.ToString());
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "='\",*<!".IndexOf(text[i]) < 0)
                        i++;
                    tokens.Add(text.Substring(start, i - start));
                }
            }
        }

        private string Peek()
        {
            return position < tokens.Count ? tokens[position] : null;
        }

        private string Next()
        {
            string token = Peek();
            if (token == null)
                throw new ManagementException("Invalid query: unexpected end");
            position++;
            return token.TrimStart('\u0001');
        }

        private bool Accept(string keyword)
        {
            if (!string.Equals(Peek(), keyword, StringComparison.OrdinalIgnoreCase))
                return false;
            position++;
            return true;
        }

        private void Expect(string keyword)
        {
            if (!Accept(keyword))
                throw new ManagementException("Invalid query: " + keyword + " expected");
        }
    }
}
