// Headless stand-in for Xamarin.Forms, written from the app's uses: the text screen, so that the app can
// be used here. It shows the page on top (a popup, else the top modal page, else the main page, down
// through tabs and navigation stacks) as numbered lines with their current values, a pending dialog
// above it, and the platform's lines (Android's notifications) below it; commands act as the user's taps
// and typing, on the UI loop, and the host adds its own (the device's events).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace Xamarin.Forms.Internals
{
    /// <summary>
    /// Draws the shown page as numbered text lines and turns commands that name a number into taps,
    /// typing and picks on those elements. Render walks the page tree and keeps each line that can
    /// be acted on in _items, so the N in a command indexes the list from the last Render. Execute
    /// renders first if nothing has been drawn. Each action runs on UiLoop through Do, and Settle
    /// then pumps the loop until it is quiet. Exceptions become "error:" messages shown at the top
    /// of the next render instead of ending the session.
    /// </summary>
    public sealed class TextScreen
    {
        enum Kind
        {
            Text,
            Input,
            Picker,
            Toggle,
            Button,
            Tap,
            Row,
            Toolbar,
            Link,
            Tab,
            Refresh,
            DialogButton,
            Platform
        }

        sealed class Item
        {
            public Kind Kind;
            public Element Element;
            public object Data;
        }

        const string HelpText =
            "Commands: tap N | type N text | pick N [item] | enter N (return key) | back | show | help | quit\n";

        static readonly Regex s_links = new Regex(@"<a\s[^>]*href\s*=\s*[""']([^""']+)[""'][^>]*>(.*?)</a>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex s_tags = new Regex(@"<[^>]+>|\s+", RegexOptions.Singleline);
        // The glyphs of an icon font (the private use area), which a text screen cannot show.
        static readonly Regex s_iconGlyphs = new Regex(@"[\uE000-\uF8FF]\s*");

        readonly List<Item> _items = new List<Item>();
        readonly List<string> _messages = new List<string>();
        StringBuilder _text;
        int _historySeen;
        bool _rendered;

        // The platform's stand-in (set by it when it runs the app, before any screen): its lines below the page, and the back key.
        public static IPlatformScreen Platform { get; set; }

        // The host's own commands (the device's events, such as an SMS arriving): each is given the rest of its line.
        IDictionary<string, Action<string>> Commands { get; } = new Dictionary<string, Action<string>>();

        // How long the UI loop must stay quiet after a command before the screen is drawn (HTTP answers arrive meanwhile).
        public TimeSpan QuietTime { get; set; } = TimeSpan.FromMilliseconds(250);
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(30);

        // Reads commands until "quit" or the end of input, writing the screen after each.
        public static void Run(TextReader input, TextWriter output, IDictionary<string, Action<string>> commands = null)
        {
            var screen = new TextScreen();
            foreach (var command in commands ?? new Dictionary<string, Action<string>>())
                screen.Commands.Add(command);
            screen.Settle();
            output.Write(screen.Render());
            while (true)
            {
                output.Write("> ");
                output.Flush();
                var line = input.ReadLine();
                if (line == null)
                    break;
                line = line.Trim();
                if (line == "quit" || line == "exit")
                    break;
                if (line.Length > 0)
                    output.Write(screen.Execute(line));
            }
        }

        // Runs one command on the UI loop, waits until the app is idle, and returns the screen drawn again.
        public string Execute(string command)
        {
            if (!_rendered)
                Render();
            var parts = (command ?? "").Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            var verb = parts.Length > 0 ? parts[0].ToLowerInvariant() : "";
            switch (verb)
            {
                case "help":
                case "?":
                    return Help();
                case "show":
                case "":
                    Settle();
                    break;
                case "back":
                    Do(Back);
                    break;
                case "tap":
                case "type":
                case "pick":
                case "enter":
                    var item = Find(parts);
                    if (item == null)
                        break;
                    if (verb == "tap")
                        Do(() => Tap(item));
                    else if (verb == "type")
                        Do(() => Type(item, parts.Length > 2 ? parts[2] : ""));
                    else if (verb == "pick")
                        Do(() => Pick(item, parts.Length > 2 ? parts[2] : null));
                    else
                        Do(() => Enter(item));
                    break;
                default:
                    if (Commands.TryGetValue(verb, out var hostCommand))
                        Do(() => hostCommand((command ?? "").Trim().Substring(parts[0].Length).Trim()));
                    else
                        _messages.Add($"unknown command '{verb}'. {Help().TrimEnd()}");
                    break;
            }
            return Render();
        }

        string Help() => Commands.Count == 0 ? HelpText : $"{HelpText.TrimEnd()} | {string.Join(" | ", Commands.Keys)}\n";

        // The screen as text; numbers what can be acted on (the numbers hold until the next Render).
        public string Render()
        {
            _rendered = true;
            _items.Clear();
            _text = new StringBuilder();
            foreach (var message in _messages)
                _text.AppendLine("! " + message);
            _messages.Clear();
            RenderNotices();
            RenderPage();
            RenderPlatform();
            return _text.ToString();
        }

        void RenderPage()
        {
            var page = ShownPage(out var tabs);
            if (page == null)
            {
                _text.AppendLine("(no page)");
                return;
            }
            _text.AppendLine($"== {page.Title ?? page.GetType().Name} =={(page.IsBusy ? " (busy)" : "")}");
            var dialog = PendingDialog();
            if (dialog != null)
            {
                _text.AppendLine($"+-- {dialog.Kind}: {dialog.Title}");
                if (!string.IsNullOrEmpty(dialog.Message))
                    foreach (var line in dialog.Message.Split('\n'))
                        _text.AppendLine("|   " + line.TrimEnd());
                foreach (var button in dialog.Buttons)
                    Add(Kind.DialogButton, null, button, "|   ", button);
                _text.AppendLine("+-- (tap N answers, back dismisses)");
                return;
            }
            foreach (var (container, tab) in tabs)
                Add(Kind.Tab, tab, container, "", $"[tab] {tab.Title ?? tab.GetType().Name}{(Current(container) == tab ? " *" : "")}");
            foreach (var toolbarItem in page.ToolbarItems)
                Add(Kind.Toolbar, toolbarItem, null, "", $"[toolbar] {toolbarItem.Text}{(toolbarItem.IsEnabled ? "" : " (disabled)")}");
            foreach (var child in page.LogicalChildren)
                Walk(child, "", false);
        }

        void RenderPlatform()
        {
            foreach (var line in Platform.Lines())
                Add(Kind.Platform, null, line.Tap, "", line.Text);
        }

        // ---- what is shown ----

        // Toasts, loading indicators and other notices without buttons shown since the last render, once each.
        void RenderNotices()
        {
            var history = DialogHost.History;
            for (int i = _historySeen; i < history.Count; i++)
                if (history[i].Buttons.Count == 0)
                    _text.AppendLine($"* {Join(history[i].Title, history[i].Message)}");
            _historySeen = history.Count;
        }

        static DialogRequest PendingDialog() => DialogHost.Pending.LastOrDefault(d => d.Buttons.Count > 0);

        // The page the user sees, and the tabs of the tabbed pages it sits in.
        static Page ShownPage(out List<(Page Container, Page Tab)> tabs)
        {
            tabs = new List<(Page, Page)>();
            var page = OverlayStack.Top ?? ModalStack.Pages.LastOrDefault() ?? Application.Current?.MainPage;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
            {
                if (IsMultiPage(page))
                    foreach (var tab in page.LogicalChildren.OfType<Page>())
                        tabs.Add((page, tab));
                page = container.CurrentPage;
            }
            return page;
        }

        static bool IsMultiPage(Page page)
        {
            for (var type = page.GetType(); type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(MultiPage<>))
                    return true;
            return false;
        }

        static Page Current(Page container) => ((IPageContainer<Page>)container).CurrentPage;

        // Lists an element and what it holds; inside a row or a tappable view (summary) only what can be acted on gets a line.
        void Walk(Element element, string indent, bool summary)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            switch (element)
            {
                case Page _:
                    return;
                case ListView list:
                    if (list.IsPullToRefreshEnabled && list.RefreshAllowed)
                        Add(Kind.Refresh, list, null, indent, "[pull to refresh]" + (list.IsRefreshing ? " (refreshing)" : ""));
                    WalkRows(list, list._rows, indent, summary);
                    return;
                case ItemsView items:
                    WalkRows(items, items._rows, indent, summary);
                    return;
                case TextCell cell:
                    Add(Kind.Row, cell, null, indent, "[row] " + OwnText(cell));
                    return;
                case Button button:
                    Add(Kind.Button, button, null, indent, $"[button] {button.Text}{(button.IsEnabled ? "" : " (disabled)")}");
                    return;
                case ImageButton imageButton:
                    Add(Kind.Button, imageButton, null, indent, $"[image button] {Describe(imageButton.Source)}{(imageButton.IsEnabled ? "" : " (disabled)")}");
                    return;
                case InputView input:
                    Add(Kind.Input, input, null, indent, $"[{InputKind(input)}] {input.Placeholder}: {Value(input)}");
                    return;
                case Picker picker:
                    Add(Kind.Picker, picker, null, indent, $"[picker] {picker.Title}: {Selected(picker) ?? "(none)"}");
                    return;
                case Switch toggle:
                    Add(Kind.Toggle, toggle, null, indent, $"[switch] {(toggle.IsToggled ? "on" : "off")}");
                    return;
                case WebView web:
                    WalkWeb(web, indent);
                    return;
            }
            if (TapRecognizer(element) != null || CommandOf(element) != null)
            {
                Add(Kind.Tap, element, null, indent, "[tap] " + Texts(element));
                WalkChildren(element, indent + "    ", true);
                return;
            }
            var check = CheckProperty(element);
            if (check != null)
            {
                Add(Kind.Toggle, element, check, indent, $"[check] {((bool)check.GetValue(element) ? "on" : "off")} {OwnText(element)}".TrimEnd());
                return;
            }
            if (IsCustomInput(element))
            {
                Add(Kind.Input, element, null, indent, $"[input] {StringProperty(element, "Placeholder")}: {Value(element)}");
                return;
            }
            var text = OwnText(element);
            if (!summary && !string.IsNullOrEmpty(text))
                Add(Kind.Text, element, null, indent, text);
            WalkChildren(element, indent, summary);
        }

        void WalkChildren(Element element, string indent, bool summary)
        {
            foreach (var child in element.LogicalChildren)
                Walk(child, indent, summary);
        }

        // Header, rows (one line each, tappable, then what can be acted on inside them), footer.
        void WalkRows(Element view, ItemRows rows, string indent, bool summary)
        {
            foreach (var child in view.LogicalChildren)
            {
                int index = IndexOf(rows.Views, child);
                if (index < 0)
                {
                    Walk(child, indent, summary);
                    continue;
                }
                var texts = Texts(child);
                Add(Kind.Row, view, rows.Items[index], indent, "[row] " + (texts.Length > 0 ? texts : rows.Items[index]?.ToString()));
                WalkChildren(child, indent + "    ", true);
                foreach (var action in (child as Cell)?.ContextActions ?? new MenuItem[0])
                    Add(Kind.Toolbar, action, null, indent + "    ", $"[action] {action.Text}");
            }
        }

        void WalkWeb(WebView web, string indent)
        {
            switch (web.Source)
            {
                case HtmlWebViewSource html when !string.IsNullOrEmpty(html.Html):
                    var matches = s_links.Matches(html.Html);
                    if (matches.Count == 0)
                        Add(Kind.Text, web, null, indent, "[web] " + Shorten(Plain(html.Html)));
                    foreach (Match match in matches)
                    {
                        var url = WebUtility.HtmlDecode(match.Groups[1].Value);
                        Add(Kind.Link, web, url, indent, $"[link] {Plain(match.Groups[2].Value)} -> {url}");
                    }
                    break;
                case UrlWebViewSource page:
                    Add(Kind.Link, web, page.Url, indent, "[web] " + page.Url);
                    if (web.PageHtml != null)
                        WalkHtml(web, web.PageHtml, indent + "    ");
                    break;
            }
        }

        // A web page's text, then its links.
        void WalkHtml(WebView web, string html, string indent)
        {
            _text.AppendLine(indent + Shorten(Plain(s_links.Replace(html, ""))));
            foreach (Match match in s_links.Matches(html))
            {
                var url = WebUtility.HtmlDecode(match.Groups[1].Value);
                Add(Kind.Link, web, url, indent, $"[link] {Plain(match.Groups[2].Value)} -> {url}");
            }
        }

        void Add(Kind kind, Element element, object data, string indent, string line)
        {
            _items.Add(new Item { Kind = kind, Element = element, Data = data });
            _text.AppendLine($"{indent}[{_items.Count}] {line}");
        }

        // ---- acting as the user ----

        Item Find(string[] parts)
        {
            if (parts.Length < 2 || !int.TryParse(parts[1], out int number) || number < 1 || number > _items.Count)
            {
                _messages.Add(parts.Length < 2 ? $"{parts[0]} needs a number" : $"no item [{(parts.Length > 1 ? parts[1] : "")}] on the screen");
                return null;
            }
            return _items[number - 1];
        }

        void Tap(Item item)
        {
            switch (item.Kind)
            {
                case Kind.DialogButton:
                    PendingDialog()?.Respond((string)item.Data);
                    break;
                case Kind.Button:
                    if (!((VisualElement)item.Element).IsEnabled)
                        _messages.Add("that button is disabled");
                    else if (item.Element is Button button)
                        button.SendClicked();
                    else
                        ((ImageButton)item.Element).SendClicked();
                    break;
                case Kind.Tap:
                    // Every tap recognizer of the view takes the tap (e.g. a check box's own and the page's).
                    var recognizers = TapRecognizers(item.Element).ToList();
                    foreach (var recognizer in recognizers)
                        recognizer.SendTapped(item.Element as View);
                    if (recognizers.Count == 0)
                        Execute(CommandOf(item.Element), item.Element);
                    break;
                case Kind.Row:
                    if (item.Element is ListView list)
                        list.TapItem(item.Data);
                    else if (item.Element is SelectableItemsView selectable)
                        selectable.TapItem(item.Data);
                    else if (item.Element is Cell cell)
                        cell.OnTapped();
                    break;
                case Kind.Refresh:
                    ((ListView)item.Element).BeginRefresh();
                    break;
                case Kind.Toolbar:
                    ((MenuItem)item.Element).Activate();
                    break;
                case Kind.Link:
                    ((WebView)item.Element).NavigateTo((string)item.Data);
                    break;
                case Kind.Tab:
                    var multiPage = item.Data.GetType();
                    while (!multiPage.IsGenericType || multiPage.GetGenericTypeDefinition() != typeof(MultiPage<>))
                        multiPage = multiPage.BaseType;
                    multiPage.GetProperty("CurrentPage").SetValue(item.Data, item.Element);
                    break;
                case Kind.Toggle:
                    if (item.Element is Switch toggle)
                        toggle.IsToggled = !toggle.IsToggled;
                    else
                    {
                        var property = (System.Reflection.PropertyInfo)item.Data;
                        property.SetValue(item.Element, !(bool)property.GetValue(item.Element));
                    }
                    break;
                case Kind.Picker:
                    // Tapping a picker lists its items as a message instead of opening a selection
                    // dialog, as a platform picker does. The user then chooses with pick N item.
                    Pick(item, null);
                    break;
                case Kind.Platform:
                    ((Action)item.Data)();
                    break;
                case Kind.Input:
                    (item.Element as VisualElement)?.Focus();
                    _messages.Add("to fill it in: type N text");
                    break;
                default:
                    _messages.Add("nothing happens when that is tapped");
                    break;
            }
        }

        // Focuses the field, sets its text (raising TextChanged; a binding pushes it to the view model) and leaves it.
        void Type(Item item, string text)
        {
            if (item.Kind != Kind.Input)
            {
                _messages.Add("that is no text field");
                return;
            }
            var visual = item.Element as VisualElement;
            visual?.Focus();
            // The whole text is set in one assignment, so TextChanged fires once with the full
            // text rather than once per keystroke, as it does when a user types on a device.
            if (item.Element is InputView input)
                input.Text = text;
            else
                item.Element.GetType().GetProperty("Text").SetValue(item.Element, text);
            visual?.Unfocus();
        }

        void Enter(Item item)
        {
            if (item.Element is Entry entry)
                entry.SendCompleted();
            else if (item.Element is SearchBar search)
                search.OnSearchButtonPressed();
            else
                _messages.Add("that has no return key");
        }

        // Without a choice, lists the items; a choice is a number from that list or (part of) an item's text.
        void Pick(Item item, string choice)
        {
            if (!(item.Element is Picker picker))
            {
                _messages.Add("that is no picker");
                return;
            }
            if (string.IsNullOrWhiteSpace(choice))
            {
                _messages.Add($"{picker.Title}: " + string.Join("  ", picker.Items.Select((text, i) => $"{i + 1}) {text}")));
                return;
            }
            int index = int.TryParse(choice, out int number) && number >= 1 && number <= picker.Items.Count ? number - 1
                : IndexOfText(picker.Items, choice);
            if (index < 0)
                _messages.Add($"no item '{choice}' in {picker.Title}");
            else
                picker.SelectedIndex = index;
        }

        // A dialog is dismissed; else the platform's stand-in, which runs the app, takes the back key.
        void Back()
        {
            var dialog = PendingDialog();
            if (dialog != null)
            {
                dialog.Dismiss();
                return;
            }
            if (!Platform.SendBackPressed())
                _messages.Add("nothing to go back to");
        }

        void Do(Action action)
        {
            try
            {
                UiLoop.Run(action);
            }
            catch (Exception ex)
            {
                _messages.Add("error: " + Describe(ex));
            }
            Settle();
        }

        // Pumps the UI loop until it is idle; what the app throws meanwhile is shown, not fatal.
        void Settle()
        {
            for (int attempt = 0; attempt < 10; attempt++)
            {
                try
                {
                    if (!UiLoop.RunUntilIdle(QuietTime, Timeout))
                        _messages.Add($"(still busy after {Timeout.TotalSeconds:0} s)");
                    return;
                }
                catch (Exception ex)
                {
                    _messages.Add("error: " + Describe(ex));
                }
            }
        }

        static void Execute(ICommand command, Element element)
        {
            var parameter = element is BindableObject bindable && FindBindable(element, "CommandParameter") is BindableProperty property
                ? bindable.GetValue(property) : null;
            if (command != null && command.CanExecute(parameter))
                command.Execute(parameter);
        }

        // ---- reading elements ----

        static TapGestureRecognizer TapRecognizer(Element element) => TapRecognizers(element).FirstOrDefault();

        static IEnumerable<TapGestureRecognizer> TapRecognizers(Element element)
        {
            var recognizers = element is View view ? view.GestureRecognizers : (element as GestureElement)?.GestureRecognizers;
            return recognizers?.OfType<TapGestureRecognizer>() ?? Enumerable.Empty<TapGestureRecognizer>();
        }

        // A Command on a view that is no button (the app's own tappable controls; not a layout of several views, whose
        // command its own buttons run).
        static ICommand CommandOf(Element element) =>
            element is View && !(element is Layout<View>) && FindBindable(element, "Command") is BindableProperty property && property.ReturnType == typeof(ICommand)
                ? (ICommand)element.GetValue(property) : null;

        static BindableProperty FindBindable(Element element, string name)
        {
            for (var type = element.GetType(); type != null; type = type.BaseType)
                if (type.GetField(name + "Property", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly)
                    ?.GetValue(null) is BindableProperty property)
                    return property;
            return null;
        }

        // A check box of the app's own: a View with a bool IsChecked (or Checked) property.
        static System.Reflection.PropertyInfo CheckProperty(Element element)
        {
            if (!(element is View) || element is Switch)
                return null;
            var property = element.GetType().GetProperty("IsChecked") ?? element.GetType().GetProperty("Checked");
            return property != null && property.PropertyType == typeof(bool) && property.CanWrite ? property : null;
        }

        // An input of the app's own that is no Entry: a View with string Text and Placeholder properties.
        static bool IsCustomInput(Element element) =>
            element is View && !(element is Label) && element.GetType().Assembly != typeof(Element).Assembly
            && element.GetType().GetProperty("Placeholder")?.PropertyType == typeof(string)
            && element.GetType().GetProperty("Text")?.PropertyType == typeof(string);

        static string InputKind(InputView input) => input is SearchBar ? "search" : input is Entry ? "entry" : "editor";

        static string Value(Element element)
        {
            var text = StringProperty(element, "Text");
            if (string.IsNullOrEmpty(text))
                return "(empty)";
            // A password field shows a fixed *** whatever its length, where a device shows one
            // masking character per typed character.
            bool password = element.GetType().GetProperty("IsPassword")?.GetValue(element) is bool isPassword && isPassword;
            return password ? "***" : text;
        }

        static string Selected(Picker picker) => picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : null;

        // The text an element shows itself (not its children's), without icon glyphs.
        static string OwnText(Element element) => ShownText(element) is string text ? s_iconGlyphs.Replace(text, "") : null;

        static string ShownText(Element element)
        {
            switch (element)
            {
                case Label label:
                    return label.FormattedText != null && label.FormattedText.Spans.Count > 0
                        ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                case Button button:
                    return button.Text;
                case InputView input:
                    return Value(input);
                case Picker picker:
                    return Selected(picker);
                case TextCell cell:
                    return Join(cell.Text, cell.Detail);
                case Page _:
                    return null;
            }
            if (element.GetType().Assembly == typeof(Element).Assembly)
                return null;
            // The app's own controls: their Text, else their Title.
            var text = StringProperty(element, "Text");
            return string.IsNullOrEmpty(text) ? StringProperty(element, "Title") : text;
        }

        // The texts of the visible elements of a subtree, in order.
        static string Texts(Element element)
        {
            var texts = new List<string>();
            Collect(element, texts);
            return string.Join(" | ", texts);
        }

        static void Collect(Element element, List<string> texts)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var text = OwnText(element);
            if (!string.IsNullOrWhiteSpace(text))
                texts.Add(text.Trim());
            foreach (var child in element.LogicalChildren)
                Collect(child, texts);
        }

        static string StringProperty(Element element, string name)
        {
            var property = element.GetType().GetProperty(name);
            return property != null && property.PropertyType == typeof(string) && property.GetIndexParameters().Length == 0 ? (string)property.GetValue(element) : null;
        }

        static string Describe(ImageSource source) => source switch
        {
            FileImageSource file => file.File,
            UriImageSource uri => uri.Uri?.ToString(),
            null => "(no image)",
            _ => source.ToString()
        };

        static string Describe(Exception ex)
        {
            while (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
                ex = ex.InnerException;
            return $"{ex.GetType().Name}: {ex.Message}";
        }

        static int IndexOf(IReadOnlyList<Element> list, Element element)
        {
            for (int i = 0; i < list.Count; i++)
                if (list[i] == element)
                    return i;
            return -1;
        }

        static int IndexOfText(IList<string> items, string choice)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(items[i], choice, StringComparison.OrdinalIgnoreCase))
                    return i;
            for (int i = 0; i < items.Count; i++)
                if (items[i] != null && items[i].IndexOf(choice, StringComparison.OrdinalIgnoreCase) >= 0)
                    return i;
            return -1;
        }

        static string Plain(string html) => WebUtility.HtmlDecode(s_tags.Replace(html, " ")).Trim();

        static string Shorten(string text) => text.Length <= 200 ? text : text.Substring(0, 200) + "...";

        static string Join(params string[] parts) => string.Join(" ", parts.Where(p => !string.IsNullOrWhiteSpace(p)));
    }
}
