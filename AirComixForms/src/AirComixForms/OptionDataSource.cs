/*
 * Builds the options list as a plain List of OptionRow. Each Add method creates a row, fills it
 * from a localized key (or raw text), appends it and returns it so the caller can adjust it
 * further. Check and subtext rows keep their getter callbacks, and Refresh re-runs these to update
 * the existing rows in place through their property notifications.
 */
using Melvibex.PCLController;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace AirComixForms
{
    public class OptionDataSource : List<OptionRow>
    {
        /// <summary>
        /// A row with both callbacks only has its check state refreshed. Rows with neither callback
        /// are left unchanged.
        /// </summary>
        public void Refresh()
        {
            foreach (var row in this)
            {
                if (row.RefreshCheck != null)
                {
                    row.Checked = row.RefreshCheck();
                }
                else if (row.RefreshSubText != null)
                {
                    row.SubText = row.RefreshSubText();
                }
            }
        }
        string LocalString(string key)
        {
            return PCLLocal.GetString(key);
        }

        /// <summary>
        /// Uses the text as given, unlike AddHeader, which treats its argument as a localization
        /// key.
        /// </summary>
        public OptionRow AddRawHeader(string text)
        {
            var row = new OptionRow();
            row.IsSection = true;
            row.Text = text;
            Add(row);
            return row;
        }

        public OptionRow AddHeader(string key)
        {
            var row = new OptionRow();
            row.IsSection = true;
            row.Text = LocalString(key);
            Add(row);
            return row;
        }

        public OptionRow AddButton(string key, Func<Task> clicked)
        {
            var row = new OptionRow();
            row.Text = LocalString(key);
            row.Clicked = clicked;
            Add(row);
            return row;
        }

        public OptionRow AddChecker(string key, Func<bool> getCheck, Func<Task> clicked)
        {
            var row = new OptionRow();
            row.IsCheckCell = true;
            row.RefreshCheck = getCheck;
            // getCheck is called at once, so whatever it reads must already be ready when the row
            // is added, not just by the first Refresh.
            row.Checked = getCheck();
            row.Clicked = clicked;
            row.Text = LocalString(key);
            Add(row);
            return row;
        }

        public OptionRow AddSubText(string key, Func<string> getSubText, Func<Task> clicked)
        {
            var row = new OptionRow();
            row.Text = LocalString(key);
            // getSubText is likewise called immediately to set the initial subtext, and is then
            // kept for Refresh.
            row.SubText = getSubText();
            row.Clicked = clicked;
            row.RefreshSubText = getSubText;
            Add(row);
            return row;
        }

    }
}
