// Headless stand-in for Xamarin.Forms, written from the app's uses: the runtime XAML loader behind
// Extensions.LoadFromXaml. It builds a XAML file's element tree onto an existing root object by
// reflection: elements (with x:Arguments and text content), attributes (bindable properties, CLR
// properties, events bound to the root's methods, attached properties), property elements, content and
// collection properties, markup extensions, styles and triggers, and DataTemplates loaded on demand.
// Errors are XamlParseExceptions naming the file (its x:Class), the line and the cause.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml.Internals;

namespace Xamarin.Forms.Xaml
{
    internal sealed class XamlLoader
    {
        // An object being built, under the object it is built for (StaticResource and Setter look-ups walk these).
        sealed class Node
        {
            public Node(object instance, Node parent, XElement element)
            {
                Instance = instance;
                Parent = parent;
                Element = element;
            }

            public object Instance { get; }
            public Node Parent { get; }
            public XElement Element { get; }
        }

        // A name scope: the file's, or one for each content a DataTemplate loads; x:Reference looks outward.
        sealed class Scope
        {
            public Scope(INameScope names, Scope outer)
            {
                Names = names;
                Outer = outer;
            }

            public INameScope Names { get; }
            public Scope Outer { get; }
            // Named objects made before the tree is built, so that x:Reference finds later ones.
            public Dictionary<XElement, object> Precreated { get; } = new Dictionary<XElement, object>();

            public object Find(string name)
            {
                for (var scope = this; scope != null; scope = scope.Outer)
                {
                    var found = scope.Names.FindByName(name);
                    if (found != null)
                        return found;
                }
                return null;
            }
        }

        // What a property of an object is, as a XAML name resolves it.
        sealed class Member
        {
            public string Name;
            public BindableProperty Bindable;
            public PropertyInfo Property;
            public EventInfo Event;
            public MethodInfo AttachedSetter;

            public object Key => (object)Bindable ?? Property;
            public Type Type => Bindable?.ReturnType ?? Property?.PropertyType ?? AttachedSetter?.GetParameters()[1].ParameterType;
        }

        // {DynamicResource Key}: the property it is set on follows the resource.
        sealed class DynamicResourceValue
        {
            public string Key;
        }

        sealed class ValueTarget : IProvideValueTarget
        {
            public ValueTarget(object targetObject, object targetProperty)
            {
                TargetObject = targetObject;
                TargetProperty = targetProperty;
            }

            public object TargetObject { get; }
            public object TargetProperty { get; }
        }

        readonly object _root;
        readonly string _file;
        readonly HashSet<string> _ignored = new HashSet<string> { XamlTypes.DesignUri, XamlTypes.CompatibilityUri };
        readonly HashSet<XAttribute> _consumed = new HashSet<XAttribute>();

        XamlLoader(object root, string file)
        {
            _root = root;
            _file = file;
        }

        // Loads the XAML that the generator stored in callingType's __XamlSource constant.
        public static void Load(object root, Type callingType)
        {
            if (callingType == null)
                throw new ArgumentNullException(nameof(callingType));
            // The XAML text comes from a static __XamlSource field of callingType in this stub.
            // Xamarin.Forms does not read such a field: it finds the page's XAML as an embedded
            // resource of the calling type's assembly, and throws a XamlParseException when there
            // is none.
            var field = callingType.GetField("__XamlSource", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (!(field?.GetValue(null) is string xaml))
                throw new XamlParseException($"{callingType.FullName}: no XAML found (no __XamlSource constant)");
            Load(root, xaml);
        }

        public static void Load(object root, string xaml)
        {
            if (root == null)
                throw new ArgumentNullException(nameof(root));
            if (xaml == null)
                throw new ArgumentNullException(nameof(xaml));
            XDocument document;
            try
            {
                document = XDocument.Parse(xaml, LoadOptions.SetLineInfo);
            }
            catch (XmlException ex)
            {
                throw new XamlParseException($"{root.GetType().FullName}: line {ex.LineNumber}, position {ex.LinePosition}: {ex.Message}", ex);
            }
            var element = document.Root;
            var file = XAttribute(element, "Class")?.Trim() ?? root.GetType().FullName;
            new XamlLoader(root, file).LoadRoot(element);
        }

        void LoadRoot(XElement element)
        {
            var ignorable = element.Attribute(XName.Get("Ignorable", XamlTypes.CompatibilityUri));
            if (ignorable != null)
                foreach (var prefix in ignorable.Value.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var ns = element.GetNamespaceOfPrefix(prefix);
                    if (ns != null)
                        _ignored.Add(ns.NamespaceName);
                }
            var type = FindElementType(element);
            if (type != null && !type.IsInstanceOfType(_root))
                throw Error(element, $"the root object is a {_root.GetType().FullName}, not a {type.FullName}");
            var bindableRoot = _root as BindableObject;
            var names = bindableRoot == null ? null : NameScope.GetNameScope(bindableRoot);
            if (names == null)
            {
                names = new NameScope();
                if (bindableRoot != null)
                    NameScope.SetNameScope(bindableRoot, names);
            }
            var scope = new Scope(names, null);
            var rootName = XAttribute(element, "Name");
            if (rootName != null)
                Register(scope, rootName, _root, element);
            Precreate(element, scope);
            Populate(new Node(_root, null, element), scope);
        }

        // Makes and registers the named objects of a scope (not inside DataTemplates, which have their own).
        void Precreate(XElement parent, Scope scope)
        {
            foreach (var child in parent.Elements())
            {
                if (IsIgnored(child.Name.Namespace) || XamlTypes.IsX(child.Name.Namespace))
                    continue;
                if (!IsPropertyElement(child))
                {
                    var type = FindElementType(child);
                    if (type == null || (typeof(ElementTemplate).IsAssignableFrom(type) && ContentElements(child).Any()))
                        continue;
                    PrecreateOne(child, type, scope);
                }
                Precreate(child, scope);
            }
        }

        void PrecreateOne(XElement element, Type type, Scope scope)
        {
            var name = XAttribute(element, "Name");
            // Only named objects that have a public parameterless constructor, no x:Arguments and
            // no text content are made ahead here. A forward x:Reference therefore reaches a later
            // element only if that element passes these checks. Xamarin.Forms instead creates
            // every object of the file and registers all x:Name values before it sets any
            // property.
            if (name == null || type == typeof(VisualState) || type == typeof(VisualStateGroup) || type.IsValueType
                || typeof(IMarkupExtension).IsAssignableFrom(type) || type.GetConstructor(Type.EmptyTypes) == null
                || element.Elements().Any(e => IsX(e, "Arguments")) || Text(element) != null)
                return;
            var instance = Invoke(element, () => Activator.CreateInstance(type));
            scope.Precreated[element] = instance;
            Register(scope, name, instance, element);
        }

        void Register(Scope scope, string name, object instance, XElement element)
        {
            try
            {
                scope.Names.RegisterName(name, instance);
            }
            catch (ArgumentException ex)
            {
                throw Error(element, ex.Message, ex);
            }
        }

        // Builds the object of an element, with its properties and content.
        object Build(XElement element, Node parent, Scope scope)
        {
            if (XamlTypes.IsX(element.Name.Namespace))
            {
                if (element.Name.LocalName == "Null")
                    return null;
                var primitive = XamlTypes.Primitive(element.Name.LocalName) ?? throw Error(element, $"x:{element.Name.LocalName} is not supported here");
                return primitive == typeof(string) ? Text(element) ?? "" : Convert(Text(element) ?? "", primitive, null, element, parent);
            }
            var type = FindElementType(element) ?? throw Error(element, $"type {Display(element)} not found (xmlns {element.Name.NamespaceName})");
            if (typeof(ElementTemplate).IsAssignableFrom(type) && ContentElements(element).Any())
                return BuildTemplate(element, type, parent, scope);
            if (!scope.Precreated.TryGetValue(element, out var instance))
            {
                instance = Create(element, type, parent, scope, out bool fromText);
                if (fromText)
                    return instance;
                var name = XAttribute(element, "Name");
                if (name != null)
                {
                    if (instance is VisualState state)
                        state.Name = name;
                    else if (instance is VisualStateGroup group)
                        group.Name = name;
                    else
                        Register(scope, name, instance, element);
                }
            }
            var node = new Node(instance, parent, element);
            Populate(node, scope);
            if (instance is Setter setter)
                FinishSetter(setter, node);
            return instance;
        }

        object Create(XElement element, Type type, Node parent, Scope scope, out bool fromText)
        {
            fromText = false;
            var arguments = element.Elements().FirstOrDefault(e => IsX(e, "Arguments"));
            if (arguments != null)
            {
                var values = arguments.Elements().Where(e => !IsIgnored(e.Name.Namespace)).Select(e => Build(e, parent, scope)).ToArray();
                foreach (var constructor in type.GetConstructors().Where(c => c.GetParameters().Length == values.Length))
                {
                    var parameters = constructor.GetParameters();
                    var converted = new object[values.Length];
                    bool matches = true;
                    for (int i = 0; i < values.Length && matches; i++)
                        matches = TypeConversion.TryConvert(values[i], parameters[i].ParameterType, out converted[i]);
                    if (matches)
                        return Invoke(element, () => constructor.Invoke(converted));
                }
                throw Error(element, $"no constructor of {type.FullName} takes these {values.Length} x:Arguments");
            }
            var text = Text(element);
            if (text != null && XamlTypes.ContentProperty(type) == null && !ContentElements(element).Any())
            {
                fromText = true;
                return Convert(text, type, null, element, parent);
            }
            if (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null)
                return Invoke(element, () => Activator.CreateInstance(type));
            // Constructor parameters given as attributes of the same name (Style and the triggers take TargetType).
            foreach (var constructor in type.GetConstructors().OrderByDescending(c => c.GetParameters().Length))
            {
                // Here a constructor parameter is matched to the attribute of the same name,
                // ignoring case. Xamarin.Forms instead uses a constructor whose parameters all
                // carry a [Parameter] attribute, such as Style's TargetType, and matches them by
                // the name that attribute gives.
                var parameters = constructor.GetParameters();
                var attributes = parameters.Select(p => element.Attributes().FirstOrDefault(a =>
                    a.Name.Namespace == XNamespace.None && string.Equals(a.Name.LocalName, p.Name, StringComparison.OrdinalIgnoreCase))).ToArray();
                if (parameters.Length == 0 || attributes.Any(a => a == null))
                    continue;
                var values = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    var attribute = attributes[i];
                    values[i] = Guard(attribute, () => Convert(Evaluate(attribute.Value, parent, element, scope, null, null), parameters[i].ParameterType, null, element, parent));
                    _consumed.Add(attribute);
                }
                return Invoke(element, () => constructor.Invoke(values));
            }
            throw Error(element, $"{type.FullName} has no public parameterless constructor");
        }

        // Attributes, then child elements in document order (the object's resources first, so that its own StaticResources resolve).
        void Populate(Node node, Scope scope)
        {
            var element = node.Element;
            var children = element.Elements().Where(e => !IsIgnored(e.Name.Namespace) && !IsX(e, "Arguments")).ToList();
            foreach (var child in children.Where(IsResourcesElement))
                ApplyPropertyElement(node, child, scope);
            foreach (var attribute in element.Attributes())
                ApplyAttribute(node, attribute, scope);
            foreach (var child in children)
            {
                if (IsPropertyElement(child))
                {
                    if (!IsResourcesElement(child))
                        ApplyPropertyElement(node, child, scope);
                    continue;
                }
                var value = Build(child, node, scope);
                Guard(child, () => ApplyContent(node, value, child));
            }
            var text = Text(element);
            if (text != null)
            {
                var name = XamlTypes.ContentProperty(node.Instance.GetType()) ?? throw Error(element, $"{node.Instance.GetType().FullName} takes no text content");
                Guard(element, () => Assign(node, Resolve(node.Instance, null, name), text, element));
            }
        }

        void ApplyAttribute(Node node, XAttribute attribute, Scope scope)
        {
            var ns = attribute.Name.Namespace;
            if (attribute.IsNamespaceDeclaration || _consumed.Contains(attribute) || IsIgnored(ns) || XamlTypes.IsX(ns))
                return;
            Guard(attribute, () =>
            {
                string local = attribute.Name.LocalName;
                int dot = local.LastIndexOf('.');
                Type owner = null;
                if (dot > 0)
                {
                    var ownerNamespace = ns == XNamespace.None ? node.Element.GetDefaultNamespace() : ns;
                    owner = XamlTypes.Find(ownerNamespace, local.Substring(0, dot))
                        ?? throw new InvalidOperationException($"type {local.Substring(0, dot)} not found (xmlns {ownerNamespace.NamespaceName})");
                }
                var member = Resolve(node.Instance, owner, dot > 0 ? local.Substring(dot + 1) : local);
                object value = member.Event != null ? attribute.Value : Evaluate(attribute.Value, node, node.Element, scope, node.Instance, member.Key);
                Assign(node, member, value, node.Element);
            });
        }

        void ApplyPropertyElement(Node node, XElement element, Scope scope)
        {
            string local = element.Name.LocalName;
            int dot = local.LastIndexOf('.');
            Member member = null;
            Guard(element, () =>
            {
                var owner = XamlTypes.Find(element.Name.Namespace, local.Substring(0, dot))
                    ?? throw new InvalidOperationException($"type {local.Substring(0, dot)} not found (xmlns {element.Name.NamespaceName})");
                member = Resolve(node.Instance, owner, local.Substring(dot + 1));
            });
            var values = element.Elements().Where(e => !IsIgnored(e.Name.Namespace)).ToList();
            if (values.Count == 0)
            {
                var text = Text(element);
                if (text != null)
                    Guard(element, () => Assign(node, member, text, element));
                return;
            }
            foreach (var child in values)
            {
                var value = Build(child, node, scope);
                Guard(child, () => AssignOrAdd(node, member, value, child));
            }
        }

        void ApplyContent(Node node, object value, XElement source)
        {
            var instance = node.Instance;
            var name = XamlTypes.ContentProperty(instance.GetType());
            if (name != null)
                AssignOrAdd(node, Resolve(instance, null, name), value, source);
            else if (IsCollection(instance))
                Add(instance, value, source);
            else
                throw new InvalidOperationException($"{instance.GetType().FullName} has no content property to take <{source.Name.LocalName}>");
        }

        Member Resolve(object instance, Type owner, string name)
        {
            var type = instance.GetType();
            var member = new Member { Name = name };
            if (owner != null && !owner.IsAssignableFrom(type))
            {
                // An attached property: Owner.NameProperty, or a static Owner.SetName(target, value).
                member.Bindable = XamlTypes.FindBindable(owner, name);
                if (member.Bindable == null)
                    member.AttachedSetter = owner.GetMethods(BindingFlags.Public | BindingFlags.Static).FirstOrDefault(m =>
                        m.Name == "Set" + name && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType.IsInstanceOfType(instance));
                if (member.Bindable == null && member.AttachedSetter == null)
                    throw new InvalidOperationException($"no attached property {owner.Name}.{name} found");
                if (member.Bindable != null && !(instance is BindableObject))
                    throw new InvalidOperationException($"{owner.Name}.{name} cannot be set on {type.FullName}, which is not a BindableObject");
                return member;
            }
            member.Bindable = instance is BindableObject ? XamlTypes.FindBindable(type, name) : null;
            member.Property = XamlTypes.FindProperty(type, name);
            if (member.Bindable == null && member.Property == null)
                member.Event = XamlTypes.FindEvent(type, name);
            if (member.Bindable == null && member.Property == null && member.Event == null)
                throw new InvalidOperationException($"no property, bindable property or event named {name} on {type.FullName}");
            return member;
        }

        // Adds to the property's collection when it holds one and the value is not itself a value of the property's type.
        void AssignOrAdd(Node node, Member member, object value, XElement source)
        {
            if (member.Event == null && member.AttachedSetter == null && !(value is IMarkupExtension))
            {
                object current = member.Bindable != null && node.Instance is BindableObject bindable ? bindable.GetValue(member.Bindable)
                    : member.Property != null && member.Property.CanRead ? member.Property.GetValue(node.Instance) : null;
                if (IsCollection(current) && !(value != null && member.Type.IsInstanceOfType(value)))
                {
                    Add(current, value, source);
                    return;
                }
            }
            Assign(node, member, value, source);
        }

        void Assign(Node node, Member member, object value, XElement context)
        {
            var instance = node.Instance;
            if (member.Event != null)
            {
                HookEvent(instance, member.Event, value as string);
                return;
            }
            if (value is IMarkupExtension extension && (member.Type == typeof(object) || !member.Type.IsInstanceOfType(value)))
                value = extension.ProvideValue(Services(instance, member.Key));
            if (member.Bindable != null && instance is BindableObject bindable)
            {
                if (value is BindingBase binding)
                    bindable.SetBinding(member.Bindable, binding);
                else if (value is DynamicResourceValue dynamic)
                    bindable.SetDynamicAt(member.Bindable, dynamic.Key, BindableObject.LayerLocal, null);
                else
                    bindable.SetValue(member.Bindable, Convert(value, member.Bindable.ReturnType, member.Property, context, node));
                return;
            }
            if (member.AttachedSetter != null)
            {
                if (value is BindingBase || value is DynamicResourceValue)
                    throw new InvalidOperationException($"{member.Name} is no bindable property: it takes no Binding or DynamicResource");
                member.AttachedSetter.Invoke(null, new[] { instance, Convert(value, member.Type, null, context, node) });
                return;
            }
            if (value is DynamicResourceValue resource)
            {
                if (instance is Setter setter && member.Name == nameof(Setter.Value))
                    setter.Value = new DynamicResource(resource.Key);
                else if (instance is Style style && member.Name == nameof(Style.BasedOn))
                    style.BaseResourceKey = resource.Key;
                else
                    throw new InvalidOperationException($"{member.Name} is no bindable property: it takes no DynamicResource");
                return;
            }
            var property = member.Property;
            if (value is BindingBase && !property.PropertyType.IsAssignableFrom(value.GetType()))
                throw new InvalidOperationException($"{member.Name} is no bindable property: it takes no Binding");
            if (property.SetMethod == null || !property.SetMethod.IsPublic)
                throw new InvalidOperationException($"{property.DeclaringType.Name}.{member.Name} is read-only");
            property.SetValue(instance, Convert(value, property.PropertyType, property, context, node));
        }

        void Add(object collection, object value, XElement source)
        {
            if (collection is ResourceDictionary resources)
            {
                var key = XAttribute(source, "Key");
                if (key != null)
                    resources.Add(key, value);
                else if (value is Style style)
                    resources.Add(style);
                else if (value is ResourceDictionary merged)
                    resources.MergedDictionaries.Add(merged);
                else
                    throw new InvalidOperationException("a resource needs an x:Key");
                return;
            }
            if (collection is IList list)
            {
                list.Add(value);
                return;
            }
            var generic = CollectionInterface(collection.GetType())
                ?? throw new InvalidOperationException($"{collection.GetType().FullName} is no collection");
            var itemType = generic.GetGenericArguments()[0];
            if (!TypeConversion.TryConvert(value, itemType, out var item))
                throw new InvalidOperationException($"a {value?.GetType().FullName ?? "null"} cannot be added to a collection of {itemType.FullName}");
            generic.GetMethod("Add").Invoke(collection, new[] { item });
        }

        void HookEvent(object instance, EventInfo info, string handlerName)
        {
            if (string.IsNullOrWhiteSpace(handlerName))
                throw new InvalidOperationException($"the event {info.Name} takes the name of a method of {_root.GetType().FullName}");
            var method = XamlTypes.FindMethod(_root.GetType(), handlerName.Trim())
                ?? throw new InvalidOperationException($"no method {handlerName} on {_root.GetType().FullName} for the event {info.Name}");
            var handler = Delegate.CreateDelegate(info.EventHandlerType, method.IsStatic ? null : _root, method, false)
                ?? throw new InvalidOperationException($"the method {handlerName} does not fit the event {info.Name} ({info.EventHandlerType.Name})");
            info.AddEventHandler(instance, handler);
        }

        // A DataTemplate keeps its content as XAML and builds it anew (in a fresh name scope) each time it is used.
        object BuildTemplate(XElement element, Type type, Node parent, Scope scope)
        {
            var template = (ElementTemplate)Invoke(element, () => Activator.CreateInstance(type));
            var node = new Node(template, parent, element);
            foreach (var attribute in element.Attributes())
                ApplyAttribute(node, attribute, scope);
            var content = ContentElements(element).ToList();
            if (content.Count != 1)
                throw Error(element, $"a {type.Name} holds exactly one element, not {content.Count}");
            ((IDataTemplate)template).LoadTemplate = () => LoadTemplate(content[0], node, scope);
            return template;
        }

        object LoadTemplate(XElement content, Node templateNode, Scope outer)
        {
            var names = new NameScope();
            var scope = new Scope(names, outer);
            var type = FindElementType(content);
            if (type != null)
                PrecreateOne(content, type, scope);
            Precreate(content, scope);
            var result = Build(content, templateNode, scope);
            if (result is BindableObject bindable && NameScope.GetNameScope(bindable) == null)
                NameScope.SetNameScope(bindable, names);
            return result;
        }

        // After a Setter is built: its literal Value becomes a value of its Property's type.
        void FinishSetter(Setter setter, Node node)
        {
            if (setter.Property == null || !(setter.Value is string text))
                return;
            var target = TargetType(node) ?? setter.Property.DeclaringType;
            var property = XamlTypes.FindProperty(target, setter.Property.PropertyName);
            setter.Value = Guard(node.Element, () => Convert(text, setter.Property.ReturnType, property, node.Element, node));
        }

        // ---- markup extensions ----

        object Evaluate(string text, Node node, XElement context, Scope scope, object targetObject, object targetProperty)
        {
            if (text.StartsWith("{}", StringComparison.Ordinal))
                return text.Substring(2);
            if (!text.StartsWith("{", StringComparison.Ordinal))
                return text;
            return Provide(MarkupNode.Parse(text), node, context, scope, targetObject, targetProperty);
        }

        object Provide(MarkupNode markup, Node node, XElement context, Scope scope, object targetObject, object targetProperty)
        {
            var ns = markup.Prefix == null ? context.GetDefaultNamespace() : context.GetNamespaceOfPrefix(markup.Prefix);
            if (ns == null)
                throw new InvalidOperationException($"the xmlns prefix {markup.Prefix} of {markup} is not declared");
            if (XamlTypes.IsX(ns))
            {
                switch (markup.Name)
                {
                    case "Null":
                        return null;
                    case "Static":
                        return ResolveStatic(Argument(markup, "Member"), context);
                    case "Type":
                        return ResolveTypeName(Argument(markup, "TypeName"), context);
                    case "Reference":
                        var name = Argument(markup, "Name");
                        return scope.Find(name) ?? throw new InvalidOperationException($"x:Reference: no object named {name} in the name scope");
                    default:
                        throw new InvalidOperationException($"unknown markup extension {markup}");
                }
            }
            if (ns.NamespaceName == XamlTypes.FormsUri)
            {
                switch (markup.Name)
                {
                    case "StaticResource":
                        return FindStaticResource(Argument(markup, "Key"), node);
                    case "DynamicResource":
                        return new DynamicResourceValue { Key = Argument(markup, "Key") };
                    case "Binding":
                        var binding = new Binding();
                        SetMarkupMembers(binding, markup, "Path", node, context, scope);
                        return binding;
                    case "OnPlatform":
                        return Pick(markup, Device.RuntimePlatform, node, context, scope, targetObject, targetProperty);
                    case "OnIdiom":
                        return Pick(markup, Device.Idiom.ToString(), node, context, scope, targetObject, targetProperty);
                }
            }
            var type = XamlTypes.Find(ns, markup.Name + "Extension") ?? XamlTypes.Find(ns, markup.Name)
                ?? throw new InvalidOperationException($"markup extension {markup} not found (xmlns {ns.NamespaceName})");
            var instance = Activator.CreateInstance(type);
            var positional = XamlTypes.ContentProperty(type) ?? type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .FirstOrDefault(p => p.PropertyType == typeof(string) && p.CanWrite && p.SetMethod.IsPublic && p.GetIndexParameters().Length == 0)?.Name;
            SetMarkupMembers(instance, markup, positional, node, context, scope);
            // A type that is no markup extension is the value itself ({animations:PopupMoveAnimation}).
            return instance is IMarkupExtension extension ? extension.ProvideValue(Services(targetObject, targetProperty)) : instance;
        }

        void SetMarkupMembers(object instance, MarkupNode markup, string positional, Node node, XElement context, Scope scope)
        {
            if (markup.Positional.Count > 1 || (markup.Positional.Count == 1 && positional == null))
                throw new InvalidOperationException($"{markup} takes no positional argument here");
            var values = markup.Named.ToList();
            if (markup.Positional.Count == 1)
                values.Insert(0, new KeyValuePair<string, object>(positional, markup.Positional[0]));
            foreach (var pair in values)
            {
                var property = XamlTypes.FindProperty(instance.GetType(), pair.Key);
                if (property == null || property.SetMethod == null || !property.SetMethod.IsPublic)
                    throw new InvalidOperationException($"{markup} has no settable property {pair.Key}");
                var value = pair.Value is MarkupNode nested ? Provide(nested, node, context, scope, instance, property) : pair.Value;
                if (value is DynamicResourceValue)
                    throw new InvalidOperationException($"{markup}: {pair.Key} takes no DynamicResource");
                property.SetValue(instance, Convert(value, property.PropertyType, property, context, node));
            }
        }

        // {OnPlatform Android=.., iOS=.., Default=..} and {OnIdiom Phone=.., Default=..}.
        object Pick(MarkupNode markup, string key, Node node, XElement context, Scope scope, object targetObject, object targetProperty)
        {
            var chosen = markup.Named.FirstOrDefault(p => string.Equals(p.Key, key, StringComparison.OrdinalIgnoreCase));
            if (chosen.Key == null)
                chosen = markup.Named.FirstOrDefault(p => p.Key == "Default");
            return chosen.Value is MarkupNode nested ? Provide(nested, node, context, scope, targetObject, targetProperty) : chosen.Value;
        }

        static string Argument(MarkupNode markup, string name)
        {
            object value = markup.Positional.Count > 0 ? markup.Positional[0] : markup.Named.FirstOrDefault(p => p.Key == name).Value;
            if (value is string text && text.Length > 0)
                return text;
            throw new InvalidOperationException($"{markup} needs a {name}");
        }

        static object FindStaticResource(string key, Node node)
        {
            for (var n = node; n != null; n = n.Parent)
            {
                if (n.Instance is ResourceDictionary dictionary && dictionary.TryGetValue(key, out var value))
                    return value;
                if (n.Instance is IResourcesProvider provider && provider.IsResourcesCreated && provider.Resources.TryGetValue(key, out value))
                    return value;
            }
            var app = Application.Current;
            if (app != null && app.IsResourcesCreated && app.Resources.TryGetValue(key, out var found))
                return found;
            throw new InvalidOperationException($"StaticResource not found for key {key}");
        }

        static IServiceProvider Services(object targetObject, object targetProperty)
        {
            // The provider passed to ProvideValue holds only an IProvideValueTarget in this stub,
            // so GetService returns null for any other service. Xamarin.Forms also supplies
            // services such as IXamlTypeResolver, IRootObjectProvider and IReferenceProvider.
            var services = new XamlServiceProvider();
            services.Add(typeof(IProvideValueTarget), new ValueTarget(targetObject, targetProperty));
            return services;
        }

        // ---- names and values ----

        // "prefix:Type.Member": a static field, constant, property or enum value.
        object ResolveStatic(string member, XElement context)
        {
            int dot = member.LastIndexOf('.');
            if (dot <= 0)
                throw new InvalidOperationException($"x:Static needs Type.Member, not {member}");
            var type = ResolveTypeName(member.Substring(0, dot), context);
            var name = member.Substring(dot + 1);
            const BindingFlags flags = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
            var field = type.GetField(name, flags);
            if (field != null)
                return field.GetValue(null);
            var property = type.GetProperty(name, flags);
            if (property != null)
                return property.GetValue(null);
            throw new InvalidOperationException($"x:Static: {type.FullName} has no static member {name}");
        }

        // "Label", "controls:BorderedEntry", "x:String".
        Type ResolveTypeName(string name, XElement context)
        {
            name = name.Trim();
            int colon = name.IndexOf(':');
            var ns = colon < 0 ? context.GetDefaultNamespace() : context.GetNamespaceOfPrefix(name.Substring(0, colon));
            if (ns == null)
                throw new InvalidOperationException($"the xmlns prefix of {name} is not declared");
            var local = colon < 0 ? name : name.Substring(colon + 1);
            return XamlTypes.Find(ns, local) ?? throw new InvalidOperationException($"type {name} not found (xmlns {ns.NamespaceName})");
        }

        // "TextColor" on the Style's (or trigger's, or element's) type, or "Grid.Column" on its owner.
        BindableProperty ResolveBindable(string name, XElement context, Node node)
        {
            name = name.Trim();
            int dot = name.LastIndexOf('.');
            if (dot > 0)
            {
                var owner = ResolveTypeName(name.Substring(0, dot), context);
                return XamlTypes.FindBindable(owner, name.Substring(dot + 1))
                    ?? throw new InvalidOperationException($"no bindable property {name.Substring(dot + 1)} on {owner.FullName}");
            }
            var target = TargetType(node) ?? throw new InvalidOperationException($"no TargetType to find the property {name} on");
            return XamlTypes.FindBindable(target, name) ?? throw new InvalidOperationException($"no bindable property {name} on {target.FullName}");
        }

        // The type a Setter or condition applies to: the nearest Style, trigger or visual state with a TargetType, else the element.
        static Type TargetType(Node node)
        {
            for (var n = node; n != null; n = n.Parent)
            {
                switch (n.Instance)
                {
                    case Style style:
                        return style.TargetType;
                    case TriggerBase trigger when trigger.TargetType != null:
                        return trigger.TargetType;
                    case VisualState state when state.TargetType != null:
                        return state.TargetType;
                    case VisualStateGroup group when group.TargetType != null:
                        return group.TargetType;
                    case Setter _:
                    case Condition _:
                    case TriggerBase _:
                    case VisualState _:
                    case VisualStateGroup _:
                    case VisualStateGroupList _:
                        continue;
                    case BindableObject bindable:
                        return bindable.GetType();
                }
            }
            return null;
        }

        // A value for a property of the given type: literals through the property's [TypeConverter] or the type's converters.
        object Convert(object value, Type type, MemberInfo member, XElement context, Node node)
        {
            if (value is string text)
            {
                var attribute = member?.GetCustomAttribute<TypeConverterAttribute>();
                var converterType = attribute == null ? null : Type.GetType(attribute.ConverterTypeName);
                if (converterType != null)
                    return ((TypeConverter)Activator.CreateInstance(converterType)).ConvertFromInvariantString(text);
                if (type == typeof(Type))
                    return ResolveTypeName(text, context);
                if (type == typeof(BindableProperty))
                    return ResolveBindable(text, context, node);
            }
            if (TypeConversion.TryConvert(value, type, out var result))
                return result;
            throw new InvalidOperationException($"cannot convert \"{value}\" into {type.FullName}");
        }

        // ---- helpers ----

        Type FindElementType(XElement element)
        {
            if (IsIgnored(element.Name.Namespace))
                return null;
            // An element X names the markup extension XExtension when there is one, else the type X.
            var extension = XamlTypes.Find(element.Name.Namespace, element.Name.LocalName + "Extension");
            if (extension != null && typeof(IMarkupExtension).IsAssignableFrom(extension))
                return extension;
            return XamlTypes.Find(element.Name.Namespace, element.Name.LocalName) ?? extension;
        }

        IEnumerable<XElement> ContentElements(XElement element) =>
            element.Elements().Where(e => !IsIgnored(e.Name.Namespace) && !IsPropertyElement(e) && !IsX(e, "Arguments"));

        bool IsIgnored(XNamespace ns) => _ignored.Contains(ns.NamespaceName);

        static bool IsPropertyElement(XElement element) => !XamlTypes.IsX(element.Name.Namespace) && element.Name.LocalName.IndexOf('.') > 0;

        static bool IsResourcesElement(XElement element) => IsPropertyElement(element) && element.Name.LocalName.EndsWith(".Resources", StringComparison.Ordinal);

        static bool IsX(XElement element, string name) => XamlTypes.IsX(element.Name.Namespace) && element.Name.LocalName == name;

        static bool IsCollection(object value) =>
            value is ResourceDictionary || value is IList || (value != null && !(value is string) && CollectionInterface(value.GetType()) != null);

        static Type CollectionInterface(Type type) =>
            type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICollection<>));

        static string XAttribute(XElement element, string name) =>
            element.Attributes().FirstOrDefault(a => a.Name.LocalName == name && XamlTypes.IsX(a.Name.Namespace))?.Value;

        // The element's own text (not its children's), trimmed; null when there is none.
        static string Text(XElement element)
        {
            var text = string.Concat(element.Nodes().OfType<XText>().Select(t => t.Value)).Trim();
            return text.Length == 0 ? null : text;
        }

        static string Display(XElement element)
        {
            var prefix = element.GetPrefixOfNamespace(element.Name.Namespace);
            return string.IsNullOrEmpty(prefix) ? element.Name.LocalName : prefix + ":" + element.Name.LocalName;
        }

        object Invoke(XElement element, Func<object> create)
        {
            try
            {
                return create();
            }
            catch (TargetInvocationException ex) when (ex.InnerException != null)
            {
                throw Error(element, $"creating {Display(element)} failed: {ex.InnerException.Message}", ex.InnerException);
            }
            catch (Exception ex) when (!(ex is XamlParseException))
            {
                throw Error(element, $"creating {Display(element)} failed: {ex.Message}", ex);
            }
        }

        // Runs a step and reports what fails with the file and the position of the node it concerns.
        void Guard(XObject where, Action action) => Guard<object>(where, () =>
        {
            action();
            return null;
        });

        T Guard<T>(XObject where, Func<T> action)
        {
            try
            {
                return action();
            }
            catch (XamlParseException)
            {
                throw;
            }
            catch (Exception ex)
            {
                var cause = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
                if (cause is XamlParseException)
                    throw cause;
                var what = where is XAttribute attribute ? $"{attribute.Name.LocalName}=\"{attribute.Value}\": " : "";
                throw Error(where, what + cause.Message, cause);
            }
        }

        XamlParseException Error(XObject where, string message, Exception inner = null) =>
            new XamlParseException($"{_file}: {XamlTypes.Where(where)}: {message}", inner);
    }
}
