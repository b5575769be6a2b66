// Headless stand-in for Xamarin.Forms, written from the app's uses: how the XAML loader finds the CLR
// types, bindable properties, properties and events that a XAML file names, and its error type.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace Xamarin.Forms.Xaml
{
    // A XAML file that cannot be loaded: the message names the file (x:Class), the line and the cause.
    internal sealed class XamlParseException : Exception
    {
        /// <summary>
        /// Takes no line info, unlike the XamlParseException of Xamarin.Forms, which also takes an
        /// IXmlLineInfo and exposes it as XmlInfo; here the file and position reach a catcher only
        /// as text in the message, which the Where helper below can supply.
        /// </summary>
        public XamlParseException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }

    internal static class XamlTypes
    {
        public const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        public const string DesignUri = "http://xamarin.com/schemas/2014/forms/design";
        public const string CompatibilityUri = "http://schemas.openxmlformats.org/markup-compatibility/2006";
        static readonly string[] s_xUris = { "http://schemas.microsoft.com/winfx/2009/xaml", "http://schemas.microsoft.com/winfx/2006/xaml" };

        // The x: primitives (<x:String>, <x:Double>...).
        static readonly Dictionary<string, Type> s_primitives = new Dictionary<string, Type>
        {
            ["Object"] = typeof(object),
            ["String"] = typeof(string),
            ["Boolean"] = typeof(bool),
            ["Char"] = typeof(char),
            ["Byte"] = typeof(byte),
            ["Int16"] = typeof(short),
            ["Int32"] = typeof(int),
            ["Int64"] = typeof(long),
            ["Single"] = typeof(float),
            ["Double"] = typeof(double),
            ["Decimal"] = typeof(decimal),
            ["TimeSpan"] = typeof(TimeSpan),
            ["DateTime"] = typeof(DateTime),
            ["Uri"] = typeof(Uri)
        };

        static readonly ConcurrentDictionary<(string, string), Type> s_types = new ConcurrentDictionary<(string, string), Type>();
        // Names not found, with how many assemblies were loaded then (a later assembly may hold them).
        static readonly ConcurrentDictionary<(string, string), int> s_missing = new ConcurrentDictionary<(string, string), int>();
        static readonly ConcurrentDictionary<(Type, string), BindableProperty> s_bindables = new ConcurrentDictionary<(Type, string), BindableProperty>();
        static readonly ConcurrentDictionary<(Type, string), PropertyInfo> s_properties = new ConcurrentDictionary<(Type, string), PropertyInfo>();
        static readonly HashSet<string> s_expanded = new HashSet<string>();

        public static bool IsX(XNamespace ns) => s_xUris.Contains(ns.NamespaceName);

        public static Type Primitive(string name) => s_primitives.TryGetValue(name, out var type) ? type : null;

        // The type named by an element or markup extension in an XML namespace; null when there is none.
        public static Type Find(XNamespace ns, string name)
        {
            if (IsX(ns))
                return Primitive(name);
            var key = (ns.NamespaceName, name);
            if (s_types.TryGetValue(key, out var cached))
                return cached;
            int loaded = AppDomain.CurrentDomain.GetAssemblies().Length;
            if (s_missing.TryGetValue(key, out int count) && count == loaded)
                return null;
            var type = Search(ns.NamespaceName, name);
            if (type == null && LoadReferencedAssemblies())
                type = Search(ns.NamespaceName, name);
            if (type != null)
                s_types[key] = type;
            else
                s_missing[key] = AppDomain.CurrentDomain.GetAssemblies().Length;
            return type;
        }

        static Type Search(string uri, string name)
        {
            if (uri == FormsUri)
            {
                var forms = typeof(Element).Assembly;
                var type = forms.GetType("Xamarin.Forms." + name);
                if (type != null && type.IsPublic)
                    return type;
                // Sub-namespaces (Xamarin.Forms.Xaml, .Internals...).
                return forms.GetExportedTypes().FirstOrDefault(t => t.Name == name && t.Namespace != null && t.Namespace.StartsWith("Xamarin.Forms.", StringComparison.Ordinal));
            }
            // Xamarin.Forms looks up a clr-namespace type in the assembly named by its assembly=
            // part, or in the XAML file's own assembly when that part is absent. This stub drops
            // that part and returns the first public match in any loaded non-dynamic assembly, so
            // if two assemblies declare the same namespace and type name, their order in
            // GetAssemblies decides which one is found.
            string clrNamespace = ClrNamespace(uri);
            if (clrNamespace == null)
                return null;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                var type = assembly.GetType(clrNamespace + "." + name);
                if (type != null && (type.IsPublic || type.IsNestedPublic))
                    return type;
            }
            return null;
        }

        // "clr-namespace:NS;assembly=X" or "using:NS" → NS (the assembly is not needed: every loaded one is searched).
        public static string ClrNamespace(string uri)
        {
            string rest = uri.StartsWith("clr-namespace:", StringComparison.Ordinal) ? uri.Substring(14)
                : uri.StartsWith("using:", StringComparison.Ordinal) ? uri.Substring(6) : null;
            return rest?.Split(';')[0].Trim();
        }

        // Loads the assemblies that loaded ones reference (a XAML file may name a type of one not used yet); true if any was new.
        static bool LoadReferencedAssemblies()
        {
            bool loadedAny = false;
            lock (s_expanded)
            {
                var queue = new Queue<Assembly>(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic));
                while (queue.Count > 0)
                {
                    var assembly = queue.Dequeue();
                    if (!s_expanded.Add(assembly.FullName) || IsFramework(assembly.GetName()))
                        continue;
                    foreach (var reference in assembly.GetReferencedAssemblies())
                    {
                        if (IsFramework(reference) || s_expanded.Contains(reference.FullName))
                            continue;
                        try
                        {
                            bool known = AppDomain.CurrentDomain.GetAssemblies().Any(a => a.FullName == reference.FullName);
                            var loaded = Assembly.Load(reference);
                            loadedAny |= !known;
                            queue.Enqueue(loaded);
                        }
                        catch (Exception ex) when (ex is System.IO.FileNotFoundException || ex is System.IO.FileLoadException || ex is BadImageFormatException)
                        {
                        }
                    }
                }
            }
            return loadedAny;
        }

        static bool IsFramework(AssemblyName name) =>
            name.Name.StartsWith("System", StringComparison.Ordinal) || name.Name.StartsWith("Microsoft.", StringComparison.Ordinal)
            || name.Name == "mscorlib" || name.Name == "netstandard";

        // The static XxxProperty field of a type or of one of its bases (some are shared or inherited).
        public static BindableProperty FindBindable(Type type, string name)
        {
            return s_bindables.GetOrAdd((type, name), k =>
            {
                for (var t = k.Item1; t != null; t = t.BaseType)
                {
                    var field = t.GetField(k.Item2 + "Property", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly);
                    if (field != null && field.FieldType == typeof(BindableProperty))
                        return (BindableProperty)field.GetValue(null);
                }
                return null;
            });
        }

        // The most derived public instance property of that name (a `new` property hides the base one).
        public static PropertyInfo FindProperty(Type type, string name)
        {
            return s_properties.GetOrAdd((type, name), k =>
            {
                for (var t = k.Item1; t != null; t = t.BaseType)
                {
                    var property = t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(p => p.Name == k.Item2 && p.GetIndexParameters().Length == 0);
                    if (property != null)
                        return property;
                }
                return null;
            });
        }

        public static EventInfo FindEvent(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var e = t.GetEvent(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (e != null)
                    return e;
            }
            return null;
        }

        // A handler method of the root object (the code-behind), public or private, declared on it or a base.
        public static MethodInfo FindMethod(Type type, string name)
        {
            for (var t = type; t != null; t = t.BaseType)
            {
                var method = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name);
                if (method != null)
                    return method;
            }
            return null;
        }

        public static string ContentProperty(Type type) => type.GetCustomAttribute<ContentPropertyAttribute>(true)?.Name;

        public static string Where(XObject node)
        {
            var info = (IXmlLineInfo)node;
            return info != null && info.HasLineInfo() ? $"line {info.LineNumber}, position {info.LinePosition}" : "unknown position";
        }
    }

    // One markup extension as written, e.g. {Binding Name, Converter={StaticResource C}}: values are strings or nested nodes.
    internal sealed class MarkupNode
    {
        public string Prefix;
        public string Name;
        public readonly List<object> Positional = new List<object>();
        public readonly List<KeyValuePair<string, object>> Named = new List<KeyValuePair<string, object>>();

        public override string ToString() => "{" + (Prefix == null ? "" : Prefix + ":") + Name + "}";

        // Parses a whole attribute value that starts with '{' (the caller handles the "{}" escape).
        public static MarkupNode Parse(string text)
        {
            int position = 0;
            var node = ParseNode(text, ref position);
            SkipSpace(text, ref position);
            if (position != text.Length)
                throw new FormatException($"Unexpected '{text.Substring(position)}' after the markup extension in \"{text}\"");
            return node;
        }

        static MarkupNode ParseNode(string text, ref int position)
        {
            if (position >= text.Length || text[position] != '{')
                throw new FormatException($"Markup extension expected in \"{text}\"");
            position++;
            SkipSpace(text, ref position);
            int start = position;
            while (position < text.Length && !char.IsWhiteSpace(text[position]) && text[position] != ',' && text[position] != '}')
                position++;
            string typeName = text.Substring(start, position - start);
            if (typeName.Length == 0)
                throw new FormatException($"Markup extension without a type name in \"{text}\"");
            var node = new MarkupNode();
            int colon = typeName.IndexOf(':');
            node.Prefix = colon < 0 ? null : typeName.Substring(0, colon);
            node.Name = colon < 0 ? typeName : typeName.Substring(colon + 1);
            while (true)
            {
                SkipSpace(text, ref position);
                if (position >= text.Length)
                    throw new FormatException($"Missing '}}' in \"{text}\"");
                if (text[position] == '}')
                {
                    position++;
                    return node;
                }
                if (text[position] == ',')
                {
                    position++;
                    continue;
                }
                if (text[position] == '{')
                {
                    node.Positional.Add(ParseNode(text, ref position));
                    continue;
                }
                // A name before '=', or a positional value.
                int save = position;
                while (position < text.Length && (char.IsLetterOrDigit(text[position]) || text[position] == '_' || text[position] == '.' || text[position] == ':'))
                    position++;
                string name = text.Substring(save, position - save);
                SkipSpace(text, ref position);
                if (name.Length > 0 && position < text.Length && text[position] == '=')
                {
                    position++;
                    node.Named.Add(new KeyValuePair<string, object>(name, ParseValue(text, ref position)));
                }
                else
                {
                    position = save;
                    node.Positional.Add(ParseValue(text, ref position));
                }
            }
        }

        // A nested {extension}, a 'quoted' or "quoted" string, or text up to ',' or '}' (a backslash escapes the next character).
        static object ParseValue(string text, ref int position)
        {
            SkipSpace(text, ref position);
            if (position < text.Length && text[position] == '{')
            {
                if (position + 1 < text.Length && text[position + 1] == '}')
                {
                    position += 2;
                    return ReadText(text, ref position);
                }
                return ParseNode(text, ref position);
            }
            if (position < text.Length && (text[position] == '\'' || text[position] == '"'))
            {
                char quote = text[position++];
                var sb = new System.Text.StringBuilder();
                while (position < text.Length && text[position] != quote)
                {
                    if (text[position] == '\\' && position + 1 < text.Length)
                        position++;
                    sb.Append(text[position++]);
                }
                if (position >= text.Length)
                    throw new FormatException($"Missing closing {quote} in \"{text}\"");
                position++;
                string quoted = sb.ToString();
                return quoted.StartsWith("{}", StringComparison.Ordinal) ? quoted.Substring(2) : quoted;
            }
            return ReadText(text, ref position);
        }

        static string ReadText(string text, ref int position)
        {
            var sb = new System.Text.StringBuilder();
            int depth = 0;
            while (position < text.Length)
            {
                char c = text[position];
                if (c == '\\' && position + 1 < text.Length)
                {
                    sb.Append(text[position + 1]);
                    position += 2;
                    continue;
                }
                if (depth == 0 && (c == ',' || c == '}'))
                    break;
                if (c == '{')
                    depth++;
                else if (c == '}')
                    depth--;
                sb.Append(c);
                position++;
            }
            return sb.ToString().Trim();
        }

        static void SkipSpace(string text, ref int position)
        {
            while (position < text.Length && char.IsWhiteSpace(text[position]))
                position++;
        }
    }
}
