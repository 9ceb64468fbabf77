/*
 * Exposes application settings as properties whose getters read from RegisterAccess and whose
 * setters write straight back, so the class keeps no state of its own. The Category, Description
 * and Editor attributes supply the grouping, help text and editor that a PropertyGrid shows for
 * each property. NameGenerationFormat checks its input with IsNameFormatCorrect before storing and
 * throws InvalidExpressionException when the check fails, leaving the stored value unchanged.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing.Design;
using WinHeist.Utils;


namespace WinHeist.Forms
{
    public class ConfigurationOptions
    {
        [Category("WinHeist Options")]
        [Description("Current WinHeist version")]
        public string CurrentVersion
        {
            // There is no setter, so a property grid shows this value as read-only.
            get { return RegisterAccess.UpdateVersion; }
        }

        [Category("WinHeist Options")]
        [Description("Detemines if the Auto generation of names is used when working with components")]
        public bool AutoGenEnabled
        {
            get { return RegisterAccess.AutoGenerateName; }
            set { RegisterAccess.AutoGenerateName = value; }
        }

        [Category("WinHeist Options")]
        [Description("Toggle display of name column in the grid in the main window")]
        public bool ShowNameColumn
        {
            get { return RegisterAccess.ShowNameColumn; }
            set { RegisterAccess.ShowNameColumn = value; }
        }

        [Category("WinHeist Options")]
        [Description("Determines if pricing is to be used when managing Components, if set to false the Pricing area on the Component editor form will be collapsed and disabled")]
        public bool UsePricing
        {
            get { return RegisterAccess.UsePricing; }
            set { RegisterAccess.UsePricing = value;  }
        }

        [ 
            Category("WinHeist Options"), 
            Description("The correct name format must have the {Cat}, {Sub} and {PVal} elements but they can be in any order.")]
        public string NameGenerationFormat
        {
            get { return RegisterAccess.NameGenFormat; }
            set 
            {
                if (IsNameFormatCorrect(value))
                {
                    RegisterAccess.NameGenFormat = value;
                }
                else
                {
                    throw new InvalidExpressionException("Input not in the correct format, the {Cat}, {Sub} and {PVal} elements need to be present with that format but in any order.");
                }
            }
        }

        [Category("WinHeist Options"), Description("Toggle the Help Tooltips, the balloon messages you get when you hover over a control.  More then liely you will want to turn these off once you know your way around ")]
        public bool ShowHelpTooltips
        {
            get { return RegisterAccess.TooltipHelpActive; }
            set { RegisterAccess.TooltipHelpActive = value; }

        }

        /// <summary>
        /// This property has no Category attribute, so it is not grouped with the other options;
        /// FolderNameEditor gives it a folder-browse dialog.
        /// </summary>
        [Editor(typeof(System.Windows.Forms.Design.FolderNameEditor), typeof(System.Drawing.Design.UITypeEditor)), 
            Description("Path of directory where backups are to be stored")]
        public string BackupPathName
        {
            get { return RegisterAccess.BackupPath; }
            set { RegisterAccess.BackupPath = value; }
        }

        [
           Category("WinHeist Options"),
           Description("Maximum number of backups allowed, when the maximum is reached you will be warned and required to delete files as required.")]
        public int MaxBackups
        {
            // int.Parse throws if the stored text is missing or is not an integer.
            get { return int.Parse(RegisterAccess.MaxBackups); }
            set
            {
                int checkValue = 0;
                if (int.TryParse(value.ToString(),out checkValue))
                {
                    // The value is stored as decimal text, which the getter parses back into an
                    // int.
                    RegisterAccess.MaxBackups = value.ToString();
                }
                else
                {
                    throw new InvalidExpressionException("The number that was entered is not a valid number");
                }
            }
        }

        /// <summary>
        /// Returns true only when the text holds three adjacent brace-wrapped tokens and, after
        /// splitting, the pieces include "cat", "sub" and "pval" in any order and in any case.
        /// </summary>
        private bool IsNameFormatCorrect(string strName)
        {
            bool containsCat = false;
            bool containsSub = false;
            bool containsPVal = false;
            string strNameLower = strName.ToLower();
            // Each token must be 3 or 4 word characters and the tokens must sit side by side, so
            // "{Cat}-{Sub}{PVal}" fails here.
            string pattern = @"\{\w{3,4}\}\{\w{3,4}\}\{\w{3,4}\}";
            Match match = Regex.Match(strName, pattern);

            if (!match.Success)
            {
                return false;
            }

            // Dropping "{" and turning "}" into "|" makes "{Cat}{Sub}{PVal}" into "cat|sub|pval|",
            // which splits into "cat", "sub", "pval" and an empty string.
            strNameLower = Regex.Replace(strNameLower, "{", "");
            strNameLower = Regex.Replace(strNameLower, "}", "|");
            string[] bits = strNameLower.Split( new char[] { '|' });

            // Text outside the braces joins onto a neighbouring token, so "R{Cat}{Sub}{PVal}"
            // yields "rcat" and fails the cat check. Repeated tokens are harmless, because each
            // one only sets its flag to true.
            foreach (string tag in bits)
            {

                if(tag == "cat")
                {
                    containsCat = true;
                }

                if(tag == "sub")
                {
                    containsSub = true;
                }

                if(tag == "pval")
                {
                    containsPVal = true;
                }
            }

            // The format is accepted only when all three flags are true.
            if(containsCat && containsSub)
            {
                if(containsPVal)
                {
                    return true;
                }
            }

            return false;
        }
      
    }
}
