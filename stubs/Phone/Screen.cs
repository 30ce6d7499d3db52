// The phone's screen as text: the page on top (or the dialog over it), each thing on it numbered so it can be tapped or typed into.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using IxteNo.Mobile.CustomRenderer;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    /// <summary>One numbered thing on the screen: what it is, what it shows, and what a tap or typing does to it.</summary>
    public sealed class ScreenItem
    {
        public int Number { get; internal set; }
        public string Kind { get; internal set; }
        public string Text { get; internal set; }
        public Element Element { get; internal set; }
        internal Action Tap { get; set; }
        internal Action<string> Type { get; set; }
        internal Action<double, double> Drag { get; set; }

        public override string ToString() => $"{Number,3}. {Kind}: {Text}";
    }

    /// <summary>What the screen shows now: a dialog if one is open, else the top page.</summary>
    public sealed class Screen
    {
        readonly List<ScreenItem> items = new List<ScreenItem>();

        public string Title { get; private set; }
        public Page Page { get; private set; }
        public IReadOnlyList<ScreenItem> Items => items;

        public ScreenItem this[int number] => number >= 1 && number <= items.Count ? items[number - 1] : null;

        /// <summary>All the texts on the screen, the title first.</summary>
        public IEnumerable<string> Texts => new[] { Title }.Concat(items.Select(i => i.Text));

        public override string ToString()
        {
            var text = new StringBuilder("== " + Title + " ==\n");
            foreach (var item in items)
                text.Append(item).Append('\n');
            return text.ToString();
        }

        /// <summary>Reads the screen: the oldest open dialog, else the page on top of the app.</summary>
        public static Screen Read(Application app, Dialog dialog)
        {
            var screen = new Screen();
            if (dialog != null)
            {
                screen.Title = dialog.Title;
                dialog.Show(screen);
                return screen;
            }
            var page = TopPage(app);
            screen.Page = page;
            if (page == null)
            {
                screen.Title = "(the app is not on the screen)";
                return screen;
            }
            screen.Title = page.GetType().Name + (string.IsNullOrEmpty(page.Title) ? "" : " \"" + page.Title + "\"") + (page is PopupPage ? " (popup)" : "");
            screen.Walk(page, false);
            return screen;
        }

        /// <summary>The pages that are shown, bottom to top: the top modal (or the main page) down to its current page, then the popups over it.</summary>
        public static List<Page> ShownPages(Application app)
        {
            var shown = new List<Page>();
            if (app?.MainPage == null)
                return shown;
            var modals = app.MainPage.Navigation.ModalStack;
            var root = modals.LastOrDefault(m => !(m is PopupPage)) ?? app.MainPage;
            Chain(root, shown);
            shown.AddRange(PopupNavigation.Instance.PopupStack);
            return shown;
        }

        static Page TopPage(Application app) => ShownPages(app).LastOrDefault();

        static void Chain(Page page, List<Page> into)
        {
            into.Add(page);
            switch (page)
            {
                case NavigationPage navigation when navigation.CurrentPage != null:
                    Chain(navigation.CurrentPage, into);
                    break;
                case MasterDetailPage masterDetail:
                    if (masterDetail.Detail != null)
                        Chain(masterDetail.Detail, into);
                    if (masterDetail.IsPresented && masterDetail.Master != null)
                        Chain(masterDetail.Master, into);
                    break;
                case FlyoutPage flyout:
                    if (flyout.Detail != null)
                        Chain(flyout.Detail, into);
                    if (flyout.IsPresented && flyout.Flyout != null)
                        Chain(flyout.Flyout, into);
                    break;
                case MultiPage<Page> multi when multi.CurrentPage != null:
                    Chain(multi.CurrentPage, into);
                    break;
            }
        }

        internal ScreenItem Add(string kind, string text, Element element, Action tap = null, Action<string> type = null)
        {
            var item = new ScreenItem { Number = items.Count + 1, Kind = kind, Text = text ?? "", Element = element, Tap = tap, Type = type };
            items.Add(item);
            return item;
        }

        /// <summary>Lists a visible element and what it holds; under a tap area, texts are part of the area and not listed again.</summary>
        void Walk(Element element, bool inTapArea)
        {
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            var taps = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() ?? new List<TapGestureRecognizer>();
            Action tapped = taps.Count == 0 ? null : () => taps.ForEach(t => t.SendTapped((View)element));
            switch (element)
            {
                case Label label:
                    if (!inTapArea || tapped != null)
                        AddLabel(label, tapped);
                    return;
                case Button button:
                    Add("button", button.Text + Disabled(button), button, () => { if (button.IsEnabled) button.SendClicked(); });
                    return;
                case ImageButton imageButton:
                    Add("button", "image " + imageButton.Source, imageButton, () => { if (imageButton.IsEnabled) imageButton.SendClicked(); });
                    return;
                case Entry entry:
                    Add("entry", Field(entry.Placeholder, entry.Text, entry.IsPassword) + Disabled(entry), entry, null, text => entry.Text = text);
                    return;
                case Editor editor:
                    Add("entry", Field(editor.Placeholder, editor.Text, false) + Disabled(editor), editor, null, text => editor.Text = text);
                    return;
                case SearchBar search:
                    Add("entry", Field(search.Placeholder, search.Text, false), search, () => search.OnSearchButtonPressed(), text => search.Text = text);
                    return;
                case CheckBox check:
                    Add("check", (check.IsChecked ? "[x]" : "[ ]") + Disabled(check), check, () => { if (check.IsEnabled) check.IsChecked = !check.IsChecked; });
                    return;
                case Switch toggle:
                    Add("switch", (toggle.IsToggled ? "on" : "off") + Disabled(toggle), toggle, () => { if (toggle.IsEnabled) toggle.IsToggled = !toggle.IsToggled; });
                    return;
                case RadioButton radio:
                    Add("radio", (radio.IsChecked ? "(o) " : "( ) ") + radio.ContentAsString(), radio, () => { if (radio.IsEnabled) radio.IsChecked = true; });
                    return;
                case Picker picker:
                    Add("picker", (picker.Title ?? "") + " = " + (picker.SelectedItem == null ? "(none)" : picker.Items[picker.SelectedIndex]) + " | choices: " + string.Join(" / ", picker.Items), picker, null,
                        text => picker.SelectedIndex = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => i == text) ?? picker.Items.FirstOrDefault(i => i.Contains(text, StringComparison.OrdinalIgnoreCase))));
                    return;
                case DatePicker date:
                    Add("date", date.Date.ToString("yyyy-MM-dd"), date, null, text => date.Date = DateTime.Parse(text));
                    return;
                case ActivityIndicator spinner:
                    if (spinner.IsRunning)
                        Add("busy", "(working...)", spinner);
                    return;
                case ProgressBar progress:
                    Add("progress", Math.Round(progress.Progress * 100) + "%", progress);
                    return;
                case WebView web:
                    Add("web", web.Source is UrlWebViewSource url ? url.Url : web.Source is HtmlWebViewSource ? "(html page)" : "(empty)", web);
                    return;
                case ListView list:
                    AddRows(list);
                    return;
                case CustomCameraRender camera:
                    Add("camera", "card " + camera.CardFace + " (tap: take the photo set with 'camera FILE')", camera, Handset.Shutter);
                    return;
                case ZXing.Net.Mobile.Forms.ZXingScannerView scanner:
                    Add("scanner", scanner.IsScanning ? "(scanning: 'scan TEXT' shows it a code)" : "(stopped)", scanner);
                    return;
                case Image image:
                    var pans = image.GestureRecognizers.OfType<PanGestureRecognizer>().ToList();
                    if (tapped != null || pans.Count > 0)
                        Add("image", ((image.Source as FileImageSource)?.File ?? "(image)") + (pans.Count > 0 ? " (drag it: 'drag N DX DY')" : ""), image, tapped).Drag =
                            pans.Count == 0 ? null : (dx, dy) => pans.ForEach(p => { p.SendPanStarted(image, 1); p.SendPan(image, dx, dy, 1); p.SendPanCompleted(image, 1); });
                    return;
            }
            if (tapped != null)
            {
                Add("area", string.Join(" / ", TextsIn(element)), element, tapped);
                inTapArea = true;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                Walk(child, inTapArea);
        }

        void AddLabel(Label label, Action tapped)
        {
            if (label.FormattedText == null)
            {
                if (!string.IsNullOrWhiteSpace(label.Text) || tapped != null)
                    Add("label", label.Text, label, tapped);
                return;
            }
            var text = string.Concat(label.FormattedText.Spans.Where(s => s.GestureRecognizers.Count == 0).Select(s => s.Text));
            if (!string.IsNullOrWhiteSpace(text) || tapped != null)
                Add("label", text, label, tapped);
            foreach (var span in label.FormattedText.Spans)
            {
                var spanTaps = span.GestureRecognizers.OfType<TapGestureRecognizer>().ToList();
                if (spanTaps.Count > 0)
                    Add("link", span.Text, span, () => spanTaps.ForEach(t => t.SendTapped(label)));
            }
        }

        void AddRows(ListView list)
        {
            var cells = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            for (int i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                var index = i;
                var text = cell switch
                {
                    TextCell textCell => textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " | " + textCell.Detail),
                    ViewCell viewCell => string.Join(" | ", TextsIn(viewCell.View)),
                    _ => cell.BindingContext?.ToString(),
                };
                Add("row", text, cell, () => list.NotifyRowTapped(index, cell));
                if (cell is ViewCell { View: not null } withView)
                    foreach (var child in ((IElementController)withView.View).LogicalChildren)
                        Walk(child, true);
            }
        }

        /// <summary>The texts of the visible labels in an element.</summary>
        static IEnumerable<string> TextsIn(Element element)
        {
            if (element == null || element is VisualElement { IsVisible: false })
                yield break;
            if (element is Label label)
            {
                var text = label.FormattedText == null ? label.Text : string.Concat(label.FormattedText.Spans.Select(s => s.Text));
                if (!string.IsNullOrWhiteSpace(text))
                    yield return text.Trim();
                yield break;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
                foreach (var text in TextsIn(child))
                    yield return text;
        }

        static string Field(string placeholder, string text, bool password) =>
            (string.IsNullOrEmpty(placeholder) ? "" : "(" + placeholder + ") ") + "\"" + (password && text != null ? new string('*', text.Length) : text) + "\"";

        static string Disabled(VisualElement element) => element.IsEnabled ? "" : " (disabled)";
    }
}
