// A plain stand-in for Sage 50 Accounts' Sage Data Objects (SageDataObject270), not Sage 50 itself:
// the fields of a data object, and the records that move over, find, add, edit and remove accounts.
using System;
using System.Collections.Generic;

namespace SageDataObject270
{
    public class Fields
    {
        internal Dictionary<string, object> values = NewValues();

        internal static Dictionary<string, object> NewValues()
        {
            return new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        public Field Item(string name)
        {
            return new Field(this, name);
        }
    }

    public class Field
    {
        readonly Fields fields;
        readonly string name;

        internal Field(Fields fields, string name)
        {
            this.fields = fields;
            this.name = name;
        }

        public object Value
        {
            get
            {
                object value;
                this.fields.values.TryGetValue(this.name, out value);
                return value;
            }
            set
            {
                this.fields.values[this.name] = value;
            }
        }
    }

    public class DataObject
    {
        public Fields Fields { get; } = new Fields();
    }

    // A record over a list of accounts; its Fields hold the current account, or the one being added or edited
    public class Record : DataObject
    {
        enum Mode { None, Add, Edit }

        readonly List<Dictionary<string, object>> rows;
        int position = -1;
        Mode mode = Mode.None;

        internal Record(List<Dictionary<string, object>> rows)
        {
            this.rows = rows;
        }

        public int Count
        {
            get { return this.rows.Count; }
        }

        internal static bool Matches(Dictionary<string, object> row, string accountRef, bool partial)
        {
            object value;
            row.TryGetValue("ACCOUNT_REF", out value);
            string rowRef = Convert.ToString(value);
            return partial ? rowRef.StartsWith(accountRef, StringComparison.Ordinal) : rowRef == accountRef;
        }

        bool OnRow()
        {
            return this.position >= 0 && this.position < this.rows.Count;
        }

        bool Go(int index)
        {
            this.position = Math.Max(-1, Math.Min(index, this.rows.Count));
            this.Fields.values = this.OnRow() ? new Dictionary<string, object>(this.rows[this.position], StringComparer.OrdinalIgnoreCase) : Fields.NewValues();
            this.mode = Mode.None;
            return this.OnRow();
        }

        public bool IsBOF()
        {
            return this.position < 0;
        }

        public bool IsEOF()
        {
            return this.position >= this.rows.Count;
        }

        public void Move(int recno)
        {
            this.Go(recno - 1);
        }

        public bool MoveFirst()
        {
            return this.Go(0);
        }

        public bool MovePrev()
        {
            return this.Go(this.position - 1);
        }

        public bool MoveNext()
        {
            return this.Go(this.position + 1);
        }

        public bool MoveLast()
        {
            return this.Go(this.rows.Count - 1);
        }

        public bool Find(bool partial)
        {
            string accountRef = Convert.ToString(this.Fields.Item("ACCOUNT_REF").Value);
            int index = this.rows.FindIndex(row => Matches(row, accountRef, partial));
            return index >= 0 && this.Go(index);
        }

        public bool AddNew()
        {
            this.Fields.values = Fields.NewValues();
            this.mode = Mode.Add;
            return true;
        }

        public bool Edit()
        {
            if (!this.Go(this.position))
                return false;
            this.mode = Mode.Edit;
            return true;
        }

        public bool Update()
        {
            Dictionary<string, object> row = new Dictionary<string, object>(this.Fields.values, StringComparer.OrdinalIgnoreCase);
            if (this.mode == Mode.Add)
            {
                this.rows.Add(row);
                this.position = this.rows.Count - 1;
            }
            else if (this.mode == Mode.Edit && this.OnRow())
                this.rows[this.position] = row;
            else
                return false;
            this.mode = Mode.None;
            return true;
        }

        public bool CancelUpdate()
        {
            this.Go(this.position);
            return true;
        }

        public bool Remove()
        {
            if (!this.OnRow())
                return false;
            this.rows.RemoveAt(this.position);
            this.Go(this.position);
            return true;
        }

        public bool CanRemove()
        {
            return this.OnRow();
        }
    }

    // Supplier accounts
    public class PurchaseRecord : Record
    {
        internal PurchaseRecord(List<Dictionary<string, object>> rows) : base(rows)
        {
        }
    }

    // Customer accounts
    public class SalesRecord : Record
    {
        internal SalesRecord(List<Dictionary<string, object>> rows) : base(rows)
        {
        }
    }
}
