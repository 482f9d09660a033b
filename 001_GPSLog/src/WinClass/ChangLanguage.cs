/*
 * Applies a form's localised resources for a language to a control and all its children, as the
 * designer stored them in the form's .resx files.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace WinClass
{
    public class ChangLanguage
    {
        /// <summary>
        /// lang is a culture name such as "zh-CN"; an empty name takes the invariant resources.
        /// formType names the form whose resources are read.
        /// </summary>
        public static void SetLang(string lang, Control ctl, Type formType)
        {
            ComponentResourceManager resources = new ComponentResourceManager(formType);
            CultureInfo culture = new CultureInfo(lang);
            resources.ApplyResources(ctl, ctl is Form ? "$this" : ctl.Name, culture);
            applyChildren(resources, ctl, culture);
        }

        private static void applyChildren(ComponentResourceManager resources, Control parent, CultureInfo culture)
        {
            foreach (Control c in parent.Controls)
            {
                resources.ApplyResources(c, c.Name, culture);
                applyChildren(resources, c, culture);
            }
        }
    }
}
