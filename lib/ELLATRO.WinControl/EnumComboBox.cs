using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ELLATRO.Utility;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// A drop-down list of the members of an enum, whose value is the chosen member, boxed.
    /// </summary>
    internal class EnumComboBox : ComboBox
    {
        private readonly List<object> members = new List<object>();
        private Type enumType;

        public EnumComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>Members with these names are left out of the list.</summary>
        public string[] HiddenMembers { get; set; }

        /// <summary>Setting another enum keeps the chosen number where the new enum has it, else the first member is chosen.</summary>
        public Type EnumType
        {
            get { return enumType; }
            set
            {
                object previous = Value;
                enumType = value;
                Items.Clear();
                members.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (object member in Enum.GetValues(value))
                {
                    if (HiddenMembers == null || Array.IndexOf(HiddenMembers, Enum.GetName(value, member)) < 0)
                    {
                        members.Add(member);
                        Items.Add(EnumDescription.GetText(member));
                    }
                }
                Value = previous;
                if (SelectedIndex < 0 && Items.Count > 0)
                {
                    SelectedIndex = 0;
                }
            }
        }

        /// <summary>The chosen member; setting a number the list lacks chooses nothing.</summary>
        public object Value
        {
            get { return SelectedIndex >= 0 ? members[SelectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : members.FindIndex(m => Convert.ToInt32(m) == Convert.ToInt32(value)); }
        }

        public void RefreshTexts()
        {
            int index = SelectedIndex;
            for (int i = 0; i < members.Count; i++)
            {
                Items[i] = EnumDescription.GetText(members[i]);
            }
            SelectedIndex = index;
        }
    }
}
