/*
 * Stand-in for the DevExpress number and time editors the settings screens use (XtraEditors
 * SpinEdit and TimeEdit), built on System.Windows.Forms: SpinEdit is a NumericUpDown whose
 * Properties.MaxValue bounds it, TimeEdit a DateTimePicker with up/down buttons showing
 * hours and minutes. Only the members the program's files call.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>数字编辑框：整数，Properties 设上下限</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit() { Properties = new Repository.RepositoryItemSpinEdit(this); }

        public Repository.RepositoryItemSpinEdit Properties { get; }
    }

    /// <summary>时间编辑框：Time 的时和分</summary>
    public class TimeEdit : DateTimePicker
    {
        public TimeEdit()
        {
            Format = DateTimePickerFormat.Custom;
            CustomFormat = "HH:mm";
            ShowUpDown = true;
        }

        public Repository.RepositoryItemTimeEdit Properties { get; } = new Repository.RepositoryItemTimeEdit();

        public DateTime Time { get => Value; set => Value = value; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>数字编辑框属性：上下限</summary>
    public class RepositoryItemSpinEdit : RepositoryItemEditBase, ISupportInitialize
    {
        private readonly NumericUpDown owner;

        public RepositoryItemSpinEdit(NumericUpDown owner) { this.owner = owner; }

        public decimal MaxValue { get => owner.Maximum; set => owner.Maximum = value; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
