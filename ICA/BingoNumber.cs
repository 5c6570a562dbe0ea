/*
 * Holds one bingo card number with called and checked flags, and only setting Value raises
 * PropertyChanged, so changes to the two flags reach no listener.
 */
using System;
using System.ComponentModel;

namespace ICA
{
    [Serializable()]
    public class BingoNumber : INotifyPropertyChanged
    {
        private int value;
        private bool called;
        private bool check;

        public int Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Notify("Value");
            }
        }

        public bool Called
        {
            get { return called; }
            set { called = value; }
        }

        public bool Check
        {
            get { return check; }
            set { check = value; }
        }

        public BingoNumber()
        {
            value = 0;
            called = false;
            check = false;
        }

        /// <summary>
        /// The handler field is kept out of serialization, so subscribers are not saved with the
        /// number and the event has none after loading.
        /// </summary>
        [field: NonSerialized]
        private PropertyChangedEventHandler propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { propertyChanged += value; }
            remove { propertyChanged -= value; }
        }

        private void Notify(string s)
        {
            // With no subscriber the field is null, so raising is skipped.
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(s));
        }

    }
}
