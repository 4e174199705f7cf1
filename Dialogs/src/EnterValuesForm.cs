/*
 * Builds a two-column form with one label and one editor per ValueField, choosing the editor type
 * from the field's FieldType, and reads the values back when OK is pressed. The constructor pairs
 * each field with its editor in one list. Accept walks that list in the same order, casts each
 * control to the type CreateEditor made for that FieldType, stores the typed value in FinalValue
 * and collects the fields in ResultFields. The ValueField objects are the caller's own, so
 * FinalValue is set on them in place. Initial values are parsed from their string form; null or
 * unparsable ones leave the editor at its default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Dialogs
{
    /// <summary>
    /// Kind of value an <see cref="EnterValuesForm"/> field takes: Bool is a Tak/Nie choice,
    /// CheckBox a check box.
    /// </summary>
    public enum FieldType
    {
        Text,
        Number,
        Date,
        DateTime,
        Bool,
        CheckBox
    }

    /// <summary>
    /// One value to enter: FinalValue is string (Text), decimal (Number), DateTime (Date: the day
    /// only) or bool (Bool, CheckBox).
    /// </summary>
    public class ValueField
    {
        public string FieldName;
        public string DisplayName;
        public object Value;
        public FieldType Type;
        public object FinalValue;

        public ValueField(string fieldName, string displayName, object value, FieldType type)
        {
            FieldName = fieldName;
            DisplayName = displayName;
            Value = value;
            Type = type;
        }
    }

    /// <summary>
    /// A label and an editor per field; ResultFields holds the fields with FinalValue set after OK.
    /// </summary>
    public class EnterValuesForm : DialogForm
    {
        /// <summary>
        /// Accept depends on each control here having the type that CreateEditor returned for the
        /// paired field's Type; changing one switch without the other makes the cast in Accept
        /// throw.
        /// </summary>
        private readonly List<Tuple<ValueField, Control>> editors = new List<Tuple<ValueField, Control>>();
        public List<ValueField> ResultFields = new List<ValueField>();

        public EnterValuesForm(string title, List<ValueField> fields) : base(title, true, false)
        {
            var table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true, Padding = new Padding(8) };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));
            foreach (var field in fields)
            {
                Control editor = CreateEditor(field);
                // A two-column TableLayoutPanel fills its cells row by row, so adding the label
                // and then the editor puts each pair on one row.
                table.Controls.Add(new RadLabel { Text = field.DisplayName, Anchor = AnchorStyles.Left });
                table.Controls.Add(editor);
                editors.Add(Tuple.Create(field, editor));
            }
            Controls.Add(table);
            table.BringToFront();
            // Height is 70 plus 30 per field, capped at 600. For example, 5 fields give 220 and 20
            // fields give 670, which is capped to 600, with AutoScroll reaching the rest.
            ClientSize = new Size(480, Math.Min(600, 70 + fields.Count * 30));
        }

        private static Control CreateEditor(ValueField field)
        {
            var v = field.Value;
            switch (field.Type)
            {
                case FieldType.Number:
                    // The full decimal range means no bound limits the entry; two decimal places
                    // are shown.
                    var spin = new RadSpinEditor { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 2, Dock = DockStyle.Fill };
                    decimal d;
                    // A null or unparsable value leaves the spin editor at its default.
                    if (v != null && decimal.TryParse(v.ToString(), out d)) spin.Value = d;
                    return spin;
                case FieldType.Date:
                case FieldType.DateTime:
                    var picker = new RadDateTimePicker { Dock = DockStyle.Fill };
                    // Only DateTime shows hours and minutes. Date keeps the picker's own format,
                    // and Accept drops the time part.
                    if (field.Type == FieldType.DateTime) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = "yyyy-MM-dd HH:mm"; }
                    DateTime t;
                    if (v != null && DateTime.TryParse(v.ToString(), out t)) picker.Value = t;
                    return picker;
                case FieldType.Bool:
                    var list = new RadDropDownList { DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList, Dock = DockStyle.Fill };
                    list.Items.AddRange(new[] { "Tak", "Nie" });
                    // Index 0 ("Tak") stands for true, and Accept reads it back the same way.
                    list.SelectedIndex = IsTrue(v) ? 0 : 1;
                    return list;
                case FieldType.CheckBox:
                    return new RadCheckBox { Checked = IsTrue(v), Dock = DockStyle.Fill };
                default:
                    // Text and any other type get a text box; a null value shows as empty.
                    return new RadTextBox { Text = v?.ToString() ?? "", Dock = DockStyle.Fill };
            }
        }

        private static bool IsTrue(object v)
        {
            bool b;
            // "True" and "false" parse in any case. Otherwise only the exact string "1" counts as
            // true, so "0", "yes" or "" give false, while a bool true becomes "True" and parses.
            return v != null && (bool.TryParse(v.ToString(), out b) ? b : v.ToString() == "1");
        }

        protected override bool Accept()
        {
            // A new list on each OK, so a second Accept after a failed close does not duplicate
            // entries.
            ResultFields = new List<ValueField>();
            foreach (var e in editors)
            {
                var field = e.Item1;
                var c = e.Item2;
                switch (field.Type)
                {
                    case FieldType.Number: field.FinalValue = ((RadSpinEditor)c).Value; break;
                    // Only the day is kept, with the time set to midnight.
                    case FieldType.Date: field.FinalValue = ((RadDateTimePicker)c).Value.Date; break;
                    case FieldType.DateTime: field.FinalValue = ((RadDateTimePicker)c).Value; break;
                    // True only when "Tak" (index 0) is selected.
                    case FieldType.Bool: field.FinalValue = ((RadDropDownList)c).SelectedIndex == 0; break;
                    case FieldType.CheckBox: field.FinalValue = ((RadCheckBox)c).Checked; break;
                    // Text fields, read from the control's Text.
                    default: field.FinalValue = c.Text; break;
                }
                ResultFields.Add(field);
            }
            return true;
        }
    }
}
