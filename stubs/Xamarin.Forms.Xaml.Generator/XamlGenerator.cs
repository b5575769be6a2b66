// Stand-in for Xamarin.Forms' XAML build tasks (XamlG), written for this project: a Roslyn source
// generator that pairs each page's .xaml with its x:Class code-behind.
//
// How a project uses it (csproj):
//   <ProjectReference Include="..\stubs\Xamarin.Forms.Xaml.Generator\Xamarin.Forms.Xaml.Generator.csproj"
//                     OutputItemType="Analyzer" ReferenceOutputAssembly="false" />
//   <AdditionalFiles Include="src\Views\HomePage.xaml" />   (one item per XAML file that builds)
// Give only one XAML per x:Class: when two files name the same class, the first is used and the other
// is reported (XAMLG002) and left out, so the project chooses with its AdditionalFiles items.
//
// For each AdditionalFile ending in .xaml whose root carries x:Class="Ns.Name" it emits:
//   namespace Ns
//   {
//       partial class Name : global::<root element's type>
//       {
//           internal const string __XamlSource = @"<the XAML text>";
//           private global::<element type> <x:Name>;   // one per x:Name outside DataTemplate,
//                                                      // ControlTemplate, Style and VisualStateManager
//           private void InitializeComponent()
//           {
//               global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, __XamlSource);
//               <x:Name> = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::T>(this, "<x:Name>");
//           }
//       }
//   }
// InitializeComponent is left out when the class already declares a parameterless one in C#, and a
// field is left out when the class already declares a member of that name. Element types: the default
// xmlns is Xamarin.Forms (and its sub-namespaces), clr-namespace:NS[;assembly=...] is NS (assembly is
// ignored). A type not found in the compilation is reported (XAMLG003) and its field is not emitted.

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.Text;

namespace Xamarin.Forms.Xaml.Generator
{
    [Generator(LanguageNames.CSharp)]
    public sealed class XamlGenerator : IIncrementalGenerator
    {
        private const string FormsXmlns = "http://xamarin.com/schemas/2014/forms";
        private const string ClrPrefix = "clr-namespace:";
        private static readonly string[] XamlXmlns =
        {
            "http://schemas.microsoft.com/winfx/2009/xaml",
            "http://schemas.microsoft.com/winfx/2006/xaml"
        };

        // Elements whose content has its own name scope: their x:Names are no fields of the page.
        private static readonly string[] NameScopeElements = { "DataTemplate", "ControlTemplate", "Style" };

        private static readonly DiagnosticDescriptor BadXaml = new DiagnosticDescriptor(
            "XAMLG001", "XAML cannot be read", "XAML file '{0}' cannot be read: {1}",
            "XamlG", DiagnosticSeverity.Error, true);

        private static readonly DiagnosticDescriptor DuplicateClass = new DiagnosticDescriptor(
            "XAMLG002", "Two XAML files name the same x:Class",
            "XAML file '{0}' names x:Class '{1}', which '{2}' already names; '{0}' is left out",
            "XamlG", DiagnosticSeverity.Warning, true);

        private static readonly DiagnosticDescriptor UnknownType = new DiagnosticDescriptor(
            "XAMLG003", "XAML element type not found",
            "Element '{0}' in '{1}' names no type of the compilation; {2}",
            "XamlG", DiagnosticSeverity.Warning, true);

        public void Initialize(IncrementalGeneratorInitializationContext context)
        {
            IncrementalValueProvider<ImmutableArray<XamlFile>> files = context.AdditionalTextsProvider
                .Where(f => f.Path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase))
                .Select((f, ct) => new XamlFile(f.Path, f.GetText(ct)?.ToString()))
                .Collect();
            context.RegisterSourceOutput(files.Combine(context.CompilationProvider),
                (spc, pair) => Execute(spc, pair.Left, pair.Right));
        }

        private static void Execute(SourceProductionContext spc, ImmutableArray<XamlFile> files, Compilation compilation)
        {
            var classes = new Dictionary<string, string>();
            foreach (XamlFile file in files)
            {
                if (file.Text == null)
                {
                    continue;
                }
                XElement root;
                try
                {
                    root = XDocument.Parse(file.Text, LoadOptions.SetLineInfo).Root;
                }
                catch (XmlException e)
                {
                    spc.ReportDiagnostic(Diagnostic.Create(BadXaml,
                        At(file.Path, e.LineNumber, e.LinePosition), file.Path, e.Message));
                    continue;
                }
                string className = XamlAttribute(root, "Class");
                if (string.IsNullOrWhiteSpace(className))
                {
                    continue;
                }
                className = className.Trim();
                if (classes.TryGetValue(className, out string firstPath))
                {
                    spc.ReportDiagnostic(Diagnostic.Create(DuplicateClass, At(root, file.Path),
                        file.Path, className, firstPath));
                    continue;
                }
                classes.Add(className, file.Path);
                spc.AddSource(className + ".xaml.g.cs",
                    SourceText.From(Generate(spc, compilation, file, root, className), Encoding.UTF8));
            }
        }

        private static string Generate(SourceProductionContext spc, Compilation compilation, XamlFile file,
            XElement root, string className)
        {
            int dot = className.LastIndexOf('.');
            string ns = dot < 0 ? null : className.Substring(0, dot);
            string name = className.Substring(dot + 1);

            INamedTypeSymbol own = compilation.GetTypeByMetadataName(className);
            var taken = new HashSet<string>(own == null
                ? Enumerable.Empty<string>()
                : own.GetMembers().Select(m => m.Name));
            bool ownInitialize = own != null && own.GetMembers("InitializeComponent")
                .OfType<IMethodSymbol>().Any(m => m.Parameters.Length == 0);

            INamedTypeSymbol baseType = Resolve(compilation, root);
            if (baseType == null)
            {
                spc.ReportDiagnostic(Diagnostic.Create(UnknownType, At(root, file.Path),
                    root.Name.LocalName, file.Path, "the class gets no base class"));
            }
            var fields = new List<KeyValuePair<string, string>>();
            CollectFields(spc, compilation, file, root, true, taken, fields);

            string indent = ns == null ? "" : "    ";
            var sb = new StringBuilder();
            sb.AppendLine("// <auto-generated />");
            sb.AppendLine("// Made by the XamlG stand-in (stubs/Xamarin.Forms.Xaml.Generator) from " + Path.GetFileName(file.Path) + ".");
            if (ns != null)
            {
                sb.AppendLine("namespace " + ns);
                sb.AppendLine("{");
            }
            sb.Append(indent).Append("partial class ").Append(name);
            if (baseType != null)
            {
                sb.Append(" : ").Append(baseType.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat));
            }
            sb.AppendLine();
            sb.Append(indent).AppendLine("{");
            sb.Append(indent).Append("    internal const string __XamlSource = @\"")
                .Append(file.Text.Replace("\"", "\"\"")).AppendLine("\";");
            foreach (KeyValuePair<string, string> field in fields)
            {
                sb.AppendLine();
                sb.Append(indent).AppendLine("    private " + field.Value + " " + Identifier(field.Key) + ";");
            }
            if (!ownInitialize)
            {
                sb.AppendLine();
                sb.Append(indent).AppendLine("    private void InitializeComponent()");
                sb.Append(indent).AppendLine("    {");
                sb.Append(indent).AppendLine("        global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, __XamlSource);");
                foreach (KeyValuePair<string, string> field in fields)
                {
                    sb.Append(indent).AppendLine("        " + Identifier(field.Key)
                        + " = global::Xamarin.Forms.NameScopeExtensions.FindByName<" + field.Value
                        + ">(this, \"" + field.Key + "\");");
                }
                sb.Append(indent).AppendLine("    }");
            }
            sb.Append(indent).AppendLine("}");
            if (ns != null)
            {
                sb.AppendLine("}");
            }
            return sb.ToString();
        }

        // Walks the element tree for x:Names of the page's own name scope.
        private static void CollectFields(SourceProductionContext spc, Compilation compilation, XamlFile file,
            XElement element, bool isRoot, HashSet<string> taken, List<KeyValuePair<string, string>> fields)
        {
            string local = element.Name.LocalName;
            if (local.StartsWith("VisualStateManager.", StringComparison.Ordinal))
            {
                return;
            }
            bool isObject = local.IndexOf('.') < 0 && !XamlXmlns.Contains(element.Name.NamespaceName);
            if (isObject && !isRoot && (NameScopeElements.Contains(local) || local.StartsWith("VisualState", StringComparison.Ordinal)))
            {
                return;
            }
            string fieldName = isObject ? XamlAttribute(element, "Name") : null;
            if (!string.IsNullOrEmpty(fieldName) && SyntaxFacts.IsValidIdentifier(fieldName) && taken.Add(fieldName))
            {
                INamedTypeSymbol type = Resolve(compilation, element);
                if (type == null)
                {
                    spc.ReportDiagnostic(Diagnostic.Create(UnknownType, At(element, file.Path),
                        local, file.Path, "field '" + fieldName + "' is not emitted"));
                }
                else
                {
                    fields.Add(new KeyValuePair<string, string>(fieldName,
                        type.ToDisplayString(SymbolDisplayFormat.FullyQualifiedFormat)));
                }
            }
            foreach (XElement child in element.Elements())
            {
                CollectFields(spc, compilation, file, child, false, taken, fields);
            }
        }

        // The CLR type of an object element, from its xmlns; null when the compilation has none.
        private static INamedTypeSymbol Resolve(Compilation compilation, XElement element)
        {
            string xmlns = element.Name.NamespaceName;
            string local = element.Name.LocalName;
            string clrNamespace;
            if (xmlns == FormsXmlns)
            {
                clrNamespace = "Xamarin.Forms";
            }
            else if (xmlns.StartsWith(ClrPrefix, StringComparison.Ordinal))
            {
                clrNamespace = xmlns.Substring(ClrPrefix.Length).Split(';')[0].Trim();
            }
            else
            {
                return null;
            }
            INamedTypeSymbol type = compilation.GetTypeByMetadataName(clrNamespace + "." + local);
            if (type == null && xmlns == FormsXmlns)
            {
                INamespaceSymbol forms = compilation.GlobalNamespace.GetNamespaceMembers()
                    .FirstOrDefault(n => n.Name == "Xamarin")?.GetNamespaceMembers()
                    .FirstOrDefault(n => n.Name == "Forms");
                type = forms == null ? null : FindType(forms, local);
            }
            return type;
        }

        private static INamedTypeSymbol FindType(INamespaceSymbol ns, string name)
        {
            INamedTypeSymbol type = ns.GetTypeMembers(name, 0).FirstOrDefault();
            foreach (INamespaceSymbol child in ns.GetNamespaceMembers())
            {
                type = type ?? FindType(child, name);
            }
            return type;
        }

        private static string XamlAttribute(XElement element, string name)
        {
            XAttribute attribute = element.Attributes()
                .FirstOrDefault(a => a.Name.LocalName == name && XamlXmlns.Contains(a.Name.NamespaceName));
            return attribute?.Value;
        }

        private static string Identifier(string name)
        {
            return SyntaxFacts.GetKeywordKind(name) == SyntaxKind.None ? name : "@" + name;
        }

        private static Location At(XObject node, string path)
        {
            var info = (IXmlLineInfo)node;
            return At(path, info.LineNumber, info.LinePosition);
        }

        private static Location At(string path, int line, int column)
        {
            var position = new LinePosition(Math.Max(line - 1, 0), Math.Max(column - 1, 0));
            return Location.Create(path, new TextSpan(0, 0), new LinePositionSpan(position, position));
        }

        private sealed class XamlFile
        {
            public XamlFile(string path, string text)
            {
                Path = path;
                Text = text;
            }

            public string Path { get; }

            public string Text { get; }
        }
    }
}
