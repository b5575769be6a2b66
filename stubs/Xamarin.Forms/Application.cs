// Headless stand-in for Xamarin.Forms, written from the app's uses: the application, its main page,
// resources, lifecycle (start, sleep, resume) and Properties kept in a JSON file across restarts.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public class Application : Element, IResourcesProvider
    {
        static Application s_current;
        ResourceDictionary _resources;
        Page _mainPage;
        IDictionary<string, object> _properties;

        public Application()
        {
            Current = this;
        }

        public static Application Current
        {
            get => s_current;
            set => s_current = value;
        }

        // Setting it shows the page: the modal pages and the old main page disappear, the new one appears.
        public Page MainPage
        {
            get => _mainPage;
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                if (_mainPage == value)
                    return;
                OnPropertyChanging();
                ModalStack.Clear();
                var old = _mainPage;
                if (old != null)
                {
                    old.SendDisappearing();
                    RemoveLogicalChild(old);
                }
                _mainPage = value;
                // The window the phone gives the root page: 360 x 640 (a 1080 x 1920 screen at density 3).
                value.SetValue(VisualElement.WidthProperty, 360d);
                value.SetValue(VisualElement.HeightProperty, 640d);
                InsertLogicalChild(0, value);
                OnPropertyChanged();
                value.SendAppearing();
            }
        }

        public bool IsResourcesCreated => _resources != null;

        public ResourceDictionary Resources
        {
            get
            {
                if (_resources == null)
                {
                    _resources = new ResourceDictionary();
                    _resources.ValuesChanged += OnResourcesValuesChanged;
                }
                return _resources;
            }
            set
            {
                if (_resources == value)
                    return;
                if (_resources != null)
                    _resources.ValuesChanged -= OnResourcesValuesChanged;
                _resources = value;
                if (_resources != null)
                    _resources.ValuesChanged += OnResourcesValuesChanged;
                OnResourcesValuesChanged(this, EventArgs.Empty);
            }
        }

        // Loaded from the properties file on first use; SavePropertiesAsync (and going to sleep) writes it.
        public IDictionary<string, object> Properties => _properties ??= PropertiesStore.Load();

        public Task SavePropertiesAsync()
        {
            if (_properties != null)
                PropertiesStore.Save(_properties);
            return Task.CompletedTask;
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnSleep()
        {
        }

        protected virtual void OnResume()
        {
        }

        // Stand-in: what the platform sends when the app starts, goes to the background and comes back.
        public void SendStart() => OnStart();

        public void SendSleep()
        {
            OnSleep();
            SavePropertiesAsync();
        }

        public void SendResume() => OnResume();

        // Stand-in: the back key as the platform hands it to the app: to the top modal page, else the main page and the
        // page it shows (a tab); false when no page takes it.
        public bool SendBackButtonPressed()
        {
            var root = ModalStack.Pages.LastOrDefault() ?? MainPage;
            return root != null && SendBackButtonPressed(root);
        }

        static bool SendBackButtonPressed(Page page)
        {
            if (!(page is NavigationPage) && page is IPageContainer<Page> container && container.CurrentPage != null && SendBackButtonPressed(container.CurrentPage))
                return true;
            return page.SendBackButtonPressed();
        }

        void OnResourcesValuesChanged(object sender, EventArgs e)
        {
            RefreshResourcesTree();
            foreach (var page in OverlayStack.Pages)
                page.RefreshResourcesTree();
        }
    }

    // Application.Current.Properties in a JSON file: { key: { "type": assembly-qualified type, "value": json } }.
    static class PropertiesStore
    {
        static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { IncludeFields = true };
        static readonly object s_saveLock = new object();

        // XF_PROPERTIES_FILE, or a file in the user's local application data folder named after the app.
        public static string FilePath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable("XF_PROPERTIES_FILE");
                if (!string.IsNullOrEmpty(path))
                    return path;
                var app = Assembly.GetEntryAssembly()?.GetName().Name ?? "app";
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
                return Path.Combine(folder, "XamarinForms", app, "properties.json");
            }
        }

        public static IDictionary<string, object> Load()
        {
            var properties = new Dictionary<string, object>();
            var path = FilePath;
            if (!File.Exists(path))
                return properties;
            try
            {
                foreach (var entry in JsonNode.Parse(File.ReadAllText(path)).AsObject())
                {
                    try
                    {
                        var typeName = (string)entry.Value?["type"];
                        var type = typeName == null ? null : Type.GetType(typeName);
                        if (typeName == null)
                            properties[entry.Key] = null;
                        else if (type != null)
                            properties[entry.Key] = entry.Value["value"].Deserialize(type, s_options);
                    }
                    catch (Exception ex) when (ex is JsonException || ex is NotSupportedException || ex is InvalidOperationException || ex is ArgumentException)
                    {
                        Debug.WriteLine($"Properties: cannot read '{entry.Key}': {ex.Message}");
                    }
                }
            }
            catch (JsonException ex)
            {
                Debug.WriteLine($"Properties: cannot read {path}: {ex.Message}");
            }
            return properties;
        }

        public static void Save(IDictionary<string, object> properties)
        {
            var root = new JsonObject();
            foreach (var property in properties)
            {
                try
                {
                    var value = property.Value;
                    root[property.Key] = value == null
                        ? new JsonObject()
                        : new JsonObject
                        {
                            ["type"] = value.GetType().AssemblyQualifiedName,
                            ["value"] = JsonSerializer.SerializeToNode(value, value.GetType(), s_options)
                        };
                }
                catch (Exception ex) when (ex is JsonException || ex is NotSupportedException || ex is InvalidOperationException || ex is ArgumentException)
                {
                    Debug.WriteLine($"Properties: cannot save '{property.Key}': {ex.Message}");
                }
            }
            var path = FilePath;
            // One writer at a time: saves from two threads share the .tmp file.
            lock (s_saveLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
                var temp = path + ".tmp";
                File.WriteAllText(temp, root.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
                File.Move(temp, path, true);
            }
        }
    }
}
