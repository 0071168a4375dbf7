// Stands in for DevExpress (the DevExpress WinForms controls, which cannot be had): DevExpress.XtraEditors.Controls
// and DevExpress.XtraEditors.Mask, built on WinForms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Ellipsis, Combo }

    public enum EditValueChangedFiringMode { Buffered }

    public enum TextEditStyles { Standard, DisableTextEditor }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>
    /// These args carry no Button, unlike DevExpress, where the args name the EditorButton that was
    /// pressed.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// This stub has only NewValue, while the DevExpress ChangingEventArgs also gives OldValue.
    /// </summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis)
        {
        }

        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; set; }
    }

    /// <summary>A plain list of items that tells its owner when it changes.</summary>
    public class ItemList<T> : IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();
        internal event EventHandler Changed;

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public int Add(T item)
        {
            items.Add(item);
            OnChanged();
            return items.Count - 1;
        }

        public void AddRange(T[] range)
        {
            items.AddRange(range);
            OnChanged();
        }

        public void Clear()
        {
            items.Clear();
            OnChanged();
        }

        public int IndexOf(T item)
        {
            return items.IndexOf(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class EditorButtonCollection : ItemList<EditorButton>
    {
    }

    public class ComboBoxItemCollection : ItemList<object>
    {
    }

    public class ListBoxItemCollection : ItemList<object>
    {
    }

    public class RadioGroupItem
    {
        public RadioGroupItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : ItemList<RadioGroupItem>
    {
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName)
        {
            FieldName = fieldName;
            Visible = true;
        }

        public string FieldName { get; private set; }
        public bool Visible { get; set; }
    }

    public class LookUpColumnInfoCollection : ItemList<LookUpColumnInfo>
    {
        /// <summary>The column of that field, or null.</summary>
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo c in this)
                {
                    if (c.FieldName == fieldName)
                    {
                        return c;
                    }
                }
                return null;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { Numeric }

    public class MaskProperties
    {
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}
