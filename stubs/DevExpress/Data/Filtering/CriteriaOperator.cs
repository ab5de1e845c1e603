// Stand-in for DevExpress DevExpress.Data.Filtering.CriteriaOperator (commercial, not served): a filter in the criteria
// language, in the two forms the grid's column filters are written in: "[Field] = value" and
// "Contains([Field], 'text')" (case-insensitive). A value is a 'quoted text' ('' for a quote) or a number.
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace DevExpress.Data.Filtering
{
    public sealed class CriteriaOperator
    {
        private const string Operand = @"\s*(?:'(?<text>(?:[^']|'')*)'|(?<number>-?\d+(?:\.\d+)?))\s*";
        private static readonly Regex Equality = new Regex(@"^\s*\[(?<field>[^\]]+)\]\s*=" + Operand + "$");
        private static readonly Regex Contains = new Regex(@"^\s*Contains\s*\(\s*\[(?<field>[^\]]+)\]\s*," + Operand + @"\)\s*$", RegexOptions.IgnoreCase);

        private readonly string _text;
        private readonly string _field;
        private readonly object _value;
        private readonly bool _contains;

        private CriteriaOperator(string text, string field, object value, bool contains)
        {
            _text = text;
            _field = field;
            _value = value;
            _contains = contains;
        }

        public static CriteriaOperator Parse(string criteria)
        {
            if (string.IsNullOrWhiteSpace(criteria))
            {
                return null;
            }
            var match = Contains.Match(criteria);
            bool contains = match.Success;
            if (!contains)
            {
                match = Equality.Match(criteria);
            }
            if (!match.Success)
            {
                throw new FormatException("Unsupported criteria: " + criteria);
            }
            object value = match.Groups["text"].Success ? match.Groups["text"].Value.Replace("''", "'")
                : (object)decimal.Parse(match.Groups["number"].Value, CultureInfo.InvariantCulture);
            return new CriteriaOperator(criteria, match.Groups["field"].Value, value, contains);
        }

        /// <summary>Whether a row fits; <paramref name="field"/> gives the row's value of a field name.</summary>
        internal bool Fit(Func<string, object> field)
        {
            var value = field(_field);
            if (!_contains)
            {
                return DataSourceAdapter.ValuesEqual(value, _value);
            }
            var text = Convert.ToString(value, CultureInfo.CurrentCulture) ?? string.Empty;
            var sought = Convert.ToString(_value, CultureInfo.CurrentCulture) ?? string.Empty;
            return CultureInfo.CurrentCulture.CompareInfo.IndexOf(text, sought, CompareOptions.IgnoreCase) >= 0;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
