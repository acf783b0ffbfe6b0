// Stand-in for the Realm .NET package (Realms.RealmValue): a value of one of the stored types.
using System;

namespace Realms
{
    public readonly struct RealmValue
    {
        private readonly object _value;

        private RealmValue(object value)
        {
            _value = value;
        }

        private T As<T>()
        {
            return _value == null ? default(T) : (T)Convert.ChangeType(_value, typeof(T));
        }

        public static implicit operator RealmValue(bool value) => new RealmValue(value);

        public static implicit operator RealmValue(int value) => new RealmValue(value);

        public static implicit operator RealmValue(long value) => new RealmValue(value);

        public static implicit operator RealmValue(float value) => new RealmValue(value);

        public static implicit operator RealmValue(double value) => new RealmValue(value);

        public static implicit operator RealmValue(string value) => new RealmValue(value);

        public static implicit operator RealmValue(DateTimeOffset value) => new RealmValue(value);

        public static implicit operator RealmValue(RealmObjectBase value) => new RealmValue(value);

        public static explicit operator bool(RealmValue value) => value.As<bool>();

        public static explicit operator int(RealmValue value) => value.As<int>();

        public static explicit operator long(RealmValue value) => value.As<long>();

        public static explicit operator float(RealmValue value) => value.As<float>();

        public static explicit operator double(RealmValue value) => value.As<double>();

        public static explicit operator string(RealmValue value) => value._value?.ToString();

        public static explicit operator DateTimeOffset(RealmValue value) => value._value == null ? default(DateTimeOffset) : (DateTimeOffset)value._value;

        public static explicit operator RealmObjectBase(RealmValue value) => value._value as RealmObjectBase;
    }
}
