// The phone's part: starts the host stand-in and the app, shows the page on top as text, and takes
// typed taps. A line with the text of a button, a tappable label or a tab taps it;
// "Placeholder = value" types into that entry; "back" closes the top modal page or pops the
// navigation page; the end of input quits.
using System;
using System.Collections.Generic;
using System.Linq;
using Calrilio.Membership;
using Calrilio.Membership.ViewModels;
using FormsHost;
using Xamarin.Forms;

Host.Init();
if (args.Length > 0)
    ViewModelLocator.BaseApiAddress = args[0];
Host.Run(() => new App());
Show();

string line;
while ((line = Console.ReadLine()) != null)
{
    line = line.Trim();
    if (line.Length == 0)
        continue;
    Host.Run(() => Act(line));
    Show();
}

static void Act(string line)
{
    var main = Application.Current.MainPage;
    if (line == "back")
    {
        if (main.Navigation.ModalStack.Count > 0)
            main.Navigation.PopModalAsync();
        else if (main.Navigation.NavigationStack.Count > 1)
            main.Navigation.PopAsync();
        return;
    }
    var typed = line.Split('=', 2).Select(part => part.Trim()).ToArray();
    if (typed.Length == 2 && Views(Host.TopPage).OfType<Entry>().FirstOrDefault(e => e.Placeholder == typed[0]) is Entry entry)
    {
        entry.Text = typed[1];
        return;
    }
    foreach (var view in Views(Host.TopPage))
    {
        if (view is Button button && button.Text == line)
        {
            ((IButtonController)button).SendClicked();
            return;
        }
        if (view is Label label && label.Text == line && label.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault() is TapGestureRecognizer tap)
        {
            tap.Command?.Execute(tap.CommandParameter);
            return;
        }
    }
    if (Tabs() is TabbedPage tabs && tabs.Children.FirstOrDefault(t => t.Title == line) is Page tab)
    {
        tabs.CurrentPage = tab;
        return;
    }
    Console.WriteLine($"Nothing on this page is \"{line}\".");
}

static void Show()
{
    var page = Host.TopPage;
    Console.WriteLine();
    Console.WriteLine($"=== {page.Title} ===");
    if (Tabs() is TabbedPage tabs)
        Console.WriteLine("Tabs: " + string.Join(" | ", tabs.Children.Select(t => t == tabs.CurrentPage ? $"[{t.Title}]" : t.Title)));
    foreach (var view in Views(page))
    {
        switch (view)
        {
            case Entry entry:
                Console.WriteLine($"  {entry.Placeholder} = {(entry.IsPassword ? new string('*', entry.Text?.Length ?? 0) : entry.Text)}");
                break;
            case Button button:
                Console.WriteLine($"  [{button.Text}]");
                break;
            case Label label when !string.IsNullOrEmpty(label.Text):
                Console.WriteLine(label.GestureRecognizers.Count > 0 ? $"  <{label.Text}>" : $"  {label.Text}");
                break;
        }
    }
}

// The tabbed page under the top page, when the top page is one of its tabs.
static TabbedPage Tabs()
{
    return Host.TopPage?.Parent as TabbedPage;
}

static IEnumerable<Element> Views(Element element)
{
    foreach (var child in ((IElementController)element).LogicalChildren)
    {
        if (child is VisualElement visual && !visual.IsVisible)
            continue;
        yield return child;
        foreach (var descendant in Views(child))
            yield return descendant;
    }
}
