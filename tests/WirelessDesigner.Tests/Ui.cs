using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BelveVik.WirelessDesigner;
using Microsoft.Win32;

/// <summary>
/// Drives the program's windows from a test as a user would: answers the modal dialogs and
/// message boxes the program opens, clicks its menu items and reaches its private parts.
/// </summary>
static class Ui
{
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

    /// <summary>Scratch folder of this test run (registry, user settings, files).</summary>
    public static readonly string Scratch = Path.Combine(Path.GetTempPath(), "wd-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

    /// <summary>"caption|text" of every message box answered so far.</summary>
    public static readonly List<string> Messages = new List<string>();

    /// <summary>How message boxes are answered when no handler waits for one.</summary>
    public static DialogResult MessageAnswer = DialogResult.No;

    static readonly Queue<KeyValuePair<Type, Action<Form>>> s_handlers = new Queue<KeyValuePair<Type, Action<Form>>>();
    static readonly HashSet<Form> s_handled = new HashSet<Form>();
    static readonly List<Form> s_answered = new List<Form>();
    static Timer s_timer;

    static Ui()
    {
        // The registry and the user settings of the tests stay in the scratch folder; the
        // part-update question of the first start is answered beforehand (updates off).
        Directory.CreateDirectory(Scratch);
        Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Scratch, "registry"));
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Scratch, "data"));
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Scratch, "config"));
        SetPartUpdates(false);
    }

    /// <summary>Runs the static constructor before any test creates a window.</summary>
    [System.Runtime.CompilerServices.ModuleInitializer]
    internal static void Setup()
    {
    }

    /// <summary>Stores the part-update switch as the program's first start does.</summary>
    public static void SetPartUpdates(bool enabled)
    {
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Belvevik\PWD"))
            key.SetValue("PartUpdatesEnabled", enabled);
    }

    /// <summary>
    /// Runs <paramref name="act"/> on the next form of type T once it shows (from inside the modal
    /// loop that shows it). The action answers the form, e.g. by clicking its OK button.
    /// </summary>
    public static void Next<T>(Action<T> act) where T : Form
    {
        s_handlers.Enqueue(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
        StartTimer();
    }

    /// <summary>
    /// Answers each showing of a form that <paramref name="match"/> picks, until the returned timer
    /// is disposed: for forms the program shows more than once, and for Mono's common dialogs.
    /// </summary>
    public static Timer Answer(Func<Form, bool> match, Action<Form> act)
    {
        HashSet<Form> answered = new HashSet<Form>();
        Timer timer = new Timer { Interval = 30 };
        timer.Tick += (s, e) =>
        {
            answered.RemoveWhere(f => !f.Visible);
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !answered.Contains(f) && match(f));
            if (form == null) return;
            answered.Add(form);
            act(form);
        };
        timer.Start();
        return timer;
    }

    /// <summary>Answers common dialogs of type T, given the dialog and the form Mono shows it in.</summary>
    public static Timer AnswerCommon<T>(Action<T, Form> act) where T : CommonDialog
    {
        return Answer(f => f.GetType().Name == "DialogForm" && Get<object>(f, "owner") is T, f => act(Get<T>(f, "owner"), f));
    }

    /// <summary>
    /// Answers file dialogs with <paramref name="path"/> as a user does: once Mono's dialog has
    /// listed its folder (its lister fails if the dialog closes first), goes to the file's folder
    /// (the one the dialog opens in may be gone, and then it refuses any name), types the name
    /// and clicks Open / Save.
    /// </summary>
    public static Timer AnswerFiles(string path)
    {
        return AnswerCommon<FileDialog>((d, f) =>
        {
            System.Threading.Thread lister = Get<System.Threading.Thread>(Get<object>(d, "vfs"), "worker");
            while (lister != null && lister.IsAlive)
            {
                Pump();
            }
            Call(Get<object>(d, "mwfFileView"), "ChangeDirectory", null, Path.GetDirectoryName(path));
            Get<ComboBox>(d, "fileNameComboBox").Text = Path.GetFileName(path);
            Get<Button>(d, "openSaveButton").PerformClick();
        });
    }

    static void StartTimer()
    {
        if (s_timer != null) return;
        s_timer = new Timer { Interval = 30 };
        s_timer.Tick += (s, e) => Poll();
        s_timer.Start();
    }

    static void Poll()
    {
        // A form the program shows again (a dialog it keeps) is answered again.
        s_handled.RemoveWhere(f => !f.Visible);
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (!f.Visible || s_handled.Contains(f)) continue;
            if (s_handlers.Count > 0 && s_handlers.Peek().Key.IsInstanceOfType(f))
            {
                s_handled.Add(f);
                s_answered.Add(f);
                s_handlers.Dequeue().Value(f);
                return;
            }
            if (f.GetType().Name == "MessageBoxForm")
            {
                s_handled.Add(f);
                Messages.Add(f.Text + "|" + Get<string>(f, "msgbox_text"));
                f.DialogResult = MessageAnswer;
                return;
            }
        }
    }

    /// <summary>Lets the program handle its pending window messages.</summary>
    public static void Pump()
    {
        for (int i = 0; i < 5; i++) Application.DoEvents();
    }

    /// <summary>Creates and shows the main window as Program.Main does; the start dialog is closed.</summary>
    public static WirelessDesignerApp StartApp(params string[] args)
    {
        WirelessDesignerApp app = new WirelessDesignerApp(args);
        Next<StartDialog>(d => d.DialogResult = DialogResult.Cancel);
        app.Show();
        Pump();
        return app;
    }

    /// <summary>
    /// Closes the main window, answering its questions with No, and disposes the dialogs answered
    /// (under Mono, dialogs left to the finalizer fail at the end of the run).
    /// </summary>
    public static void Quit(Form app)
    {
        foreach (Form f in s_answered)
            f.Dispose();
        s_answered.Clear();
        MessageAnswer = DialogResult.No;
        app.Close();
        app.Dispose();
        s_handlers.Clear();
    }

    /// <summary>
    /// Answers the New Site Wizard as a user making a network of one radio does: the network name
    /// (null keeps the wizard's), the radio type picked in the tree, the United States where the
    /// wizard asks the country, Finish; then the first site's NewSiteDlg.
    /// </summary>
    public static void AnswerNewNetwork(string radioType, string networkName, string siteName, string distance)
    {
        Next<NewSiteWizard>(w =>
        {
            if (networkName != null)
                Get<TextBox>(Get<object>(w, "m_ucNetworkName"), "m_name").Text = networkName;
            w.ShowNextScreen();
            TreeView tree = Get<ucAllRadios>(w, "m_ucAllRadios").treeView1;
            tree.SelectedNode = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>()).First(n => n.Text == radioType);
            w.ShowNextScreen();
            ucCountry countries = Get<ucCountry>(w, "m_ucCountry");
            // The wizard adds each page to its panel when it first shows it.
            if (countries.Parent != null)
            {
                countries.listView1.Items.Cast<ListViewItem>().First(i => i.Text == "United States").Selected = true;
                w.ShowNextScreen();
            }
            Click(w, "m_finishButton");
        });
        AnswerNewSite(siteName, distance);
    }

    /// <summary>Answers the next NewSiteDlg with the site's name and radio to antenna distance.</summary>
    public static void AnswerNewSite(string name, string distance)
    {
        Next<NewSiteDlg>(d =>
        {
            Get<TextBox>(d, "m_name").Text = name;
            Get<TextBox>(d, "m_distance").Text = distance;
            Click(d, "m_OK");
        });
    }

    /// <summary>Answers the next NewLinkDlg with the link's distance.</summary>
    public static void AnswerNewLink(string distance)
    {
        Next<NewLinkDlg>(d =>
        {
            Get<TextBox>(d, "m_distance").Text = distance;
            Click(d, "m_OK");
        });
    }

    /// <summary>Clicks a menu item, toolbar button or button held in a private field.</summary>
    public static void Click(object owner, string field)
    {
        object item = Get<object>(owner, field);
        if (item is ToolStripItem tsi) tsi.PerformClick();
        else ((Button)item).PerformClick();
        Pump();
    }

    public static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, Members);
            if (f != null) return (T)f.GetValue(o);
            PropertyInfo p = t.GetProperty(name, Members);
            if (p != null) return (T)p.GetValue(o);
        }
        throw new MissingMemberException(o.GetType().Name, name);
    }

    public static object Call(object o, string method, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            MethodInfo m = t.GetMethods(Members).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
            if (m != null)
            {
                try { return m.Invoke(m.IsStatic ? null : o, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
            }
        }
        throw new MissingMethodException(o.GetType().Name, method);
    }
}
