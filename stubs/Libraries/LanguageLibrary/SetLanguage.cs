// Stand-in for Garvoria.LanguageLibrary, a small library that switches a form's UI language at run time; its assembly
// is not part of the project. Only SetLang, which 1W340 calls from MainForm. It re-applies the form's localized .resx
// resources for the chosen culture with the framework's ComponentResourceManager, the same way the designer code
// applied them when the form was built.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Garvoria.LanguageLibrary
{
    public static class SetLanguage
    {
        /// <summary>
        /// Makes culture the UI culture of the calling thread and re-applies formType's resources for it to form ("$this"),
        /// to its controls and to the items of its menus, tool strips and context menus, each found by its Name. Nested forms (MDI
        /// children) and the insides of UserControls are left alone: their texts live in their own resources.
        /// An unknown culture name leaves the current UI culture in place. A form type without any resources is left
        /// unchanged (MissingManifestResourceException is caught).
        /// </summary>
        public static void SetLang(string culture, Form form, Type formType)
        {
            CultureInfo ci;
            try
            {
                ci = new CultureInfo(culture);
            }
            catch (CultureNotFoundException)
            {
                ci = Thread.CurrentThread.CurrentUICulture;
            }
            Thread.CurrentThread.CurrentUICulture = ci;

            ComponentResourceManager resources = new ComponentResourceManager(formType);
            try
            {
                resources.ApplyResources(form, "$this", ci);
            }
            catch (MissingManifestResourceException)
            {
                return;
            }
            ApplyToChildren(form, resources, ci);
            // Context menus that the code hands to tree nodes or a tray icon at run time.
            foreach (FieldInfo field in formType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                ContextMenuStrip menu = field.GetValue(form) as ContextMenuStrip;
                if (menu != null) ApplyToItems(menu.Items, resources, ci);
            }
        }

        private static void ApplyToChildren(Control parent, ComponentResourceManager resources, CultureInfo ci)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Form || c is MdiClient) continue;
                if (!string.IsNullOrEmpty(c.Name)) resources.ApplyResources(c, c.Name, ci);
                ToolStrip strip = c as ToolStrip;
                if (strip != null) ApplyToItems(strip.Items, resources, ci);
                if (c.ContextMenuStrip != null) ApplyToItems(c.ContextMenuStrip.Items, resources, ci);
                if (!(c is UserControl)) ApplyToChildren(c, resources, ci);
            }
        }

        private static void ApplyToItems(ToolStripItemCollection items, ComponentResourceManager resources, CultureInfo ci)
        {
            foreach (ToolStripItem item in items)
            {
                if (!string.IsNullOrEmpty(item.Name)) resources.ApplyResources(item, item.Name, ci);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null) ApplyToItems(dropDown.DropDownItems, resources, ci);
            }
        }
    }
}
