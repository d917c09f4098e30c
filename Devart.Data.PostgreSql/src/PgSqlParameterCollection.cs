/*
 * Keeps a command's parameters in an ordered list and finds them by name, stripped of leading ':'
 * and '@', preferring an exact match to a case-insensitive one. The string indexers, RemoveAt by
 * name and GetParameter by name go through IndexOfName, which throws IndexOutOfRangeException when
 * nothing matches, while IndexOf returns -1. Names are not checked when adding, so two parameters
 * may share a name and the first one found in list order is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace Devart.Data.PostgreSql
{
    /// <summary>
    /// The parameters of a PgSqlCommand. Names match without their <c>:</c> or <c>@</c> and whatever their case.
    /// </summary>
    public class PgSqlParameterCollection : DbParameterCollection
    {
        private readonly List<PgSqlParameter> items = new List<PgSqlParameter>();

        /// <summary>
        /// Internal, so only code of this assembly creates a collection.
        /// </summary>
        internal PgSqlParameterCollection() { }

        public new PgSqlParameter this[int index]
        {
            get => items[index];
            set => items[index] = value;
        }

        public new PgSqlParameter this[string parameterName]
        {
            get => items[IndexOfName(parameterName)];
            set => items[IndexOfName(parameterName)] = value;
        }

        public PgSqlParameter Add(PgSqlParameter parameter)
        {
            items.Add(parameter);
            return parameter;
        }

        /// <summary>
        /// Returns the new parameter, so a caller can set Value on the same line.
        /// </summary>
        public PgSqlParameter Add(string parameterName, PgSqlType type) => Add(new PgSqlParameter(parameterName, type));

        public PgSqlParameter AddWithValue(string parameterName, object value) => Add(new PgSqlParameter(parameterName, value));

        /// <summary>
        /// Anything but a PgSqlParameter fails the cast with InvalidCastException; the result is
        /// the new index, Count - 1.
        /// </summary>
        public override int Add(object value)
        {
            items.Add((PgSqlParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            // Adds one at a time, so an element of the wrong type throws after the ones before it
            // were already added.
            foreach (object value in values) Add(value);
        }

        public override int Count => items.Count;

        public override object SyncRoot => ((ICollection)items).SyncRoot;

        public override void Clear() => items.Clear();

        public override bool Contains(object value) => items.Contains(value as PgSqlParameter);

        public override bool Contains(string value) => IndexOf(value) >= 0;

        public override void CopyTo(Array array, int index) => ((ICollection)items).CopyTo(array, index);

        public override IEnumerator GetEnumerator() => items.GetEnumerator();

        public override int IndexOf(object value) => items.IndexOf(value as PgSqlParameter);

        public override int IndexOf(string parameterName)
        {
            // Two passes, ordinal first and then ignoring case: with 'Tipo' and 'tipo' both
            // present, 'tipo' finds the exact one and 'TIPO' the first in list order. A null name
            // is searched as empty.
            string name = (parameterName ?? "").TrimStart(':', '@');
            int index = items.FindIndex(p => p.BareName == name);
            return index >= 0 ? index : items.FindIndex(p => string.Equals(p.BareName, name, StringComparison.OrdinalIgnoreCase));
        }

        private int IndexOfName(string parameterName)
        {
            int index = IndexOf(parameterName);
            if (index < 0) throw new IndexOutOfRangeException("No parameter named " + parameterName + ".");
            return index;
        }

        public override void Insert(int index, object value) => items.Insert(index, (PgSqlParameter)value);

        public override void Remove(object value) => items.Remove((PgSqlParameter)value);

        public override void RemoveAt(int index) => items.RemoveAt(index);

        public override void RemoveAt(string parameterName) => items.RemoveAt(IndexOfName(parameterName));

        protected override DbParameter GetParameter(int index) => items[index];

        protected override DbParameter GetParameter(string parameterName) => this[parameterName];

        protected override void SetParameter(int index, DbParameter value) => items[index] = (PgSqlParameter)value;

        protected override void SetParameter(string parameterName, DbParameter value) => this[parameterName] = (PgSqlParameter)value;
    }
}
