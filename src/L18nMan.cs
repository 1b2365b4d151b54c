/*
 * Translates a Windows Forms UI using an embedded resource table whose keys are built from the
 * form name, the control name and a suffix: "_Text" for display text, "_TTT" for tooltips.
 * SetLanguage sets the current thread's UI culture, which the ResourceManager then reads from.
 * UpdateL18n walks a form's controls, ToolStrip items and ListView columns recursively, replacing
 * text and tooltips only where a translation exists. Call SetLanguage on the UI thread before
 * UpdateL18n so the lookups use the chosen culture.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Reflection;

namespace Lua_Remote_Debugger
{
    public static class L18nMan
    {
        private static readonly ResourceManager m_ResourceManager = new ResourceManager("Lua_Remote_Debugger.L18n", Assembly.GetExecutingAssembly() );
        private static readonly CultureInfo     m_EnglishCulture = new CultureInfo("en-US");
        private static readonly CultureInfo     m_SimpChineseCulture = new CultureInfo("zh-CN");

        public static void SetLanguage(string/*!*/ lang)
        {
            // Any value other than "zh-CN", including an empty string, selects en-US. Only the
            // calling thread is affected.
            switch (lang)
            {
                case "zh-CN":
                    {
                        Thread.CurrentThread.CurrentUICulture = m_SimpChineseCulture;
                    }
                    break;
                default:
                    {
                        Thread.CurrentThread.CurrentUICulture = m_EnglishCulture;
                    }
                    break;
            }
        }

        public static string    GetString(Form/*!*/ form, string/*!*/ key)
        {
            return GetString(form.Name, key);
        }

        public static string    GetString(string/*!*/ field, string/*!*/ key)
        {
            // For example, field "MainForm" and key "btnRun_Text" look up "MainForm_btnRun_Text".
            // The lookup gives null if no culture in the fallback chain has that key.
            var translated = m_ResourceManager.GetString(field + "_" + key);
            // A null result is passed on unchanged. Literal backslash-r and backslash-n sequences
            // stored in the resource text become real line breaks.
            return translated == null ? translated : translated.Replace("\\r", "\r").Replace("\\n", "\n");
        }
        
        public static string    GetControlText(Form/*!*/ form, string/*!*/ ctrlName)
        {
            return GetString(form.Name, ctrlName + "_Text");
        }

        public static string    GetControlText(Form/*!*/ form, Control/*!*/ ctrl)
        {
            return GetControlText(form, ctrl.Name);
        }
        
        public static string    GetControlTooltipText(Form/*!*/ form, string/*!*/ ctrlName)
        {
            return GetString(form.Name, ctrlName + "_TTT");
        }

        public static string    GetControlTooltipText(Form/*!*/ form, Control/*!*/ ctrl)
        {
            return GetControlTooltipText(form, ctrl.Name);
        }
        
        private static void SetColumnNames(Control/*!*/ parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                // This is an exact type comparison, so classes derived from ListView are skipped.
                if (ctrl.GetType() == typeof(ListView))
                {
                    var lv = (ListView)ctrl;
                    for(var i = 0; i < lv.Columns.Count; ++i)
                    {
                        // Each column's Name is copied from its Tag so that the later key lookup
                        // by Name can find the column. The cast needs Tag to hold a string.
                        lv.Columns[i].Name = (string)lv.Columns[i].Tag;
                    }
                }
                if (ctrl.Controls.Count > 0) SetColumnNames(ctrl);
            }
        }
        
        public static void  UpdateL18n(Form/*!*/ form, Control/*!*/ parent, ToolTip ttctrl)
        {
            // Column names are set only when the parent is a Form. For any other control the cast
            // throws and the exception is ignored.
            try{ SetColumnNames((Form)parent); }catch(InvalidCastException) {}
            UpdateL18n(form, parent.Controls, ttctrl);
        }
        
        public static void  UpdateL18n(Form form, IEnumerable/*!*/ collection, ToolTip ttctrl)
        {
            foreach (var ctrl in collection)
            {
                // Reflection lets one loop handle controls, ToolStrip items and column headers,
                // which share no common base type exposing Name and Text.
                var name = (string)ctrl.GetType().GetProperty("Name").GetValue(ctrl, null);
                var translated = GetControlText(form, name);
                if (translated != null)
                {
                    // When there is no translation, the designer's text stays in place.
                    ctrl.GetType().GetProperty("Text").SetValue(ctrl, translated, null);
                }

                var ttTranslated = GetControlTooltipText(form, name);
                if (ttTranslated != null)
                {
                    try{
                        // Objects without a ToolTipText property make this call throw. Those
                        // objects then fall back to the ToolTip component, if one was passed in.
                        ctrl.GetType().GetProperty("ToolTipText").SetValue(ctrl, ttTranslated, null);
                    }catch{
                        if (ttctrl != null) {
                            try{
                                ttctrl.SetToolTip((Control)ctrl, ttTranslated);
                            }catch{}
                        }
                    }
                }

                try
                {
                    // ToolStrip items and column headers are not Controls, so the cast throws and
                    // the child walk is skipped for them.
                    var components = (Control)ctrl;
                    if (components.Controls.Count > 0)
                    {
                        UpdateL18n(form, components.Controls, ttctrl);
                    }
                }catch(InvalidCastException) {}

                // These exact type checks mean only a plain ToolStrip has its items walked, and
                // only a plain ListView has its columns walked.
                if( ctrl.GetType() == typeof(ToolStrip) ) {
                    UpdateL18n(form, ((ToolStrip)ctrl).Items, ttctrl);
                }else if( ctrl.GetType() == typeof(ListView) ) {
                    UpdateL18n(form, ((ListView)ctrl).Columns, ttctrl);
                }
            }
        }
        
        public static void  UpdateL18n(Form/*!*/ form, Control/*!*/ parent)
        {
            // No ToolTip component is passed, so controls without a ToolTipText property get no
            // translated tooltip.
            UpdateL18n(form, parent, null);
        }
        
        public static void  UpdateL18n(Form/*!*/ form)
        {
            UpdateL18n(form, form, null);
        }
    }
}
