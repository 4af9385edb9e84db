// Stand-in for Rhino 8 / RhinoCommon: Rhino.UI.Panels. A panel is shown in a window of its own
// where Rhino would dock it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rhino.PlugIns;

namespace Rhino.UI
{
    public static class Panels
    {
        class Entry
        {
            public Type Type;
            public string Caption;
            public Icon Icon;
            public Control Panel;
            public Form Window;
        }

        // By panel id, the GUID of the panel's type.
        static readonly Dictionary<Guid, Entry> panels = new Dictionary<Guid, Entry>();

        public static void RegisterPanel(PlugIn plugin, Type panelType, string caption, Icon icon)
        {
            panels[panelType.GUID] = new Entry { Type = panelType, Caption = caption, Icon = icon };
        }

        // Stand-in only: the ids of the registered panels.
        public static Guid[] RegisteredPanelIds() => panels.Keys.ToArray();

        // The first time creates the panel and shows it in a window of its own (so its Load event
        // fires); later it shows that window again. Closing the window only hides it.
        public static void OpenPanel(Guid panelId)
        {
            Entry entry;
            if (!panels.TryGetValue(panelId, out entry))
                return;
            if (entry.Window == null)
            {
                Control panel = (Control)Activator.CreateInstance(entry.Type);
                Form window = new Form { Text = entry.Caption, Icon = entry.Icon, ClientSize = panel.Size };
                panel.Dock = DockStyle.Fill;
                window.Controls.Add(panel);
                window.FormClosing += (sender, e) =>
                {
                    if (e.CloseReason == CloseReason.UserClosing)
                    {
                        e.Cancel = true;
                        window.Hide();
                    }
                };
                entry.Panel = panel;
                entry.Window = window;
            }
            entry.Window.Show();
            entry.Window.Activate();
        }

        // The panel instance once it has been created and shown; null before that.
        public static object GetPanel(Guid panelId)
        {
            Entry entry;
            return panels.TryGetValue(panelId, out entry) ? entry.Panel : null;
        }

        // Closes the panel's window and disposes the panel; the next OpenPanel makes a new one.
        public static void ClosePanel(Guid panelId)
        {
            Entry entry;
            if (!panels.TryGetValue(panelId, out entry) || entry.Window == null)
                return;
            Form window = entry.Window;
            entry.Window = null;
            entry.Panel = null;
            window.Dispose();
        }
    }
}
