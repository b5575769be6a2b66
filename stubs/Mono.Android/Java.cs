// Headless stand-in for Android (Mono.Android), written from the Android head's uses: the base of the objects
// Java hands over, and Java's regular expressions on .NET's (ECMAScript: \d is the ASCII digits, as in Java).
using System;
using System.Text.RegularExpressions;

namespace Java.Lang
{
    public class Object : IDisposable
    {
        // A string handed over as an object (a Message's Obj).
        public static implicit operator Object(string value) => value == null ? null : new StringObject(value);

        public static explicit operator string(Object value) => value?.ToString();

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        sealed class StringObject : Object
        {
            readonly string _value;

            public StringObject(string value)
            {
                _value = value;
            }

            public override string ToString() => _value;
        }
    }
}

namespace Java.Util.Regex
{
    public sealed class Pattern
    {
        readonly System.Text.RegularExpressions.Regex _regex;

        Pattern(string regex)
        {
            _regex = new System.Text.RegularExpressions.Regex(regex, RegexOptions.ECMAScript);
        }

        public static Pattern Compile(string regex) => new Pattern(regex);

        public Matcher Matcher(string input) => new Matcher(_regex, input);
    }

    public sealed class Matcher
    {
        readonly System.Text.RegularExpressions.Regex _regex;
        readonly string _input;
        Match _match;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input)
        {
            _regex = regex;
            _input = input ?? throw new ArgumentNullException(nameof(input));
        }

        // Finds the first match.
        public bool Find()
        {
            _match = _regex.Match(_input);
            return _match.Success;
        }

        // A group of the last match (0: the whole match); null when that group took no part.
        public string Group(int group)
        {
            if (_match == null || !_match.Success)
                throw new InvalidOperationException("No match found");
            var value = _match.Groups[group];
            return value.Success ? value.Value : null;
        }
    }
}
