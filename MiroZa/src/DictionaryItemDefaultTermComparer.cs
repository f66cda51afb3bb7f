/*
 * Orders dictionary items by default term using string.CompareTo; x's DefaultTerm must be
 * non-null.
 */
using System;
using System.Collections.Generic;

namespace MiroZa
{
    public class DictionaryItemDefaultTermComparer : IComparer<DictionaryItem>
    {
        public int Compare(DictionaryItem x, DictionaryItem y)
        {
            return x.DefaultTerm.CompareTo(y.DefaultTerm);
        }
    }
}
